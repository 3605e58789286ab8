namespace Rendario.DataServices.Types.QueryTypes
{
    /// <summary>
    /// The typed searches; the number is sent as QueryTypeID.
    /// </summary>
    public enum QueryType : int
    {
        /// <summary>
        /// The query type has not been set.
        /// </summary>
        Unknown = 0,

        SearchActivityExecutions = 1,
        SearchActivityExecutionsForMetrology = 2,
        SearchActivityExecutionsIncludeChildren = 3,
        SearchActivityExecutionSubtree = 4,
        SearchActivityExecutionsWithItem = 5,
        SearchActivityVersions = 6,
        SearchAgents = 7,
        SearchDsFiles = 8,
        SearchDsFilesByActivityExecution = 9,
        SearchDsFilesIncludeThumbnails = 10,
        SearchDsFilesByActivityExecutionIncludeThumbnails = 11,
        SearchResultsByActivityExecution = 12,
        SearchItemsByActivityExecution = 13,
        SearchSecurables = 14
    }
}
