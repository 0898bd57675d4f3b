using System;


namespace BradaTo.SDK
{
    /// <summary>
    /// Static helpers converting enum values to display names, to CSV strings, and back from stored
    /// strings. Each enum crosses the native boundary as its int value.
    /// </summary>
    public class E
    {
        /// <summary>
        /// Get the GUI name of the Craft value
        /// </summary>
        public static UString GetAsGUI_UString_Craft(Craft value)
        {
            int value_ = (int)value;
            IntPtr instanceAimString = Djinee.E_GetAsGUI_UString_Craft_Craft(value_);
            // A zero pointer from native code yields null rather than an empty UString. The new
            // UString takes the handle directly, without going through a factory.
            UString aimString = (IntPtr.Zero != instanceAimString ? new UString(instanceAimString) : null);
            return aimString;
        }

        /// <summary>
        /// Get the GUI name of the CrossingLengthType value
        /// </summary>
        public static UString GetAsGUI_UString_CrossingLengthType(CrossingLengthType value)
        {
            int value_ = (int)value;
            IntPtr instanceAimString = Djinee.E_GetAsGUI_UString_CrossingLengthType_CrossingLengthType(value_);
            UString aimString = (IntPtr.Zero != instanceAimString ? new UString(instanceAimString) : null);
            return aimString;
        }

        /// <summary>
        /// Get the GUI name of the DefaultEPSGCode value
        /// </summary>
        public static UString GetAsGUI_UString_DefaultEPSGCode(DefaultEPSGCode value)
        {
            int value_ = (int)value;
            IntPtr instanceAimString = Djinee.E_GetAsGUI_UString_DefaultEPSGCode_DefaultEPSGCode(value_);
            UString aimString = (IntPtr.Zero != instanceAimString ? new UString(instanceAimString) : null);
            return aimString;
        }

        /// <summary>
        /// Get the GUI name of the DrawingLayer value
        /// </summary>
        public static UString GetAsGUI_UString_DrawingLayer(DrawingLayer value)
        {
            int value_ = (int)value;
            IntPtr instanceAimString = Djinee.E_GetAsGUI_UString_DrawingLayer_DrawingLayer(value_);
            UString aimString = (IntPtr.Zero != instanceAimString ? new UString(instanceAimString) : null);
            return aimString;
        }

        /// <summary>
        /// Get the GUI name of the MediumCategory value
        /// </summary>
        public static UString GetAsGUI_UString_MediumCategory(MediumCategory value)
        {
            int value_ = (int)value;
            IntPtr instanceAimString = Djinee.E_GetAsGUI_UString_MediumCategory_MediumCategory(value_);
            UString aimString = (IntPtr.Zero != instanceAimString ? new UString(instanceAimString) : null);
            return aimString;
        }

        /// <summary>
        /// Get the GUI name of the MediumHolderType value
        /// </summary>
        public static UString GetAsGUI_UString_MediumHolderType(MediumHolderType value)
        {
            int value_ = (int)value;
            IntPtr instanceAimString = Djinee.E_GetAsGUI_UString_MediumHolderType_MediumHolderType(value_);
            UString aimString = (IntPtr.Zero != instanceAimString ? new UString(instanceAimString) : null);
            return aimString;
        }

        /// <summary>
        /// Get the GUI name of the MediumProfile value
        /// </summary>
        public static UString GetAsGUI_UString_MediumProfile(MediumProfile value)
        {
            int value_ = (int)value;
            IntPtr instanceAimString = Djinee.E_GetAsGUI_UString_MediumProfile_MediumProfile(value_);
            UString aimString = (IntPtr.Zero != instanceAimString ? new UString(instanceAimString) : null);
            return aimString;
        }

        /// <summary>
        /// Get the GUI name of the MediumType value
        /// </summary>
        public static UString GetAsGUI_UString_MediumType(MediumType value)
        {
            int value_ = (int)value;
            IntPtr instanceAimString = Djinee.E_GetAsGUI_UString_MediumType_MediumType(value_);
            UString aimString = (IntPtr.Zero != instanceAimString ? new UString(instanceAimString) : null);
            return aimString;
        }

        /// <summary>
        /// Get the GUI name of the PylonType value
        /// </summary>
        public static UString GetAsGUI_UString_PylonType(PylonType value)
        {
            int value_ = (int)value;
            IntPtr instanceAimString = Djinee.E_GetAsGUI_UString_PylonType_PylonType(value_);
            UString aimString = (IntPtr.Zero != instanceAimString ? new UString(instanceAimString) : null);
            return aimString;
        }

        /// <summary>
        /// Get the GUI name of the RailCategoryClass value
        /// </summary>
        public static UString GetAsGUI_UString_RailCategoryClass(RailCategoryClass value)
        {
            int value_ = (int)value;
            IntPtr instanceAimString = Djinee.E_GetAsGUI_UString_RailCategoryClass_RailCategoryClass(value_);
            UString aimString = (IntPtr.Zero != instanceAimString ? new UString(instanceAimString) : null);
            return aimString;
        }

        /// <summary>
        /// Get the GUI name of the RangeType value
        /// </summary>
        public static UString GetAsGUI_UString_RangeType(RangeType value)
        {
            int value_ = (int)value;
            IntPtr instanceAimString = Djinee.E_GetAsGUI_UString_RangeType_RangeType(value_);
            UString aimString = (IntPtr.Zero != instanceAimString ? new UString(instanceAimString) : null);
            return aimString;
        }

        /// <summary>
        /// Get the GUI name of the ReportCrossRelation value
        /// </summary>
        public static UString GetAsGUI_UString_ReportCrossRelation(ReportCrossRelation value)
        {
            int value_ = (int)value;
            IntPtr instanceAimString = Djinee.E_GetAsGUI_UString_ReportCrossRelation_ReportCrossRelation(value_);
            UString aimString = (IntPtr.Zero != instanceAimString ? new UString(instanceAimString) : null);
            return aimString;
        }

        /// <summary>
        /// Get the GUI name of the ReportCulvertData value
        /// </summary>
        public static UString GetAsGUI_UString_ReportCulvertData(ReportCulvertData value)
        {
            int value_ = (int)value;
            IntPtr instanceAimString = Djinee.E_GetAsGUI_UString_ReportCulvertData_ReportCulvertData(value_);
            UString aimString = (IntPtr.Zero != instanceAimString ? new UString(instanceAimString) : null);
            return aimString;
        }

        /// <summary>
        /// Get the GUI name of the ReportLongitudinalRelation value
        /// </summary>
        public static UString GetAsGUI_UString_ReportLongitudinalRelation(ReportLongitudinalRelation value)
        {
            int value_ = (int)value;
            IntPtr instanceAimString = Djinee.E_GetAsGUI_UString_ReportLongitudinalRelation_ReportLongitudinalRelation(value_);
            UString aimString = (IntPtr.Zero != instanceAimString ? new UString(instanceAimString) : null);
            return aimString;
        }

        /// <summary>
        /// Get the GUI name of the ReportMethod value
        /// </summary>
        public static UString GetAsGUI_UString_ReportMethod(ReportMethod value)
        {
            int value_ = (int)value;
            IntPtr instanceAimString = Djinee.E_GetAsGUI_UString_ReportMethod_ReportMethod(value_);
            UString aimString = (IntPtr.Zero != instanceAimString ? new UString(instanceAimString) : null);
            return aimString;
        }

        /// <summary>
        /// Get the GUI name of the ReportWeather value
        /// </summary>
        public static UString GetAsGUI_UString_ReportWeather(ReportWeather value)
        {
            int value_ = (int)value;
            IntPtr instanceAimString = Djinee.E_GetAsGUI_UString_ReportWeather_ReportWeather(value_);
            UString aimString = (IntPtr.Zero != instanceAimString ? new UString(instanceAimString) : null);
            return aimString;
        }

        /// <summary>
        /// Get the GUI name of the Unit value
        /// </summary>
        public static UString GetAsGUI_UString_Unit(Unit value)
        {
            int value_ = (int)value;
            IntPtr instanceAimString = Djinee.E_GetAsGUI_UString_Unit_Unit(value_);
            UString aimString = (IntPtr.Zero != instanceAimString ? new UString(instanceAimString) : null);
            return aimString;
        }

        /// <summary>
        /// Get the GUI name of the VolumeRangeType value
        /// </summary>
        public static UString GetAsGUI_UString_VolumeRangeType(VolumeRangeType value)
        {
            int value_ = (int)value;
            IntPtr instanceAimString = Djinee.E_GetAsGUI_UString_VolumeRangeType_VolumeRangeType(value_);
            UString aimString = (IntPtr.Zero != instanceAimString ? new UString(instanceAimString) : null);
            return aimString;
        }

        /// <summary>
        ///  Save the UString representation of the given craft into the aimString
        /// </summary>
        public static bool TryGetAsCSV_UString_Craft(out UString aimString, Craft value)
        {
            // A fresh UString is created before the call, so aimString is never null, even when
            // the call returns false.
            aimString = UString.Factory.Get();
            IntPtr instanceAimString = aimString.instance;
            int value_ = (int)value;
            // instanceAimString is passed by ref. If the native side replaces the handle, the new
            // value is not written back into aimString.
            bool result = Djinee.E_TryGetAsCSV_UString_Craft_UString_Craft(ref instanceAimString, value_);
            // Keeps aimString's handle from being finalized while the native code writes into it.
            GC.KeepAlive(aimString);
            return result;
        }

        /// <summary>
        ///  Save the UString representation of the given unit into the aimString
        /// </summary>
        public static bool TryGetAsCSV_UString_Unit(out UString aimString, Unit value)
        {
            aimString = UString.Factory.Get();
            IntPtr instanceAimString = aimString.instance;
            int value_ = (int)value;
            bool result = Djinee.E_TryGetAsCSV_UString_Unit_UString_Unit(ref instanceAimString, value_);
            GC.KeepAlive(aimString);
            return result;
        }

        /// <summary>
        ///  Save the UString representation of the given workscope into the aimString
        /// </summary>
        public static bool TryGetAsCSV_UString_WorkScope(out UString aimString, WorkScope value)
        {
            aimString = UString.Factory.Get();
            IntPtr instanceAimString = aimString.instance;
            int value_ = (int)value;
            bool result = Djinee.E_TryGetAsCSV_UString_WorkScope_UString_WorkScope(ref instanceAimString, value_);
            GC.KeepAlive(aimString);
            return result;
        }

        /// <summary>
        /// Get the proper DrawingLayer out of the string representation, e.g. to be used when id stored in file. Do not show enum strings to user! Use enumType.GetAsGUI_UString().SetIfX() instead!
        /// </summary>
        public static bool TryGetFromUString_DrawingLayer(ref DrawingLayer aimType, UString value)
        {
            // The incoming value is passed in, so if parsing fails aimType can keep its old value;
            // it acts as the default.
            int aimType_ = (int)aimType;
            // value is dereferenced without a null check, so passing null throws.
            IntPtr instanceValue = value.instance;
            bool result = Djinee.E_TryGetFromUString_DrawingLayer_DrawingLayer_UString(ref aimType_, instanceValue);
            // Written back unconditionally. Whether the value changed on failure depends on the
            // native call; check the return value before trusting it.
            aimType = (DrawingLayer)aimType_;
            GC.KeepAlive(value);
            return result;
        }

        /// <summary>
        /// Get the proper MediumCategory out of the string representation, e.g. to be used when id stored in file. Do not show enum strings to user! Use enumType.GetAsGUI_UString().SetIfX() instead!
        /// </summary>
        public static bool TryGetFromUString_MediumCategory(ref MediumCategory aimType, UString value)
        {
            // Works like TryGetFromUString_DrawingLayer: a failed parse can leave the caller's
            // value as the default.
            int aimType_ = (int)aimType;
            IntPtr instanceValue = value.instance;
            bool result = Djinee.E_TryGetFromUString_MediumCategory_MediumCategory_UString(ref aimType_, instanceValue);
            aimType = (MediumCategory)aimType_;
            GC.KeepAlive(value);
            return result;
        }

        /// <summary>
        /// Get the proper RailCategoryClass out of the string representation, e.g. to be used when id stored in file. Do not show enum strings to user! Use enumType.GetAsGUI_UString().SetIfX() instead!
        /// </summary>
        public static bool TryGetFromUString_RailCategoryClass(ref RailCategoryClass aimType, UString value)
        {
            int aimType_ = (int)aimType;
            IntPtr instanceValue = value.instance;
            bool result = Djinee.E_TryGetFromUString_RailCategoryClass_RailCategoryClass_UString(ref aimType_, instanceValue);
            aimType = (RailCategoryClass)aimType_;
            GC.KeepAlive(value);
            return result;
        }

        /// <summary>
        /// Get the proper ReportCrossRelation out of the string representation, e.g. to be used when id stored in file. Do not show enum strings to user! Use enumType.GetAsGUI_UString().SetIfX() instead!
        /// </summary>
        public static bool TryGetFromUString_ReportCrossRelation(ref ReportCrossRelation aimType, UString value)
        {
            int aimType_ = (int)aimType;
            IntPtr instanceValue = value.instance;
            bool result = Djinee.E_TryGetFromUString_ReportCrossRelation_ReportCrossRelation_UString(ref aimType_, instanceValue);
            aimType = (ReportCrossRelation)aimType_;
            GC.KeepAlive(value);
            return result;
        }

        /// <summary>
        /// Get the proper ReportCulvertData out of the string representation, e.g. to be used when id stored in file. Do not show enum strings to user! Use enumType.GetAsGUI_UString().SetIfX() instead!
        /// </summary>
        public static bool TryGetFromUString_ReportCulvertData(ref ReportCulvertData aimType, UString value)
        {
            int aimType_ = (int)aimType;
            IntPtr instanceValue = value.instance;
            bool result = Djinee.E_TryGetFromUString_ReportCulvertData_ReportCulvertData_UString(ref aimType_, instanceValue);
            aimType = (ReportCulvertData)aimType_;
            GC.KeepAlive(value);
            return result;
        }

        /// <summary>
        /// Get the proper ReportLongitudinalRelation out of the string representation, e.g. to be used when id stored in file. Do not show enum strings to user! Use enumType.GetAsGUI_UString().SetIfX() instead!
        /// </summary>
        public static bool TryGetFromUString_ReportLongitudinalRelation(ref ReportLongitudinalRelation aimType, UString value)
        {
            int aimType_ = (int)aimType;
            IntPtr instanceValue = value.instance;
            bool result = Djinee.E_TryGetFromUString_ReportLongitudinalRelation_ReportLongitudinalRelation_UString(ref aimType_, instanceValue);
            aimType = (ReportLongitudinalRelation)aimType_;
            GC.KeepAlive(value);
            return result;
        }

        /// <summary>
        /// Get the proper ReportMethod out of the string representation, e.g. to be used when id stored in file. Do not show enum strings to user! Use enumType.GetAsGUI_UString().SetIfX() instead!
        /// </summary>
        public static bool TryGetFromUString_ReportMethod(ref ReportMethod aimType, UString value)
        {
            int aimType_ = (int)aimType;
            IntPtr instanceValue = value.instance;
            bool result = Djinee.E_TryGetFromUString_ReportMethod_ReportMethod_UString(ref aimType_, instanceValue);
            aimType = (ReportMethod)aimType_;
            GC.KeepAlive(value);
            return result;
        }

        /// <summary>
        /// Get the proper ReportWeather out of the string representation, e.g. to be used when id stored in file. Do not show enum strings to user! Use enumType.GetAsGUI_UString().SetIfX() instead!
        /// </summary>
        public static bool TryGetFromUString_ReportWeather(ref ReportWeather aimType, UString value)
        {
            int aimType_ = (int)aimType;
            IntPtr instanceValue = value.instance;
            bool result = Djinee.E_TryGetFromUString_ReportWeather_ReportWeather_UString(ref aimType_, instanceValue);
            aimType = (ReportWeather)aimType_;
            GC.KeepAlive(value);
            return result;
        }

        /// <summary>
        /// Get the proper Unit out of the string representation, e.g. to be used when id stored in file. Do not show enum strings to user! Use enumType.GetAsGUI_UString().SetIfX() instead!
        /// </summary>
        public static bool TryGetFromUString_Unit(ref Unit aimType, UString value)
        {
            int aimType_ = (int)aimType;
            IntPtr instanceValue = value.instance;
            bool result = Djinee.E_TryGetFromUString_Unit_Unit_UString(ref aimType_, instanceValue);
            aimType = (Unit)aimType_;
            GC.KeepAlive(value);
            return result;
        }

        /// <summary>
        /// Get the proper VolumeRangeType out of the string representation, e.g. to be used when id stored in file. Do not show enum strings to user! Use enumType.GetAsGUI_UString().SetIfX() instead!
        /// </summary>
        public static bool TryGetFromUString_VolumeRangeType(ref VolumeRangeType aimType, UString value)
        {
            int aimType_ = (int)aimType;
            IntPtr instanceValue = value.instance;
            bool result = Djinee.E_TryGetFromUString_VolumeRangeType_VolumeRangeType_UString(ref aimType_, instanceValue);
            aimType = (VolumeRangeType)aimType_;
            GC.KeepAlive(value);
            return result;
        }

        /// <summary>
        /// Get the proper Craft out of the string representation, ignoring case, e.g. to be used when id stored in file. Do not show enum strings to user! Use enumType.GetAsGUI_UString().SetIfX() instead!
        /// </summary>
        public static bool TryGetFromUStringIgnoreCase_Craft(ref Craft aimType, UString value)
        {
            // Case-insensitive variant. The same rule holds that aimType's prior value is sent in.
            int aimType_ = (int)aimType;
            IntPtr instanceValue = value.instance;
            bool result = Djinee.E_TryGetFromUStringIgnoreCase_Craft_Craft_UString(ref aimType_, instanceValue);
            aimType = (Craft)aimType_;
            GC.KeepAlive(value);
            return result;
        }

        /// <summary>
        /// Get the proper ReportMethod out of the string representation, ignoring case, e.g. to be used when id stored in file. Do not show enum strings to user! Use enumType.GetAsGUI_UString().SetIfX() instead!
        /// </summary>
        public static bool TryGetFromUStringIgnoreCase_ReportMethod(ref ReportMethod aimType, UString value)
        {
            int aimType_ = (int)aimType;
            IntPtr instanceValue = value.instance;
            bool result = Djinee.E_TryGetFromUStringIgnoreCase_ReportMethod_ReportMethod_UString(ref aimType_, instanceValue);
            aimType = (ReportMethod)aimType_;
            GC.KeepAlive(value);
            return result;
        }

        /// <summary>
        /// Get the proper ReportCulvertData out of the string representation, ignoring case, e.g. to be used when id stored in file. Do not show enum strings to user! Use enumType.GetAsGUI_UString().SetIfX() instead!
        /// </summary>
        public static bool TryGetFromUStringIgnoreCase_ReportCulvertData(ref ReportCulvertData aimType, UString value)
        {
            int aimType_ = (int)aimType;
            IntPtr instanceValue = value.instance;
            bool result = Djinee.E_TryGetFromUStringIgnoreCase_ReportCulvertData_ReportCulvertData_UString(ref aimType_, instanceValue);
            aimType = (ReportCulvertData)aimType_;
            GC.KeepAlive(value);
            return result;
        }

        /// <summary>
        /// Get the proper VolumeRangeType out of the string representation, ignoring case, e.g. to be used when id stored in file. Do not show enum strings to user! Use enumType.GetAsGUI_UString().SetIfX() instead!
        /// </summary>
        public static bool TryGetFromUStringIgnoreCase_VolumeRangeType(ref VolumeRangeType aimType, UString value)
        {
            int aimType_ = (int)aimType;
            IntPtr instanceValue = value.instance;
            bool result = Djinee.E_TryGetFromUStringIgnoreCase_VolumeRangeType_VolumeRangeType_UString(ref aimType_, instanceValue);
            aimType = (VolumeRangeType)aimType_;
            GC.KeepAlive(value);
            return result;
        }

        /// <summary>
        /// Get the proper ReportWeather out of the string representation, ignoring case, e.g. to be used when id stored in file. Do not show enum strings to user! Use enumType.GetAsGUI_UString().SetIfX() instead!
        /// </summary>
        public static bool TryGetFromUStringIgnoreCase_ReportWeather(ref ReportWeather aimType, UString value)
        {
            int aimType_ = (int)aimType;
            IntPtr instanceValue = value.instance;
            bool result = Djinee.E_TryGetFromUStringIgnoreCase_ReportWeather_ReportWeather_UString(ref aimType_, instanceValue);
            aimType = (ReportWeather)aimType_;
            GC.KeepAlive(value);
            return result;
        }

        /// <summary>
        /// Get the proper WorkScope out of the string representation, ignoring case, e.g. to be used when id stored in file. Do not show enum strings to user! Use enumType.GetAsGUI_UString().SetIfX() instead!
        /// </summary>
        public static bool TryGetFromUStringIgnoreCase_WorkScope(ref WorkScope aimType, UString value)
        {
            int aimType_ = (int)aimType;
            IntPtr instanceValue = value.instance;
            bool result = Djinee.E_TryGetFromUStringIgnoreCase_WorkScope_WorkScope_UString(ref aimType_, instanceValue);
            aimType = (WorkScope)aimType_;
            GC.KeepAlive(value);
            return result;
        }

    }
}
