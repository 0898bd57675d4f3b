/*
 * Explicit values number these classes from NONE = 0 to RAL_Rampe_EKLR = 23, so reordering members
 * keeps their numbers; EKS_01 has two entries, 70kmh as 9 and 50kmh as 10.
 */
namespace BradaTo.SDK {
    public enum CARDEntwurfsklasse {
        NONE = 0,
        EKA_1A = 1,
        EKA_1B = 2,
        EKA_2 = 3,
        EKA_3 = 4,
        EKL_1 = 5,
        EKL_2 = 6,
        EKL_3 = 7,
        EKL_4 = 8,
        EKS_01_70kmh = 9,
        EKS_01_50kmh = 10,
        EKS_02 = 11,
        EKS_03 = 12,
        EKS_04 = 13,
        EKS_05 = 14,
        EKS_06 = 15,
        EKS_07 = 16,
        EKS_08 = 17,
        EKS_09 = 18,
        EKS_10 = 19,
        EKS_11 = 20,
        EKS_12 = 21,
        RAA_Rampe = 22,
        RAL_Rampe_EKLR = 23
    }
}
