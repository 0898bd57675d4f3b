/*
 * Managed wrappers around native objects reached through the Djinee entry points: DXT texture
 * compression, pixel regions, byte streams, file and directory helpers, archives and their
 * entries, and arrays of streams and archive entries. Each wrapper holds one native pointer in its
 * instance field and forwards each call to a flat Djinee function with that pointer first. It then
 * calls GC.KeepAlive so its finalizer, which releases the pointer, cannot run during the native
 * call. Returned pointers become wrappers through a constructor or a per-type DjineeFactory, and
 * enum arguments cross as their int values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
namespace BradaTo.SDK
{
	/// <summary>
	/// Configures and runs a native DXT compression: setters pick texture type, source mip count,
	/// mip generation, alpha handling, quality and normal-map mode, SetSourceImage supplies input
	/// per mip level and face, Compress runs it, and the remaining methods query, read or clean up
	/// the produced data.
	/// </summary>
	public class DXTCompressor
	{
		public void SetTextureType(DXTCompressorTextureType facesType)
		{
			// The enum crosses as its underlying int, so renumbering DXTCompressorTextureType
			// members changes what native code receives.
			int num = (int)facesType;
			Djinee.DXTCompressor_SetTextureType_DXTCompressorTextureType(this.instance, num);
			// Keeps this wrapper reachable until the native call has returned; without it, once
			// the caller drops its last reference, the finalizer could release instance while
			// native code is still using it.
			GC.KeepAlive(this);
		}

		public void SetSrcNumMipLevels(int numLevels)
		{
			Djinee.DXTCompressor_SetSrcNumMipLevels_Int32(this.instance, numLevels);
			GC.KeepAlive(this);
		}

		public void SetGenerateMipMaps(bool generate)
		{
			Djinee.DXTCompressor_SetGenerateMipMaps_bool(this.instance, generate);
			GC.KeepAlive(this);
		}

		public void SetAlphaHandling(DXTCompressorAlpha state)
		{
			int num = (int)state;
			Djinee.DXTCompressor_SetAlphaHandling_DXTCompressorAlpha(this.instance, num);
			GC.KeepAlive(this);
		}

		public void SetQuality(DXTCompressorQuality quality)
		{
			int num = (int)quality;
			Djinee.DXTCompressor_SetQuality_DXTCompressorQuality(this.instance, num);
			GC.KeepAlive(this);
		}

		public void SetIsNormalMap(bool isNormalMap)
		{
			Djinee.DXTCompressor_SetIsNormalMap_bool(this.instance, isNormalMap);
			GC.KeepAlive(this);
		}

		public void SetSourceImage(Image srcImage, int mipLevel, DXTCompressorFacesSide faceSide)
		{
			// A null image is sent as IntPtr.Zero instead of throwing, so null handling is left to
			// the native function.
			IntPtr arg = (srcImage != null) ? srcImage.instance : IntPtr.Zero;
			int num = (int)faceSide;
			Djinee.DXTCompressor_SetSourceImage_Image_Int32_DXTCompressorFacesSide(this.instance, arg, mipLevel, num);
			GC.KeepAlive(this);
			// Only a non-null image is held alive here, because only then was its pointer passed.
			if (srcImage != null)
			{
				GC.KeepAlive(srcImage);
			}
		}

		public bool Compress()
		{
			// Returns the native success flag as is; the produced bytes are then reached through
			// HasDXTData, GetRawDXTData and GetRawDXTDataSize.
			bool result = Djinee.DXTCompressor_Compress(this.instance);
			GC.KeepAlive(this);
			return result;
		}

		public bool HasDXTData()
		{
			bool result = Djinee.DXTCompressor_HasDXTData(this.instance);
			GC.KeepAlive(this);
			return result;
		}

		public void CleanupDXTData()
		{
			Djinee.DXTCompressor_CleanupDXTData(this.instance);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The result is a bare native address with no managed owner, taken from the object this
		/// wrapper's finalizer releases; keep the compressor referenced while reading it.
		/// </summary>
		public IntPtr GetRawDXTData()
		{
			IntPtr result = Djinee.DXTCompressor_GetRawDXTData(this.instance);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Pairs with GetRawDXTData: the address plus this int size describe the produced block the
		/// caller reads.
		/// </summary>
		public int GetRawDXTDataSize()
		{
			int result = Djinee.DXTCompressor_GetRawDXTDataSize(this.instance);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Lazily creates one shared factory: the unlocked read returns an existing instance at
		/// once, and only when it is null does a caller take the write lock and check again, so two
		/// threads arriving together still create a single factory.
		/// </summary>
		public static DXTCompressor.DXTCompressorFactory Factory
		{
			get
			{
				DXTCompressor.DXTCompressorFactory dxtcompressorFactory = DXTCompressor.factoryInstance;
				if (dxtcompressorFactory == null)
				{
					DXTCompressor.locker.EnterWriteLock();
					if (DXTCompressor.factoryInstance == null)
					{
						DXTCompressor.factoryInstance = new DXTCompressor.DXTCompressorFactory();
					}
					dxtcompressorFactory = DXTCompressor.factoryInstance;
					DXTCompressor.locker.ExitWriteLock();
				}
				return dxtcompressorFactory;
			}
		}

		/// <summary>
		/// Called from CreateManaged; takes over an existing native pointer, and a zero pointer
		/// fails the assert.
		/// </summary>
		internal DXTCompressor(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			this.instance = native;
		}

		/// <summary>
		/// Releases the native object when the wrapper is collected; zeroing instance afterwards
		/// stops a repeated run from releasing it a second time.
		/// </summary>
		~DXTCompressor()
		{
			if (IntPtr.Zero != this.instance)
			{
				Djinee.DXTCompressor_Release(this.instance);
				this.instance = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Native handle owned by this wrapper; IntPtr.Zero means none was set or it has been
		/// released.
		/// </summary>
		internal IntPtr instance = IntPtr.Zero;

		/// <summary>
		/// Set once by the Factory getter and shared by every caller afterwards.
		/// </summary>
		private static DXTCompressor.DXTCompressorFactory factoryInstance = null;

		/// <summary>
		/// Guards only the creation of factoryInstance; just the write lock is ever taken.
		/// </summary>
		private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

		public class DXTCompressorFactory : DjineeFactory<DXTCompressor>
		{
			/// <summary>
			/// Asks native code for a compressor: a zero pointer yields null, otherwise the base
			/// factory maps the pointer to a wrapper, and when it reports found, Release is called
			/// on the pointer from this call so the returned wrapper is not paired with an extra
			/// native reference.
			/// </summary>
			public DXTCompressor Get()
			{
				IntPtr intPtr = Djinee.DXTCompressor_Factory_Get();
				if (IntPtr.Zero == intPtr)
				{
					return null;
				}
				bool found = false;
				// Goes through the static Factory getter, which returns the same shared factory
				// instance as this one.
				DXTCompressor result = DXTCompressor.Factory.Get(out found, intPtr);
				if (found)
				{
					Djinee.DXTCompressor_Release(intPtr);
				}
				return result;
			}

			/// <summary>
			/// Builds the wrapper the base factory hands back; the assert keeps zero pointers from
			/// becoming wrappers.
			/// </summary>
			internal override DXTCompressor CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new DXTCompressor(native);
			}
		}
	}

	/// <summary>
	/// Wraps a native pixel region; it offers only creation and release, and has no factory cache,
	/// so every Get makes a new wrapper.
	/// </summary>
	public class PixelRegion
	{
		internal PixelRegion(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			this.instance = native;
		}

		~PixelRegion()
		{
			if (IntPtr.Zero != this.instance)
			{
				Djinee.PixelRegion_Release(this.instance);
				this.instance = IntPtr.Zero;
			}
		}

		internal IntPtr instance = IntPtr.Zero;

		public static class Factory
		{
			public static PixelRegion Get()
			{
				// The pointer goes straight to the constructor, so a zero result trips its assert
				// rather than producing null.
				IntPtr native = Djinee.PixelRegion_DefaultCTR();
				return new PixelRegion(native);
			}

			/// <summary>
			/// Bounds go in top, left, bottom, right order; since all four are uint, swapping them
			/// compiles silently.
			/// </summary>
			public static PixelRegion Get(uint top, uint left, uint bottom, uint right)
			{
				IntPtr native = Djinee.PixelRegion_Get_UInt32_UInt32_UInt32_UInt32(top, left, bottom, right);
				return new PixelRegion(native);
			}
		}
	}

	/// <summary>
	/// Wraps a native byte stream with open and close, capability queries, raw-pointer Read and
	/// Write, Seek, position, size and rewind; in this file instances come from LocationUtil,
	/// ArchiveFileEntry and Array_Stream through Stream.Factory.
	/// </summary>
	public class Stream
	{
		public bool Open()
		{
			bool result = Djinee.Stream_Open(this.instance);
			GC.KeepAlive(this);
			return result;
		}

		public void Close()
		{
			Djinee.Stream_Close(this.instance);
			GC.KeepAlive(this);
		}

		public bool IsOpen()
		{
			bool result = Djinee.Stream_IsOpen(this.instance);
			GC.KeepAlive(this);
			return result;
		}

		public bool CanRead()
		{
			bool result = Djinee.Stream_CanRead(this.instance);
			GC.KeepAlive(this);
			return result;
		}

		public bool CanWrite()
		{
			bool result = Djinee.Stream_CanWrite(this.instance);
			GC.KeepAlive(this);
			return result;
		}

		public bool CanSeek()
		{
			bool result = Djinee.Stream_CanSeek(this.instance);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// ptr is an unmanaged address supplied by the caller; it must stay valid, and pinned if it
		/// refers to managed memory, for the whole call, and the returned int is whatever count the
		/// native read reports.
		/// </summary>
		public int Read(IntPtr ptr, int numBytes)
		{
			int result = Djinee.Stream_Read_void_Int32(this.instance, ptr, numBytes);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Nothing comes back, so a short or failed write is not visible to the caller here.
		/// </summary>
		public void Write(IntPtr ptr, int numBytes)
		{
			Djinee.Stream_Write_void_Int32(this.instance, ptr, numBytes);
			GC.KeepAlive(this);
		}

		public void Seek(long offset, StreamSeekOrigin origin)
		{
			// The origin enum crosses as its int value and offset is applied relative to it.
			int num = (int)origin;
			Djinee.Stream_Seek_Int64_StreamSeekOrigin(this.instance, offset, num);
			GC.KeepAlive(this);
		}

		public long GetPosition()
		{
			long result = Djinee.Stream_GetPosition(this.instance);
			GC.KeepAlive(this);
			return result;
		}

		public long GetSize()
		{
			long result = Djinee.Stream_GetSize(this.instance);
			GC.KeepAlive(this);
			return result;
		}

		public void RewindTape()
		{
			Djinee.Stream_RewindTape(this.instance);
			GC.KeepAlive(this);
		}

		public bool IsRewound()
		{
			bool result = Djinee.Stream_IsRewound(this.instance);
			GC.KeepAlive(this);
			return result;
		}

		public static Stream.StreamFactory Factory
		{
			get
			{
				Stream.StreamFactory streamFactory = Stream.factoryInstance;
				if (streamFactory == null)
				{
					Stream.locker.EnterWriteLock();
					if (Stream.factoryInstance == null)
					{
						Stream.factoryInstance = new Stream.StreamFactory();
					}
					streamFactory = Stream.factoryInstance;
					Stream.locker.ExitWriteLock();
				}
				return streamFactory;
			}
		}

		internal Stream(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			this.instance = native;
		}

		~Stream()
		{
			if (IntPtr.Zero != this.instance)
			{
				Djinee.Stream_Release(this.instance);
				this.instance = IntPtr.Zero;
			}
		}

		internal IntPtr instance = IntPtr.Zero;

		private static Stream.StreamFactory factoryInstance = null;

		private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

		/// <summary>
		/// Has no creation method of its own; it only supplies CreateManaged for the Get(out found,
		/// pointer) calls made on Stream.Factory.
		/// </summary>
		public class StreamFactory : DjineeFactory<Stream>
		{
			internal override Stream CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new Stream(native);
			}
		}
	}

	/// <summary>
	/// Static helpers that pass Location or UString handles to native file functions; arguments are
	/// read through .instance with no null check, so a null Location or UString throws
	/// NullReferenceException before any native call.
	/// </summary>
	public class LocationUtil
	{
		public static Stream CreateStream(Location fileLocation, StreamAccessMode accessMode)
		{
			IntPtr native = fileLocation.instance;
			int num = (int)accessMode;
			// A zero pointer means no stream was created and yields null; otherwise the found
			// check below releases the extra native pointer as in DXTCompressorFactory.Get.
			IntPtr intPtr = Djinee.LocationUtil_CreateStream_Location_StreamAccessMode(native, num);
			if (IntPtr.Zero == intPtr)
			{
				// Each return path keeps fileLocation alive, because only its raw pointer was
				// passed to native code.
				GC.KeepAlive(fileLocation);
				return null;
			}
			bool found = false;
			Stream result = Stream.Factory.Get(out found, intPtr);
			if (found)
			{
				Djinee.Stream_Release(intPtr);
			}
			GC.KeepAlive(fileLocation);
			return result;
		}

		public static bool FileExists(Location fileLocation)
		{
			IntPtr native = fileLocation.instance;
			bool result = Djinee.LocationUtil_FileExists_Location(native);
			GC.KeepAlive(fileLocation);
			return result;
		}

		public static bool FileExists(UString file)
		{
			IntPtr native = file.instance;
			bool result = Djinee.LocationUtil_FileExists_UString(native);
			GC.KeepAlive(file);
			return result;
		}

		public static bool DirectoryExists(Location directoryLocation)
		{
			IntPtr native = directoryLocation.instance;
			bool result = Djinee.LocationUtil_DirectoryExists_Location(native);
			GC.KeepAlive(directoryLocation);
			return result;
		}

		public static bool DirectoryExists(UString directory)
		{
			IntPtr native = directory.instance;
			bool result = Djinee.LocationUtil_DirectoryExists_UString(native);
			GC.KeepAlive(directory);
			return result;
		}

		public static bool FileDirectoryExists(Location fileLocation)
		{
			IntPtr native = fileLocation.instance;
			bool result = Djinee.LocationUtil_FileDirectoryExists_Location(native);
			GC.KeepAlive(fileLocation);
			return result;
		}

		/// <summary>
		/// Both locations are held alive until the copy returns, since only their raw pointers were
		/// handed over.
		/// </summary>
		public static bool CopyFile(Location fileLocation, Location destinationDirectory, bool createDirectory)
		{
			IntPtr native = fileLocation.instance;
			IntPtr native2 = destinationDirectory.instance;
			bool result = Djinee.LocationUtil_CopyFile_Location_Location_bool(native, native2, createDirectory);
			GC.KeepAlive(fileLocation);
			GC.KeepAlive(destinationDirectory);
			return result;
		}

		public static void ListFiles(out Array_Location aimLocations, Location dir, UString pattern)
		{
			// A new array is made on every call and its handle is passed by reference to the
			// native listing function; no array the caller held before is reused.
			aimLocations = Array_Location.Factory.Get();
			IntPtr outAim = aimLocations.instance;
			IntPtr native = dir.instance;
			IntPtr native2 = pattern.instance;
			Djinee.LocationUtil_ListFiles_Array_Location_Location_UString(ref outAim, native, native2);
			GC.KeepAlive(aimLocations);
			GC.KeepAlive(dir);
			GC.KeepAlive(pattern);
		}

		/// <summary>
		/// Same flow as the pattern overload, but the filter crosses as an int, so there is no
		/// pattern string to keep alive.
		/// </summary>
		public static void ListFiles(out Array_Location aimLocations, Location dir, FileExtensionFilter filter)
		{
			aimLocations = Array_Location.Factory.Get();
			IntPtr outAim = aimLocations.instance;
			IntPtr native = dir.instance;
			int num = (int)filter;
			Djinee.LocationUtil_ListFiles_Array_Location_Location_FileExtensionFilter(ref outAim, native, num);
			GC.KeepAlive(aimLocations);
			GC.KeepAlive(dir);
		}

		/// <summary>
		/// Differs from ListFiles only in the native entry point it calls; the array, pattern and
		/// directory handling is the same.
		/// </summary>
		public static void ListFilesRecursively(out Array_Location aimLocations, Location dir, UString pattern)
		{
			aimLocations = Array_Location.Factory.Get();
			IntPtr outAim = aimLocations.instance;
			IntPtr native = dir.instance;
			IntPtr native2 = pattern.instance;
			Djinee.LocationUtil_ListFilesRecursively_Array_Location_Location_UString(ref outAim, native, native2);
			GC.KeepAlive(aimLocations);
			GC.KeepAlive(dir);
			GC.KeepAlive(pattern);
		}

		public static void ListFilesRecursively(out Array_Location aimLocations, Location dir, FileExtensionFilter filter)
		{
			aimLocations = Array_Location.Factory.Get();
			IntPtr outAim = aimLocations.instance;
			IntPtr native = dir.instance;
			int num = (int)filter;
			Djinee.LocationUtil_ListFilesRecursively_Array_Location_Location_FileExtensionFilter(ref outAim, native, num);
			GC.KeepAlive(aimLocations);
			GC.KeepAlive(dir);
		}

		/// <summary>
		/// Same null-or-wrap flow as CreateStream; TryOpenLocation and TryOpenLocationBuffered
		/// differ only in the native function called.
		/// </summary>
		public static Stream TryOpenLocation(Location filename, StreamAccessMode accessMode)
		{
			IntPtr native = filename.instance;
			int num = (int)accessMode;
			IntPtr intPtr = Djinee.LocationUtil_TryOpenLocation_Location_StreamAccessMode(native, num);
			if (IntPtr.Zero == intPtr)
			{
				GC.KeepAlive(filename);
				return null;
			}
			bool found = false;
			Stream result = Stream.Factory.Get(out found, intPtr);
			if (found)
			{
				Djinee.Stream_Release(intPtr);
			}
			GC.KeepAlive(filename);
			return result;
		}

		public static Stream TryOpenLocationBuffered(Location filename, StreamAccessMode accessMode)
		{
			IntPtr native = filename.instance;
			int num = (int)accessMode;
			IntPtr intPtr = Djinee.LocationUtil_TryOpenLocationBuffered_Location_StreamAccessMode(native, num);
			if (IntPtr.Zero == intPtr)
			{
				GC.KeepAlive(filename);
				return null;
			}
			bool found = false;
			Stream result = Stream.Factory.Get(out found, intPtr);
			if (found)
			{
				Djinee.Stream_Release(intPtr);
			}
			GC.KeepAlive(filename);
			return result;
		}

		/// <summary>
		/// Takes no arguments, so only the zero check and the found release remain.
		/// </summary>
		public static Stream CreateMemoryStream()
		{
			IntPtr intPtr = Djinee.LocationUtil_CreateMemoryStream();
			if (IntPtr.Zero == intPtr)
			{
				return null;
			}
			bool found = false;
			Stream result = Stream.Factory.Get(out found, intPtr);
			if (found)
			{
				Djinee.Stream_Release(intPtr);
			}
			return result;
		}

		/// <summary>
		/// The size travels through a local copy that is passed by reference and written back after
		/// the call; a null stream is sent as IntPtr.Zero.
		/// </summary>
		public static IntPtr TryGetRawMemoryPointer(ref long aimRawStreamSize, Stream stream)
		{
			long outAimRawStreamSize = aimRawStreamSize;
			IntPtr native = (stream != null) ? stream.instance : IntPtr.Zero;
			IntPtr result = Djinee.LocationUtil_TryGetRawMemoryPointer_Int64_Stream(ref outAimRawStreamSize, native);
			aimRawStreamSize = outAimRawStreamSize;
			if (stream != null)
			{
				GC.KeepAlive(stream);
			}
			// The returned address has no wrapper of its own; keep the stream referenced while
			// using it.
			return result;
		}

		/// <summary>
		/// CreateDirectoryLeaf and CreateDirectoryRecursively differ only in the native entry
		/// point; both return the native result flag.
		/// </summary>
		public static bool CreateDirectoryLeaf(Location location)
		{
			IntPtr native = location.instance;
			bool result = Djinee.LocationUtil_CreateDirectoryLeaf_Location(native);
			GC.KeepAlive(location);
			return result;
		}

		public static bool CreateDirectoryRecursively(Location location)
		{
			IntPtr native = location.instance;
			bool result = Djinee.LocationUtil_CreateDirectoryRecursively_Location(native);
			GC.KeepAlive(location);
			return result;
		}

		public static void ClearFiles(Location folder)
		{
			IntPtr native = folder.instance;
			Djinee.LocationUtil_ClearFiles_Location(native);
			GC.KeepAlive(folder);
		}

		public static void DeleteFile(Location file)
		{
			IntPtr native = file.instance;
			Djinee.LocationUtil_DeleteFile_Location(native);
			GC.KeepAlive(file);
		}
	}

	public class FileExtensionHelper
	{
		/// <summary>
		/// Wraps the returned pointer in a new UString on every call, without a factory lookup; a
		/// zero pointer gives null.
		/// </summary>
		public static UString GetFileExtension(FileExtension fileExtension)
		{
			int num = (int)fileExtension;
			IntPtr intPtr = Djinee.FileExtensionHelper_GetFileExtension_FileExtension(num);
			UString result = (IntPtr.Zero != intPtr) ? new UString(intPtr) : null;
			return result;
		}

		public static UString GetFileExtensionFilter(FileExtensionFilter fileExtension)
		{
			int num = (int)fileExtension;
			IntPtr intPtr = Djinee.FileExtensionHelper_GetFileExtensionFilter_FileExtensionFilter(num);
			UString result = (IntPtr.Zero != intPtr) ? new UString(intPtr) : null;
			return result;
		}
	}

	/// <summary>
	/// Wraps an entry of an Archive: the three name getters each return a new UString or null, and
	/// the content can be opened as a Stream.
	/// </summary>
	public class ArchiveFileEntry
	{
		public UString GetFullName()
		{
			IntPtr intPtr = Djinee.ArchiveFileEntry_GetFullName(this.instance);
			UString result = (IntPtr.Zero != intPtr) ? new UString(intPtr) : null;
			GC.KeepAlive(this);
			return result;
		}

		public UString GetName()
		{
			IntPtr intPtr = Djinee.ArchiveFileEntry_GetName(this.instance);
			UString result = (IntPtr.Zero != intPtr) ? new UString(intPtr) : null;
			GC.KeepAlive(this);
			return result;
		}

		public UString GetPath()
		{
			IntPtr intPtr = Djinee.ArchiveFileEntry_GetPath(this.instance);
			UString result = (IntPtr.Zero != intPtr) ? new UString(intPtr) : null;
			GC.KeepAlive(this);
			return result;
		}

		public Stream TryGetContentAsStream()
		{
			// A zero pointer yields null; otherwise the result is mapped through Stream.Factory
			// and the extra pointer released when found.
			IntPtr intPtr = Djinee.ArchiveFileEntry_TryGetContentAsStream(this.instance);
			if (IntPtr.Zero == intPtr)
			{
				GC.KeepAlive(this);
				return null;
			}
			bool found = false;
			Stream result = Stream.Factory.Get(out found, intPtr);
			if (found)
			{
				Djinee.Stream_Release(intPtr);
			}
			GC.KeepAlive(this);
			return result;
		}

		public static ArchiveFileEntry.ArchiveFileEntryFactory Factory
		{
			get
			{
				ArchiveFileEntry.ArchiveFileEntryFactory archiveFileEntryFactory = ArchiveFileEntry.factoryInstance;
				if (archiveFileEntryFactory == null)
				{
					ArchiveFileEntry.locker.EnterWriteLock();
					if (ArchiveFileEntry.factoryInstance == null)
					{
						ArchiveFileEntry.factoryInstance = new ArchiveFileEntry.ArchiveFileEntryFactory();
					}
					archiveFileEntryFactory = ArchiveFileEntry.factoryInstance;
					ArchiveFileEntry.locker.ExitWriteLock();
				}
				return archiveFileEntryFactory;
			}
		}

		internal ArchiveFileEntry(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			this.instance = native;
		}

		~ArchiveFileEntry()
		{
			if (IntPtr.Zero != this.instance)
			{
				Djinee.ArchiveFileEntry_Release(this.instance);
				this.instance = IntPtr.Zero;
			}
		}

		internal IntPtr instance = IntPtr.Zero;

		private static ArchiveFileEntry.ArchiveFileEntryFactory factoryInstance = null;

		private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

		public class ArchiveFileEntryFactory : DjineeFactory<ArchiveFileEntry>
		{
			internal override ArchiveFileEntry CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new ArchiveFileEntry(native);
			}
		}
	}

	/// <summary>
	/// Archives are opened through ArchiveFactory.TryRead, and GetAllFiles lists their entries.
	/// </summary>
	public class Archive
	{
		public void GetAllFiles(out Array_ArchiveFileEntry aimEntries)
		{
			// A new entry array is created on every call and its handle passed by reference to the
			// native function; both the archive and the array are held alive until it returns.
			aimEntries = Array_ArchiveFileEntry.Factory.Get();
			IntPtr outAim = aimEntries.instance;
			Djinee.Archive_GetAllFiles_Array_ArchiveFileEntry(this.instance, ref outAim);
			GC.KeepAlive(this);
			GC.KeepAlive(aimEntries);
		}

		public static Archive.ArchiveFactory Factory
		{
			get
			{
				Archive.ArchiveFactory archiveFactory = Archive.factoryInstance;
				if (archiveFactory == null)
				{
					Archive.locker.EnterWriteLock();
					if (Archive.factoryInstance == null)
					{
						Archive.factoryInstance = new Archive.ArchiveFactory();
					}
					archiveFactory = Archive.factoryInstance;
					Archive.locker.ExitWriteLock();
				}
				return archiveFactory;
			}
		}

		internal Archive(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			this.instance = native;
		}

		~Archive()
		{
			if (IntPtr.Zero != this.instance)
			{
				Djinee.Archive_Release(this.instance);
				this.instance = IntPtr.Zero;
			}
		}

		internal IntPtr instance = IntPtr.Zero;

		private static Archive.ArchiveFactory factoryInstance = null;

		private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

		public class ArchiveFactory : DjineeFactory<Archive>
		{
			/// <summary>
			/// Returns null when the native read yields a zero pointer; otherwise it follows the
			/// same found-and-release mapping as the other factory Get methods.
			/// </summary>
			public Archive TryRead(Location location)
			{
				IntPtr native = location.instance;
				IntPtr intPtr = Djinee.Archive_Factory_TryRead_Location(native);
				if (IntPtr.Zero == intPtr)
				{
					GC.KeepAlive(location);
					return null;
				}
				bool found = false;
				Archive result = Archive.Factory.Get(out found, intPtr);
				if (found)
				{
					Djinee.Archive_Release(intPtr);
				}
				GC.KeepAlive(location);
				return result;
			}

			internal override Archive CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new Archive(native);
			}
		}
	}

	/// <summary>
	/// Array of native streams usable with foreach.
	/// </summary>
	public class Array_Stream : IEnumerable<Stream>, IEnumerable
	{
		public IEnumerator<Stream> GetEnumerator()
		{
			// Size is read once before the loop, so Add or Clear during enumeration does not
			// change how many indices are visited; for a size of 3, indices 0, 1 and 2 are fetched
			// with one GetAt native call each after the single Size call.
			int iEnd = this.Size();
			for (int i = 0; i < iEnd; i++)
			{
				yield return this.GetAt(i);
			}
			yield break;
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		public int Size()
		{
			int result = Djinee.Array_Stream_Size(this.instance);
			GC.KeepAlive(this);
			return result;
		}

		public Stream GetAt(int index)
		{
			// A zero pointer at the index yields null, so enumeration can produce null elements.
			IntPtr intPtr = Djinee.Array_Stream_GetAt_IndexT(this.instance, index);
			if (IntPtr.Zero == intPtr)
			{
				GC.KeepAlive(this);
				return null;
			}
			bool found = false;
			Stream result = Stream.Factory.Get(out found, intPtr);
			if (found)
			{
				Djinee.Stream_Release(intPtr);
			}
			GC.KeepAlive(this);
			return result;
		}

		public void Add(Stream newItem)
		{
			// A null item is sent as IntPtr.Zero rather than rejected.
			IntPtr arg = (newItem != null) ? newItem.instance : IntPtr.Zero;
			Djinee.Array_Stream_Add_Stream(this.instance, arg);
			GC.KeepAlive(this);
			if (newItem != null)
			{
				GC.KeepAlive(newItem);
			}
		}

		public void Clear()
		{
			Djinee.Array_Stream_Clear(this.instance);
			GC.KeepAlive(this);
		}

		internal Array_Stream(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			this.instance = native;
		}

		~Array_Stream()
		{
			if (IntPtr.Zero != this.instance)
			{
				Djinee.Array_Stream_Release(this.instance);
				this.instance = IntPtr.Zero;
			}
		}

		internal IntPtr instance = IntPtr.Zero;

		public static class Factory
		{
			/// <summary>
			/// Each call makes a new native array and a new wrapper; there is no factory cache for
			/// arrays.
			/// </summary>
			public static Array_Stream Get()
			{
				IntPtr native = Djinee.Array_Stream_DefaultCTR();
				return new Array_Stream(native);
			}
		}
	}

	/// <summary>
	/// Same shape as Array_Stream but for ArchiveFileEntry items, mapped through
	/// ArchiveFileEntry.Factory; Archive.GetAllFiles creates one of these.
	/// </summary>
	public class Array_ArchiveFileEntry : IEnumerable<ArchiveFileEntry>, IEnumerable
	{
		public IEnumerator<ArchiveFileEntry> GetEnumerator()
		{
			// As in Array_Stream, the size is taken once up front and each element costs one GetAt
			// native call.
			int iEnd = this.Size();
			for (int i = 0; i < iEnd; i++)
			{
				yield return this.GetAt(i);
			}
			yield break;
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		public int Size()
		{
			int result = Djinee.Array_ArchiveFileEntry_Size(this.instance);
			GC.KeepAlive(this);
			return result;
		}

		public ArchiveFileEntry GetAt(int index)
		{
			IntPtr intPtr = Djinee.Array_ArchiveFileEntry_GetAt_IndexT(this.instance, index);
			if (IntPtr.Zero == intPtr)
			{
				GC.KeepAlive(this);
				return null;
			}
			bool found = false;
			ArchiveFileEntry result = ArchiveFileEntry.Factory.Get(out found, intPtr);
			if (found)
			{
				Djinee.ArchiveFileEntry_Release(intPtr);
			}
			GC.KeepAlive(this);
			return result;
		}

		public void Add(ArchiveFileEntry newItem)
		{
			// A null entry is sent as IntPtr.Zero and only a non-null entry is kept alive
			// afterwards.
			IntPtr arg = (newItem != null) ? newItem.instance : IntPtr.Zero;
			Djinee.Array_ArchiveFileEntry_Add_ArchiveFileEntry(this.instance, arg);
			GC.KeepAlive(this);
			if (newItem != null)
			{
				GC.KeepAlive(newItem);
			}
		}

		public void Clear()
		{
			Djinee.Array_ArchiveFileEntry_Clear(this.instance);
			GC.KeepAlive(this);
		}

		internal Array_ArchiveFileEntry(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			this.instance = native;
		}

		~Array_ArchiveFileEntry()
		{
			if (IntPtr.Zero != this.instance)
			{
				Djinee.Array_ArchiveFileEntry_Release(this.instance);
				this.instance = IntPtr.Zero;
			}
		}

		internal IntPtr instance = IntPtr.Zero;

		public static class Factory
		{
			/// <summary>
			/// Returns a fresh native array and wrapper on each call, which is why GetAllFiles
			/// never reuses a caller's array.
			/// </summary>
			public static Array_ArchiveFileEntry Get()
			{
				IntPtr native = Djinee.Array_ArchiveFileEntry_DefaultCTR();
				return new Array_ArchiveFileEntry(native);
			}
		}
	}
}
