/*
 * Wraps a native building-category table held through the handle in instance: each query passes
 * that handle to a Djinee call and returns the native result unchanged. A single factory object is
 * created lazily under a lock. Its Get obtains a native pointer and turns it into a managed
 * wrapper through the base factory. The finalizer releases the handle once, then zeroes it.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
    public class ALKISBuildingCategories
    {
        /// <summary>
        /// determines the number of available categories
        /// </summary>
        public int GetNumCategories()
        {
            int returnValue = Djinee.ALKISBuildingCategories_GetNumCategories(instance);
            // Keeps this object reachable until the native call has returned, so the finalizer
            // cannot release instance while the call is still using it.
            GC.KeepAlive(this);
            return returnValue;
        }

        /// <summary>
        /// returns the category value for the specified index
        /// </summary>
        public int GetCategoryValueAt(int index)
        {
            int returnValue = Djinee.ALKISBuildingCategories_GetCategoryValueAt_IndexT(instance, index);
            GC.KeepAlive(this);
            return returnValue;
        }

        /// <summary>
        /// returns the category name for the specified index
        /// </summary>
        public IntPtr GetCategoryNameAt(int index)
        {
            IntPtr returnValue = Djinee.ALKISBuildingCategories_GetCategoryNameAt_IndexT(instance, index);
            GC.KeepAlive(this);
            return returnValue;
        }

        /// <summary>
        /// returns a category name for a given value
        /// </summary>
        public IntPtr GetCategoryNameForValue(int value)
        {
            IntPtr returnValue = Djinee.ALKISBuildingCategories_GetCategoryNameForValue_IndexT(instance, value);
            GC.KeepAlive(this);
            return returnValue;
        }
        #region native checked factory

        // === TYPE THREAD-SAFE FACTORY === //
        private static ALKISBuildingCategoriesFactory factoryInstance = null;
        /// <summary>
        /// Guards only the first creation of factoryInstance; later reads do not take the lock.
        /// </summary>
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

        /// <summary>
        /// Retrieves an instance of the thread-safe factory for this type.
        /// </summary>
        public static ALKISBuildingCategoriesFactory Factory
        {
            get
            {
                // Reads the field once without the lock; the lock is entered only while it is
                // still null, and the null check is repeated inside so two racing threads create
                // only one factory.
                ALKISBuildingCategoriesFactory ret = factoryInstance;

                if (null == ret)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                    {
                        factoryInstance = new ALKISBuildingCategoriesFactory();
                    }
                    ret = factoryInstance;
                    locker.ExitWriteLock();
                }

                return ret;
            }
        }

        public class ALKISBuildingCategoriesFactory : DjineeFactory<ALKISBuildingCategories>
        {
            /// <summary>
            /// Gets
            /// </summary>
            public ALKISBuildingCategories Get()
            {
                // A zero pointer skips wrapping, so Get then returns null.
                IntPtr nativeInstancePtr = Djinee.ALKISBuildingCategories_Factory_Get();

                ALKISBuildingCategories ret = null;
                if (IntPtr.Zero != nativeInstancePtr)
                {
                    bool found = false;
                    // The base factory builds or hands back the wrapper for this pointer and
                    // reports through found which case occurred.
                    ret = ALKISBuildingCategories.Factory.Get(out found, nativeInstancePtr);
                    if (found)
                    {
                        // When found is true, the reference from this call is released here,
                        // leaving the wrapper's own reference as the one the finalizer later
                        // releases.
                        Djinee.ALKISBuildingCategories_Release(nativeInstancePtr);
                    }
                }

                return ret;
            }

            internal override ALKISBuildingCategories CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);

                return new ALKISBuildingCategories(native);
            }
        }
        #endregion

        // === NATIVE POINTER === //
        internal IntPtr instance = IntPtr.Zero;

        internal ALKISBuildingCategories(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        // === DTOR === //
        ~ALKISBuildingCategories()
        {
            // The zero check together with zeroing afterwards means the handle is released at most
            // once.
            if (IntPtr.Zero != instance)
            {
                Djinee.ALKISBuildingCategories_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
