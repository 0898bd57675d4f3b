/*
 * Looks up a ThrustBoringSetting on the native side by id and wraps the handle through
 * ThrustBoringSetting.Factory. CreateManaged builds a wrapper around a non-zero handle.
 */
using BradaTo.SDK;
using System;

namespace BradaTo.SDK
{
    public partial class ThrustBoringSetting
    {
        public class ThrustBoringSettingFactory : DjineeFactory<ThrustBoringSetting>
        {
            public ThrustBoringSetting Get(Guid id)
            {
                var arg_id = id.instance;
                var result = Djinee.ThrustBoringSetting_Factory_Get_Guid(arg_id);
                ThrustBoringSetting managedResult;
                if (IntPtr.Zero == result)
                {
                    managedResult = null;
                }
                else
                {
                    bool reused;
                    managedResult = ThrustBoringSetting.Factory.Get(out reused, result);
                    // When Get reports that it reused an existing wrapper, the handle just
                    // returned is released here; otherwise it stays with the wrapper.
                    if (reused) Djinee.ThrustBoringSetting_Release(result);
                }
                GC.KeepAlive(id);
                return managedResult;
            }
            internal override ThrustBoringSetting CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new ThrustBoringSetting(native);
            }
        }
    }
}
