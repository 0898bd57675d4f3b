/*
 * Wraps a native collaboration item handle and offers static CSV-style import and export of arrays
 * of such items through Djinee calls that report success as a bool. Instances are made only by the
 * nested factory from a non-zero handle, and the finalizer hands that handle back to Djinee.
 */
using System;
using System.Threading;
namespace BradaTo.SDK

{
	public class Data_Collaboration_Item
	{
		
		/// <summary>
		/// Native handle owned by this wrapper; zero means there is no native object, so the
		/// finalizer skips the release.
		/// </summary>
		internal nint instance = global::System.IntPtr.Zero;
		
		internal Data_Collaboration_Item(nint native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			instance = native;
		}
		
		~Data_Collaboration_Item()
		{
			// Zeroing after the release keeps a second finalizer pass from releasing the same
			// handle twice.
			if (System.IntPtr.Zero != instance) {
				Djinee.Data_Collaboration_Item_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}
		
		public static bool TryImportAsCollaborationItem(out Array_CollaborationItem aimObjects, Location csvFile)
		{
			
			// The array is obtained before the native call, so the out parameter is set even when
			// the import returns false.
			aimObjects = Array_CollaborationItem.Factory.Get();
			nint tempInstance = aimObjects.instance;
			nint tmp1 = csvFile.instance;
			bool result = Djinee.Data_Collaboration_Item_TryImportAsCollaborationItem_Array_CollaborationItem_Location(ref tempInstance, tmp1);
			// Keeps both wrappers reachable until the native call returns, so their finalizers
			// cannot release the handles while native code is using them.
			GC.KeepAlive(aimObjects);
			GC.KeepAlive(csvFile);
			return result;
		}
		
		public static bool TryExportAsCollaborationItem(Array_CollaborationItem objects, Location csvFile)
		{
			nint tmp0 = objects.instance;
			nint tmp1 = csvFile.instance;
			bool result = Djinee.Data_Collaboration_Item_TryExportAsCollaborationItem_Array_CollaborationItem_Location(tmp0, tmp1);
			GC.KeepAlive(objects);
			GC.KeepAlive(csvFile);
			return result;
		}
		
		public static bool TryExportAsCollaborationItem(Array_CollaborationItem objects, Location csvFile, Transformer transform)
		{
			nint tmp0 = objects.instance;
			nint tmp1 = csvFile.instance;
			// A null transform is passed as a zero handle, while objects and csvFile are
			// dereferenced directly and must not be null.
			nint tmp2 = transform != null ? transform.instance : System.IntPtr.Zero;
			bool result = Djinee.Data_Collaboration_Item_TryExportAsCollaborationItem_Array_CollaborationItem_Location_Transformer(tmp0, tmp1, tmp2);
			GC.KeepAlive(objects);
			GC.KeepAlive(csvFile);
			if (transform != null) {
				GC.KeepAlive(transform);
			}
			return result;
		}
		
		
		/// <summary>
		/// Lazily creates one shared factory; the null check is repeated under the write lock so
		/// threads racing on first access end up with the same instance.
		/// </summary>
		public static Data_Collaboration_ItemFactory Factory {
			get {
				
				Data_Collaboration_ItemFactory localInstance = factoryInstance;
				if (null == localInstance) {
					 locker.EnterWriteLock();
					if (null == factoryInstance) {
						factoryInstance = new Data_Collaboration_ItemFactory();
					}
					localInstance = factoryInstance;
					locker.ExitWriteLock();
				}
				return localInstance;
			}
			
		}
		
		static Data_Collaboration_ItemFactory factoryInstance = null;
		static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
		
		public class Data_Collaboration_ItemFactory : DjineeFactory<Data_Collaboration_Item>
		{
			/// <summary>
			/// Called through the base factory to wrap a native handle, which must be non-zero.
			/// </summary>
			internal override Data_Collaboration_Item CreateManaged(nint native)
			{
				ILog.Assert(System.IntPtr.Zero != native);
				return new Data_Collaboration_Item(native);
			}
		}
	}
}
