/*
 * Fixed sample Vector3D property with components 11, 22 and 33 under a constant name. It stays
 * read-only because IsEditable is a getter-only auto-property left at false.
 */
using System.Diagnostics.CodeAnalysis;
// ReSharper disable UnusedMember.Local
// ReSharper disable UnusedAutoPropertyAccessor.Local

namespace BradaTo.Controls {
    [SuppressMessage("ReSharper", "PublicConstructorInAbstractClass")]
    internal class Property_Vector3D_Mock : Property_Vector3D_IVM
    {
        public override string LocalizedName => "LocalizedName Propertyname";

        public override double X { get; set; } = 11.0;
        
        public override double Y { get; set; } = 22.0;

        public override double Z { get; set; } = 33.0;

        public override bool IsEditable { get; }
        public override bool HasNoValue { get; }
    }
}
