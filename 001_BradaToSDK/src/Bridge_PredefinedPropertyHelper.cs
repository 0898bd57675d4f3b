/*
 * Converts both enums to ints for the native call and copies the possibly changed aimType back,
 * whatever bool the call returns.
 */
namespace BradaTo.SDK
{
    public class Bridge_PredefinedPropertyHelper
    {
        public static bool TryGetBaseType(ref PropertyDefinitionType aimType, Bridge_PredefinedProperty prop)
        {
            var aimInt = (int) aimType;
            var propInt = (int) prop;
            var res = Djinee.Bridge_PredefinedPropertyHelper_TryGetBaseType_PropertyDefinitionType_Bridge_PredefinedProperty(ref aimInt, propInt);
            aimType = (PropertyDefinitionType) aimInt;
            return res;
        }
    }
}
