using System.Xml.Linq;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Defines both public and internal properties of the ElementCustomSection.
    /// </summary>
    public interface IElementCustomSection
    {
        /// <summary>
        /// The ID of the element.
        /// </summary>
        DSID ElementID { get; set; }

        /// <summary>
        /// The ScopeName of the element.
        /// </summary>
        string ScopeName { get; set; }

        /// <summary>
        /// XElement representing the object.
        /// </summary>
        XElement Xml { get; set; }

        /// <summary>
        /// Returns the combined inner XML in the InnerText as a string.
        /// </summary>
        /// <returns></returns>
        string GetInnerXmlAsString();
    }
}
