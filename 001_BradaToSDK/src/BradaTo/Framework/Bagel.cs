/*
 * Static entry points: Startup creates the app around the BagelApp singleton and starts it.
 * Shutdown stops the app, drops the reference and forces a full garbage collection. Both return 0.
 */
using BradaTo.SDK;

namespace BradaTo.Framework
{
    internal static class Bagel
    {
        static private KorFinNetApp App { get; set; } = null;
        static public int Startup(string pwzArgument)
        {
            App = KorFinNetApp.Factory.Get(BagelApp.GetSingleton());
            App.Startup();
            return 0;
        }

        static public int Shutdown(string pwzArgument)
        {
            // Releasing App before the forced collection lets that collection reclaim what the app
            // held.
            CleanupIsAFunctionCallBecauseCSharpGarbageCollectorIsABitch();
            GCHelper.ForceGarbageCollection();
            return 0;
        }
        static public void CleanupIsAFunctionCallBecauseCSharpGarbageCollectorIsABitch()
        {
            App.Shutdown();
            App = null;
        }
    }



}
