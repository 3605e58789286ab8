/*
 * Describes the inputs of a site metrology query that takes a single recipe activity execution ID
 * and a list of them. Both are tagged SetVariables, in _paramsList and in the static defaults.
 * Each construction appends two new objects, while the static properties share one lazily repaired
 * instance per type across all callers.
 */
using System.Data.SqlClient;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract]
    public class RecipeSiteMetrologyQueryParameters : QueryParameters
    {
        public RecipeSiteMetrologyQueryParameters()
            : base()
        {
            _paramsList.Add(new RecipeActivityExecIDParameter()
            {
                Role = ParameterRole.SetVariables
            });
            // The single-ID parameter and the list parameter are both added. Nothing here enforces
            // that only one is filled in.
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
                // This branch runs only after RecipeActivityExecID was set to null. It rebuilds
                // the object without the SetVariables role.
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
