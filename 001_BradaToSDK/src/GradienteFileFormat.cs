namespace BradaTo.SDK
{
    /// <summary>
    /// Specifies a file format for gradient description
    /// </summary>
    public enum GradienteFileFormat
    {
        /// <summary>
        /// .021
        /// </summary>
        _021 = 0,

        /// <summary>
        /// .CRD
        /// </summary>
        CRD = 1,

        /// <summary>
        /// .GRD
        /// </summary>
        GRD = 2,

        /// <summary>
        /// .GRA
        /// </summary>
        GRA = 3,

        /// <summary>
        /// LandXML
        /// </summary>
        LandXML = 4,

        /// <summary>
        /// .GRDX
        /// </summary>
        GRDX = 5
    }
}
