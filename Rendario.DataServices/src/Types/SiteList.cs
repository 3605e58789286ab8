/*
 * Site list element that is loaded through the shared service's element methods and saved through
 * SaveSiteList. Save allows a single write: a list that is already saved can be saved again only
 * when merging locations or renaming. The two shorter Save overloads pass false for the flags they
 * omit.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Rendario.DataServices.Types
{
    public partial class SiteList : Element, ISaveable
    {
        public static SiteList GetSiteList(DSID siteListID)
        {
            return DSInstance.Service.ElementMethods.GetSiteList(siteListID);
        }

        public void Save()
        {
            this.Save(false, false);
        }

        public void Save(bool mergeLocations)
        {
            this.Save(mergeLocations, false);
        }

        public void Save(bool mergeLocations, bool renameSiteList)
        {
            // Saving proceeds when DSID.IsNotSaved holds for this list's ID, or when either flag
            // is set. renameSiteList only opens this check; SaveSiteList receives only
            // mergeLocations.
            if (DSID.IsNotSaved(this.DSID) || mergeLocations || renameSiteList)
            {
                this.Service.ElementMethods.SaveSiteList(this, mergeLocations);
            }
            else
            {
                throw new DSDataWriteException("This SiteList is already saved. Editing and re-saving is not supported.", DSExceptionSeverity.Error);
            }
        }

        public SiteList()
        {
            // New lists start with SiteRole.Unknown until a caller sets a role.
            this.SiteRole = SiteRole.Unknown;
        }

        [DataMember]
        public LocationCollection Locations
        {
            get { return this._locations; }
            set { this._locations = value; }
        }
        
        [DataMember]
        public SiteRole SiteRole { get; set; }

        [DataMember]
        public Int64 SecurityContextID
        {
            get { return this._securityContextID; }
            set { this._securityContextID = value; }
        }

        [DataMember]
        public string Name { get; set; }

        internal override ElementType ElementType
        {
            get { return ElementType.SiteList; }
        }
    }
}
