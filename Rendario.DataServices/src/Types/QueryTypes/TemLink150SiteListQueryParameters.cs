/*
 * Describes the inputs of a site list query that takes a recipe activity execution ID and a list
 * of them, both tagged SetVariables. Each construction appends two new objects to the inherited
 * _paramsList. Static properties hold one shared default per type, separate from those list
 * entries.
 */
using System.Data.SqlClient;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract]
    public class TemLink150SiteListQueryParameters : QueryParameters
    {
        public TemLink150SiteListQueryParameters()
            : base()
        {
            // The constructor adds both the single ID and the list, in that order.
            _paramsList.Add(new RecipeActivityExecIDParameter()
            {
                Role = ParameterRole.SetVariables
            });
            _paramsList.Add(new RecipeActivityExecIDListParameter()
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
                // The rebuild happens only after a null assignment. The new object is created
                // without the SetVariables role.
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
    }
}
