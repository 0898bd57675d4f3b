using System;

namespace BradaTo.SDK
{
    /// <summary>
    /// Specifies the type of a property in IFC
    /// </summary>
    public enum IfcPropertyType
    {
        /// <summary>
        /// True or False
        /// </summary>
        Bool = 0,

        /// <summary>
        /// 32 Bit Signed Integer
        /// </summary>
        Int32 = 1,

        /// <summary>
        /// 64 Bit Floating Number
        /// </summary>
        Float64 = 2,

        /// <summary>
        /// UTF-8 
        /// </summary>
        UString = 3,

        /// <summary>
        /// Reserved for compound definitions
        /// </summary>
        Complex = 4
    }
}
