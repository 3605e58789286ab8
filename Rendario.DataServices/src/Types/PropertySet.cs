/*
 * An element holding a property set that can be located by its DSID, or by MD5 checksum together
 * with software type. RetentionPolicy is a plain holder of retention day counts. Md5Checksum
 * returns md5Checksum_V2 when it is set. Otherwise it computes the checksum once from
 * GetXmlStringForEarlyDSAL and caches it, so later property changes do not alter the cached value.
 */
using System.ServiceModel;
using Rendario.DataServices.Utils;

namespace Rendario.DataServices.Types
{
    [System.Runtime.Serialization.DataContract]
    public class PropertySet : Element, ISaveable
    {
        internal override ElementType ElementType
        {
            get { return ElementType.PropertySet; }
        }

        /// <summary>
        /// These members hide Element's public settable Description and Labels. Through a
        /// PropertySet reference they are internal and read-only, while an Element reference still
        /// reaches the public ones.
        /// </summary>
        internal string Description
        {
            get { return description; }

        }

        internal LabelsCollection Labels
        {
            get { return _labels; }
        }

        private byte[] _md5Checksum;

        [System.Runtime.Serialization.DataMember]
        public byte[] Md5Checksum
        {
            get
            {
                if (md5Checksum_V2 != null)
                {
                    return md5Checksum_V2;
                }
                // Building the hash input calls GetParameterType on every property, which rewrites
                // their values into text form.
                return _md5Checksum ?? (_md5Checksum = TypeUtils.GetMd5Checksum(_elementProperties.GetXmlStringForEarlyDSAL()));
            }
            internal set { _md5Checksum = value; }
        }

        [System.Runtime.Serialization.DataMember]
        internal byte[] md5Checksum_V2;

        [System.Runtime.Serialization.DataMember]
        public SoftwareType ApplicationScope { get; set; }

        /// <param name="propertySetID"></param>
        public static PropertySet GetPropertySet(DSID propertySetID)
        {
            return DSInstance.Service.ElementMethods.GetPropertySet(propertySetID, null, SoftwareType.Unknown);
        }

        /// <param name="md5Checksum"></param>
        /// <param name="softwareType"></param>
        public static PropertySet GetPropertySet(byte[] md5Checksum, SoftwareType softwareType)
        {
            return DSInstance.Service.ElementMethods.GetPropertySet(null, md5Checksum, softwareType);
        }

        public void Save()
        {
            Service.ElementMethods.SavePropertySet(this);
        }
    }

    public class RetentionPolicy
    {
        public RetentionPolicy()
        {
        }

        /// <summary>
        /// CdsRetainDays stays null when the argument is omitted.
        /// </summary>
        public RetentionPolicy(int instrumentRetainDays, int? cdsRetainDays = null)
        {
            InstrumentRetainDays = instrumentRetainDays;
            CdsRetainDays = cdsRetainDays;
        }

        public DSID RetentionPolicyID { get; set; }
        public int InstrumentRetainDays { get; set; }
        public int? CdsRetainDays { get; set; }
    }

}
