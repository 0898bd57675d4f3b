/*
 * Provides static conversion and merging helpers. Each takes file locations, and two of them also
 * take an origin point. Each passes the native handles to the native library and returns its
 * boolean success flag. No state is held between calls.
 */
using System;

namespace BradaTo.SDK {

    /// <summary>
    /// Represents ToolBox.
    /// </summary>
    public class ToolBox {

        /// <summary>
        /// Calls native method TryConvertAPS2XML.
        /// </summary>
        public static bool TryConvertAPS2XML(Location sourceAPS) {
            // The argument is dereferenced for its handle, so a null argument throws a
            // NullReferenceException before the native call is made.
            var sourceAPS_native = sourceAPS.instance;
            var result = Djinee.ToolBox_TryConvertAPS2XML_Location(sourceAPS_native);
            GC.KeepAlive(sourceAPS);
            return result;
        }

        /// <summary>
        /// Calls native method TryConvertObjToLandXML.
        /// </summary>
        public static bool TryConvertObjToLandXML(Location source, PointD3 origin) {
            var source_native = source.instance;
            var origin_native = origin.instance;
            // The source and the origin are both kept alive until after the native call, because
            // only their raw handles reach it.
            var result = Djinee.ToolBox_TryConvertObjToLandXML_Location_PointD3(source_native, origin_native);
            GC.KeepAlive(source);
            GC.KeepAlive(origin);
            return result;
        }

        /// <summary>
        /// Calls native method TryConvertLandXMLToObj.
        /// </summary>
        public static bool TryConvertLandXMLToObj(Location source, PointD3 origin) {
            var source_native = source.instance;
            var origin_native = origin.instance;
            var result = Djinee.ToolBox_TryConvertLandXMLToObj_Location_PointD3(source_native, origin_native);
            GC.KeepAlive(source);
            GC.KeepAlive(origin);
            return result;
        }

        /// <summary>
        /// Calls native method SewDTM.
        /// </summary>
        public static bool SewDTM(Location sourceDTM, Location surveyDTM, Location outputFile, double offset) {
            var sourceDTM_native = sourceDTM.instance;
            var surveyDTM_native = surveyDTM.instance;
            var outputFile_native = outputFile.instance;
            // The three locations and the offset go to native code in the order given. The
            // returned flag is the only sign of success or failure.
            var result = Djinee.ToolBox_SewDTM_Location_Location_Location_Float64(sourceDTM_native, surveyDTM_native, outputFile_native, offset);
            GC.KeepAlive(sourceDTM);
            GC.KeepAlive(surveyDTM);
            GC.KeepAlive(outputFile);
            return result;
        }
    } // end class ToolBox

} // end namespace BradaTo.SDK
