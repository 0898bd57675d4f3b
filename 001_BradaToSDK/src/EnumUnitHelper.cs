namespace BradaTo.SDK
{
    /// <summary>
    /// Static queries about Unit values, answered by native code.
    /// </summary>
    public class EnumUnitHelper
    {
        /// <summary>
        /// Retrieve the number of available units of a quantity.
        /// </summary>
        public static int GetNumUnits()
        {
            int val = Djinee.EnumUnitHelper_GetNumUnits();
            return val;
        }

        /// <summary>
        /// Retrieve a unit scale for a given unit.
        /// </summary>
        public static double GetUnitScale(Unit unit)
        {
            int unit_ = (int)unit;
            double val = Djinee.EnumUnitHelper_GetUnitScale_Unit(unit_);
            return val;
        }

        /// <summary>
        /// Transform the given value from internal units (meter for Length, radian for Angle, gon for Direction) to some external unit of given type.
        /// </summary>
        public static double GetUnitTransform(double value, Unit unit)
        {
            int unit_ = (int)unit;
            double val = Djinee.EnumUnitHelper_GetUnitTransform_Float64_Unit(value, unit_);
            return val;
        }

        /// <summary>
        /// Retrieve a default number of decimal places for a given unit.
        /// </summary>
        public static int GetNumDecimals(Unit unit)
        {
            int unit_ = (int)unit;
            int val = Djinee.EnumUnitHelper_GetNumDecimals_Unit(unit_);
            return val;
        }

        /// <summary>
        /// Retrieve an int from a unit. ATTENTION: this value is unique only within an appliaction version.
        /// </summary>
        public static int GetIntFromUnit(Unit unit)
        {
            // Do not persist this number across application versions. Use TryGetAsCSV_UString_Unit
            // and TryGetFromUString_Unit for stored data.
            int unit_ = (int)unit;
            int val = Djinee.EnumUnitHelper_GetIntFromUnit_Unit(unit_);
            return val;
        }

        /// <summary>
        ///  Retrieve a unit from an int. ATTENTION: this value is unique only within an appliaction version.
        /// </summary>
        public static Unit GetUnitFromInt(int unitInt)
        {
            // The cast does not check its input. An int produced by another application version
            // may map to a different unit, or to no named member.
            int val_ = Djinee.EnumUnitHelper_GetUnitFromInt_Int32(unitInt);

            Unit aimed = (Unit)val_;
            return aimed;
        }
    }
}
