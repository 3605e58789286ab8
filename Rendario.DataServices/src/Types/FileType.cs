namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Describes the valid values for a <see cref="FileType"/> of a <see cref="DsFile"/> object.
    /// </summary>
    public enum FileType : int
    {
        /// <summary>
        /// Used to tell the system FileType hasn't been set yet.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Tells system file is an JPEG image type.
        /// </summary>
        JpegImage = 1,

        /// <summary>
        /// Tells system file is an PNG image type.
        /// </summary>
        PngImage = 2,

        /// <summary>
        /// Tells system file is an TIFF image type.
        /// </summary>        
        TiffImage = 3,
                 
        /// <summary>
        /// Tells system file is an GIF image type.
        /// </summary>        
        GifImage = 4,

        /// <summary>
        /// Tells system file is an BMP image type.
        /// </summary>        
        BmpImage = 5,

        /// <summary>
        /// Tells system file is an RENDARIO RAW image type.
        /// </summary>        
        RendarioRaw = 6,

        /// <summary>
        /// Tells system file is an RENDARIO SPECTRUM image type.
        /// </summary>        
        RendarioSpectra = 7,

        /// <summary>
        /// Tells system file is an RENDARIO TOMOGRAPHY image type.
        /// </summary>        
        RendarioTomography = 8,

        /// <summary>
        /// Tells system file is an RENDARIO METADATA type.
        /// </summary>        
        RendarioMetadata = 9,

        /// <summary>
        /// Tells system file is an RENDARIO MICROSCOPY OPC type.
        /// </summary>        
        RendarioMicroscopyOPC = 10,

        /// <summary>
        /// Tells system to set file type to Workflow.
        /// </summary>
        Workflow = 11,

        /// <summary>
        /// Tells system to set file type to Recipe.
        /// </summary>
        RendarioRecipe = 12,

        /// <summary>
        /// Tells system to set file type to wf template.
        /// </summary>
        RendarioWFTemplate = 13,

        /// <summary>
        /// Tells system to set file type to xml.
        /// </summary>
        Xml = 14
    }
}
