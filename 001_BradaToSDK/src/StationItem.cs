/*
 * Wraps a native station entry that holds a station value and an ID. Its getters and setters
 * forward to Djinee and keep the wrapper alive during each call. The ID crosses the boundary as a
 * Guid object around its own native pointer, so GetID builds a Guid from the returned pointer and
 * SetID passes the argument's handle. Entries are created by the nested factory, from a station
 * alone or from a station plus an ID.
 */
using System;
using System.Runtime.InteropServices;

namespace BradaTo.SDK
{
    public class StationItem
    {
        public Guid GetID()
        {
            var ptr = Djinee.StationItem_GetID(this.instance);
            // A zero pointer gives null. Otherwise a new Guid object is built around the returned
            // pointer on each call.
            var GuidRet = IntPtr.Zero != ptr ? new Guid(ptr) : null;

            GC.KeepAlive(this);

            return GuidRet;
        }


        public void SetID(Guid newID)
        {
            // newID must not be null, because its handle is read directly and a null throws before
            // any native call.
            var pNewID = newID.instance;

            Djinee.StationItem_SetID_Guid(this.instance, pNewID);
            GC.KeepAlive(this);
            GC.KeepAlive(newID);
        }


        public double GetStation()
        {
            double ret = Djinee.StationItem_GetStation(this.instance);

            GC.KeepAlive(this);

            return ret;
        }


        public void SetStation(double newStation)
        {
            Djinee.StationItem_SetStation_Float64(this.instance, newStation);

            GC.KeepAlive(this);
        }


        internal StationItem(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        ~StationItem()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.StationItem_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        internal IntPtr instance = IntPtr.Zero;

        private static StationItemFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public static StationItemFactory Factory
        {
            get
            {
                var r = factoryInstance;
                if (r == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new StationItemFactory();
                    }
                    r = factoryInstance;
                    locker.ExitWriteLock();
                }
                return r;
            }
        }

        public class StationItemFactory : DjineeFactory<StationItem>
        {
            public StationItem Get(double station)
            {
                var native = Djinee.StationItem_Factory_Get_Float64(station);
                if (IntPtr.Zero == native)
                    return null;

                // If the factory reports found, an existing wrapper already holds a reference to
                // this entry, so the extra reference is released.
                var managed = StationItem.Factory.Get(out var found, native);
                if (found)
                    Djinee.StationItem_Release(native);

                return managed;
            }


            public StationItem Get(double station, Guid id)
            {
                // id is read without a null check, so it must not be null. It is kept alive until
                // the native call and the wrapper lookup have finished.
                var pId = id.instance;

                var native = Djinee.StationItem_Factory_Get_Float64_Guid(station, pId);
                if (IntPtr.Zero == native)
                    return null;

                var managed = StationItem.Factory.Get(out var found, native);
                if (found)
                    Djinee.StationItem_Release(native);
                GC.KeepAlive(id);

                return managed;
            }


            internal override StationItem CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new StationItem(native);
            }
        }
    }
}
