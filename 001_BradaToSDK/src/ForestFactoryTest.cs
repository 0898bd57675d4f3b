namespace BradaTo.SDK
{
    public partial class Forest
    {
        public partial class ForestFactory : DjineeFactory<Forest>
        {
            /// <summary>
            /// Name and polygon are read without a null check, so passing null for either throws
            /// before the native call is made.
            /// </summary>
            public Forest Get(UString name, Polygon2D polygon)
            {
                System.IntPtr nativeParam_2 = name.instance;
                System.IntPtr nativeParam_3 = polygon.instance;
                System.IntPtr nativeRet = Djinee.Forest_Factory_Get_UString_Polygon2D(nativeParam_2, nativeParam_3);
                Forest managedRet;
                if (System.IntPtr.Zero == nativeRet) {
                    managedRet = null;
                } else {
                    bool found;
                    // The new native pointer goes through Forest.Factory, so an existing wrapper
                    // is reused and the extra reference is released when found is true.
                    managedRet = Forest.Factory.Get(out found, nativeRet);
                    if (found) Djinee.Forest_Release(nativeRet);
                }

                // Both arguments are kept alive past the native call so their native handles stay
                // valid while it runs.
                System.GC.KeepAlive(name);
                System.GC.KeepAlive(polygon);
                return managedRet;
            }
        }
    }
}
