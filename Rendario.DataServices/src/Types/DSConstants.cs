using System.Globalization;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Class that holds constants and enumerations used by the DSTypes API.
    /// </summary>
    public class DSConstants
    {
        /// <summary>
        /// The culture name used by all DSTypes API classes.
        /// </summary>
        public const string DSCultureName = "en-US";
        /// <summary>
        /// The culture info used by all DSTypes API classes.
        /// </summary>
        public static readonly CultureInfo DSCultureInfo = new CultureInfo(DSConstants.DSCultureName);
    }
}
