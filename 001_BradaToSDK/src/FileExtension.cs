namespace BradaTo.SDK
{
    /// <summary>
    /// Specifies a file extension
    /// </summary>
    public enum FileExtension
    {
        /// <summary>
        /// Any file extension
        /// </summary>
        any = 0,

        /// <summary>
        /// Windows-Bitmap  
        /// </summary>
        bmp = 1,

        /// <summary>
        /// Portable Network Graphic
        /// </summary>
        png = 2,

        /// <summary>
        /// Joint Photographic Experts Group
        /// </summary>
        jpg = 3,

        /// <summary>
        /// Joint Photographic Experts Group
        /// </summary>
        jpeg = 4, 

        /// <summary>
        /// Graphic Interchange Format
        /// </summary>
        gif = 5,

        /// <summary>
        /// Extended Compressed Wavelet
        /// </summary>
        ecw = 6,

        /// <summary>
        /// ESRI-GeoReference file for images
        /// </summary>
        tfw = 7,

        /// <summary>
        /// Map cutout info 
        /// </summary>
        eck = 8,

        /// <summary>
        /// LfU Hydrological Data Exchange 
        /// </summary>
        hlg = 9,

        /// <summary>
        /// Simulation output
        /// </summary>
        rspm = 10,

        /// <summary>
        /// Result file
        /// </summary>
        res = 11,

        /// <summary>
        /// Signal Program
        /// </summary>
        slp = 12, 

        /// <summary>
        /// Textual Output
        /// </summary>
        txt = 13,

        /// <summary>
        /// Extensible Markup Language
        /// </summary>
        xml = 14,

        /// <summary>
        /// Excel-Binary 
        /// </summary>
        xlf = 15,

        /// <summary>
        /// Vissim Project
        /// </summary>
        maproject = 16, 

        /// <summary>
        /// Vissim Car Animation
        /// </summary>
        caranimation = 17,

        /// <summary>
        /// Vissim Train Animation
        /// </summary>
        trainanimation = 18,

        /// <summary>
        /// Profile
        /// </summary>
        profile = 19,

        /// <summary>
        /// Vissim animation Binary
        /// </summary>
        ani = 20, 

        /// <summary>
        /// Vissim animation Text
        /// </summary>
        anitxt = 21,

        /// <summary>
        /// Reporter report result
        /// </summary>
        report = 22,

        /// <summary>
        /// Word OpenXML-Format
        /// </summary>
        docx = 23,

        /// <summary>
        /// Executable program file 
        /// </summary>
        exe = 24,

        /// <summary>
        /// ESRI-Shape data format
        /// </summary>
        shp = 25,

        /// <summary>
        /// MS Excel Comma Separated Values data format
        /// </summary>
        csv = 26,

        /// <summary>
        /// A citygml container data format
        /// </summary>
        bimdb = 27,

        /// <summary>
        /// Geography Markup Language
        /// </summary>
        gml = 28,

        /// <summary>
        /// Dataset files
        /// </summary>
        po = 29, 

        /// <summary> 
        /// Signal plan
        /// </summary>
        aps = 30,

        /// <summary>
        /// Axis description 040
        /// </summary>
        achse040 = 31,

        /// <summary>
        /// Axis Description S-File
        /// </summary>
        achseS40 = 32,

        /// <summary>
        /// Axis TRA
        /// </summary>
        achseTRA = 33,

        /// <summary>
        /// Gradient description
        /// </summary>
        gradiente021 = 34, 

        /// <summary>
        /// Gradient description CRD
        /// </summary>
        gradienteCRD = 35,

        /// <summary>
        /// Gradient description GRD
        /// </summary>
        gradienteGRD = 36,

        /// <summary>
        /// Approach Gradient
        /// </summary>
        gradienteGRA = 37,

        /// <summary>
        /// Terrain d45
        /// </summary>
        terrainREB_d45 = 38,

        /// <summary>
        /// Terrain d58
        /// </summary>
        terrainREB_d58 = 39,

        /// <summary>
        /// LKIS CroSS
        /// </summary>
        skt = 40,

        /// <summary>
        /// XYZ point cloud
        /// </summary>
        xyz = 41, 

        /// <summary>
        /// Survey polar points file
        /// </summary>
        pol = 42,

        /// <summary>
        /// DGM ASCII file
        /// </summary>
        dgm = 43,

        /// <summary>
        /// WaveFront OBJ wavefront
        /// </summary>
        obj = 44,

        /// <summary>
        /// OpenStreetMap
        /// </summary>
        osm = 45,

        /// <summary>
        /// Acrobat Reader Portable Document Format
        /// </summary>
        pdf = 46,

        /// <summary>
        /// IFC building information model
        /// </summary>
        ifc = 47,

        /// <summary>
        /// Material description
        /// </summary>
        mtl = 48,

        /// <summary>
        /// XYH+T point cloud
        /// </summary>
        xyht = 49, 

        /// <summary>
        /// Depth model output file
        /// </summary>
        rsm = 50,

        /// <summary>
        /// State output file
        /// </summary>
        rsb = 51,

        /// <summary>
        /// E57
        /// </summary>
        e57 = 52,

        /// <summary>
        /// LAS
        /// </summary>
        las = 53,

        /// <summary>
        /// LAZ
        /// </summary>
        laz = 54,

        /// <summary>
        /// Photo studio database
        /// </summary>
        mdb = 55,

        /// <summary>
        /// Panorama
        /// </summary>
        tmx = 56,

        /// <summary>
        /// LandXML
        /// </summary>
        landxml = 57,

        /// <summary>
        /// PLANPRO
        /// </summary>
        planpro = 58,

        /// <summary>
        /// RailML
        /// </summary>
        railml = 59,

        /// <summary>
        /// Video animation file
        /// </summary>
        gh263 = 60,

        /// <summary>
        /// Energy data file
        /// </summary>
        slc = 61,

        /// <summary>
        /// Excel OpenXML data file
        /// </summary>
        xlsx = 62,

        /// <summary>
        /// Excel 2003 xml-based data file
        /// </summary>
        xls = 63
    }
}
