/*
 * Manages instrument diagnostic configuration: saving diagnostic settings, registering use cases
 * and modules as activities with activity versions, and querying use cases and their modules. Use
 * cases and modules are stored through the service's ActivityMethods, each as an Activity tagged
 * with a diagnostic reporting role plus an ActivityVersion linked to it. Lookups build a
 * SearchActivityVersions query through QueryMethods or call the proxy directly for a use case's
 * modules.
 */
using System;
using System.Collections.Generic;
using Rendario.DataServices.Types;
using QueryTypes = Rendario.DataServices.Types.QueryTypes;

namespace Rendario.DataServices
{
	public class InstrumentDiagnosticMethods
	{
		private readonly Service _service;
		
		internal InstrumentDiagnosticMethods(Service svc)
		{
			_service = svc;
		}

		/// <summary>
		/// Saves the config settings for diagnostics.  Removes those not included, and adds those that are.
		/// </summary>
		public void SaveDiagnosticSettings(DiagnosticSettingCollection diagnosticSettings)
		{
			// An empty or null collection is rejected before any service call, because the save
			// replaces the full set and would otherwise remove every setting.
			if (diagnosticSettings == null || diagnosticSettings.Count == 0) throw new DSArgumentException("No settings found to save");
			ServiceHelper.ExecServiceMethod(() => _service.ServiceProxy.SaveInstrumentDiagnosticSettings(
				diagnosticSettings, _service.SessionHandle, _service.GetMethodArgsWithEntryAssembly() ), _service);
		}

        /// <summary>
        /// Saves a diagnostic use case.  If it already exists, only updates the description or any other associations.  The active flag must be set appropriately prior to calling this.
        /// </summary>
        public ActivityVersion SaveDiagnosticUseCase(SoftwareType softwareScope, string uniqueName)
        {
            var activity = new Activity() { ApplicationScope = softwareScope, UniqueName = uniqueName, ReportingRole = ActivityReportingRole.DiagnosticUseCase };
            // The activity is saved first, and its DSID after this call is then used to look for
            // an existing version.
            _service.ActivityMethods.SaveActivity(activity);

            var existing = _service.ActivityMethods.GetActivityVersion(activity.DSID);

            // When a version already exists it is returned as is and no new version is created, so
            // repeated calls with the same name return the same use case.
            if (existing != null)
            {
                return existing;
            }

            // Only reached when no version exists yet; the new version is linked to the just-saved
            // activity before it is persisted.
            var av = new ActivityVersion() { ParentActivity = activity };
            _service.ActivityMethods.SaveActivityVersion(av);
            return av;
        }

        public DiagnosticModule SaveDiagnosticModule(SoftwareType softwareScope, string activityUniqueName, DiagnosticModule moduleActivityVersion)
        {
            string validationMsg;
            // Validation runs before anything is saved, so an invalid module leaves no activity
            // behind.
            if (!moduleActivityVersion.IsValid(out validationMsg))
            {
                throw new DSArgumentException("DiagnosticModule is not valid. Details:" + Environment.NewLine + validationMsg);
            }

            var activity = new Activity() { ApplicationScope = softwareScope, UniqueName = activityUniqueName, ReportingRole = ActivityReportingRole.DiagnosticModule };
            _service.ActivityMethods.SaveActivity(activity);

            // The module is itself an activity version, so it is attached to its parent activity
            // and saved through the same path as a use case version.
            moduleActivityVersion.ParentActivity = activity;
            _service.ActivityMethods.SaveActivityVersion(moduleActivityVersion);

            // After the save, each setting is stamped with the module's DSID so callers holding
            // the returned module see the link without reloading.
            foreach( var setting in moduleActivityVersion.DiagnosticSettings)
            {
                setting.ModuleActivityVersionID = moduleActivityVersion.DSID;
            }

            return moduleActivityVersion;
        }

        public DiagnosticModule SaveDiagnosticModule(SoftwareType softwareScope, string activityUniqueName, DiagnosticModule moduleActivityVersion, DSID instrumentID)
        {
            // Stores the instrument ID on the module before delegating, so the save below sends it
            // along.
            moduleActivityVersion.SetInstrumentID(instrumentID);
            return SaveDiagnosticModule(softwareScope, activityUniqueName, moduleActivityVersion);
        }

        public List<ActivityVersion> GetDiagnosticUseCases(SoftwareType softwareScope, VisibilityProfileType? visibilityProfileTypeFilter, bool? showNonActiveUseCases, DateTimeOffset? endDtm, DSID recipeActivityExecID)
		{
			// The query is always restricted to diagnostic use case activities within the given
			// software scope; the other filters are added only when supplied.
			Query q = new Query(QueryTypes.QueryType.SearchActivityVersions);
			q.AddArgument(QueryTypes.SearchActivityVersionsQueryParameters.ActivityTypeID, QueryTypes.Operator.Equal, (int)ActivityType.DiagnosticUseCase);
			q.AddArgument(QueryTypes.SearchActivityVersionsQueryParameters.ApplicationScopeID, QueryTypes.Operator.Equal, (int) softwareScope);
			if (endDtm.HasValue)
			{
				q.AddArgument(QueryTypes.SearchActivityVersionsQueryParameters.EndDtm, QueryTypes.Operator.Equal, endDtm.Value);
			}
			// A null recipe execution ID adds no filter, so use cases of all recipe executions are
			// included.
			if (recipeActivityExecID != null)
			{
				q.AddArgument(QueryTypes.SearchActivityVersionsQueryParameters.RecipeActivityExecID, QueryTypes.Operator.Equal, recipeActivityExecID);
			}
			if (visibilityProfileTypeFilter.HasValue)
			{
				q.AddArgument(QueryTypes.SearchActivityVersionsQueryParameters.VisibilityProfileTypeID, QueryTypes.Operator.Equal, (int)visibilityProfileTypeFilter);
			}

			// Null and false both restrict results to active use cases; only true leaves out the
			// IsActive filter and returns inactive ones as well.
			if (!showNonActiveUseCases.HasValue)
			{
				q.AddArgument( QueryTypes.SearchActivityVersionsQueryParameters.IsActive, QueryTypes.Operator.IsTrue );
			}
			else
			{
				if(!showNonActiveUseCases.Value)
					q.AddArgument( QueryTypes.SearchActivityVersionsQueryParameters.IsActive, QueryTypes.Operator.IsTrue );
			}

			return _service.QueryMethods.SearchActivityVersions( q );
		}

		public List<ActivityVersion> GetDiagnosticUseCases(SoftwareType softwareScope)
		{
			// With every optional filter null, this returns the active use cases for the scope
			// with no date, recipe or visibility restriction.
			return GetDiagnosticUseCases( softwareScope, null, null, null, null );
		}

		public List<ActivityVersion> GetDiagnosticUseCases(SoftwareType softwareScope, VisibilityProfileType? visibilityProfileTypeFilter, bool? showNonActiveUseCases)
		{
			return GetDiagnosticUseCases( softwareScope, visibilityProfileTypeFilter, showNonActiveUseCases, null, null );
		}

		public List<DiagnosticModule> GetDiagnosticModulesForUseCase( DSID useCaseID )
		{
			return (List<DiagnosticModule>)(ServiceHelper.ExecServiceMethodWithReturnVal(
				() => _service.ServiceProxy.GetDiagnosticModulesForUseCase( useCaseID, _service.SessionHandle, _service.GetMethodArgsWithEntryAssembly() ), _service));
		}

		public List<DiagnosticModule> GetDiagnosticModulesForUseCase( ActivityVersion useCase )
		{
			// Only the use case's DSID is used, so the ActivityVersion must already be saved.
			return GetDiagnosticModulesForUseCase( useCase.DSID );
		}
	}
}
