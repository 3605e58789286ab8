using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Collection of recommended file extensions.
    /// </summary>
    [DataContract]
    public struct FileExtensions
    {
        /// <summary>
        /// A RENDARIO Microscopy OPC package file.
        /// </summary>
        [DataMember]
        public static readonly string RendarioMicroscopyOPC = "mrpx";
        /// <summary>
        /// A RENDARIO SCAN recipe file.
        /// </summary>
        [DataMember]
        public static readonly string RendarioRecipe = "xoml";
        /// <summary>
        /// A RENDARIO RAW data file.
        /// </summary>
        [DataMember]
        public static readonly string RendarioRaw = "fmr";
        /// <summary>
        /// A RENDARIO Tomography data file.
        /// </summary>
        [DataMember]
        public static readonly string RendarioTomography = "TBD_RENDARIOTomography";
        /// <summary>
        /// A RENDARIO Spectra data file.
        /// </summary>
        [DataMember]
        public static readonly string RendarioSpectra = "TBD_RENDARIOSpectra";
        /// <summary>
        /// A RENDARIO Workflow template file.
        /// </summary>
        [DataMember]
        public static readonly string RendarioWFTemplate = "wftemplate";
        /// <summary>
        /// A RENDARIO metadata file.
        /// </summary>
        [DataMember]
        public static readonly string RendarioMetadata = "xml";

        /// <summary>
        /// A Bitmap image file
        /// </summary>
        [DataMember]
        public static readonly string BmpImage = "bmp";
        /// <summary>
        /// A Tagged Imaged File Format (TIFF OR TIF) file.
        /// </summary>
        [DataMember]
        public static readonly string TiffImage = "tif";
        /// <summary>
        ///A Joint Photographic Experts Group (JPEG OR JPG) file.
        /// </summary>
        [DataMember]
        public static readonly string JpegImage = "jpg";
        /// <summary>
        /// A Portable Network Graphic (PNG) file.
        /// </summary>
        [DataMember]
        public static readonly string PngImage = "png";
        /// <summary>
        /// A Graphics Interchange Format (GIF) file.
        /// </summary>
        [DataMember]
        public static readonly string GifImage = "gif";

        /// <summary>
        /// A workflow file.
        /// </summary>
        [DataMember]
        public static readonly string Workflow = "xrml";
    };
}
