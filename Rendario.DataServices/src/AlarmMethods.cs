/*
 * Queries, saves and deletes alarm data through the service proxy. The public
 * GetErrorNotificationsByDate and GetErrorNotificationsLatest overloads fill omitted instrument
 * IDs and paging with null, and all of them funnel into the internal GetErrorNotifications, which
 * validates the args and casts the service result to a DataTable. Every other method builds its
 * method args from the Service and passes them straight to a single proxy method. Of the calls
 * here, only ImportUecDatabase also sends the session handle.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Rendario.DataServices.Types;

namespace Rendario.DataServices
{
		/// <summary>
		/// Client calls for error notifications, their XML configuration, alarm cleanup and a
		/// database import. All are routed through ServiceHelper with the shared Service.
		/// </summary>
		public class AlarmMethods
		{
				/// <summary>
				/// Set once by the internal constructor, it supplies the proxy, the entry assembly
				/// name and, for the import, the session handle.
				/// </summary>
				private readonly Service _service;

				internal AlarmMethods(Service svc)
				{
						_service = svc;
				}



				/// <summary>
				/// This is the single entry point for every notification query. A supplied args
				/// object is sent as given, including whatever EntryAssemblyName it already holds.
				/// </summary>
				internal DataTable GetErrorNotifications(GetErrorNotificationsMethodArgs args)
				{
						// Null args become defaults that carry only the entry assembly name.
						// Validate runs before the service call on both defaulted and supplied
						// args.
						if (args == null)
								args = new DataServices.Types.GetErrorNotificationsMethodArgs
								{
										EntryAssemblyName = _service.EntryAssemblyName
								};

						args.Validate();

						return (DataTable)
									 ServiceHelper.ExecServiceMethodWithReturnVal(() =>
						{
								return _service.ServiceProxy.GetErrorNotifications(args);
						}, _service);
				}

				/// <summary>
				/// For a date-range query, StartDate and EndDate are set and DaysBeforeLatest stays
				/// unset. A null topN or skipN is passed through as null.
				/// </summary>
				public DataTable GetErrorNotificationsByDate(List<DSID> instrumentIDs, DateTimeOffset startDate, DateTimeOffset endDate, List<int> errorDefinitionIDs, int? topN, int? skipN)
				{
						return GetErrorNotifications(new GetErrorNotificationsMethodArgs
						{
								InstrumentIDs = instrumentIDs,
								StartDate = startDate,
								EndDate = endDate,
								ErrorDefinitionIDs = errorDefinitionIDs,
								TopN = topN,
								SkipN = skipN
						});
				}

				public DataTable GetErrorNotificationsByDate(List<DSID> instrumentIDs, DateTimeOffset startDate, DateTimeOffset endDate, List<int> errorDefinitionIDs)
				{
						return GetErrorNotificationsByDate(instrumentIDs, startDate, endDate, errorDefinitionIDs, null, null);
				}

				/// <summary>
				/// Overloads without instrument IDs pass null for them, and those without paging
				/// pass null topN and skipN.
				/// </summary>
				public DataTable GetErrorNotificationsByDate(DateTimeOffset startDate, DateTimeOffset endDate, List<int> errorDefinitionIDs, int? topN, int? skipN)
				{
						return GetErrorNotificationsByDate(null, startDate, endDate, errorDefinitionIDs, topN, skipN);
				}

				public DataTable GetErrorNotificationsByDate(DateTimeOffset startDate, DateTimeOffset endDate, List<int> errorDefinitionIDs)
				{
						return GetErrorNotificationsByDate(null, startDate, endDate, errorDefinitionIDs, null, null);
				}

				/// <summary>
				/// Selects by DaysBeforeLatest instead of a start and end date.
				/// </summary>
				public DataTable GetErrorNotificationsLatest(List<DSID> instrumentIDs, int? days, List<int> errorDefinitionIDs, int? topN, int? skipN)
				{
						// No StartDate or EndDate is set here, and a null days value is passed on
						// unchanged.
						return GetErrorNotifications(new GetErrorNotificationsMethodArgs
						{
								InstrumentIDs = instrumentIDs,
								DaysBeforeLatest = days,
								ErrorDefinitionIDs = errorDefinitionIDs,
								TopN = topN,
								SkipN = skipN
						});
				}



				public DataTable GetErrorNotificationsLatest(List<DSID> instrumentIDs, int? days, List<int> errorDefinitionIDs)
				{
						return GetErrorNotificationsLatest(instrumentIDs, days, errorDefinitionIDs, null, null);
				}

				public DataTable GetErrorNotificationsLatest(int? days, List<int> errorDefinitionIDs, int? topN, int? skipN)
				{
						return GetErrorNotificationsLatest(null, days, errorDefinitionIDs, topN, skipN);
				}

				public DataTable GetErrorNotificationsLatest(int? days, List<int> errorDefinitionIDs)
				{
						return GetErrorNotificationsLatest(null, days, errorDefinitionIDs, null, null);
				}

				public void SaveErrorNotifications(List<ErrorNotification> errorNotifications)
				{
						// A null or empty list is rejected before any service call.
						if (errorNotifications == null || errorNotifications.Count == 0)
								throw new DSArgumentException("No Notifications found to save");

						// The args are built once, before the call, and captured by the lambda
						// below.
						var args = _service.GetMethodArgsWithEntryAssembly();

						ServiceHelper.ExecServiceMethod(() =>
						{
								_service.ServiceProxy.SaveErrorNotifications_v2(errorNotifications, args);
						}, _service);
				}

				public string GetErrorConfig()
				{
						return (string)ServiceHelper.ExecServiceMethodWithReturnVal(() =>
						{
								// GetMethodArgsWithEntryAssembly runs inside the lambda, so the
								// args are built only when ServiceHelper invokes it.
								return _service.ServiceProxy.GetErrorConfig_v2(_service.GetMethodArgsWithEntryAssembly());
						}, _service);
				}

				public void SaveErrorConfig(string xmlConfig)
				{
						ServiceHelper.ExecServiceMethod(() =>
						{
								// xmlConfig is passed on unchecked, so a null or empty string
								// reaches the service as it is.
								_service.ServiceProxy.SaveErrorConfig_v2(xmlConfig, _service.GetMethodArgsWithEntryAssembly());
						}, _service);
				}

				/// <summary>
				/// retainDays is passed to the service unchecked.
				/// </summary>
				internal void DeleteAlarms(int retainDays)
				{
						ServiceHelper.ExecServiceMethod(() =>
						{
								_service.ServiceProxy.DeleteAlarms_v2(retainDays, _service.GetMethodArgsWithEntryAssembly());
						}, _service);
				}

				internal void DeleteAllAlarmsAndConfig()
				{
						ServiceHelper.ExecServiceMethod(() =>
						{
								// Unlike DeleteAlarms, this takes no retention window and sends
								// only the entry-assembly args.
								_service.ServiceProxy.DeleteAllAlarmsAndConfig_v2(_service.GetMethodArgsWithEntryAssembly());
						}, _service);
				}

				public DataOperationActivityExecution ImportUecDatabase()
				{
						// The service result is cast to DataOperationActivityExecution. A result
						// of any other non-null type makes the cast throw.
						return (DataOperationActivityExecution)ServiceHelper.ExecServiceMethodWithReturnVal(() =>
						{
								return _service.ServiceProxy.ImportUecDatabase(
										_service.SessionHandle,
										_service.GetMethodArgsWithEntryAssembly());
						},
						_service);
				}
		}
}
