/*
 * Categories A to E carry explicit values 1 to 5; NONE is 0.
 */
namespace BradaTo.SDK {
    public enum CARDKategorie {
        NONE = 0,
        A = 1,
        B = 2,
        C = 3,
        D = 4,
        E = 5
    }
}
