/*
 * An ordered, mutable list of ElementProperty that tracks changes for saving. Every add, insert
 * and removal sets the collection's IsDirty, and removals also record the removed property names
 * in DeletedProperties. ClassName supplies a default ContainingClass for properties that have
 * none. GetXmlString and GetXmlStringForEarlyDSAL flatten the list into a Properties XML fragment.
 * Each of them calls GetParameterType on every item, which rewrites item values into text. Lookups
 * scan the list in order and return the first match, so duplicate names are allowed and later
 * duplicates are never found.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Rendario.DataServices.Utils;

namespace Rendario.DataServices.Types
{
    [System.Runtime.Serialization.DataContract]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ElementPropertyCollection : IList<ElementProperty>
    {
        /// <summary>
        /// Serialized backing list; every member of the collection delegates to it.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        private List<ElementProperty> _properties;
        /// <summary>
        /// Read by Element.IsDirty and cleared by Element's IsDirty setter. Within this class it is
        /// only ever set to true.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        internal bool IsDirty { get; set; }

        /// <summary>
        /// Not a DataMember, so it is not serialized. After a round trip, the list is recreated
        /// empty on first access.
        /// </summary>
        private List<string> _deletedProperties;

        internal List<string> DeletedProperties
        {
            // Created lazily. Names are appended once per removal, with no de-duplication.
            get { return _deletedProperties ?? (_deletedProperties = new List<string>()); }
            set { _deletedProperties = value; }
        }

        private string _className;

        [System.Runtime.Serialization.DataMember]
        public string ClassName
        {
            get { return _className; }
            // Only properties whose ContainingClass is null or empty take the new value; those
            // that already name a class keep it.
            set
            {
                _className = value;
                if (_properties != null && _properties.Count > 0)
                {
                    foreach (var prop in _properties)
                    {
                        if (string.IsNullOrEmpty(prop.ContainingClass))
                            prop.ContainingClass = value;
                    }
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        //the Element to which this collection belongs
        public DSID ElementID { get; set; }

        public ElementPropertyCollection()
        {
            _properties = new List<ElementProperty>();
        }

        /// <param name="className"></param>
        /// <param name="parentElementID"></param>
        public ElementPropertyCollection(string className, DSID parentElementID)
        {
            _properties = new List<ElementProperty>();
            this.ClassName = className;
            this.ElementID = parentElementID;
        }

        IEnumerator<ElementProperty> IEnumerable<ElementProperty>.GetEnumerator()
        {
            return _properties.GetEnumerator();
        }

        /// <summary>
        /// A foreach over a variable of this class binds to this public non-generic enumerator, so
        /// items come out as object and are cast by the loop.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return _properties.GetEnumerator();
        }

        public void CopyTo(Array array, int index)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The name is recorded and IsDirty is set before the removal. An item that is not in the
        /// list still adds its name and marks the collection dirty, and a null item throws when its
        /// name is read.
        /// </summary>
        public bool Remove(ElementProperty item)
        {
            IsDirty = true;
            DeletedProperties.Add(item.PropertyName);
            return _properties.Remove(item);
        }

        /// <summary>
        /// IsDirty is set first. An index out of range then throws from the list indexer before any
        /// name is recorded.
        /// </summary>
        public void RemoveAt(int index)
        {
            IsDirty = true;
            DeletedProperties.Add(_properties[index].PropertyName);
            _properties.RemoveAt(index);
        }

        public int Count
        {
            get { return _properties.Count; }
        }

        /// <summary>
        /// Records every name, then empties the list. IsDirty is set even when the list was already
        /// empty.
        /// </summary>
        public void Clear()
        {
            foreach (var prop in _properties)
            {
                DeletedProperties.Add(prop.PropertyName);
            }
            _properties.Clear();
            IsDirty = true;
        }

        public bool Contains(ElementProperty item)
        {
            return _properties.Contains(item);
        }

        public void CopyTo(ElementProperty[] array, int arrayIndex)
        {
            _properties.CopyTo(array, arrayIndex);
        }

        public int IndexOf(ElementProperty item)
        {
            return _properties.IndexOf(item);
        }

        /// <summary>
        /// Unlike Add(ElementProperty), this neither fills ContainingClass nor marks the item
        /// itself dirty.
        /// </summary>
        public void Insert(int index, ElementProperty item)
        {
            _properties.Insert(index, item);
            IsDirty = true;
        }

        /// <summary>
        /// The int indexer is only reachable through IList, and its setter throws. To replace an
        /// item, use RemoveAt followed by Insert.
        /// </summary>
        ElementProperty IList<ElementProperty>.this[int index]
        {
            get { return _properties[index]; }
            set { throw new NotSupportedException(); }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public object SyncRoot
        {
            get { throw new NotSupportedException(); }
        }

        public bool IsSynchronized
        {
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Returns the first property whose name matches exactly (case-sensitive), or null if there
        /// is none.
        /// </summary>
        public ElementProperty this[string propertyName]
        {
            get { return findByName(propertyName); }
        }

        /// <summary>
        /// The other name-based Add overloads all end here. The new item takes ClassName as its
        /// ContainingClass. A non-null value marks the new item dirty through the Value setter,
        /// while a null value leaves it clean.
        /// </summary>
        public void Add(string propertyName, string displayName, object value, string typeName, string storageUnits, string displayUnits, ParameterType parameterType = ParameterType.Unknown)
        {
            _properties.Add(new ElementProperty
            {
                ContainingClass = ClassName,
                PropertyName = propertyName,
                DisplayName = displayName,
                Value = value,
                TypeName = typeName,
                StorageUnits = storageUnits,
                DisplayUnits = displayUnits,
                ParameterType = parameterType
            });
            IsDirty = true;
        }

        public void Add(string propertyName, string displayName, object value, string typeName)
        {
            Add(propertyName, displayName, value, typeName, null, null, ParameterType.Unknown);
        }

        public void Add(string propertyName, string displayName, object value)
        {
            Add(propertyName, displayName, value, null, null, null, ParameterType.Unknown);
        }

        /// <summary>
        /// The display name is passed as null, so the Label attribute written by GetXmlString is
        /// empty.
        /// </summary>
        public void Add(string propertyName, object value)
        {
            Add(propertyName, null, value);
        }

        /// <summary>
        /// Stores the caller's instance itself, not a copy, and marks both the item and the
        /// collection dirty.
        /// </summary>
        public void Add(ElementProperty item)
        {
            item.IsDirty = true;
            item.ContainingClass = TypeUtils.Coalesce(item.ContainingClass, ClassName);
            _properties.Add(item);
            IsDirty = true;
        }

        private ElementProperty findByName(string propertyName)
        {
            return _properties.FirstOrDefault(property => property.PropertyName == propertyName);
        }

        /// <summary>
        /// Builds one Property element per item with Name, ClassName, the integer ParameterTypeID,
        /// Label and Value attributes. Null arguments format as empty strings. TypeName,
        /// StorageUnits and DisplayUnits attributes appear only when they are non-null, each
        /// followed by a trailing space.
        /// </summary>
        internal string GetXmlString()
        {
            var sb = new StringBuilder();
            sb.Append("<Properties>");
            foreach (ElementProperty prop in this)
            {
                // Called first because it converts Value into its text form and decides which
                // formatting branch below applies.
                var paramTypeId = prop.GetParameterType();
                string strVal;
                if (paramTypeId == ParameterType.Float)
                {
                    // Float values are parsed and re-formatted with DSCultureInfo, so the written
                    // number uses that culture's decimal separator.
                    strVal = double.Parse(prop.Value.ToString(), DSConstants.DSCultureInfo).ToString(DSConstants.DSCultureInfo);
                }
                else
                {
                    strVal = prop.Value != null ? prop.Value.ToString() : string.Empty;
                }
                //added this inner if condition to avoid the exception thrown when a float value is null
                if (paramTypeId == ParameterType.Float)
                {
                    // The formatted text is compared with float.NaN formatted in the current
                    // culture. When they match, an empty Value is written.
                    if (strVal == float.NaN.ToString())
                    {
                        strVal = string.Empty;
                    }
                }
                var typeNameAttr = prop.TypeName != null ? string.Format("TypeName=\"{0}\" ", prop.TypeName) : null;
                var storageUnitsAttr = prop.StorageUnits != null ? string.Format("StorageUnits=\"{0}\" ", prop.StorageUnits) : null;
                var displayUnitsAttr = prop.DisplayUnits != null ? string.Format("DisplayUnits=\"{0}\" ", prop.DisplayUnits) : null;
                sb.AppendFormat(DSConstants.DSCultureInfo,
                                "<Property Name=\"{0}\" ClassName=\"{1}\" ParameterTypeID=\"{2}\" Label=\"{3}\" Value=\"{4}\" {5}{6}{7} />",
                                prop.PropertyName, prop.ContainingClass, (int)paramTypeId,
                                prop.DisplayName, strVal, typeNameAttr, storageUnitsAttr, displayUnitsAttr);
            }
            sb.Append("</Properties>");

            return sb.ToString();
        }

        /// <summary>
        /// Produces the same element layout as GetXmlString but without the optional attributes or
        /// Float handling. Values are formatted with the current culture. PropertySet hashes this
        /// string for its checksum.
        /// </summary>
        internal string GetXmlStringForEarlyDSAL()
        {
            var sb = new StringBuilder();
            sb.Append("<Properties>");
            foreach (ElementProperty prop in this)
            {
                var paramTypeId = prop.GetParameterType();
                sb.AppendFormat(
                    "<Property Name=\"{0}\" ClassName=\"{1}\" ParameterTypeID=\"{2}\" Label=\"{3}\" Value=\"{4}\" />",
                    prop.PropertyName, prop.ContainingClass, (int)paramTypeId,
                    prop.DisplayName, prop.Value);
            }
            sb.Append("</Properties>");

            return sb.ToString();
        }

        /// <param name="className"></param>
        /// <param name="propertyName"></param>
        /// <param name="displayName"></param>
        /// <param name="value"></param>
        /// <param name="typeName"></param>
        /// <param name="storageUnits"></param>
        /// <param name="displayUnits"></param>
        public void AddOrUpdate(string className, string propertyName, string displayName, object value, string typeName, string storageUnits, string displayUnits)
        {
            // Matches on class, name and type name together. A null typeName only matches
            // properties whose TypeName is null.
            var prop = FindProperty(className, propertyName, typeName);
            if (prop == null)
            {
                _properties.Add(new ElementProperty { ContainingClass = className, PropertyName = propertyName, DisplayName = displayName, Value = value, TypeName = typeName, StorageUnits = storageUnits, DisplayUnits = displayUnits, IsDirty = true });
            }
            else
            {
                // On an existing property, ContainingClass and TypeName are kept, while units and
                // display name are overwritten, even with null.
                prop.DisplayUnits = displayUnits;
                prop.StorageUnits = storageUnits;
                prop.DisplayName = displayName;
                prop.Value = value;
                prop.IsDirty = true;
            }
            IsDirty = true;
        }

        /// <param name="className"></param>
        /// <param name="propertyName"></param>
        /// <param name="displayName"></param>
        /// <param name="value"></param>
        /// <param name="typeName"></param>
        public void AddOrUpdate(string className, string propertyName, string displayName, object value, string typeName)
        {
            AddOrUpdate(className, propertyName, displayName, value, typeName, null, null);
        }

        /// <param name="className"></param>
        /// <param name="propertyName"></param>
        /// <param name="displayName"></param>
        /// <param name="value"></param>
        public void AddOrUpdate(string className, string propertyName, string displayName, object value)
        {
            AddOrUpdate(className, propertyName, displayName, value, null, null, null);
        }

        /// <summary>
        /// Returns the <see cref="ElementProperty"/> matching the provided parameters or null if not found
        /// <remarks>Search is case-sensitive</remarks>
        /// </summary>
        /// <param name="className"></param>
        /// <param name="propertyName"></param>
        /// <param name="typeName"></param>
        public ElementProperty FindProperty(string className, string propertyName, string typeName)
        {
            // Uses string ==, so the comparison is ordinal and case-sensitive, and null only
            // equals null. The two-argument overload therefore never finds properties that were
            // added with a type name.
            return _properties.FirstOrDefault(prop => prop.ContainingClass == className && prop.PropertyName == propertyName && prop.TypeName == typeName);
        }

        /// <summary>
        /// Returns the <see cref="ElementProperty"/> matching the provided parameters or null if not found
        /// <remarks>Search is case-sensitive</remarks>
        /// </summary>
        /// <param name="className"></param>
        /// <param name="propertyName"></param>
        public ElementProperty FindProperty(string className, string propertyName)
        {
            return FindProperty(className, propertyName, null);
        }
    }
}
