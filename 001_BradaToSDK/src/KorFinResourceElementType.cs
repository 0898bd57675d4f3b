using System;

namespace BradaTo.SDK
{
    /// <summary>
    /// Interface to AdvResourceNode element types
    /// </summary>
    public enum KorFinResourceElementType {

        /// <summary>
        /// Invalid resource type
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// ITK System resource data
        /// </summary>
        Bmp = 2,

        /// <summary>
        /// ITK System resource data
        /// </summary>
        Bmp32 = 3,

        /// <summary>
        /// ITK System resource xml
        /// </summary>
        XML = 4,

        /// <summary>
        /// Stream
        /// </summary>
        Stream = 5,

        /// <summary>
        /// ITK System resource string
        /// </summary>
        String = 6,

        /// <summary>
        /// ITK System resource Object
        /// </summary>
        Object = 7,

        /// <summary>
        /// ITK Object mdl nodes
        /// </summary>
        ObjectsNode = 8,

        /// <summary>
        /// ITK Object stream nodes
        /// </summary>
        StreamNode = 9,

        /// <summary>
        /// ITK Scene definition file
        /// </summary>
        SceneNode = 10,

        /// <summary>
        /// Object meta data
        /// </summary>
        MetaData = 11,

        /// <summary>
        /// GIS datum to national geodetic system table
        /// </summary>
        NTV2Table = 12,

        /// <summary>
        /// Keys
        /// </summary>
        Keys = 13,

        /// <summary>
        /// DDS texture
        /// </summary>
        DDS = 14,

        /// <summary>
        /// ITK Object group
        /// </summary>
        ObjectGroup = 15,

        /// <summary>
        /// Road traffic actuated signal program
        /// </summary>
        RTSmachine = 16,

        /// <summary>
        /// ITK terrain cad limited scene
        /// </summary>
        TCL = 17,

        /// <summary>
        /// Version 2 of resource classes
        /// </summary>
        STLK = 18,

        /// <summary>
        /// Structure description
        /// </summary>
        ObjectStructureNode = 19,

        /// <summary>
        /// General custom mould objects
        /// </summary>
        Constructor = 20,

        /// <summary>
        /// Stream of a scene for editing validation
        /// </summary>
        SceneStream = 21
    }
}
