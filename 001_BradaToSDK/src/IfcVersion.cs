using System;

namespace BradaTo.SDK
{
    /// <summary>
    /// Select a Building document scheme
    /// </summary>
    public enum IfcVersion
    {
        /// <summary>
        /// IFC Version 2x3 
        /// </summary>
        Ifc2x3 = 0,
        /// <summary>
        /// IFC Version 4x1
        /// </summary>
        Ifc4x1 = 1
    }
}
