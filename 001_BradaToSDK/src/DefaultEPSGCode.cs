/*
 * Coordinate systems keyed by their EPSG code, so casting a member to int yields the code; for
 * example, WGS84 gives 4326. UNDEFINED is -1, and the values are not in ascending order.
 */
namespace BradaTo.SDK {
    public enum DefaultEPSGCode {
        UNDEFINED = -1,
        DB_REF = 5681,
        S42_GK_4 = 2398,
        S42_GK_5 = 2399,
        RD83_GK_4 = 3398,
        RD83_GK_5 = 3399,
        WebMercator = 3857,
        ETRS89 = 4258,
        WGS84 = 4326,
        DHDN = 6314,
        DB_REF_GK_2 = 5682,
        DB_REF_GK_3 = 5683,
        DB_REF_GK_4 = 5684,
        DB_REF_GK_5 = 5685,
        UTM_32N_ZONE = 4647,
        UTM_33N_ZONE = 5650,
        UTM_32N = 25832,
        UTM_33N = 25833,
        UTM_38N = 32638,
        DHDN_GK_2 = 31466,
        DHDN_GK_3 = 31467,
        DHDN_GK_4 = 31468,
        DHDN_GK_5 = 31469,
        VA_1289 = 568001289,
        VA_1690 = 568001690
    }
}
