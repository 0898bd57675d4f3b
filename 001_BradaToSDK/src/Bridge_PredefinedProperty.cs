/*
 * Property keys for bridges and piers. _Unknown is -1, so Bridge_Guid starts at 0, Pier_Guid is 8
 * and Pier_Height ends at 14 by declaration order.
 */
namespace BradaTo.SDK {
    public enum Bridge_PredefinedProperty {
        _Unknown = -1,	// bridge_predefval_key is NULL/ no object is selected

        Bridge_Guid,
        Bridge_SuperStructure_Guid,
        Bridge_SubStructure_Guid,
        Bridge_Girder_Guid,
        Bridge_AbutmentLeft_Guid,
        Bridge_AbutmentRight_Guid,
        Bridge_StartStation,
        Bridge_EndStation,

        Pier_Guid,
        Pier_Name,
        Pier_Station,
        Pier_Rotation,
        Pier_WidthTop,
        Pier_Width,
        Pier_Height
    }
}
