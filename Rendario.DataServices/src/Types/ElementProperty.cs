/*
 * Holds one named, typed property value of an element, along with its class, units, labels and
 * type name, and turns that value into the text form used for storage. The Value setter keeps
 * base-type values, DateTime, DateTimeOffset and byte arrays as they are. It turns any other
 * object into an XML string and marks the property as Xml, and it sets IsDirty whenever the
 * reference changes. GetParameterType is called by the collection's XML builders to choose the
 * stored ParameterType. It also writes a text form back into Value, so later reads of Value return
 * that text.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Security;
using System.Xml;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Represents a Property of an Element
    /// </summary>
	[System.Runtime.Serialization.DataContract]
    [System.Runtime.Serialization.KnownType(typeof(string))]
    [System.Runtime.Serialization.KnownType(typeof(double))]
    [System.Runtime.Serialization.KnownType(typeof(float))]
    [System.Runtime.Serialization.KnownType(typeof(int))]
    [System.Runtime.Serialization.KnownType(typeof(DateTimeOffset))]
    [System.Runtime.Serialization.KnownType(typeof(bool))]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ElementProperty 
    {
        /// <summary>
        /// Backing store: either the caller's value or, for types outside the accepted list, the
        /// XML text produced by serializeToXml.
        /// </summary>
        private object _value;

        ///<summary>
        /// Specifies the ParameterType for this property
        ///</summary>
        [System.Runtime.Serialization.DataMember]
        public ParameterType ParameterType { get; internal set; }

        /// <summary>
        /// Specifies the class to which this property belongs
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ContainingClass { get; set; }

        /// <summary>
        /// Specifies the display units for this property
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string DisplayUnits { get; set; }

        /// <summary>
        /// Specifies the storage units for this property
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string StorageUnits { get; set; }

        /// <summary>
        /// Specifies the name of the ParameterType like "FocalLength" etc.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string TypeName { get; set; }

        /// <summary>
        /// Gets or sets PropertyName
        /// </summary>
        /// <value>
        /// The name of this property. Must be a property name defined in the CPP_Type
        /// </value>
        [System.Runtime.Serialization.DataMember]
        public string PropertyName { get; set; }

        /// <summary>
        /// Gets or sets DisplayName
        /// </summary>
        /// <value>
        /// The display name for this property
        /// </value>
        [System.Runtime.Serialization.DataMember]
        public string DisplayName { get; set; }

        /// <summary>
        /// Set by the Value setter and by the collection's Add and AddOrUpdate; nothing in this
        /// class clears it.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        internal bool IsDirty { get; set; }

        [System.Runtime.Serialization.DataMember]
        public object Value
        {
            get
            {
                return _value;
            }
            set
            {
                // Both operands are typed object, so this compares references. Two separately
                // boxed equal numbers count as a change and mark the property dirty, while
                // assigning the very same instance again does nothing.
                if (value != _value)
                {
                    // Type.GetTypeCode(null) gives TypeCode.Empty, so null is stored directly.
                    // Decimal, Char, Byte and unsigned types are not listed, so they fall to the
                    // default branch and are stored as XML text.
                    switch (Type.GetTypeCode(value == null ? null : value.GetType()))
                    {
                        case TypeCode.Empty:
                        case TypeCode.Boolean:
                        case TypeCode.String:
                        case TypeCode.Int16:
                        case TypeCode.Int32:
                        case TypeCode.Int64:
                        case TypeCode.Single:
                        case TypeCode.Double:
                        case TypeCode.DateTime:
                            _value = value;
                            break;
                        default:
                            // DateTimeOffset and byte[] report TypeCode.Object, so they need this
                            // explicit check to be kept in their raw form instead of being
                            // serialized.
                            if (value is DateTimeOffset || value is byte[])
                            {
                                _value = value;
                            }
                            else
                            {
                                try
                                {
                                    // ParameterType is switched to Xml so that GetParameterType
                                    // can later tell this string apart from an ordinary String
                                    // value.
                                    _value = serializeToXml(value);
                                    this.ParameterType = ParameterType.Xml;
                                }
                                catch (Exception)
                                {
                                    // If the serializer fails, for example on a type without a
                                    // public parameterless constructor, neither _value nor IsDirty
                                    // has been changed yet.
                                    throw new DSArgumentException("value must be either .NET base type or be Serializable");
                                }
                            }
                            break;
                    }
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Maps the current Value to a ParameterType and rewrites Value into text. Dates become
        /// strings in the form year-month-day hour:minute:second with two fractional digits,
        /// strings are XML-escaped, and byte arrays become Base64. Each rewrite goes through the
        /// Value setter, which marks the property dirty.
        /// </summary>
        public ParameterType GetParameterType()
        {
            var prop = this;
            ParameterType pt;
            // Dates are handled before the switch. After this conversion Value is a string, so a
            // second call reports String rather than Datetime and escapes the text again.
            if (prop.Value is DateTime)
            {
                pt = ParameterType.Datetime;
                prop.Value = ((DateTime)prop.Value).ToString("yyyy-MM-dd HH:mm:ss.ff");
            }
            else
                if (prop.Value is DateTimeOffset)
                {
                    pt = ParameterType.Datetime;
                    prop.Value = ((DateTimeOffset)prop.Value).ToString("yyyy-MM-dd HH:mm:ss.ff");
                }
                else
                    switch (Type.GetTypeCode(prop.Value == null ? null : prop.Value.GetType()))
                    {
                        case TypeCode.Empty:
                            pt = ParameterType.Unknown;
                            break;
                        case TypeCode.Boolean:
                            pt = ParameterType.Boolean;
                            break;
                        case TypeCode.Char:
                        case TypeCode.String:
                            // Xml and String values are both stored as text, so the ParameterType
                            // property decides which one is reported. SecurityElement.Escape
                            // replaces <, >, &, quotes and apostrophes with entities so the text
                            // fits inside an XML attribute.
                            if (prop.ParameterType == ParameterType.Xml)
                            {
                                pt = ParameterType.Xml;
                                prop.Value = SecurityElement.Escape(prop.Value.ToString());
                            }
                            else
                            {
                                pt = ParameterType.String;
                                prop.Value = SecurityElement.Escape(prop.Value.ToString());
                            }
                            break;
                        case TypeCode.DateTime:
                            pt = ParameterType.Datetime;
                            break;
                        case TypeCode.Single:
                        case TypeCode.Double:
                        case TypeCode.Decimal:
                            pt = ParameterType.Float;
                            break;
                        case TypeCode.Int16:
                        case TypeCode.Int32:
                        case TypeCode.Int64:
                            pt = ParameterType.Int;
                            break;
                        case TypeCode.Object:
                            // Only byte arrays are accepted among object-typed values. For
                            // example, a 3-byte array becomes a 4-character Base64 string.
                            if (prop.Value is byte[])
                            {
                                pt = ParameterType.ByteArray;
                                prop.Value = Convert.ToBase64String((byte[])prop.Value);
                            }
                            else
                                throw new DSArgumentException("Property.Value must be a .NET base type, or it must be IXmlSerializable");
                            break;
                        default:
                            throw new DSArgumentException("Property.Value must be a .NET base type, or it must be IXmlSerializable");
                    };

            return pt;
        }

        /// <summary>
        /// Serializes using the runtime type of the value and omits the XML declaration, so the
        /// result starts at the root element. The writer is disposed inside the using block, which
        /// flushes it before the StringWriter is read.
        /// </summary>
        private static string serializeToXml(Object propertyValue)
        {
            var stringWriter = new StringWriter();
            var xmlSerializer = new XmlSerializer(propertyValue.GetType());

            var settings = new XmlWriterSettings { OmitXmlDeclaration = true };
            using (var xmlWriter = XmlWriter.Create(stringWriter, settings))
            {
                xmlSerializer.Serialize(xmlWriter, propertyValue);
            }
            return stringWriter.ToString();
        }
    }
}
