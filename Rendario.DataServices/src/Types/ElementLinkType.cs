/*
 * Directed link kinds between two elements, A and B. The member name states which side plays which
 * part, so swapping the two ends changes the meaning.
 */
#region Using Statements

using System.ComponentModel;

#endregion

namespace Rendario.DataServices.Types
{
    public enum ElementLinkType : int
    {
        [Description("Unknown")]
        Unknown = 0,

        [Description("AIsOverviewImageOfB")]
        AIsOverviewImageOfB = 1,

        [Description("BIsResultDerivedFromA")]
        BIsResultDerivedFromA = 2,

        [Description("BIsMetadataAboutA")]
        BIsMetadataAboutA = 3,

        [Description("BIsACachedObjectForA")]
        BIsACachedObjectForA = 4,

        [Description("BIsAThumbnailOfA")]
        BIsAThumbnailOfA = 5,

        [Description("BIsAnAttachmentToA")]
        BIsAnAttachmentToA = 6,

        /// <summary>
        /// AIsOverviewImageOfB, AIsInputToB and AIsAMemberOfB put A first; the other six nonzero
        /// members put B first.
        /// </summary>
        [Description("AIsInputToB")]
        AIsInputToB = 7,

        [Description("AIsAMemberOfB")]
        AIsAMemberOfB = 8, 

        [Description("BIsAValidatorOfA")]
        BIsAValidatorOfA = 9
    }
}
