namespace BradaTo.SDK
{
    public partial class VegetationGroup
    {
        public partial class VegetationGroupFactory : DjineeFactory<VegetationGroup>
        {
            /// <summary>
            /// Name is dereferenced without a null check. A null native result is returned as null.
            /// </summary>
            public VegetationGroup Get(UString name)
            {
                System.IntPtr nativeParam_2 = name.instance;
                System.IntPtr nativeRet = Djinee.VegetationGroup_Factory_Get_UString(nativeParam_2);
                VegetationGroup managedRet;
                if (System.IntPtr.Zero == nativeRet) {
                    managedRet = null;
                } else {
                    bool found;
                    // When found is true, the reference returned by the native call is surplus to the
                    // cached wrapper and is released.
                    managedRet = VegetationGroup.Factory.Get(out found, nativeRet);
                    if (found) Djinee.VegetationGroup_Release(nativeRet);
                }

                System.GC.KeepAlive(name);
                return managedRet;
            }
        }
    }
}
