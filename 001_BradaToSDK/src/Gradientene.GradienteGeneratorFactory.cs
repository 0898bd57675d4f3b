/*
 * Runs the gradient generator and creates generators. TryApproximate and TryGetCrossingResult ask
 * the native generator for an approximated polyline or for the result of one crossing setting, and
 * each returns null when the native side gives a zero handle. The factory's Get overloads create a
 * generator, either with no arguments or from a setting, an elevation model and an alignment, and
 * wrap it through GradienteGenerator.Factory.
 */
using BradaTo.SDK;
using System;

namespace BradaTo.SDK
{
	public partial class GradienteGenerator
	{
		/// <summary>
		/// The result is null whenever the native call returns zero. A non-zero polyline goes
		/// through GradientePolyline.Factory, and the extra handle is released if an existing
		/// wrapper was reused.
		/// </summary>
		public GradientePolyline TryApproximate()
		{
			var result = Djinee.GradienteGenerator_TryApproximate(this.instance);
			GradientePolyline managedResult;
			if (IntPtr.Zero == result)
			{
				managedResult = null;
			}
			else
			{
				bool reused;
				managedResult = GradientePolyline.Factory.Get(out reused, result);
				if (reused) Djinee.GradientePolyline_Release(result);
			}
			GC.KeepAlive(this);
			return managedResult;
		}

		/// <summary>
		/// crossing may be null and is then passed as IntPtr.Zero. Both this generator and crossing
		/// are kept alive past the native call, so neither finalizer releases its handle during it.
		/// </summary>
		public ICrossingResult TryGetCrossingResult(CableSystemCrossingSetting crossing)
		{
			var arg_crossing = ((crossing != null) ? crossing.instance : IntPtr.Zero);
			var result = Djinee.GradienteGenerator_TryGetCrossingResult_CableSystemCrossingSetting(this.instance, arg_crossing);
			ICrossingResult managedResult;
			if (IntPtr.Zero == result)
			{
				managedResult = null;
			}
			else
			{
				bool reused;
				managedResult = ICrossingResult.Factory.Get(out reused, result);
				if (reused) Djinee.ICrossingResult_Release(result);
			}
			GC.KeepAlive(this);
			if (crossing != null) GC.KeepAlive(crossing);
			return managedResult;
		}
	}

	public partial class GradienteGenerator
	{		
		public class GradienteGeneratorFactory : DjineeFactory<GradienteGenerator>
		{
			/// <summary>
			/// No managed arguments are involved, so nothing is kept alive here; a zero native
			/// result gives null.
			/// </summary>
			public GradienteGenerator Get()
			{
				var result = Djinee.GradienteGenerator_Factory_Get();
				GradienteGenerator managedResult;
				if (IntPtr.Zero == result)
				{
					managedResult = null;
				}
				else
				{
					bool reused;
					managedResult = GradienteGenerator.Factory.Get(out reused, result);
					if (reused) Djinee.GradienteGenerator_Release(result);
				}
				return managedResult;
			}
			/// <summary>
			/// Any of the three arguments may be null and is then passed as IntPtr.Zero. Each
			/// non-null one is kept alive until the native call has returned.
			/// </summary>
			public GradienteGenerator Get(GradienteGeneratorSetting generatorSetting, ElevationModel elevationModel, IHorizontalAlignment alignment)
			{
				var arg_generatorSetting = ((generatorSetting != null) ? generatorSetting.instance : IntPtr.Zero);
				var arg_elevationModel = ((elevationModel != null) ? elevationModel.instance : IntPtr.Zero);
				var arg_alignment = ((alignment != null) ? alignment.instance : IntPtr.Zero);
				var result = Djinee.GradienteGenerator_Factory_Get_GradienteGeneratorSetting_ElevationModel_IHorizontalAlignment(arg_generatorSetting, arg_elevationModel, arg_alignment);
				GradienteGenerator managedResult;
				if (IntPtr.Zero == result)
				{
					managedResult = null;
				}
				else
				{
					bool reused;
					managedResult = GradienteGenerator.Factory.Get(out reused, result);
					if (reused) Djinee.GradienteGenerator_Release(result);
				}
				if (generatorSetting != null) GC.KeepAlive(generatorSetting);
				if (elevationModel != null) GC.KeepAlive(elevationModel);
				if (alignment != null) GC.KeepAlive(alignment);
				return managedResult;
			}
			internal override GradienteGenerator CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new GradienteGenerator(native);
			}
		}
	}
}
