using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// A named setting of a SettingScope. It holds either a value for a software type, or the
    /// display format of a property.
    /// </summary>
    [DataContract]
    public class Setting
    {
        public Setting(string name, string value, SoftwareType softwareType)
        {
            Name = name;
            Value = value;
            SoftwareType = softwareType;
        }

        public Setting(string name, bool? isVisible, string formatString, string displaySiPrefix, string displayOverrideUnit)
        {
            Name = name;
            IsVisible = isVisible;
            FormatString = formatString;
            DisplaySiPrefix = displaySiPrefix;
            DisplayOverrideUnit = displayOverrideUnit;
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Value { get; set; }

        [DataMember]
        public SoftwareType SoftwareType { get; set; }

        /// <summary>
        /// Null when the visibility is not specified.
        /// </summary>
        [DataMember]
        public bool? IsVisible { get; set; }

        [DataMember]
        public string FormatString { get; set; }

        [DataMember]
        public string DisplaySiPrefix { get; set; }

        [DataMember]
        public string DisplayOverrideUnit { get; set; }
    }
}
