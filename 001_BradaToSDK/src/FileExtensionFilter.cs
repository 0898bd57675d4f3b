namespace BradaTo.SDK
{
    /// <summary>
    /// Extension filter enumeration
    /// </summary>
    public enum FileExtensionFilter
    {
        /// <summary>
        /// Any extension
        /// </summary>
        any = 0,

        /// <summary>
        /// Some images 
        /// <list type="table">
        /// <item>bmp</item>
        /// <item>png</item>
        /// <item>jpg</item>
        /// <item>jpeg</item>
        /// <item>gif</item>
        /// </list> 
        /// </summary>
        IMAGE = 1, 

        /// <summary>
        /// Windows Bitmap  
        /// </summary>
        bmp = 2,

        /// <summary>
        /// Portable Network Graphic
        /// </summary>
        png = 3,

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
        /// Some comparable GeoReferences-Files
        /// </summary>
        GEOREF = 7,

        /// <summary>
        /// Text File with tab-separated values 
        /// </summary>
        txt = 8,

        /// <summary>
        /// MS Excel Comma Separated Values
        /// </summary>
        csv = 9,

        /// <summary>
        /// LfU Hydrological Data Exchange
        /// </summary>
        hlg = 10,

        /// <summary>
        /// Extensible Mark-up Language
        /// </summary>
        xml = 11,

        /// <summary>
        /// Signal Program
        /// </summary>
        slp = 12,

        /// <summary>
        /// Excel-Binary 
        /// </summary>
        xlf = 13,

        /// <summary>
        /// Vissim Simulation output
        /// </summary>
        rspm = 14,

        /// <summary>
        /// Result file
        /// </summary>
        res = 15,

        /// <summary>
        /// Vissim Project
        /// </summary>
        MAProject = 16,

        /// <summary>
        /// Vissim Train Animation
        /// </summary>
        TrainAnimation = 17,

        /// <summary>
        /// Vissim Car Animation
        /// </summary>
        CarAnimation = 18,

        /// <summary>
        /// Vissim Animation
        /// </summary>
        VissimAnimation = 19,

        /// <summary>
        /// Reporter Project
        /// </summary>
        ReporterProject = 20,

        /// <summary>
        /// Signal plan 
        /// </summary>
        SignalAPS = 21,

        /// <summary>
        /// Profile
        /// </summary>
        ProfileEditor = 22,

        /// <summary>
        /// Word OpenXML-Format
        /// </summary>
        Word2007 = 23,

        /// <summary>
        /// Executable program file 
        /// </summary>
        exe = 24, 

        /// <summary>
        /// ESRI-Shape Data Format
        /// </summary>
        shp = 25,

        /// <summary>
        /// Bim Database
        /// </summary>
        bimdb = 26,

        /// <summary>
        /// Any buildings format
        /// </summary>
        buildings = 27 ,

        /// <summary>
        /// Dataset files
        /// </summary>
        po = 28 ,

        /// <summary>
        /// Signal program
        /// </summary>
        aps = 29 ,

        /// <summary>
        /// Any axis format
        /// </summary>
        achseFiles = 30 ,

        /// <summary>
        /// TRA axis format
        /// </summary>
        achse_tra = 31 ,

        /// <summary>
        /// D40 axis format
        /// </summary>
        achse_d40 = 32 ,

        /// <summary>
        /// Any gradient format
        /// </summary>
        gradienteFiles = 33 ,

        /// <summary>
        /// Approach gradient
        /// </summary>
        gradiente_gra = 34 ,

        /// <summary>
        /// Some gradient formats
        /// </summary>
        gradiente_d21 = 35 ,

        /// <summary>
        /// Any terrain format
        /// </summary>
        terrainFiles = 36 ,

        /// <summary>
        /// LKIS CroSS
        /// </summary>
        skt = 37 ,

        /// <summary>
        /// Geography Markup Language
        /// </summary>
        gml = 38 ,

        /// <summary>
        /// XYZ Point Cloud
        /// </summary>
        xyz = 39 ,

        /// <summary>
        /// POLAR Point Cloud
        /// </summary>
        pol = 40, 

        /// <summary>
        /// DGM ASCII Grid
        /// </summary>
        dgm = 41 ,

        /// <summary>
        /// Digital elevation model format
        /// </summary>
        srtm = 42 ,

        /// <summary>
        /// WaveFront OBJ
        /// </summary>
        obj = 43 ,

        /// <summary>
        /// OpenStreetMap
        /// </summary>
        osm = 44 ,

        /// <summary>
        /// Acrobat Reader Portable Document Format
        /// </summary>
        pdf = 45 ,

        /// <summary>
        /// IFC Building model
        /// </summary>
        ifc = 46 ,

        /// <summary>
        /// Material file
        /// </summary>
        mtl = 47 ,

        /// <summary>
        /// XYHT Point Cloud
        /// </summary>
        xyht = 48 ,

        /// <summary>
        /// E57 point cloud
        /// </summary>
        e57_cloud = 49 ,

        /// <summary>
        /// LASER scan format
        /// </summary>
        las_cloud = 50 ,

        /// <summary>
        /// Compressed LASER format 
        /// </summary>
        laz_cloud = 51 ,

        /// <summary>
        /// any laser format
        /// </summary>
        laslaz_cloud = 52 ,

        /// <summary>
        /// any point cloud format
        /// </summary>
        pointClouds = 53 ,

        /// <summary>
        /// Depth model output file
        /// </summary>
        rsm = 54 ,

        /// <summary>
        /// State output
        /// </summary>
        rsb = 55 ,

        /// <summary>
        /// Photo studio database
        /// </summary>
        mdb = 56 ,

        /// <summary>
        /// LandXML
        /// </summary>
        landxml = 57 ,

        /// <summary>
        /// PLANPRO
        /// </summary>
        planpro = 58 ,

        /// <summary>
        /// RailML
        /// </summary>
        railml = 59 ,

        /// <summary>
        /// Panorama
        /// </summary>
        tmx = 60 ,

        /// <summary>
        /// Video animation
        /// </summary>
        gh263 = 61 ,

        /// <summary>
        /// Energy data file
        /// </summary>
        slc = 62 ,

        /// <summary>
        /// Any energy data format
        /// </summary>
        energyDataFiles = 63 ,

        /// <summary>
        /// Excel OpenXML spreadsheet
        /// </summary>
        xlsx = 64 ,

        /// <summary>
        /// Excel tabular form
        /// </summary>
        leistungsverzeichnis = 65 ,

        /// <summary>
        /// Any point cloud
        /// </summary>
        POINTFILES = 66 ,

        /// <summary>
        /// Terrain CAD Cartesian Limited object file
        /// </summary>
        tcl = 67 ,

        /// <summary>
        /// Data exchange
        /// </summary>
        datenaustausch = 68 ,

        /// <summary>
        /// Project file
        /// </summary>
        lb = 69
    }
}
