/*
 * Forces a blocking collection of every generation, then waits until pending finalizers have run.
 */
using System;

namespace BradaTo.Framework
{
    public static class GCHelper
    {
        public static void ForceGarbageCollection()
        {
            GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced);
            GC.WaitForPendingFinalizers();
        }
    }
}
