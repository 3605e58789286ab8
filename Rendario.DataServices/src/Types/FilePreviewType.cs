#region Using Statements

using System.ComponentModel;

#endregion

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Image is the only preview kind so far.
    /// </summary>
    public enum FilePreviewType : int
    {
        /// <summary>
        /// 0 means there is no preview type.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Represents image file type supported by Preview.
        /// </summary>
        [Description("Image")]
        Image = 1
    }
}
