namespace Rendario.DataServices.Types.QueryTypes
{
    /// <summary>
    /// Where a parameter is used in a query.
    /// </summary>
    public enum ParameterRole : int
    {
        WhereClause = 0,
        SetVariables = 1
    }
}
