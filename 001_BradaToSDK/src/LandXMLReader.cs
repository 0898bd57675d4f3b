using System;

namespace BradaTo.SDK
{
    /// <summary>Class for reading LandXML files.</summary>
	public class LandXMLReader
	{
        /// <summary>Transform all local coordinates to absolute georeference system.</summary>
        /// <param name = "transformer">Definition of transformation to view coordinate system.</param>
		public void Transform(Transformer transformer)
		{
			// A null transformer is passed to the engine as a zero pointer rather than rejected
			// here.
			IntPtr ptrtransformer = ((transformer != null) ? ((transformer).instance) : (IntPtr.Zero));
			BradaTo.SDK.Djinee. LandXMLReader_Transform_Transformer(instance, ptrtransformer);
			// Keeps this wrapper, and so its native handle, from being finalized while the native
			// call is still running.
			GC.KeepAlive(this);
			if (transformer != null)
				GC.KeepAlive(transformer);
		}

        ///<summary>
        ///Gets the current definition of geoereferenced working space.
        ///<note type = "note"><list type="bullet"><item><description>The returned object has to be released by the plugin.</description></item></list></note>
        ///</summary>
        ///<returns>Definition of app-wide georeference or null if currently no definition has been provided by the project.</returns>
		public Location GetLocation()
		{
			// The result is wrapped directly rather than through the factory, so each call yields
			// a new managed wrapper.
			IntPtr result = BradaTo.SDK.Djinee. LandXMLReader_GetLocation(instance);
			Location managedResult = IntPtr.Zero == result ? null : new Location(result);
			GC.KeepAlive(this);
			return managedResult;
		}

        ///<summary>Gets the number of alignments found in the file.</summary>
        ///<returns>Number of alignments</returns>
		public int GetNumAlignments()
		{
			int result = BradaTo.SDK.Djinee. LandXMLReader_GetNumAlignments(instance);
			GC.KeepAlive(this);
			return result;
		}

        ///<summary>
        ///Gets the alignment at the given index.
        /// 
        ///<note type = "note"><list type="bullet"><item><description>The returned object has to be released by the plugin.</description></item></list></note>
        ///</summary>
        ///<param name = "index">Index of alignment.</param>
        ///<returns>Alignment or null if index is out of bounds.</returns>
		public LandXML_Alignment GetAlignmentAt(int index)
		{
			IntPtr result = BradaTo.SDK.Djinee. LandXMLReader_GetAlignmentAt_IndexT(instance, index);
			// A zero pointer means the index was out of range, and no wrapper is created for it.
			if (IntPtr.Zero == result)
				return null;
			bool found;
			// The factory reports whether it built a new wrapper for this pointer or returned an
			// existing one.
			LandXML_Alignment managedResult = LandXML_Alignment.Factory.Get(out found, result);
			// When an existing wrapper was returned, the handle returned by the call is released, so the
			// wrapper is left holding a single reference.
			if (found)
				BradaTo.SDK.Djinee.LandXML_Alignment_Release(result);
			GC.KeepAlive(this);
			return managedResult;
		}

        ///<summary>
        ///Tries to find alignment with the given key.
        /// 
        ///<note type = "note"><list type="bullet"><item><description>The returned object has to be released by the plugin.</description></item></list></note>
        ///</summary>
        ///<param name = "key">ID of the alignment</param>
        ///<returns>Alignment if alignment with the given ID was found, otherwise null.</returns>
		public LandXML_Alignment TryGetAlignment(UString key)
		{
			// Unlike the transformer parameters, the key is not checked for null before its handle
			// is read.
			IntPtr ptrkey = ((key).instance);
			IntPtr result = BradaTo.SDK.Djinee. LandXMLReader_TryGetAlignment_UString(instance, ptrkey);
			if (IntPtr.Zero == result)
				return null;
			bool found;
			LandXML_Alignment managedResult = LandXML_Alignment.Factory.Get(out found, result);
			if (found)
				BradaTo.SDK.Djinee.LandXML_Alignment_Release(result);
			GC.KeepAlive(this);
			// The key's native string must stay alive until the lookup has returned.
			GC.KeepAlive(key);
			return managedResult;
		}

        ///<summary>Gets the number of surfaces found in the file.</summary>
        ///<returns>Number of surfaces</returns>
		public int GetNumSurfaces()
		{
			int result = BradaTo.SDK.Djinee. LandXMLReader_GetNumSurfaces(instance);
			GC.KeepAlive(this);
			return result;
		}

        ///<summary>
        ///Gets the surface at the given index.
        /// 
        ///<note type = "note"><list type="bullet"><item><description>The returned object has to be released by the plugin.</description></item></list></note>
        ///</summary>
        ///<param name = "index">Index of surface.</param>
        ///<returns>Surface or null if index is out of bounds.</returns>
		public LandXML_Surface GetSurfaceAt(int index)
		{
			IntPtr result = BradaTo.SDK.Djinee. LandXMLReader_GetSurfaceAt_IndexT(instance, index);
			if (IntPtr.Zero == result)
				return null;
			bool found;
			LandXML_Surface managedResult = LandXML_Surface.Factory.Get(out found, result);
			if (found)
				BradaTo.SDK.Djinee.LandXML_Surface_Release(result);
			GC.KeepAlive(this);
			return managedResult;
		}

		/// <summary>
		/// Zero only after finalization; every method passes this handle straight to the engine.
		/// </summary>
		internal IntPtr instance = IntPtr.Zero;
		internal LandXMLReader(IntPtr native)
		{
			// Wrappers are only ever built around a non-null native handle.
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}
		/// <summary>
		/// The finalizer is the only place the native reader is released, and it runs at most once
		/// because the handle is then cleared.
		/// </summary>
		~LandXMLReader()
		{
			if (IntPtr.Zero != instance)
			{
				BradaTo.SDK.Djinee. LandXMLReader_Release(instance);
				instance = IntPtr.Zero;
			}
		}

		private static LandXMLReaderFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		public static LandXMLReaderFactory Factory
		{
			get
			{
				// Fast path without the lock; the lock is taken only on first use.
				var result = factoryInstance;
				if (null == result)
				{
					locker.EnterWriteLock();
					// Checked again under the lock so that two threads racing on first use still
					// end up with a single factory.
					if (null == factoryInstance)
					{
						factoryInstance = new LandXMLReaderFactory();
					}
					result = factoryInstance;
					locker.ExitWriteLock();
				}
				return result;
			}
		}
		/// <summary>
		/// Maps native reader handles to managed wrappers, so the same handle yields the same
		/// wrapper.
		/// </summary>
		public class LandXMLReaderFactory : DjineeFactory<LandXMLReader>
		{

			/// <summary>Try creating a LandXMLReader object by reading the provided file.</summary>
            /// <param name = "file">Address of LandXML file on disk.</param>
            /// <returns>the reader object or null if the file is empty or not a valid format</returns>
			public LandXMLReader TryLoad(Location file)
			{
				IntPtr ptrfile = ((file).instance);
				// Returns zero for an empty file or one that is not in a valid format, and the
				// caller then gets null.
				IntPtr result = BradaTo.SDK.Djinee. LandXMLReader_Factory_TryLoad_Location(ptrfile);
				if (IntPtr.Zero == result)
					return null;
				bool found;
				LandXMLReader managedResult = LandXMLReader.Factory.Get(out found, result);
				if (found)
					BradaTo.SDK.Djinee.LandXMLReader_Release(result);
				GC.KeepAlive(file);
				return managedResult;
			}


	        /// <summary>
	        /// Called by the base factory only when no wrapper exists yet for this handle.
	        /// </summary>
	        internal override LandXMLReader CreateManaged(IntPtr native)
	        {
				ILog.Assert(IntPtr.Zero != native);
		        return new LandXMLReader(native);
	        }
		}
	}
}
