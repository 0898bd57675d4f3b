namespace BradaTo.SDK
{
	/// <summary>
	/// Callback function to provide 3D model position relative to an axis and a height in axis system
	/// </summary>
#pragma warning disable 1591
	public delegate void GradienteTransformCallback(GradienteTransformHandlerArgs arg);
#pragma warning restore 1591
}
