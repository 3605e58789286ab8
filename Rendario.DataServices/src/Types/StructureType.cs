using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Represents a generic structure type from metadata.StructureType.
    /// </summary>
    [DataContract]
    public class StructureType : IComparable, IComparable<StructureType>
    {
        /// <summary>
        /// Longest allowed description, counted in UTF-16 characters.
        /// </summary>
        public const int StructureTypeMaxLength = 400;

        /// <summary>
        /// The primary key in the metadata.StructureType table.
        /// </summary>
        [DataMember]
        public int StructureTypeID { get; set; }
        
        /// <summary>
        /// Gets or sets the description field from the metadata.StructureType table.
        /// </summary>
        [DataMember]
        public string Description { get=>_description;
            set
            {
                // Validation runs on every assignment, including during data contract
                // deserialization through this property, so a blank or too-long value throws
                // before it is stored.
                validateStructureTypeDescription(value);
                _description = value;
            } 
        }
        private string _description;

        private static void validateStructureTypeDescription(string description)
        {
            if(string.IsNullOrWhiteSpace(description))
                throw new DSArgumentException("Description was blank or null.");
            if (description.Length > StructureTypeMaxLength)
                throw new DSArgumentException($"Structure type description too long. Must be at most {StructureTypeMaxLength} characters. Structure type: {description}",
                   new ArgumentOutOfRangeException() );
        }
        
        /// <summary>
        /// Gets or sets the *IsActive* flag in the metadata.StructureType table.
        /// </summary>
        [DataMember]
        public bool IsActive { get; set; }
        
        /// <summary>
        /// The structure type role for the structure type.
        /// </summary>
        [DataMember]
        public StructureTypeRole StructureTypeRole { get; set; }

        public int CompareTo(StructureType other)
        {
            // Ordering is by description only and ignores case, so "ABC" and "abc" sort as equal.
            // A null other throws here.
            return String.Compare(Description, other.Description, StringComparison.InvariantCultureIgnoreCase);
        }

        public int CompareTo(object obj)
        {
            if (obj is StructureType other)
                return String.Compare(Description, (other).Description, StringComparison.InvariantCultureIgnoreCase);

            throw new ArgumentException("Expected structure type.");
        }

        public override bool Equals(object obj)
        {
            // Equality uses the description ignoring case, with null treated as empty, so it
            // matches CompareTo.
            return obj is StructureType structureType && string.Equals(Description ?? string.Empty, structureType.Description ?? string.Empty, StringComparison.InvariantCultureIgnoreCase);
        }

        public override int GetHashCode()
        {
            // The hash uses the description ignoring case, with null treated as empty, so it
            // matches Equals.
            return StringComparer.InvariantCultureIgnoreCase.GetHashCode(Description ?? string.Empty);
        }
    }
}
