using Rendario.DataServices.Types;
using QueryTypes = Rendario.DataServices.Types.QueryTypes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace Rendario.DataServices
{
    /// <summary>
    /// DS property that contains other service methods involving SQL queries.
    /// </summary>
    public class QueryMethods
    {
        /// <summary>
        /// Every call in this class goes through this Service, which supplies the proxy and the
        /// entry assembly name.
        /// </summary>
        private readonly Service service;

        /// <summary>
        /// Internal, so instances are created only inside this assembly, each bound to one Service.
        /// </summary>
        internal QueryMethods(Service svc)
        {
            service = svc;
        }

        #region Search methods    

        /// <summary>
        /// Searches for activity execution records using the specified query and 
        /// subject to particular options specified with the query.
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public List<ActivityExecution> SearchActivityExecutions(Query query)
        {
            // Null args are replaced with a fresh instance by the overload below.
            return SearchActivityExecutions(query, null);
        }

        /// <summary>
        /// Searches for activity executions.
        /// </summary>
        /// <param name="query"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public List<ActivityExecution> SearchActivityExecutions(Query query, SearchActivityExecutionsMethodArgs args)
        {
            // A fresh instance is needed so that the entry assembly name can be stamped on it
            // below.
            if (args == null)
                args = new();

            // This is overwritten even when the caller set it, so the name sent is always the
            // service's own.
            args.EntryAssemblyName = service.EntryAssemblyName;

            // Only these five query types are accepted. Any other type, or a null query, throws
            // DSArgumentException before the service is called.
            validateQuery(query, [QueryTypes.QueryType.SearchActivityExecutions, 
                                  QueryTypes.QueryType.SearchActivityExecutionsForMetrology,
                                  QueryTypes.QueryType.SearchActivityExecutionsIncludeChildren, 
                                  QueryTypes.QueryType.SearchActivityExecutionSubtree, 
                                  QueryTypes.QueryType.SearchActivityExecutionsWithItem]);

            // The helper runs the proxy call with this service, and the result is cast back to the
            // list type. If the proxy returns any other type, the cast throws
            // InvalidCastException.
            return (List<ActivityExecution>)ServiceHelper.ExecServiceMethodWithReturnVal(() =>
            {
                return service.ServiceProxy.SearchActivityExecutions(query, args);
            }, service);
        }

        /// <summary>
        /// Searches for activity versions.
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public List<ActivityVersion> SearchActivityVersions(Query query)
        {
            // Only SearchActivityVersions queries are accepted.
            validateQuery(query, [QueryTypes.QueryType.SearchActivityVersions]);

            return (List<ActivityVersion>)ServiceHelper.ExecServiceMethodWithReturnVal(() =>
            {
                // There is no overload that takes caller args here. The args always come from
                // GetMethodArgsWithEntryAssembly.
                return service.ServiceProxy.SearchActivityVersions(query, service.GetMethodArgsWithEntryAssembly());
            }, service);
        }

        /// <summary>
        /// Searches for agents.
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public List<Agent> SearchAgents(Query query)
        {
            // Only SearchAgents queries are accepted.
            validateQuery(query, [QueryTypes.QueryType.SearchAgents]);

            return (List<Agent>)ServiceHelper.ExecServiceMethodWithReturnVal(() =>
            {
                return service.ServiceProxy.SearchAgent(query, service.GetMethodArgsWithEntryAssembly());
            }, service);
        }

        /// <summary>
        /// Searches for DsFiles.
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public List<DsFile> SearchDsFiles(Query query)
        {
            // These are the four file query types accepted, including the thumbnail variants.
            validateQuery(query, [QueryTypes.QueryType.SearchDsFiles, 
                                  QueryTypes.QueryType.SearchDsFilesByActivityExecution, 
                                  QueryTypes.QueryType.SearchDsFilesIncludeThumbnails, 
                                  QueryTypes.QueryType.SearchDsFilesByActivityExecutionIncludeThumbnails]);

            return (List<DsFile>)ServiceHelper.ExecServiceMethodWithReturnVal(() => service.ServiceProxy.SearchDsFiles(query, service.GetMethodArgsWithEntryAssembly()), 
                                                                              service);
        }
        
        /// <summary>
        /// Searches for results by activity executions.
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public List<ResultBase> SearchResults(Query query)
        {
            // Only SearchResultsByActivityExecution queries are accepted.
            validateQuery(query, [QueryTypes.QueryType.SearchResultsByActivityExecution]);

            return (List<ResultBase>)ServiceHelper.ExecServiceMethodWithReturnVal(() => service.ServiceProxy.SearchResults(query, service.GetMethodArgsWithEntryAssembly()), 
                                                                                  service);
        }

        /// <summary>
        /// Searches for items by activity execution(s).
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public List<Item> SearchItems(Query query)
        {
            // Only SearchItemsByActivityExecution queries are accepted.
            validateQuery(query, [QueryTypes.QueryType.SearchItemsByActivityExecution]);

            return (List<Item>)ServiceHelper.ExecServiceMethodWithReturnVal(() => service.ServiceProxy.SearchItems(query, service.GetMethodArgsWithEntryAssembly()), 
                                                                            service);
        }

        /// <summary>
        /// Searches for securables.
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public List<Securable> SearchSecurables(Query query)
        {
            // Only SearchSecurables queries are accepted.
            validateQuery(query, [QueryTypes.QueryType.SearchSecurables]);

            return (List<Securable>)ServiceHelper.ExecServiceMethodWithReturnVal(() => service.ServiceProxy.SearchSecurables(query, service.GetMethodArgsWithEntryAssembly()), 
                                                                                 service);
        }

        /// <summary>
        /// Returns a DataTable with the query results.
        /// </summary>
        /// <param name="query"></param>
        /// <param name="hash">**MUST EQUAL QUERY.GetHashCode()**  This parameter is literally to make 
        /// it slightly more work for 3rd party applications to hack DS security.  This is 
        /// a relatively useless mechanism to keep bad hackers out, but it potentially may 
        /// keep dumb bad hackers out.  This also, however, means that only a compiled version 
        /// of this DLL can connect to the DS, which mechanism could be exploited via IL code 
        /// modification of the DLL.  </param>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public DataTable ExecuteSqlDataTable(string query, int hash)
        {
            // The hash must be query.GetHashCode() taken on this same string. Any other value
            // throws DSSecurityException before the service is called. A null query throws
            // NullReferenceException here instead.
            if (query.GetHashCode() != hash)
            {
                throw new DSSecurityException("** THIS SHOULD ONLY BE CALLED BY DATA SERVICES **");
            }

            return (DataTable)ServiceHelper.ExecServiceMethodWithReturnVal(() =>
            {
                return service.ServiceProxy.ExecuteSqlDataTable(query, service.GetMethodArgsWithEntryAssembly());
            }, service);
        }

        /// <summary>
        /// Executes the PostgreSQL query, returning the resultset in a DataTable.
        /// </summary>
        /// <param name="query"></param>
        /// <param name="hash">**MUST EQUAL QUERY.GetHashCode()**  This parameter is literally to make 
        /// it slightly more work for 3rd party applications to hack DS security.  This is 
        /// a relatively useless mechanism to keep bad hackers out, but it potentially may 
        /// keep dumb bad hackers out.  This also, however, means that only a compiled version 
        /// of this DLL can connect to the DS, which mechanism could be exploited via IL code 
        /// modification of the DLL.  </param>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public DataTable ExecutePostgresSqlDataTable(string query, int hash)
        {
            // This is the same hash rule as ExecuteSqlDataTable, applied before any service call.
            if (query.GetHashCode() != hash)
            {
                throw new DSSecurityException("** THIS SHOULD ONLY BE CALLED BY DATA SERVICES **");
            }

            return (DataTable)ServiceHelper.ExecServiceMethodWithReturnVal(() =>
            {
                return service.ServiceProxy.ExecutePostgresSqlDataTable(query, service.GetMethodArgsWithEntryAssembly());
            }, service);
        }

        /// <summary>
        /// Same as ExecuteSqlDataTable but returns a JSON string.
        /// </summary>
        /// <param name="query"></param>
        /// <param name="hash">**MUST EQUAL QUERY.GetHashCode()**  This parameter is literally to make 
        /// it slightly more work for 3rd party applications to hack DS security.  This is 
        /// a relatively useless mechanism to keep bad hackers out, but it potentially may 
        /// keep dumb bad hackers out.  This also, however, means that only a compiled version 
        /// of this DLL can connect to the DS, which mechanism could be exploited via IL code 
        /// modification of the DLL.  </param>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string ExecuteSqlJson(string query, int hash)
        {
            // This is the same hash rule as ExecuteSqlDataTable, applied before any service call.
            if (query.GetHashCode() != hash)
            {
                throw new DSSecurityException("** THIS SHOULD ONLY BE CALLED BY DATA SERVICES **");
            }

            return (string)ServiceHelper.ExecServiceMethodWithReturnVal(() =>
            {
                return service.ServiceProxy.ExecuteSqlJson(query, service.GetMethodArgsWithEntryAssembly());
            }, service);
        }

        /// <summary>
        /// Executes the TSQL in the transaction context.
        /// </summary>
        /// <param name="tsql"></param>
        /// <param name="hash">**MUST EQUAL QUERY.GetHashCode()**  This parameter is literally to make 
        /// it slightly more work for 3rd party applications to hack DS security.  This is 
        /// a relatively useless mechanism to keep bad hackers out, but it potentially may 
        /// keep dumb bad hackers out.  This also, however, means that only a compiled version 
        /// of this DLL can connect to the DS, which mechanism could be exploited via IL code 
        /// modification of the DLL.  </param>
        /// <param name="breakOnFirstException"></param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ExecuteSql(string tsql, int hash, bool breakOnFirstException = false)
        {
            // The hash is taken on tsql. A mismatch throws before anything is sent.
            if (tsql.GetHashCode() != hash)
            {
                throw new DSSecurityException("** THIS SHOULD ONLY BE CALLED BY DATA SERVICES **");
            }

            ServiceHelper.ExecServiceMethod(() =>
            {
                service.ServiceProxy.ExecuteSql(tsql, service.GetMethodArgsWithEntryAssembly());
            }, service);
        }

        /// <summary>
        /// Executes the PostgreSQL TSQL in the transaction context.
        /// </summary>
        /// <param name="tsql"></param>
        /// <param name="hash">**MUST EQUAL QUERY.GetHashCode()**  This parameter is literally to make 
        /// it slightly more work for 3rd party applications to hack DS security.  This is 
        /// a relatively useless mechanism to keep bad hackers out, but it potentially may 
        /// keep dumb bad hackers out.  This also, however, means that only a compiled version 
        /// of this DLL can connect to the DS, which mechanism could be exploited via IL code 
        /// modification of the DLL.  </param>
        /// <param name="breakOnFirstException"></param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ExecutePostgresSql(string tsql, int hash, bool breakOnFirstException = false)
        {
            // The hash is taken on tsql. A mismatch throws before anything is sent.
            if (tsql.GetHashCode() != hash)
            {
                throw new DSSecurityException("** THIS SHOULD ONLY BE CALLED BY DATA SERVICES **");
            }

            ServiceHelper.ExecServiceMethod(() =>
            {
                service.ServiceProxy.ExecutePostgresSql(tsql, service.GetMethodArgsWithEntryAssembly());
            }, service);
        }

        /// <summary>
        /// Same as ExecuteSqlDataTable but returns a JSON string.  Returns a string, a JSON 
        /// representation of the DataTable.
        /// </summary>
        /// <param name="query"></param>
        /// <param name="hash">**MUST EQUAL QUERY.GetHashCode()**  This parameter is literally to make 
        /// it slightly more work for 3rd party applications to hack DS security.  This is 
        /// a relatively useless mechanism to keep bad hackers out, but it potentially may 
        /// keep dumb bad hackers out.  This also, however, means that only a compiled version 
        /// of this DLL can connect to the DS, which mechanism could be exploited via IL code 
        /// modification of the DLL.  </param>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string ExecutePostgresSqlJson(string query, int hash)
        {
            // This is the same hash rule as ExecuteSqlDataTable, applied before any service call.
            if (query.GetHashCode() != hash)
            {
                throw new DSSecurityException("** THIS SHOULD ONLY BE CALLED BY DATA SERVICES **");
            }

            return (string)ServiceHelper.ExecServiceMethodWithReturnVal(() =>
            {
                return service.ServiceProxy.ExecutePostgresSqlJson(query, service.GetMethodArgsWithEntryAssembly());
            }, service);
        }

        /// <summary>
        /// When users make a query and close a tab before the query completes, 
        /// we use this to cancel the query on the server.
        /// </summary>
        /// <param name="commandUniqueID"></param>
        public void RequestCommandCancellation(string commandUniqueID)
        {
            // commandUniqueID is passed to the _v2 proxy method without any check here. A null or
            // unknown ID is left to the server.
            ServiceHelper.ExecServiceMethod(() => 
            {
                service.ServiceProxy.RequestCommandCancellation_v2(commandUniqueID, service.GetMethodArgsWithEntryAssembly());
            }, service);
        }

        /// <summary>
        /// Executes query including images and thumbnails with special security checks.
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        internal DataTable ExecuteQueryForThumbnails(Query query)
        {
            // Unlike the search methods, this does not call validateQuery, so any query type
            // reaches the proxy.
            return (DataTable)ServiceHelper.ExecServiceMethodWithReturnVal(() =>
            {
                return service.ServiceProxy.ExecuteQueryForThumbnails(query, service.GetMethodArgsWithEntryAssembly());
            }, service);
        }

        /// <summary>
        /// Executes an ad hoc query.
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public DataTable ExecuteQuery_Adhoc(Query query)
        {
            // A null agent filter means the results are not isolated to an agent.
            return ExecuteQuery_Adhoc(query, null);
        }

        /// <summary>
        /// Isolates query results to an agent.
        /// </summary>
        /// <param name="query"></param>
        /// <param name="filterByAgentID"></param>
        /// <returns></returns>
        public DataTable ExecuteQuery_Adhoc(Query query, DSID filterByAgentID)
        {
            // When the filter is null or empty, args stays null. In that case neither a filter nor
            // the entry assembly name is sent, unlike the other methods here.
            MethodArgs args = DSID.IsNullOrEmpty(filterByAgentID) ? null :
                              new MethodArgs() { FilterByAgentID = filterByAgentID.Value, EntryAssemblyName = service.EntryAssemblyName };

            return (DataTable)ServiceHelper.ExecServiceMethodWithReturnVal(() =>
            {
                return service.ServiceProxy.ExecuteQuery_Adhoc(query, null, -1, args);
            }, service);
        }

        /// <summary>
        /// Gets a list of the defined, configured data extracts that the user may execute.  
        /// The list the user MayExecute is a function of the DataExtractReportRole to which the Query is subject. 
        /// For example, the dataextracts that the UDR may execute is a subset of all the query definitions in 
        /// the QueryDefinition table - login as dbo and query *
        /// </summary>
        /// <param name="reportingRole"></param>
        /// <returns></returns>
        public List<QueryDefinition> GetConfiguredDataExtracts(DataExtractReportingRole reportingRole)
        {
            // Null args are replaced with a fresh instance by the overload below.
            return GetConfiguredDataExtracts(reportingRole, null);
        }

        /// <summary>
        /// Gets a list of the defined, configured data extracts that the user may execute.
        /// The list the user MayExecute is a function of the DataExtractReportRole to which the Query is subject. 
        /// For example, the dataextracts that the UDR may execute is a subset of all the query definitions in 
        /// the QueryDefinition table - login as dbo and query *
        /// </summary>
        /// <param name="reportingRole"></param>
        /// <returns></returns>
        public List<QueryDefinition> GetConfiguredDataExtracts(DataExtractReportingRole reportingRole, GetConfiguredDataExtractsMethodArgs args)
        {
            // A fresh instance is needed so that the entry assembly name can be stamped on it
            // below.
            if (args == null)
                args = new();

            // This is overwritten even when the caller set it.
            args.EntryAssemblyName = service.EntryAssemblyName;

            return (List<QueryDefinition>)ServiceHelper.ExecServiceMethodWithReturnVal(() =>
            {
                return service.ServiceProxy.GetConfiguredDataExtracts(reportingRole, args);
            }, service);
        }

        /// <summary>
        /// Gets Spear data.
        /// </summary>
        /// <param name="startDtm">UTC Datetime starting point in time to grab data.</param>
        /// <param name="endDtm">UTC Datetime endpoint in time to grab data.</param>
        /// <param name="dbidList">Optional source tool database IDs to filter against.  Specify empty list or null to fetch *all* source tools.</param>
        /// <param name="activityUniqueNameList">Optional activity unique names to filter against.  Specify empty list or null to fetch *all* activity unique names.</param>
        /// <param name="args">See MSDN.</param>
        /// <returns></returns>
        public List<SpearData> GetSpearData(DateTimeOffset startDtm, DateTimeOffset endDtm,
            List<int> dbidList, List<string> activityUniqueNameList, GetSpearDataMethodArgs args)
        {
            #region default parameters

            // IncludeEnabledSourceToolsOnly defaults to true only when the caller passes null
            // args. Caller-supplied args keep their own value for this flag.
            args ??= new()
            {
                IncludeEnabledSourceToolsOnly = true,
                EntryAssemblyName = service.EntryAssemblyName
            };

            // The initializer above covers only the null case. This line also stamps the name on
            // caller-supplied args.
            args.EntryAssemblyName = service.EntryAssemblyName;

            #endregion

            return (List<SpearData>)ServiceHelper.ExecServiceMethodWithReturnVal(() =>
            {
                // The filter lists are forwarded unchanged. A null list is not turned into an
                // empty one here.
                return service.ServiceProxy.GetSpearData(startDtm, endDtm, dbidList, activityUniqueNameList, args);
            }, service);
        }
        #endregion

        #region private methods

        /// <summary>
        /// Validates a query.
        /// </summary>
        /// <param name="query"></param>
        /// <param name="supportedTypes"></param>
        private static void validateQuery(Query query, ICollection<QueryTypes.QueryType> supportedTypes)
        {
            // A null query is reported as DSArgumentException, not NullReferenceException.
            if (query == null)
                throw new DSArgumentException("query is required.");

            // The query type must be one of the supported types. The check is plain membership, so
            // duplicates in the list do no harm.
            if (!supportedTypes.Contains(query._type))
                throw new DSArgumentException("Invalid query type.");
        }

        #endregion
    }
}
