using System.Collections.Generic;
using Rendario.DataServices.Types;

namespace Rendario.DataServices
{
		/// <summary>
		/// Thin client over the service proxy for activities, versions, executions and deletes.
		/// Every call runs through ServiceHelper with the shared Service, and local state such as
		/// DSID, IsDirty or Status changes only after that call returns.
		/// </summary>
		public class ActivityMethods
		{
				private readonly Service _service;

				/// <summary>
				/// Internal, so instances are created only inside this assembly and share the
				/// caller's Service.
				/// </summary>
				internal ActivityMethods(Service svc)
				{
						_service = svc;
				}


				public List<ActivityVersion> RegisterActivities()
				{
						// A null manifest path is handed on to ActivitiesManifest.RegisterManifest
						// unchanged.
						return RegisterActivities(null);
				}

				public List<ActivityVersion> RegisterActivities(string manifestFilepath)
				{
						var actMan = new ActivitiesManifest();
						var args = _service.GetMethodArgsWithEntryAssembly();

						return (List<ActivityVersion>)
									 ServiceHelper.ExecServiceMethodWithReturnVal(() =>
						{
								return actMan.RegisterManifest(_service.ServiceProxy,
									_service.SessionHandle,
									manifestFilepath,
									args);
						}, _service);
				}

				public void SaveActivity(Activity activity)
				{
						var args = _service.GetMethodArgsWithEntryAssembly();

						// The server's DSID replaces the local one. IsDirty is cleared only after
						// the call returns without throwing.
						activity.DSID = (DSID)ServiceHelper.ExecServiceMethodWithReturnVal(() =>
						{
								return _service.ServiceProxy.SaveActivity(activity, _service.SessionHandle, args);
						}, _service);

						activity.IsDirty = false;
				}

				public Activity GetActivity(DSID activityID)
				{
						return (Activity)ServiceHelper.ExecServiceMethodWithReturnVal(() =>
						{
								return _service.ServiceProxy.GetActivity_v2(activityID, new MethodArgs());
						}, _service);
				}

				public void SaveActivityVersion(ActivityVersion activityVersion)
				{
						var args = _service.GetMethodArgsWithEntryAssembly();

						activityVersion.DSID = (DSID)ServiceHelper.ExecServiceMethodWithReturnVal(() =>
						{
								return _service.ServiceProxy.SaveActivityVersion(activityVersion, _service.SessionHandle, args);
						}, _service);

						// Node paths and root versions are set only once the server has assigned
						// the DSID, and then the version is marked saved and clean.
						activityVersion.SetNodePaths();
						activityVersion.SetRootActivityVersions();
						activityVersion._IsSaved = true;
						activityVersion.IsDirty = false;
				}

				public ActivityVersion GetActivityVersion(string activityUniqueName, SoftwareType applicationScope)
				{
						var args = new GetActivityVersionsMethodArgs()
						{
								ActivityUniqueName = activityUniqueName,
								ApplicationScope = applicationScope,
								EntryAssemblyName = _service.EntryAssemblyName
						};

						// No DSID is sent, so only the unique name and the scope identify the
						// version.
						return GetActivityVersion(null, args);
				}

				public ActivityVersion GetActivityVersion(DSID activityVersion)
				{
						var args = new GetActivityVersionsMethodArgs()
						{
								EntryAssemblyName = _service.EntryAssemblyName
						};

						return GetActivityVersion(activityVersion, args);
				}

				internal ActivityVersion GetActivityVersion(DSID activityVersion, GetActivityVersionsMethodArgs args)
				{
						// Null args are replaced and a blank EntryAssemblyName is filled from the
						// Service, so callers may pass either.
						if (args == null)
						{
								args = new GetActivityVersionsMethodArgs();
						}

						if (string.IsNullOrWhiteSpace(args?.EntryAssemblyName))
						{
								args.EntryAssemblyName = _service.EntryAssemblyName;
						}

						var actVersion = (ActivityVersion)ServiceHelper.ExecServiceMethodWithReturnVal(() =>
						{
								return _service.ServiceProxy.GetActivityVersion(activityVersion, args);
						}, _service);

						// A null result is returned as is, and SetRootActivityVersions runs only
						// on a non-null version.
						actVersion?.SetRootActivityVersions();
						return actVersion;
				}

				public RegisteredActivityVersions GetRegisteredActivityVersions()
				{
						// Uses SoftwareType.Unknown as the application scope.
						return GetRegisteredActivityVersions(SoftwareType.Unknown);
				}

				public RegisteredActivityVersions GetRegisteredActivityVersions(SoftwareType applicationScope)
				{
						var args = new GetActivityVersionsMethodArgs()
						{
								ApplicationScope = applicationScope,
								EntryAssemblyName = _service.EntryAssemblyName
						};

						return new RegisteredActivityVersions((List<ActivityVersion>)
										ServiceHelper.ExecServiceMethodWithReturnVal(() =>
						{
								return _service.ServiceProxy.GetActivityVersions(args);
						}, _service));
				}

				public RegisteredActivityVersions RegisterAndGetActivityVersions()
				{
						return RegisterAndGetActivityVersions(null);
				}

				public RegisteredActivityVersions RegisterAndGetActivityVersions(string manifestFilepath)
				{
						// Registers first and wraps the versions that registration returns. No
						// separate lookup call is made.
						return new RegisteredActivityVersions(RegisterActivities(manifestFilepath));
				}

				public void SaveActivityDisposition(ActivityDisposition activityDisposition)
				{
						var args = _service.GetMethodArgsWithEntryAssembly();

						ServiceHelper.ExecServiceMethod(() =>
						{
								_service.ServiceProxy.SaveActivityDisposition(activityDisposition, _service.SessionHandle, args);
						}, _service);
				}

				public List<ActivityDisposition> GetActivityDisposition(DSID activityVersionID, GetActivityDispositionMethodArgs args)
				{
						// Same defaulting as GetActivityVersion: null args or a blank entry
						// assembly name are filled in here.
						if (args == null)
						{
								args = new GetActivityDispositionMethodArgs();
						}

						if (string.IsNullOrWhiteSpace(args?.EntryAssemblyName))
						{
								args.EntryAssemblyName = _service.EntryAssemblyName;
						}

						return (List<ActivityDisposition>)
										ServiceHelper.ExecServiceMethodWithReturnVal(() =>
						{
								return _service.ServiceProxy.GetActivityDisposition(activityVersionID, args);
						}, _service);
				}

				public void SaveActivityExecutions(List<ActivityExecution> actExecs)
				{
						var args = _service.GetMethodArgsWithEntryAssembly();

						ServiceHelper.ExecServiceMethod(() =>
						{
								_service.ServiceProxy.SaveActivityExecutions_v2(actExecs, _service.SessionHandle, args);
						}, _service);

						// The whole batch goes in one call. IsDirty is cleared on every item only
						// after that call succeeds, so a failure leaves all items dirty.
						foreach (var actE in actExecs)
						{
								actE.IsDirty = false;
						}
				}

				public List<ActivityExecution> GetActivityExecutions_ByParentActivityExec(ActivityExecution parentActivityExecution)
				{
						return GetActivityExecutions_ByParentActivityExec(parentActivityExecution, null);
				}

				public List<ActivityExecution> GetActivityExecutions_ByParentActivityExec(ActivityExecution parentActivityExecution, DSID filterByAgentID)
				{
						var args = _service.GetMethodArgsWithEntryAssembly();

						// The agent filter is set only for a non-null, non-empty DSID. Otherwise
						// FilterByAgentID is left unset.
						if (!DSID.IsNullOrEmpty(filterByAgentID))
						{
								args.FilterByAgentID = filterByAgentID.Value;
						}

						// This is the caller's own object, not a copy, so its
						// ChildActivityExecutions is swapped for an empty list while the request is
						// sent and put back afterwards.
						var parentWithNoChildren = parentActivityExecution;
						var tempChildActExecs = parentWithNoChildren.ChildActivityExecutions;
						parentWithNoChildren.ChildActivityExecutions = new List<ActivityExecution>();

						try
						{
								return (List<ActivityExecution>)
											 ServiceHelper.ExecServiceMethodWithReturnVal(() =>
								{
										return _service.ServiceProxy.GetActivityExecutions_ByParentActivityExec_v2(parentWithNoChildren, args);
								}, _service);
						}
						finally
						{
								parentWithNoChildren.ChildActivityExecutions = tempChildActExecs;
						}
				}

				public List<ActivityExecution> GetActivityExecutions_ByParentActivityExec(DSID parentActivityExecution)
				{
						return GetActivityExecutions_ByParentActivityExec(parentActivityExecution, null);
				}

				public List<ActivityExecution> GetActivityExecutions_ByParentActivityExec(DSID parentActivityExecution, DSID filterByAgentID)
				{
						// Builds a stub parent that holds only the DSID, so the overload below
						// sends just the ID.
						var parentActExec = new ActivityExecution()
						{
								DSID = parentActivityExecution
						};

						return GetActivityExecutions_ByParentActivityExec(parentActExec, filterByAgentID);
				}

				public void SaveActivityExecution(ActivityExecution activityExecution)
				{

						var args = _service.GetMethodArgsWithEntryAssembly();
						SaveActivityExecution(activityExecution, args);
				}

				/// <summary>
				/// Sends a reduced graph and then puts the caller's references back. Related
				/// objects are replaced by new instances that carry only DSIDs and the node path.
				/// </summary>
				public void SaveActivityExecution(ActivityExecution activityExecution, Rendario.DataServices.Types.MethodArgs args)
				{
						// args is passed by ref, so the instance sent below may differ from the
						// one the caller passed.
						_service.GetEntryAssembly(ref args);

						//Some of the conditions below are needed so that the execution serializes correctly;
						//without them the server fails with "'System.Collections.Generic.List`1[Rendario.DataServices.Types.ActivityExecution]' while deserializing."

						var tempChildActExecs = activityExecution.ChildActivityExecutions;
						// The originals are kept so they can be restored once the save returns.
						var tempParentActExec = activityExecution.ParentActivityExecution;

						var tempactVersionNode = activityExecution.ActivityVersionNode;
						var tempactVersion = activityExecution.ActivityVersion;


						// An ActivityVersionNode takes precedence. When it is set, ActivityVersion
						// is not stubbed and goes out unchanged.
						if (tempactVersionNode != null)
						{
								// Each stub holds only the version DSID and its parent activity
								// DSID.
								activityExecution.ActivityVersionNode = new ActivityVersionNode();
								var actVerNode = activityExecution.ActivityVersionNode;

								if (tempactVersionNode.ActivityVersion != null)
								{
										actVerNode.ActivityVersion = new ActivityVersion()
										{
												DSID = tempactVersionNode.ActivityVersion.DSID,
												ParentActivity = tempactVersionNode.ActivityVersion.ParentActivity == null ? null : new Activity
												{
														DSID = tempactVersionNode.ActivityVersion.ParentActivity.DSID
												}
										};
								}

								if (tempactVersionNode.RootActivityVersion != null)
								{
										actVerNode.RootActivityVersion = new ActivityVersion()
										{
												DSID = tempactVersionNode.RootActivityVersion.DSID,
												ParentActivity = tempactVersionNode.RootActivityVersion.ParentActivity == null ? null : new Activity
												{
														DSID = tempactVersionNode.RootActivityVersion.ParentActivity.DSID
												}
										};
								}

								actVerNode.NodePath = tempactVersionNode.NodePath;


						}
						else if (tempactVersion != null)
						{
								// Without a ParentActivity, the stub carries the version DSID
								// alone.
								if (tempactVersion.ParentActivity != null)
								{
										activityExecution.ActivityVersion = new ActivityVersion()
										{
												DSID = tempactVersion.DSID,
												ParentActivity = new Activity
												{
														DSID = tempactVersion.ParentActivity.DSID
												}
										};
								}
								else
								{
										activityExecution.ActivityVersion = new ActivityVersion()
										{
												DSID = tempactVersion.DSID
										};
								}
						}

						// Only the parent's DSID is sent.
						if (tempParentActExec != null)
						{
								activityExecution.ParentActivityExecution =
										new ActivityExecution()
										{
												DSID = tempParentActExec.DSID
										};
						}

						// Children are never sent. A non-empty list is swapped for an empty one,
						// while a null or empty list goes out as it is.
						if (tempChildActExecs != null && tempChildActExecs.Count > 0)
						{
								activityExecution.ChildActivityExecutions = new List<ActivityExecution>();
						}

						SaveActivityExecutionReturnVals saveReturnVal;
						try
						{
								saveReturnVal =
										(SaveActivityExecutionReturnVals)ServiceHelper.ExecServiceMethodWithReturnVal(() =>
										{
												return _service.ServiceProxy.SaveActivityExecution_v2(activityExecution,
															_service.SessionHandle,
															args);
										}, _service);
						}
						finally
						{
								// The caller's references are put back whether or not the service
								// call throws.
								activityExecution.ParentActivityExecution = tempParentActExec;
								activityExecution.ActivityVersion = tempactVersion;
								activityExecution.ActivityVersionNode = tempactVersionNode;
								activityExecution.ChildActivityExecutions = tempChildActExecs;
						}

						var savedDSID = saveReturnVal.ElementID;
						var savedMetadataDSID = saveReturnVal.MetadataID;
						var propSetDSID = saveReturnVal.PropertySetID;

						// The returned ElementID becomes the DSID. The metadata and property-set
						// IDs are applied only when they are non-empty, and only to executions of
						// the matching type. Otherwise they are dropped.
						activityExecution.DSID = savedDSID;

						if (!DSID.IsNullOrEmpty(savedMetadataDSID))
						{
								var actExecWithMet = activityExecution as IHasMetadata;
								if (actExecWithMet != null)
										actExecWithMet.Metadata.DSID = savedMetadataDSID;
						}

						if (!DSID.IsNullOrEmpty(propSetDSID))
						{
								var actExecWithPatt = activityExecution as PatterningActivityExecution;
								if (actExecWithPatt != null)
										actExecWithPatt.ApplicationFileData.DSID = propSetDSID;
						}

						// After the restore, the saved execution is added to its parent's
						// in-memory ChildActivityExecutions.
						if (activityExecution.ParentActivityExecution != null)
								activityExecution.ParentActivityExecution.ChildActivityExecutions.Add(activityExecution);

						// StatusUpdateCount restarts at zero, and IsDirty is cleared only on a
						// successful save.
						activityExecution.StatusUpdateCount = 0;
						activityExecution.IsDirty = false;
				}

				public ActivityExecution GetActivityExecution(DSID activityExecutionID, bool includeHistory)
				{
						return GetActivityExecution(activityExecutionID, includeHistory, null);
				}

				public ActivityExecution GetActivityExecution(DSID activityExecutionID, bool includeHistory, DSID filterByAgentID)
				{
						var args = _service.GetMethodArgsWithEntryAssembly();

						if (!DSID.IsNullOrEmpty(filterByAgentID))
						{
								args.FilterByAgentID = filterByAgentID.Value;
						}


						// An empty DSID is rejected before the service is called. The agent filter
						// above is built first but is not sent in that case.
						if (activityExecutionID == DSID.Empty)
								throw new DSArgumentException("DSID cannot be empty");

						return (ActivityExecution)ServiceHelper.ExecServiceMethodWithReturnVal(() =>
						{
								return _service.ServiceProxy.GetActivityExecution(activityExecutionID, includeHistory, args);
						}, _service);
				}

				public ActivityExecution GetActivityExecution_ByActivityVersionID(DSID activityVersionID, bool includeHistory)
				{
						// Same call under another name. Both take a version DSID.
						return GetActivityExecution_ByActivityVersion(activityVersionID, includeHistory);
				}

				public ActivityExecution GetActivityExecution_ByActivityVersion(DSID activityVersionID, bool includeHistory)
				{
						if (activityVersionID == DSID.Empty)
								throw new DSArgumentException("DSID cannot be empty");

						var args = _service.GetMethodArgsWithEntryAssembly();

						return (ActivityExecution)ServiceHelper.ExecServiceMethodWithReturnVal(() =>
						{
								return _service.ServiceProxy.GetActivityExecution_ByActivityVersion(activityVersionID, includeHistory, args);
						}, _service);
				}

				public ActivityExecution GetActivityExecution_ByActivityVersion(ActivityVersion activityVersion, bool includeHistory)
				{
						// The checks run in this order: null version, null DSID, empty DSID. Each
						// raises DSArgumentException before any service call.
						if (activityVersion == null)
								throw new DSArgumentException("ActivityVersion cannot be null");

						if (activityVersion.DSID == null)
								throw new DSArgumentException("ActivityVersion DSID cannot be null");

						var versionDSID = activityVersion.DSID;

						if (versionDSID == DSID.Empty)
								throw new DSArgumentException("DSID cannot be empty");

						return GetActivityExecution_ByActivityVersion(versionDSID, includeHistory);
				}

				public ActivityExecution GetActivityExecution_ByIdentifier(Identifier identifier, bool includeHistory)
				{
						return GetActivityExecution_ByIdentifier(identifier, includeHistory, null);
				}

				public ActivityExecution GetActivityExecution_ByIdentifier(Identifier identifier, bool includeHistory, DSID filterByAgentID)
				{
						var args = _service.GetMethodArgsWithEntryAssembly();

						if (!DSID.IsNullOrEmpty(filterByAgentID))
						{
								args.FilterByAgentID = filterByAgentID.Value;
						}

						return (ActivityExecution)ServiceHelper.ExecServiceMethodWithReturnVal(() =>
						{
								return _service.ServiceProxy.GetActivityExecution_ByIdentifier(identifier, includeHistory, args);
						}, _service);
				}

				public void SaveBeamControl(BeamControl beamControl, DSID activityExecutionID)
				{
						var args = _service.GetMethodArgsWithEntryAssembly();

						ServiceHelper.ExecServiceMethod(() =>
						{
								_service.ServiceProxy.SaveBeamControl(beamControl,
										activityExecutionID,
										_service.SessionHandle,
										args);
						}, _service);
				}

				public void SaveBeamControl(BeamControl beamControl, ActivityExecution activityExecution)
				{
						// Same three checks as GetActivityExecution_ByActivityVersion, then
						// delegates with the DSID.
						if (activityExecution == null)
								throw new DSArgumentException("ActivityExecution cannot be null");

						if (activityExecution.DSID == null)
								throw new DSArgumentException("ActivityExecution DSID cannot be null");

						var activityExecutionID = activityExecution.DSID;
						if (activityExecutionID == DSID.Empty)
								throw new DSArgumentException("DSID cannot be empty");

						SaveBeamControl(beamControl, activityExecutionID);
				}

				public void SaveMetrologySession(MetrologySessionActivityExecution metrologySession, DSID forFileID, MetrologySessionUpdateVisibilityType updateOtherSessionsVisibilityType)
				{

						// The session goes through SaveActivityExecution, so it gets the same
						// stubbing and restore. The visibility type and file ID travel in the
						// args.
						var args = new SaveMetrologySessionMethodArgs
						{
								UpdateVisibilityType = updateOtherSessionsVisibilityType,
								ForFileID = forFileID,
								EntryAssemblyName = _service.EntryAssemblyName
						};

						SaveActivityExecution(metrologySession, args);
				}

				public void UpdateActivityExecutionStatus(ActivityExecution activityExecution, ActivityExecutionStatus activityExecutionStatus)
				{
						// Requires an execution that has already been saved. The local Status is
						// set only after the server accepts the update.
						if (activityExecution.DSID == DSID.Empty)
								throw new DSArgumentException("activityExecution must be saved before calling update.");

						if (activityExecutionStatus == ActivityExecutionStatus.Empty)
								throw new DSArgumentException("activityExecutionStatus cannot be empty");

						var args = _service.GetMethodArgsWithEntryAssembly();

						ServiceHelper.ExecServiceMethod(() =>
						{
								_service.ServiceProxy.UpdateActivityExecutionStatus(
										activityExecution.DSID,
										activityExecutionStatus,
										_service.SessionHandle,
										args);
						}, _service);

						activityExecution.Status = activityExecutionStatus;
				}

				/// <summary>
				/// This method is called to update the NPCompleted, Visible, and CanDelete properties of an ActivityExecution
				/// </summary>
				/// <remarks>This method has to be called explicitly on existing activity executions, except in cases 
				/// where the ActivityExecution is saved the Visible, CanDelete, and NPComplete properties will be updated 
				/// on the server according to the new status of the ActivityExecution. 
				/// </remarks>
				public void UpdateActivityExecutionsVisibility(List<VisibleElement> visibleElements)
				{
						// An empty list is rejected before the service call.
						if (visibleElements.Count == 0)
								throw new DSArgumentException("Collection to update must contain at least one object.");

						var args = _service.GetMethodArgsWithEntryAssembly();

						ServiceHelper.ExecServiceMethod(() =>
						{
								_service.ServiceProxy.UpdateActivityExecutionsVisibility(visibleElements, null, args);
						}, _service);
				}

				public DSID GetLatestRecipeDSID_ByItemLabels(string waferID, string lotID, string trackingID)
				{
						var args = _service.GetMethodArgsWithEntryAssembly();

						return (DSID)
										ServiceHelper.ExecServiceMethodWithReturnVal(() =>
						{
								return _service.ServiceProxy.GetLatestRecipeDSID_ByItemLabels(waferID, lotID, trackingID, args);
						}, _service);
				}

				/// <summary>
				/// Deletes an <see cref="Activity" /> with the given Id from the persistence store and all <see cref="ActivityVersion" />s and their child records.
				/// </summary>
				/// <param name="activity">Activity to delete</param>
				/// <param name="hardDelete">If true then the activities will be hard deleted (deleted out right), otherwise they will just be marked as deleted and/or hidden from normal queries.</param>
				/// <param name="deleteChildRecords">true to delete child records, otherwise false will only delete the Activity record.</param>
				/// <exception cref="DSArgumentException"><paramref name="activity.Id" /> cannot be empty.</exception>
				public int DeleteActivity(Activity activity, bool hardDelete, bool deleteChildRecords)
				{
						// Defaults are deleteRelatedLocations true and keepFilesOnDisk false, so
						// physical files are not skipped.
						return DeleteActivity(activity, hardDelete, deleteChildRecords, true, false);
				}

				/// <summary>
				/// Deletes an <see cref="Activity" /> with the given Id from the persistence store and all <see cref="ActivityVersion" />s and their child records.
				/// </summary>
				/// <param name="activity">Activity to delete</param>
				/// <param name="hardDelete">If true then the activities will be hard deleted (deleted out right), otherwise they will just be marked as deleted and/or hidden from normal queries.</param>
				/// <param name="deleteChildRecords">true to delete child records, otherwise false will only delete the Activity record.</param>
				/// <param name="deleteRelatedLocations">Not used.</param>
				/// <param name="keepFilesOnDisk">If false (the default) then any physical files stored on disk that are related to child objects will be deleted, otherwise the physical files are NOT removed.</param>
				/// <exception cref="DSArgumentException"><paramref name="activity.Id" /> cannot be empty.</exception>
				public int DeleteActivity(Activity activity, bool hardDelete, bool deleteChildRecords, bool deleteRelatedLocations, bool keepFilesOnDisk)
				{
						return deleteHelper(activity.DSID, ElementType.Activity, hardDelete, deleteChildRecords, keepFilesOnDisk);
				}

				/// <summary>
				/// Deletes an <see cref="ActivityVersion" /> with the given Id from the persistence store and all associated <see cref="ActivityExecution" />s and their child records.
				/// </summary>
				/// <param name="activityVersion">ActivityVersion to delete</param>
				/// <param name="hardDelete">If true then the activities will be hard deleted (deleted out right), otherwise they will just be marked as deleted and/or hidden from normal queries.</param>
				/// <param name="deleteChildRecords">If <see cref="deleteChildRecords"/> is true (default), deletes all ActivityExecutions and the records associated with them. If <see cref="deleteChildRecords"/> is false then an exception is thrown if ActivityExecutions exist for the Activity</param>
				/// <exception cref="DSArgumentException"><paramref name="activityVersion.Id" /> cannot be empty.</exception>
				public int DeleteActivityVersion(ActivityVersion activityVersion, bool hardDelete, bool deleteChildRecords)
				{
						return DeleteActivityVersion(activityVersion, hardDelete, deleteChildRecords, true, false);
				}

				/// <summary>
				/// Deletes an <see cref="ActivityVersion" /> with the given Id from the persistence store and all associated <see cref="ActivityExecution" />s and their child records.
				/// </summary>
				/// <param name="activityVersion">ActivityVersion to delete</param>
				/// <param name="hardDelete">If true then the activities will be hard deleted (deleted out right), otherwise they will just be marked as deleted and/or hidden from normal queries.</param>
				/// <param name="deleteChildRecords">If <see cref="deleteChildRecords"/> is true (default), deletes all ActivityExecutions and the records associated with them. If <see cref="deleteChildRecords"/> is false then an exception is thrown if ActivityExecutions exist for the Activity</param>
				/// <param name="deleteRelatedLocations">Not used.</param>
				/// <param name="keepFilesOnDisk">If false (the default) then any physical files stored on disk that are related to child objects will be deleted, otherwise the physical files are NOT removed.</param>
				/// <exception cref="DSArgumentException"><paramref name="activityVersion.Id" /> cannot be empty.</exception>
				public int DeleteActivityVersion(ActivityVersion activityVersion, bool hardDelete, bool deleteChildRecords, bool deleteRelatedLocations, bool keepFilesOnDisk)
				{
						return deleteHelper(activityVersion.DSID, ElementType.ActivityVersion, hardDelete, deleteChildRecords, keepFilesOnDisk);
				}

				/// <summary>
				/// Deletes an <see cref="ActivityExecution" /> with the given Id from the persistence store.
				/// </summary>
				/// <param name="activityExecution">ActivityExecution to delete</param>
				/// <param name="hardDelete">If true then the activities will be hard deleted (deleted out right), otherwise they will just be marked as deleted and/or hidden from normal queries.</param>
				/// <param name="deleteChildRecords">If <see cref="deleteChildRecords"/> is true (default), deletes all associated metadata. If <see cref="deleteChildRecords"/> is false then an exception is thrown if associated metadata exists for the ActivityExecution</param>
				/// <exception cref="DSArgumentException"><paramref name="activityExecution.Id" /> cannot be empty.</exception>
				public int DeleteActivityExecution(ActivityExecution activityExecution, bool hardDelete, bool deleteChildRecords)
				{
						return DeleteActivityExecution(activityExecution, hardDelete, deleteChildRecords, true, false);
				}

				/// <summary>
				/// Deletes an <see cref="ActivityExecution" /> with the given Id from the persistence store.
				/// </summary>
				/// <param name="activityExecution">ActivityExecution to delete</param>
				/// <param name="hardDelete">If true then the activities will be hard deleted (deleted out right), otherwise they will just be marked as deleted and/or hidden from normal queries.</param>
				/// <param name="deleteChildRecords">If <see cref="deleteChildRecords"/> is true (default), deletes all associated metadata. If <see cref="deleteChildRecords"/> is false then an exception is thrown if associated metadata exists for the ActivityExecution</param>
				/// <param name="deleteRelatedLocations">Not used.</param>
				/// <param name="keepFilesOnDisk">If false (the default) then any physical files stored on disk that are related to child objects will be deleted, otherwise the physical files are NOT removed.</param>
				/// <exception cref="DSArgumentException"><paramref name="activityExecution.Id" /> cannot be empty.</exception>
				public int DeleteActivityExecution(ActivityExecution activityExecution, bool hardDelete, bool deleteChildRecords, bool deleteRelatedLocations, bool keepFilesOnDisk)
				{
						return deleteHelper(activityExecution.DSID, ElementType.ActivityExecution, hardDelete, deleteChildRecords, keepFilesOnDisk);
				}

				private int deleteHelper(DSID elementID, ElementType elementType, bool hardDelete, bool deleteChildRecords, bool keepFilesOnDisk)
				{
						// keepFilesOnDisk maps to SkipDeletePhysicalFiles. hardDelete and the
						// element type go as separate call arguments, and the service's int result
						// is cast and returned as is.
						var methodArgs = new DeleteElementMethodArgs
						{
								DeleteChildRecords = deleteChildRecords,
								SkipDeletePhysicalFiles = keepFilesOnDisk,
								EntryAssemblyName = _service.EntryAssemblyName
						};

						return (int)ServiceHelper.ExecServiceMethodWithReturnVal(() =>
						{
								return _service.ServiceProxy.DeleteElement(elementID, hardDelete, elementType, _service.SessionHandle, methodArgs);
						}, _service);
				}
		}
}
