/*
 * Saves an energy-definition project to a Location and loads one back as static calls on native
 * entry points. TrySaveAsFile returns the native bool and forwards a null project as IntPtr.Zero,
 * while TryLoadFromFile yields null when native returns zero.
 */
using System;

namespace BradaTo.SDK
{
	public class EnergyDefinitionProjectSAL
	{
		public static bool TrySaveAsFile(Location file, EnergyDefinitionProject inst)
		{
			IntPtr fileNative = file.instance;
			IntPtr instNative = (null == inst) ? IntPtr.Zero : inst.instance;
			bool rv = Djinee.EnergyDefinitionProjectSAL_TrySaveAsFile_Location_EnergyDefinitionProject(fileNative, instNative);
			GC.KeepAlive(file);
			if (null != inst) { GC.KeepAlive(inst); }
			return rv;
		}

		public static EnergyDefinitionProject TryLoadFromFile(Location file)
		{
			IntPtr fileNative = file.instance;
			IntPtr rv = Djinee.EnergyDefinitionProjectSAL_TryLoadFromFile_Location(fileNative);
			EnergyDefinitionProject rvWrap = null;
			if (IntPtr.Zero != rv)
			{
				bool releaseNative;
				rvWrap = EnergyDefinitionProject.Factory.Get(out releaseNative, rv);
				if (releaseNative) { Djinee.EnergyDefinitionProject_Release(rv); }
			}
			GC.KeepAlive(file);
			return rvWrap;
		}
	}
}
