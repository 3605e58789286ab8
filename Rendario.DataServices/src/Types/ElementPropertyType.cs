/*
 * Describes a kind of element property: its identifying name, label, owning class, parameter type,
 * units and type name. It is a serializable data contract with no behavior of its own.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Rendario.DataServices.Types
{
    [System.Runtime.Serialization.DataContract]
    [System.Runtime.Serialization.KnownType(typeof(string))]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ElementPropertyType
    {
        [System.Runtime.Serialization.DataMember]
        public DSID ElementPropertyTypeID { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string IdentifyingName { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string Label { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string ClassName { get; set; }

        [System.Runtime.Serialization.DataMember]
        public ParameterType ParameterType { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string DisplayUnits { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string StorageUnits { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string TypeName { get; set; }

        /// <summary>
        /// Maps names to integer values. It stays null unless assigned, because no constructor
        /// creates it.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Dictionary<string, int> EnumValues { get; set; }
    }
}
