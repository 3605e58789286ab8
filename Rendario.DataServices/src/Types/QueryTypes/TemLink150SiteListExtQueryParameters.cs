/*
 * Describes the inputs of a site list query that takes a recipe activity execution ID, a list of
 * such IDs and a slot map XML value. All three are tagged SetVariables. Each construction adds
 * three new objects to the inherited _paramsList. Static properties share one default per type
 * across callers, rebuilt with the type's default Role if set to null.
 */
using System.Data.SqlClient;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract]
    public class TemLink150SiteListExtQueryParameters : QueryParameters
    {
        public TemLink150SiteListExtQueryParameters()
            : base()
        {
            _paramsList.Add(new RecipeActivityExecIDParameter()
            {
                Role = ParameterRole.SetVariables
            });
            _paramsList.Add(new RecipeActivityExecIDListParameter()
            {
                Role = ParameterRole.SetVariables
            });
            // SlotMapXml is the only parameter this class adds beyond the two in
            // TemLink150SiteListQueryParameters. It is also tagged SetVariables.
            _paramsList.Add(new SlotMapXmlParameter()
            {
                Role = ParameterRole.SetVariables
            });
        }

        private static RecipeActivityExecIDParameter _recipeActivityExecID = new RecipeActivityExecIDParameter()
        {
            Role = ParameterRole.SetVariables
        };

        [DataMember]
        public static RecipeActivityExecIDParameter RecipeActivityExecID
        {
            get
            {
                if (_recipeActivityExecID == null)
                {
                    _recipeActivityExecID = new RecipeActivityExecIDParameter();
                }
                return _recipeActivityExecID;
            }
            set
            {
                _recipeActivityExecID = value;
            }
        }

        private static RecipeActivityExecIDListParameter _recipeActivityExecIDList = new RecipeActivityExecIDListParameter()
        {
            Role = ParameterRole.SetVariables
        };

        [DataMember]
        public static RecipeActivityExecIDListParameter RecipeActivityExecIDList
        {
            get
            {
                if (_recipeActivityExecIDList == null)
                {
                    _recipeActivityExecIDList = new RecipeActivityExecIDListParameter();
                }
                return _recipeActivityExecIDList;
            }
            set
            {
                _recipeActivityExecIDList = value;
            }
        }

        private static SlotMapXmlParameter _slotMapXml = new SlotMapXmlParameter()
        {
            Role = ParameterRole.SetVariables
        };

        [DataMember]
        public static SlotMapXmlParameter SlotMapXml
        {
            get
            {
                // Reading after a null assignment returns a new SlotMapXmlParameter whose Role is
                // the type's default.
                if (_slotMapXml == null)
                {
                    _slotMapXml = new SlotMapXmlParameter();
                }
                return _slotMapXml;
            }
            // Assigning here replaces the shared SlotMapXml object for every caller, not just one
            // instance.
            set
            {
                _slotMapXml = value;
            }
        }
    }
}
