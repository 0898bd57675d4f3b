/*
 * Wraps two native handle types, a property-change argument and a property definition, as managed
 * objects whose getters forward to Djinee with the stored handle. Integer results are cast to the
 * SDK enums and string results come back as new UString wrappers. A definition returned by the
 * change argument or by the factory passes through PropertyDefinitionBase.Factory, and the extra
 * handle is released when that factory reports it already contains the pointer. Each call ends
 * with GC.KeepAlive so the finalizer, which releases the handle, cannot run during the native
 * call. Both types get a lazily created, lock-guarded static factory that builds wrappers only
 * from non-zero handles.
 */
using System;

namespace BradaTo.SDK
{
	public class PropertiesChangedArg
	{
		public PropertiesChanged_Operation GetOperation()
		{
			int native_retval = Djinee.PropertiesChangedArg_GetOperation( instance );
			// The cast does not check the value, so an integer outside
			// PropertiesChanged_Operation's named members is returned as is.
			PropertiesChanged_Operation managed_retval = (PropertiesChanged_Operation) native_retval;
			GC.KeepAlive( this );
			return managed_retval;
		}

		public PropertyDefinitionBase GetDefinition()
		{
			IntPtr native_retval = Djinee.PropertiesChangedArg_GetDefinition( instance );
			PropertyDefinitionBase managed_retval;
			if ( IntPtr.Zero == native_retval ) {
				managed_retval = null;
			} else {
				bool contains;
				// A zero handle gives null; for any other handle, it is released here only when
				// contains is true.
				managed_retval = PropertyDefinitionBase.Factory.Get( out contains, native_retval );
				if ( contains ) {
					Djinee.PropertyDefinitionBase_Release( native_retval );
				}
			}
			GC.KeepAlive( this );
			return managed_retval;
		}

		private static PropertiesChangedArg.PropertiesChangedArgFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

		public static PropertiesChangedArgFactory Factory
		{
			get {
				PropertiesChangedArgFactory instance = factoryInstance;
				if ( null == instance ) {
					// Double-checked creation: the write lock is taken only while the field is
					// null, and the second check keeps a thread that waited on the lock from
					// replacing a factory another thread just made.
					locker.EnterWriteLock();
					if ( null == factoryInstance ) {
						factoryInstance = new PropertiesChangedArgFactory();
					}
					instance = factoryInstance;
					locker.ExitWriteLock();
				}
				return instance;
			}
		}

		internal IntPtr instance = IntPtr.Zero;

		internal PropertiesChangedArg( IntPtr native )
		{
			ILog.Assert( IntPtr.Zero != native );
			instance = native;
		}

		~PropertiesChangedArg()
		{
			if ( IntPtr.Zero != instance ) {
				Djinee.PropertiesChangedArg_Release( instance );
				instance = IntPtr.Zero;
			}
		}

		public class PropertiesChangedArgFactory : DjineeFactory<PropertiesChangedArg>
		{
			internal override PropertiesChangedArg CreateManaged( IntPtr native )
			{
				ILog.Assert( IntPtr.Zero != native );
				return new PropertiesChangedArg( native );
			}
		}


	}
	public class PropertyDefinitionBase
	{
		public UString GetLocalizedName()
		{
			IntPtr native_retval = Djinee.PropertyDefinitionBase_GetLocalizedName( instance );
			// Each call builds a separate UString wrapper rather than going through a factory; a
			// zero handle yields null.
			UString managed_retval = ( IntPtr.Zero != native_retval ? new UString( native_retval ) : null );
			GC.KeepAlive( this );
			return managed_retval;
		}

		public UString GetLocalizedTooltip()
		{
			IntPtr native_retval = Djinee.PropertyDefinitionBase_GetLocalizedTooltip( instance );
			UString managed_retval = ( IntPtr.Zero != native_retval ? new UString( native_retval ) : null );
			GC.KeepAlive( this );
			return managed_retval;
		}

		public bool TryGetGroupName( out UString aimGroupName )
		{
			// A new UString is obtained before the call and its handle passed by ref, so
			// aimGroupName holds that wrapper even when the method returns false.
			aimGroupName = UString.Factory.Get();
			IntPtr natived_aimGroupName = aimGroupName.instance;
			bool native_retval = Djinee.PropertyDefinitionBase_TryGetGroupName_UString( instance, ref natived_aimGroupName );
			GC.KeepAlive( this );
			GC.KeepAlive( aimGroupName );
			return native_retval;
		}

		public PropertyDefinitionType GetValueType()
		{
			int native_retval = Djinee.PropertyDefinitionBase_GetValueType( instance );
			PropertyDefinitionType managed_retval = (PropertyDefinitionType) native_retval;
			GC.KeepAlive( this );
			return managed_retval;
		}

		public PredefinedProperty GetPredefinedProperty()
		{
			int native_retval = Djinee.PropertyDefinitionBase_GetPredefinedProperty( instance );
			PredefinedProperty managed_retval = (PredefinedProperty) native_retval;
			GC.KeepAlive( this );
			return managed_retval;
		}

		public bool IsDropDown()
		{
			bool native_retval = Djinee.PropertyDefinitionBase_IsDropDown( instance );
			GC.KeepAlive( this );
			return native_retval;
		}

		public FileExtension File_GetExtension()
		{
			int native_retval = Djinee.PropertyDefinitionBase_File_GetExtension( instance );
			FileExtension managed_retval = (FileExtension) native_retval;
			GC.KeepAlive( this );
			return managed_retval;
		}

		public FileExtensionFilter File_GetExtensionFilter()
		{
			int native_retval = Djinee.PropertyDefinitionBase_File_GetExtensionFilter( instance );
			FileExtensionFilter managed_retval = (FileExtensionFilter) native_retval;
			GC.KeepAlive( this );
			return managed_retval;
		}

		public PredefinedObjectType DomainObject_GetType()
		{
			int native_retval = Djinee.PropertyDefinitionBase_DomainObject_GetType( instance );
			PredefinedObjectType managed_retval = (PredefinedObjectType) native_retval;
			GC.KeepAlive( this );
			return managed_retval;
		}

		public PredefinedComponentType Component_GetType()
		{
			int native_retval = Djinee.PropertyDefinitionBase_Component_GetType( instance );
			PredefinedComponentType managed_retval = (PredefinedComponentType) native_retval;
			GC.KeepAlive( this );
			return managed_retval;
		}

		private static PropertyDefinitionBase.PropertyDefinitionBaseFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

		public static PropertyDefinitionBaseFactory Factory
		{
			get {
				PropertyDefinitionBaseFactory instance = factoryInstance;
				if ( null == instance ) {
					locker.EnterWriteLock();
					if ( null == factoryInstance ) {
						factoryInstance = new PropertyDefinitionBaseFactory();
					}
					instance = factoryInstance;
					locker.ExitWriteLock();
				}
				return instance;
			}
		}

		internal IntPtr instance = IntPtr.Zero;

		internal PropertyDefinitionBase( IntPtr native )
		{
			ILog.Assert( IntPtr.Zero != native );
			instance = native;
		}

		~PropertyDefinitionBase()
		{
			if ( IntPtr.Zero != instance ) {
				Djinee.PropertyDefinitionBase_Release( instance );
				instance = IntPtr.Zero;
			}
		}

		public class PropertyDefinitionBaseFactory : DjineeFactory<PropertyDefinitionBase>
		{
			public PropertyDefinitionBase Get( PredefinedProperty predefinedProperty )
			{
				// The enum is passed as its underlying int, so any value, named or not, reaches
				// the native lookup unchanged.
				int usable_predefinedProperty = (int) predefinedProperty;
				IntPtr native_retval = Djinee.PropertyDefinitionBase_Factory_Get_PredefinedProperty( usable_predefinedProperty );
				PropertyDefinitionBase managed_retval;
				if ( IntPtr.Zero == native_retval ) {
					managed_retval = null;
				} else {
					bool contains;
					// Goes through the shared Factory singleton, an instance of this same class,
					// to reach the Get(out bool, IntPtr) overload that this class does not
					// declare.
					managed_retval = PropertyDefinitionBase.Factory.Get( out contains, native_retval );
					if ( contains ) {
						Djinee.PropertyDefinitionBase_Release( native_retval );
					}
				}
				return managed_retval;
			}

			internal override PropertyDefinitionBase CreateManaged( IntPtr native )
			{
				// The assertion checks for a non-zero handle before the new wrapper takes it over;
				// the wrapper's finalizer releases that handle later.
				ILog.Assert( IntPtr.Zero != native );
				return new PropertyDefinitionBase( native );
			}
		}
	}
}
