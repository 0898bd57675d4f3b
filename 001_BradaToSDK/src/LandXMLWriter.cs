using System;

namespace BradaTo.SDK
{
    /// <summary>Class for writing LandXML files.</summary>
	public class LandXMLWriter
	{
        /// <summary>Adds the given alignment to the export.</summary>
        /// <param name = "alignment">Alignment to export</param>
		public void AddAlignment(LandXML_Alignment alignment)
		{
			// A null alignment is passed through as a zero pointer, and the engine decides how to
			// handle it.
			IntPtr ptralignment = ((alignment != null) ? ((alignment).instance) : (IntPtr.Zero));
			BradaTo.SDK.Djinee. LandXMLWriter_AddAlignment_LandXML_Alignment(instance, ptralignment);
			GC.KeepAlive(this);
			if (alignment != null)
				GC.KeepAlive(alignment);
		}

        /// <summary>Adds the given surface to the export.</summary>
        /// <param name = "surface">Surface to export</param>
		public void AddSurface(LandXML_Surface surface)
		{
			// A null surface is passed through as a zero pointer in the same way.
			IntPtr ptrsurface = ((surface != null) ? ((surface).instance) : (IntPtr.Zero));
			BradaTo.SDK.Djinee. LandXMLWriter_AddSurface_LandXML_Surface(instance, ptrsurface);
			GC.KeepAlive(this);
			if (surface != null)
				GC.KeepAlive(surface);
		}

        /// <summary>Transform all local coordinates to absolute georeference system.</summary>
        /// <param name = "transformer">Definition of transformation to view coordinate system.</param>
		public void Transform(Transformer transformer)
		{
			IntPtr ptrtransformer = ((transformer != null) ? ((transformer).instance) : (IntPtr.Zero));
			BradaTo.SDK.Djinee. LandXMLWriter_Transform_Transformer(instance, ptrtransformer);
			GC.KeepAlive(this);
			if (transformer != null)
				GC.KeepAlive(transformer);
		}

        /// <summary>Tries to export the added content to the provided file.</summary>
        /// <param name = "file">Address of LandXML file on disk.</param>
        /// <param name = "projectName">Name of the origin project.</param>
        /// <returns>True, if the export was successful.</returns>
		public bool TryExport(Location file, UString projectName)
		{
			// Neither the file nor the project name may be null, because their handles are read
			// without a check.
			IntPtr ptrfile = ((file).instance);
			IntPtr ptrprojectName = ((projectName).instance);
			// Failure is reported only through the return value; no exception is thrown.
			bool result = BradaTo.SDK.Djinee. LandXMLWriter_TryExport_Location_UString(instance, ptrfile, ptrprojectName);
			GC.KeepAlive(this);
			GC.KeepAlive(file);
			GC.KeepAlive(projectName);
			return result;
		}

		internal IntPtr instance = IntPtr.Zero;
		internal LandXMLWriter(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}
		/// <summary>
		/// The native writer is released only here, after which the handle is cleared so it cannot
		/// be released twice.
		/// </summary>
		~LandXMLWriter()
		{
			if (IntPtr.Zero != instance)
			{
				BradaTo.SDK.Djinee. LandXMLWriter_Release(instance);
				instance = IntPtr.Zero;
			}
		}

		private static LandXMLWriterFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		public static LandXMLWriterFactory Factory
		{
			get
			{
				var result = factoryInstance;
				if (null == result)
				{
					// Double-checked creation of the single factory instance.
					locker.EnterWriteLock();
					if (null == factoryInstance)
					{
						factoryInstance = new LandXMLWriterFactory();
					}
					result = factoryInstance;
					locker.ExitWriteLock();
				}
				return result;
			}
		}
		public class LandXMLWriterFactory : DjineeFactory<LandXMLWriter>
		{

	        ///<summary>
	        ///Gets the writer that will be used according to the given application.
	        /// 
	        ///<note type = "note"><list type="bullet"><item><description>The returned object has to be released by the plugin.</description></item></list></note>
	        ///</summary>
	        ///<param name = "application">Application vendor of the written file</param>
	        ///<returns>Writer or Null if an error occured</returns>
			public LandXMLWriter Get(LandXML_Application application)
			{
				// The enum travels to the engine as its underlying integer value.
				int ptrapplication = (int)(application);
				IntPtr result = BradaTo.SDK.Djinee. LandXMLWriter_Factory_Get_LandXML_Application(ptrapplication);
				if (IntPtr.Zero == result)
					return null;
				bool found;
				// A new wrapper takes over the handle; otherwise the extra reference from the call is
				// released.
				LandXMLWriter managedResult = LandXMLWriter.Factory.Get(out found, result);
				if (found)
					BradaTo.SDK.Djinee.LandXMLWriter_Release(result);
				return managedResult;
			}


	        internal override LandXMLWriter CreateManaged(IntPtr native)
	        {
				ILog.Assert(IntPtr.Zero != native);
		        return new LandXMLWriter(native);
	        }
		}
	}
}
