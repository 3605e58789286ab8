using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.XPath;
using Rendario.DataServices.Types;
using Rendario.DataServices.Utils;

namespace Rendario.DataServices
{
    public class FileMethods
    {
        #region Private Fields

        private readonly Service service;
        
        #endregion

        #region Internal Constructors

        internal FileMethods(Service svc)
        {
            service = svc;
        }

        /// <summary>
        /// Defines the default substitute for the invalid character identified by Path.GetInvalidPathChars and Path.GetInvalidFileNameChars
        /// </summary>
        public const string InvalidFileCharacterDefaultSubstitute = "_";

        #endregion

        #region PUBLIC INTERFACE

        /// <summary>
        /// Permanently saves a DsFile to disk. This method assumes you did NOT change the destination ElementGroup of the file.
        /// The actual stored procedure determines whether the FileMaster is create or updated.
        /// (Futures) Version is created or updated is a combination of FileCreationTypeID and table indices.
        /// </summary>
        /// <param name="dsFile"></param>
        public void SaveFile(DsFile dsFile)
        {
            SaveFile(dsFile, null, null, false, null);
        }

        /// <summary>
        /// Permanently saves a DsFile to disk. This method assumes you did NOT change the destination ElementGroup of the file.
        /// The actual stored procedure determines whether the FileMaster is create or updated.
        /// (Futures) Version is created or updated is a combination of FileCreationTypeID and table indices.
        /// </summary>
        /// <param name="dsFile"></param>
        /// <param name="replaceIfExists"></param>
        public void SaveFile(DsFile dsFile, bool replaceIfExists)
        {
            SaveFile(dsFile, null, null, replaceIfExists, null);
        }

        /// <summary>
        /// No UI is shown, the file is merely loaded into the ActivityExecution Element.
        /// </summary>
        /// <param name="dsFile"></param>
        /// <param name="activityExecution"></param>
        public void SaveFile(DsFile dsFile, ActivityExecution activityExecution)
        {
            if (activityExecution == null)
            {
                throw new DSArgumentException("activityExecution cannot be null");
            }
            
            SaveFile(dsFile, activityExecution, null, false, null);
        }

        /// <summary>
        /// Sets activityExecutionID by passing AttachToElementID as ActivityExecutionID (works only with LabIT).
        /// Finds the Activity's ElementGroup to use based on Activity.AttachFileElementGroupID
        /// </summary>
        /// <param name="dsFile"></param>
        /// <param name="activityExecution"></param>
        /// <param name="attachToElementID">Places data in FileMaster.AttachToElementID</param>
        public void SaveFile(DsFile dsFile, ActivityExecution activityExecution, DSID attachToElementID)
        {
            SaveFile(dsFile, activityExecution, attachToElementID, false, null);
        }

        /// <summary>
        /// Overload up SaveFile that provides an option to replace existing
        /// </summary>
        /// <param name="dsFile"></param>
        /// <param name="activityExecution"></param>
        /// <param name="attachToElementID"></param>
        /// <param name="replaceIfExists"></param>
        public void SaveFile(DsFile dsFile, ActivityExecution activityExecution, DSID attachToElementID, bool replaceIfExists)
        {
            SaveFile(dsFile, activityExecution, attachToElementID, replaceIfExists, null);
        }

        /// <summary>
        /// Overload up SaveFile that provides the caller the option to provide a subfolder to save the file to.
        /// When the service returns, the DSID and other service-calculated file properties are copied to dsFile
        /// </summary>
        /// <param name="dsFile"></param>
        /// <param name="activityExecution"></param>
        /// <param name="attachToElementID"></param>
        /// <param name="replaceIfExists"></param>
        /// <param name="subfolder"></param>
        public void SaveFile(DsFile dsFile, ActivityExecution activityExecution, DSID attachToElementID, bool replaceIfExists, string subfolder)
        {
            // Either in-memory bytes or a path on disk must be supplied; an empty array counts as
            // no data.
            if ((dsFile.binaryData == null || dsFile.binaryData.Length == 0)
                && String.IsNullOrEmpty(dsFile.Filepath))
            {
                throw new DSArgumentException("dsFile.BinaryData must have data, or Filepath must be set");
            }
            // A null DSID on the execution passes this check; only an explicit DSID.Empty value is
            // rejected.
            if (activityExecution != null 
                && activityExecution.DSID != null
                && activityExecution.DSID.Value == DSID.Empty.Value)
            {
                throw new DSArgumentException("activityExecution.DSID does not have a valid value.");
            }
            // The service needs a type or an extension to classify the file; an Unknown type with
            // no extension is refused.
            if (dsFile.FileType == FileType.Unknown && String.IsNullOrEmpty(dsFile.FileExtension))
            {
                throw new DSArgumentException("dsFile must have either a Type or Extension.");
            }
            // A file that already has a DSID together with a metadata record that already has a
            // DSID means both were saved before, so saving again is refused.
            if (!DSID.IsNullOrEmpty(dsFile.DSID) && dsFile.Metadata != null && !DSID.IsNullOrEmpty(dsFile.Metadata.DSID))
            {
                throw new DSArgumentException("Metadata has already been saved for this file.");
            }

            // A null activityExecution sends a null ID, which leaves the file unattached to any
            // execution.
            DSID activityExecutionID = activityExecution != null ? activityExecution.DSID : null;
            SaveFileMethodArgs args = new SaveFileMethodArgs()
                                          {
                                              ReplaceIfExists = replaceIfExists,
                                              Subfolder = subfolder,
                                              EntryAssemblyName = service.EntryAssemblyName
                                          };

            // NOTE: in local mode, the new filepath is NOT updated in dsFile.FilePath, since it's not returned from the service.
            byte[] savedBinaryData = null;

            //set RelativeFilepath to invalid filepath so that save file knows it is local file
            if(dsFile.binaryData != null && service.IsLocal && String.IsNullOrWhiteSpace(dsFile.RelativeFilepath))
            {
                // In local mode the bytes are written to the default results path first and
                // binaryData is then cleared, so the service call sends only the record and not
                // the content. This only happens when RelativeFilepath is blank, so a file that
                // already has a location is not written again.
                dsFile.SaveFileToDisk(service.SystemMethods.GetDefaultResultsPath(), subfolder);

                // The bytes are kept here so they can be put back on dsFile after the service
                // call.
                savedBinaryData = dsFile.binaryData;
                dsFile.binaryData = null;
            }

            // A thumbnail with no bytes, or with an empty array, takes the else branch and is not
            // saved.
            if (dsFile._dsThumbnail != null 
                && dsFile._dsThumbnail.BinaryData != null && dsFile._dsThumbnail.BinaryData.Length != 0)
            {
                // NOTE: can't set dsFile._dsThumbnail = null; since that removes it altogether, not what we want
                DsThumbnail dsThumbnail = dsFile._dsThumbnail;
                // The thumbnail is detached before the file call so that SaveFile_v2 does not
                // carry it. It is saved on its own below, because it needs the file's DSID, and is
                // reattached afterwards.
                dsFile._dsThumbnail = null;
    
                SaveFileReturnVals dsFileReturnVals = (SaveFileReturnVals)ServiceHelper.ExecServiceMethodWithReturnVal(
                    delegate
                        {
                            return service.ServiceProxy.SaveFile_v2(
                                dsFile, activityExecutionID, attachToElementID, service.SessionHandle, args);
                        }, service);

                // The DSID from the service is copied back so that the thumbnail save below, and
                // later calls, refer to the stored file.
                dsFile.DSID = dsFileReturnVals.ElementID;
                if (!DSID.IsNullOrEmpty(dsFileReturnVals.MetadataID))
                {
                    // A metadata ID from the service with no metadata object on the client creates
                    // an empty DsMetadata to hold the ID and cache path.
                    if (dsFile.Metadata == null)
                    {
                        dsFile.Metadata = new DsMetadata();
                    }
                    dsFile.Metadata.DSID = dsFileReturnVals.MetadataID;
                    dsFile.Metadata.CacheFilePath = dsFileReturnVals.MetadataCacheFilePath;
                }
                dsFile.IsDirty = false;
                byte[] savedThumbnailBinaryData = null;
                // In local mode the thumbnail bytes go to disk under the file's new DSID and are
                // cleared before the service call, in the same way as the file bytes.
                if (service.IsLocal)
                {
                    dsThumbnail.SaveFileToDisk(service.SystemMethods.GetDefaultResultsPath(), dsFile.DSID, subfolder);
                    savedThumbnailBinaryData = dsThumbnail.BinaryData;
                    dsThumbnail.BinaryData = null;
                }

                // The returned DSID is assigned here; the thumbnail's DSID is only updated through
                // this assignment.
                dsThumbnail.DSID = (DSID)ServiceHelper.ExecServiceMethodWithReturnVal(
                    delegate
                        {
                            return service.ServiceProxy.SaveThumbnail(
                                dsThumbnail, dsFile.DSID, service.SessionHandle, args);
                        }, service);

                dsThumbnail.IsDirty = false;

                // If we're in here we need to retain a reference to the thumbnail so we can add binary data (local service)
                if (dsThumbnail.BinaryData == null)
                {
                    dsThumbnail.BinaryData = savedThumbnailBinaryData;
                }
                // The thumbnail is reattached even though it was detached above, because the
                // caller expects dsFile to keep its thumbnail.
                dsFile._dsThumbnail = dsThumbnail;
            }
            else
            {
                // This branch does the same as the thumbnail branch without the separate thumbnail
                // save; the two should be kept in step.
                SaveFileReturnVals dsFileReturnVals = (SaveFileReturnVals)ServiceHelper.ExecServiceMethodWithReturnVal(
                    delegate
                        {
                            return service.ServiceProxy.SaveFile_v2(dsFile, activityExecutionID, attachToElementID,
                                                                    service.SessionHandle, args);
                        }, service);

                dsFile.DSID = dsFileReturnVals.ElementID;
                if (!DSID.IsNullOrEmpty(dsFileReturnVals.MetadataID))
                {
                    if (dsFile.Metadata == null)
                    {
                        dsFile.Metadata = new DsMetadata();
                    }
                    dsFile.Metadata.DSID = dsFileReturnVals.MetadataID;
                    dsFile.Metadata.CacheFilePath = dsFileReturnVals.MetadataCacheFilePath;
                }
                dsFile.IsDirty = false;
            }

            // Glue binary data back in for cases where it is still required
            if (dsFile.binaryData == null)
            {
                // The new on-disk path is not copied into Filepath here, because the local save
                // does not get it back from the service.
                dsFile.binaryData = savedBinaryData;
            }
        }

        /// <summary>
        /// The file is read as text and sent as XML content. The original path is also passed in
        /// methodArgs for the service's use.
        /// </summary>
        public DSID SaveTemLinkFile(string filePath)
        {
            if (String.IsNullOrEmpty(filePath))
            {
                throw new DSArgumentException("filePath cannot be null or empty.");
            }

            string fileContent;
            // The service call runs inside the using block, so the reader stays open until the
            // call returns. Any failure to open the file surfaces as a plain IO exception.
            using (StreamReader sr = new StreamReader(filePath))
            {
                fileContent = sr.ReadToEnd();

                var methodArgs = new SaveTemLinkXmlMethodArgs()
                    {
                        FilePath = filePath, EntryAssemblyName = service.EntryAssemblyName
                    };
                return (DSID)ServiceHelper.ExecServiceMethodWithReturnVal(
                    delegate
                        {
                            return
                                service.ServiceProxy.SaveTemLinkXml(fileContent, service.SessionHandle,
                                                                    methodArgs);
                        }, service);
            }
        }

        /// <summary>
        /// Retrieves the filespec around the fileID, including the binary data
        /// </summary>
        /// <param name="fileID"></param>
        /// <returns></returns>
        public DsFile GetFile(DSID fileID)
        {
            return GetFile(fileID, false, false, null);
        }

        /// <summary>
        /// Retrieves the filespec around the fileID, including the binary data
        /// Optionally retrieves Thumbnail
        /// </summary>
        /// <param name="fileID"></param>
        /// <param name="includeThumbnail">Optionally retrieve Thumbnail</param>
        /// <returns></returns>
        public DsFile GetFile(DSID fileID, bool includeThumbnail)
        {
            return GetFile(fileID, includeThumbnail, false, null);
        }

        /// <summary>
        /// Retrieves the filespec around the fileID, including the binary data
        /// Optionally retrieves Thumbnail
        /// By default, LatestVersion=FALSE
        /// </summary>
        /// <param name="fileID">Unique identifier of File (allocated by the DataServices database)</param>
        /// <param name="includeThumbnail">Optionally retrieve Thumbnail</param>
        /// <param name="latestVersion">Optionally retrieve the latest version of this file.</param>
        /// <returns></returns>
        public DsFile GetFile(DSID fileID, bool includeThumbnail, bool latestVersion)
        {
            // These overloads default excludeBinaryData to true, even though the summaries say
            // binary data is included.
            return GetFile(fileID, includeThumbnail, latestVersion, true, null);
        }

        /// <summary>
        /// Retrieves the filespec around the fileID, including the binary data
        /// Optionally retrieves Thumbnail
        /// By default, LatestVersion=FALSE
        /// By default, ExcludeBinaryData=TRUE
        /// </summary>
        /// <param name="fileID">Unique identifier of File (allocated by the DataServices database)</param>
        /// <param name="includeThumbnail">Optionally retrieve Thumbnail</param>
        /// <param name="latestVersion">Optionally retrieve the latest version of this file.</param>
        /// <param name="excludeBinaryData">Optionally retrieve binary data for this file.</param>
        /// <returns></returns>
        public DsFile GetFile(DSID fileID, bool includeThumbnail, bool latestVersion, bool excludeBinaryData)
        {
            return GetFile(fileID, includeThumbnail, latestVersion, excludeBinaryData, null);
        }

        /// <summary>
        /// Retrieves the filespec around the fileID, including the binary data
        /// Optionally filters results based on the accessibility of an ElementGroup by a specific agent
        /// </summary>
        /// <param name="fileID"></param>
        /// <param name="filterByAgentID">Restricts results to the ElementGroups visible to the agent ID specified.
        /// Agents are allocated session tokens by the system.</param>
        /// <returns></returns>
        public DsFile GetFile(DSID fileID, DSID filterByAgentID)
        {
            // This overload passes excludeBinaryData as true through the four-argument overload.
            return GetFile(fileID, false, false, filterByAgentID);
        }

        /// <summary>
        /// Retrieves the binary data around the fileID, including a thumbnail (if specified)
        /// Optionally filters results based on the accessibility of an ElementGroup by a specific agent
        /// </summary>
        /// <param name="fileID"></param>
        /// <param name="includeThumbnail"></param>
        /// <param name="latestVersion"></param>
        /// <param name="filterByAgentID">Restricts results to the ElementGroups visible to the agent ID specified.
        /// Agents are allocated session tokens by the system.</param>
        /// <returns></returns>
        public DsFile GetFile(DSID fileID, bool includeThumbnail, bool latestVersion, DSID filterByAgentID)
        {
            return GetFile(fileID, includeThumbnail, latestVersion, true, filterByAgentID);
        }

        /// <summary>
        /// Retrieves the filespec around the fileID, including the binary data
        /// Optionally filters results based on the accessibility of an ElementGroup by a specific agent
        /// Optionally retrieves a thumbnail.
        /// By default, LatestVersion=FALSE
        /// </summary>
        /// <param name="fileID">Unique identifier of File (allocated by the DataServices database)</param>
        /// <param name="includeThumbnail">Optionally retrieve Thumbnail</param>
        /// <param name="latestVersion">Optionally retrieve the latest version of this file.</param>
        /// <param name="excludeBinaryData">Optionally retrieve binary data for this file.</param>
        /// <param name="filterByAgentID">Restricts results to the ElementGroups visible to the agent ID specified.
        /// Agents are allocated session tokens by the system.</param>
        /// <returns></returns>
        public DsFile GetFile(DSID fileID, bool includeThumbnail, bool latestVersion, bool excludeBinaryData, DSID filterByAgentID)
        {
            MethodArgs args;
            // Null and empty agent IDs both mean no filter, so null args are sent.
            if (!DSID.IsNullOrEmpty(filterByAgentID))
            {
                args = new MethodArgs()
                           {
                               FilterByAgentID = filterByAgentID.Value,
                               EntryAssemblyName = service.EntryAssemblyName
                           };
            }
            else
            {
                args = null;
            }

            DsFile dsFile = (DsFile)ServiceHelper.ExecServiceMethodWithReturnVal(
                delegate
                {
                    return service.ServiceProxy.GetFile(fileID, includeThumbnail, latestVersion, excludeBinaryData, args);
                }, service);
            // In local mode the service does not send thumbnail bytes, so they are read from disk
            // here when the returned file has a thumbnail.
            if (service.IsLocal)
            {
                if (includeThumbnail && dsFile != null && dsFile._dsThumbnail != null)
                {
                    dsFile._dsThumbnail.GetFileFromDisk();
                }
            }
            return dsFile;
        }

        /// <summary>
        /// Retrieves the _dsFile associated with the specified filepath
        /// Optionally retrieves a thumbnail.
        /// </summary>
        /// <param name="filepath">Exact match of the matching filepath</param>
        /// <param name="includeThumbnail">Optionally retrieve Thumbnail</param>
        /// <param name="excludeBinaryData">Optionally retrieve binary data for this file.</param>
        /// <returns></returns>
        public DsFile GetFile_ByFilepath(string filepath, bool includeThumbnail, bool excludeBinaryData)
        {
            return GetFile_ByFilepath(filepath, includeThumbnail, excludeBinaryData, null);
        }

        /// <summary>
        /// Retrieves the _dsFile associated with the specified filepath
        /// Optionally retrieves a thumbnail.
        /// </summary>
        /// <param name="filepath">Exact match of the matching filepath</param>
        /// <param name="includeThumbnail">Optionally retrieve Thumbnail</param>
        /// <param name="excludeBinaryData">Optionally retrieve binary data for this file.</param>
        /// <param name="filterByAgentID"></param>
        /// <returns></returns>
        public DsFile GetFile_ByFilepath(string filepath, bool includeThumbnail, bool excludeBinaryData, DSID filterByAgentID)
        {
            MethodArgs args;
            if (!DSID.IsNullOrEmpty(filterByAgentID))
            {
                args = new MethodArgs() { FilterByAgentID = filterByAgentID.Value, EntryAssemblyName = service.EntryAssemblyName };
            }
            else
            {
                args = null;
            }

            return (DsFile)ServiceHelper.ExecServiceMethodWithReturnVal(
                delegate
                {
                    return service.ServiceProxy.GetFile_ByFilepath(filepath, includeThumbnail, excludeBinaryData, args);
                }, service);
        }

        /// <summary>
        /// Context-free method for retrieving all of the (Standard) DsFiles at an element (typically a Specimen or Experiment).
        /// This method was added to provide an element-agnostic call to retrieve files of a specified element.
        /// Other GetDsFilesBy* methods are accurate regardless of the specified element
        /// This method automatically infers the kind of element to handle it correctly.
        /// </summary>
        /// <param name="element">A Specimen, or Experiment.  Any other kind of element will produce an exception.</param>
        /// <param name="filterByAgentID"></param>
        /// <returns></returns>
        public List<DsFile> GetDsFilesByElement(Element element, DSID filterByAgentID)
        {
            return GetDsFilesByElement(element.DSID, filterByAgentID);
        }

        /// <summary>
        /// An overload method that accepts an elementID rather than an instantiated Element object.
        /// An additional service method call is made to determine the ElementType.
        /// </summary>
        /// <param name="elementID">A Specimen, or Experiment.  Any other kind of element will produce an exception.</param>
        /// <param name="filterByAgentID"></param>
        /// <returns></returns>
        public List<DsFile> GetDsFilesByElement(DSID elementID, DSID filterByAgentID)
        {
            MethodArgs args;
            // Here only a null agent ID means no filter; an empty DSID is still sent as a filter
            // value.
            if (filterByAgentID != null)
            {
                args = new MethodArgs() { FilterByAgentID = filterByAgentID.Value, EntryAssemblyName = service.EntryAssemblyName };
            }
            else
            {
                args = null;
            }

            // An extra round trip finds the element kind before choosing which query to run.
            ElementType elementType = (ElementType)ServiceHelper.ExecServiceMethodWithReturnVal(
                delegate
                {
                    return service.ServiceProxy.GetElementType(elementID, args);
                }, service);

            switch (elementType)
            {
                case ElementType.ActivityExecution:
                    // The ActivityExecution branch searches the full subtree, using -1 for no
                    // depth limit.
                    return GetDsFilesByActivityExecutionSubtree(elementID, false, false, -1);

                case ElementType.ElementGroup:
                    return GetDsFilesByElementGroupID(elementID, false, false, filterByAgentID);

                // Any other element type throws DSNotImplementedException, which includes the type
                // name in the message.
                default:
                    throw new DSNotImplementedException(String.Format("GetDsFilesBy{0} is not implemented",
                                                                          elementType));
            }
        }

        public List<DsFile> GetDsFilesOfActivityExecution(ActivityExecution activityExecution)
        {
            // A depth of 0 limits results to this execution, while the Subtree overloads pass -1
            // to include children.
            return GetDsFilesByActivityExecutionSubtree(activityExecution, false, false, 0);
        }

        public List<DsFile> GetDsFilesOfActivityExecution(DSID activityExecutionID)
        {
            return GetDsFilesByActivityExecutionSubtree(activityExecutionID, false, false, 0);            
        }

        public List<DsFile> GetDsFilesByActivityExecutionSubtree(ActivityExecution activityExecution)
        {
            return GetDsFilesByActivityExecutionSubtree(activityExecution, false, false, -1);
        }

        public List<DsFile> GetDsFilesByActivityExecutionSubtree(DSID activityExecutionID)
        {
            return GetDsFilesByActivityExecutionSubtree(activityExecutionID, false, false, -1);
        }

        public List<DsFile> GetDsFilesByActivityExecutionSubtree(ActivityExecution activityExecution, bool includeSoftDeleted,
                                                               bool includeThumbnail, int maxRecursionDepth)
        {
            return GetDsFilesByActivityExecutionSubtree(activityExecution.DSID, includeSoftDeleted,
                                                               includeThumbnail, maxRecursionDepth);
        }

        /// <summary>
        /// Obtain a list of DsFiles associated with an ActivityExecution, including child ActivityExecutions (based on maxRecursionDepth).
        /// If filterByAgentID is non-zero, results are limited to ElementGroups visible to a specific agent.
        /// </summary>
        /// <param name="activityExecutionID"></param>
        /// <param name="includeSoftDeleted">Include Files that is soft-deleted.</param>
        /// <param name="includeThumbnail">Include Thumbnails in the files (where available)</param>
        /// <param name="maxRecursionDepth">Depth of recursion, use -1 for unspecified</param>
        /// <returns></returns>
        public List<DsFile> GetDsFilesByActivityExecutionSubtree(DSID activityExecutionID, bool includeSoftDeleted,
                                                               bool includeThumbnail, int maxRecursionDepth)
        {
            return (List<DsFile>)ServiceHelper.ExecServiceMethodWithReturnVal(
                delegate
                {
                    return
                        service.ServiceProxy.GetDsFilesByActivityExecutionSubtree_v2(activityExecutionID, includeSoftDeleted,
                                                                                 includeThumbnail, maxRecursionDepth,
                                                                                 service.GetMethodArgsWithEntryAssembly()
                            );
                }, service);
        }

        /// <summary>
        /// ElementGroup version does not go beyond that. A recursive version is in the plans for another method.
        /// </summary>
        /// <param name="elementGroupID"></param>
        /// <param name="includeSoftDeleted"></param>
        /// <param name="includeThumbnail"></param>
        /// <param name="filterByAgentID"></param>
        /// <returns></returns>
        public List<DsFile> GetDsFilesByElementGroupID(DSID elementGroupID, bool includeSoftDeleted,
                                                     bool includeThumbnail, DSID filterByAgentID)
        {
            MethodArgs args;
            // Only a null agent ID means no filter. The entry assembly is then added to whatever
            // args exist, including null args.
            if (filterByAgentID != null)
            {
                args = new MethodArgs() { FilterByAgentID = filterByAgentID.Value };
            }
            else
            {
                args = null;
            }
            service.GetEntryAssembly(ref args);
            return (List<DsFile>)ServiceHelper.ExecServiceMethodWithReturnVal(
                delegate
                {
                    return service.ServiceProxy.GetDsFilesByElementGroupID(elementGroupID, includeSoftDeleted, includeThumbnail,
                                                                    args);
                }, service);
        }

        /// <summary>
        /// Retrieve the file data from the AmberData database. 
        /// </summary>
        /// <param name="file"></param>
        public void SetFileBinaryData(DsFile file)
        {
            // In local mode the file bytes come straight from disk through filepath and not from
            // the service.
            if (service.IsLocal)
            {
                file.binaryData = TypeUtils.GetFileDataFromDisk(file.filepath);
            }
            else
            {
                file.binaryData = (byte[])ServiceHelper.ExecServiceMethodWithReturnVal(
                    delegate
                    {
                        return service.ServiceProxy.GetFileBinaryData(file.DSID, service.GetMethodArgsWithEntryAssembly());
                    }, service);
            }
            // The checksums are cleared after new bytes are loaded, so values computed for earlier
            // data are not kept.
            file.Md5Checksum = null;
            file.Sha1Checksum = null;
        }

        public byte[] GetFileBinaryData(DsThumbnail file)
        {
            byte[] data;
            if (service.IsLocal)
            {
                data = TypeUtils.GetFileDataFromDisk(file.FilePath);
            }
            else
            {
                data = (byte[])ServiceHelper.ExecServiceMethodWithReturnVal(
                    delegate
                    {
                        return service.ServiceProxy.GetFileBinaryData(file.DSID, service.GetMethodArgsWithEntryAssembly());
                    }, service);
            }
            return data;
        }

        /// <summary>
        /// Retrieve the file data from the AmberData database. 
        /// </summary>
        /// <param name="file"></param>
        public byte[] GetFileBinaryData(DsFile file)
        {
            byte[] data;
            if (service.IsLocal)
            {
                data = TypeUtils.GetFileDataFromDisk(file.Filepath);
            }
            else
            {
                data = (byte[])ServiceHelper.ExecServiceMethodWithReturnVal(
                    delegate
                    {
                        return service.ServiceProxy.GetFileBinaryData(file.DSID, service.GetMethodArgsWithEntryAssembly());
                    }, service);
            }
            return data;
        }

        public DsFile.FileContext GetDsFileContext(DSID fileID)
        {
            return (DsFile.FileContext)ServiceHelper.ExecServiceMethodWithReturnVal(
                delegate
                {
                    return service.ServiceProxy.GetDsFileContext(fileID, service.GetMethodArgsWithEntryAssembly());
                }, service);
        }

        public FileBinaryDataStatus GetFileBinaryDataStatus(DSID fileID, string filepath, DSID filterByAgentID)
        {
            MethodArgs methodArgs = null;
            // Only a null agent ID means no filter; the entry assembly is always added afterwards.
            if (filterByAgentID != null)
            {
                methodArgs = new MethodArgs() { FilterByAgentID = filterByAgentID.Value };
            }
            service.GetEntryAssembly(ref methodArgs);
            return (FileBinaryDataStatus)ServiceHelper.ExecServiceMethodWithReturnVal(
                delegate
                {
                    return service.ServiceProxy.GetFileBinaryDataStatus(fileID, filepath, methodArgs);
                }, service);
        }

        /// <summary>
        /// Given a DsFile, obtain a list of MetrologySessions that are associated with one or more metadata records.
        /// Each unique ActivityExecution that exists in MetrologySessions will either be the AttachToActivityExecutionID,
        /// or an ancestor element to the AttachToActivityExecutionID.  This function will return hundreds of MetrologySession
        /// instances given the file id in question.
        /// <param name="file"></param>
        /// <param name="filterVisibleOnly">Return only visible metrology sessions.</param>
        /// <param name="filterByAgentID">Subset of the results based on visibility for the given agent.</param>
        /// </summary>
        public List<MetrologySessionActivityExecution> GetDsFileMetrology(DsFile file, bool filterVisibleOnly, DSID filterByAgentID)
        {
            return GetDsFileMetrology(file.DSID, filterVisibleOnly, filterByAgentID);
        }

        /// <summary>
        /// Given a DsFile ID, obtain a list of MetrologySessions that are associated with one or more metadata records.
        /// Each unique ActivityExecution that exists in MetrologySessions will either be the AttachToActivityExecutionID,
        /// or an ancestor element to the AttachToActivityExecutionID.  This function will return hundreds of MetrologySession
        /// instances given the file id in question.
        /// <param name="fileID"></param>
        /// <param name="filterVisibleOnly">Return only visible metrology sessions.</param>
        /// <param name="filterByAgentID">Subset of the results based on visibility for the given agent.</param>
        /// </summary>
        public List<MetrologySessionActivityExecution> GetDsFileMetrology(DSID fileID, bool filterVisibleOnly, DSID filterByAgentID)
        {
            MethodArgs methodArgs = null;
            if (filterByAgentID != null)
            {
                methodArgs = new MethodArgs() { FilterByAgentID = filterByAgentID.Value };
            }
            service.GetEntryAssembly(ref methodArgs);
            return (List<MetrologySessionActivityExecution>)ServiceHelper.ExecServiceMethodWithReturnVal(
                delegate
                {
                    return service.ServiceProxy.GetMetrologyByFileID(fileID, filterVisibleOnly, methodArgs);
                }, service);
        }

        public void DeleteFile(string filepath)
        {
            // Only the record is fetched, with binary data excluded, to get the DSID. A path with
            // no record, or a record with no DSID, is left alone.
            DsFile file = GetFile_ByFilepath(filepath, false, true);
            if (file != null)
            {
                if (!DSID.IsNullOrEmpty(file.DSID))
                {
                    DeleteFile(file.DSID);
                }
            }
        }

        /// <summary>
        /// By default, performs a soft delete (in the database) and deletes associated physical files.
        /// The physical file deletion could fail for any number of reasons (other than exceptions due to permissions)
        /// </summary>
        /// <param name="fileID">Unique identifier allocated by the database.</param>
        public void DeleteFile(DSID fileID)
        {
            // The defaults are a hard delete that includes child records, with physical file
            // errors not ignored.
            DeleteFile(fileID, true, true, false, false);
        }

        /// <summary>
        /// By default, performs a soft delete (in the database) and deletes associated physical files.
        /// The physical file deletion could fail for any number of reasons (other than exceptions due to permissions)
        /// </summary>
        /// <param name="dsFile">A DsFile object instance that contains the DSID of the file (unique identifier allocated by the database)</param>
        public void DeleteFile(DsFile dsFile)
        {
            DeleteFile(dsFile, true, true, false, false);
        }

        /// <summary>
        /// By default, ignores exceptions raised by failing to delete the file from disk.
        /// 
        /// If dsFile is null, or DSID is empty, must throw an exception.  
        /// If permissions are lacking on the registration_results folder, the database file records
        /// also cannot be deleted and an exception would be thrown. The caller is responsible for detecting this
        /// and using this method variant if it wishes to continue deleted the DB records without
        /// removing the physical files.
        /// </summary>
        /// <param name="fileID">Specify the ID of the _dsFile to be deleted</param>
        /// <param name="hardDelete">true, if hard-delete.  false, if soft-delete.</param>
        /// <param name="deleteChildRecords"></param>
        public void DeleteFile(DSID fileID, bool hardDelete, bool deleteChildRecords)
        {
            DeleteFile(fileID, hardDelete, deleteChildRecords, false, false);
        }

        /// <summary>
        /// By default, ignores exceptions raised by failing to delete the file from disk.
        /// 
        /// If dsFile is null, or DSID is empty, must throw an exception.  
        /// If permissions are lacking on the registration_results folder, the database file records
        /// also cannot be deleted and an exception would be thrown. The caller is responsible for detecting this
        /// and using this method variant if it wishes to continue deleted the DB records without
        /// removing the physical files.
        /// </summary>
        /// <param name="dsFile">the _dsFile object to be deleted</param>
        /// <param name="hardDelete">true, if hard-delete.  false, if soft-delete.</param>
        /// <param name="deleteChildRecords"></param>
        public void DeleteFile(DsFile dsFile, bool hardDelete, bool deleteChildRecords)
        {
            DeleteFile(dsFile, hardDelete, deleteChildRecords, false, false);
        }

        /// <summary>
        /// Deletes a file from DataServices database and from disk
        /// </summary>
        /// <param name="fileID">Specify the ID of the _dsFile to be deleted</param>
        /// <param name="hardDelete">false>soft delete; true = Hard-delete</param>
        /// <param name="deleteChildRecords"></param>
        /// <param name="deleteRelatedLocations"></param>
        /// <param name="ignorePhysicalFileDeleteError">If true, the file records are deleted regardless of whether the physical file on disk was deleted.</param>
        public void DeleteFile(DSID fileID, bool hardDelete, bool deleteChildRecords, bool deleteRelatedLocations, bool ignorePhysicalFileDeleteError)
        {
            // deleteRelatedLocations is accepted but not passed on to doDeleteFile.
            doDeleteFile(fileID, hardDelete, deleteChildRecords, ignorePhysicalFileDeleteError, false, null);
        }

        /// <summary>
        /// Deletes a file from DataServices database and from disk
        /// </summary>
        /// <param name="fileID">Specify the ID of the _dsFile to be deleted</param>
        /// <param name="hardDelete">false>soft delete; true = Hard-delete</param>
        /// <param name="deleteChildRecords"></param>
        /// <param name="deleteRelatedLocations"></param>
        /// <param name="ignorePhysicalFileDeleteError">If true, the file records are deleted regardless of whether the physical file on disk was deleted.</param>
        /// <param name="filterByAgentID"></param>
        public void DeleteFile(DSID fileID, bool hardDelete, bool deleteChildRecords, bool deleteRelatedLocations, bool ignorePhysicalFileDeleteError, DSID filterByAgentID)
        {
            doDeleteFile(fileID, hardDelete, deleteChildRecords, ignorePhysicalFileDeleteError, false, filterByAgentID);
        }

        /// <summary>
        /// Deletes a file from DataServices database and from disk
        /// </summary>
        /// <param name="dsFile">the _dsFile object to be deleted</param>
        /// <param name="hardDelete">false - soft-delete; true - hard-delete</param>
        /// <param name="deleteChildRecords"></param>
        /// <param name="deleteRelatedLocations"></param>
        /// <param name="ignorePhysicalFileDeleteError">If true, the file records are deleted regardless of whether the physical file on disk was deleted.</param>
        public void DeleteFile(DsFile dsFile, bool hardDelete, bool deleteChildRecords, bool deleteRelatedLocations, bool ignorePhysicalFileDeleteError)
        {
            doDeleteFile(dsFile, hardDelete, deleteChildRecords, ignorePhysicalFileDeleteError, false, null);
        }

        public void DeleteFileDbData(DSID fileID)
        {
            // skipPhysicalFile is true here, so only database records are removed and files on
            // disk stay in place.
            doDeleteFile(fileID, true, true, false, true, null);
        }

        public void DeleteFileDbData(DsFile dsFile)
        {
            doDeleteFile(dsFile.DSID, true, true, false, true, null);
        }

        public void DeleteFileDbData(DSID fileID, bool hardDelete, bool deleteChildRecords)
        {
            doDeleteFile(fileID, hardDelete, deleteChildRecords, false, true, null);
        }

        public void DeleteFileDbData(DsFile dsFile, bool hardDelete, bool deleteChildRecords)
        {
            doDeleteFile(dsFile.DSID, hardDelete, deleteChildRecords, false, true, null);
        }

        /// <summary>
        /// Deletes a file from DataServices database and from disk
        /// </summary>
        /// <param name="fileID">Specifies the file ID to be deleted</param>
        /// <param name="hardDelete">false - soft-delete; true - hard-delete</param>
        /// <param name="deleteChildRecords"></param>
        /// <param name="ignorePhysicalFileDeleteError">If true, the file records are deleted regardless of whether the physical file on disk was deleted.</param>
        /// <param name="skipPhysicalFile">If true, only DB operations are performed.</param>
        /// <param name="filterByAgentID"></param>
        private void doDeleteFile(DSID fileID, bool hardDelete, bool deleteChildRecords, bool ignorePhysicalFileDeleteError, bool skipPhysicalFile, DSID filterByAgentID)
        {
            // An empty or null ID is rejected before any service call.
            if (DSID.IsNullOrEmpty(fileID))
            {
                throw new DSArgumentException("DSID must contain a valid ID.");
            }

            DsFile file = new DsFile();

            // The full record is needed only to find the physical paths. When physical files are
            // skipped, a bare DsFile carrying just the DSID is enough.
            if (!skipPhysicalFile)
            {
                file = GetFile(fileID, filterByAgentID);
                // A file that is not found, or is hidden from the agent, ends the delete silently
                // without an error.
                if (file == null)
                {
                    return;
                }
            } 
            else
            {
                file.DSID = fileID;
            }
            doDeleteFile(file, hardDelete, deleteChildRecords, ignorePhysicalFileDeleteError, skipPhysicalFile, filterByAgentID);
        }

        /// <summary>
        /// Deletes a file from DataServices database and from disk
        /// </summary>
        /// <param name="dsFile">the _dsFile object to be deleted</param>
        /// <param name="hardDelete">false - soft-delete; true - hard-delete</param>
        /// <param name="deleteChildRecords"></param>
        /// <param name="ignorePhysicalFileDeleteError">If true, the file records are deleted regardless of whether the physical file on disk was deleted.</param>
        /// <param name="skipPhysicalFile">If true, only DB operations are performed.</param>
        /// <param name="filterByAgentID"></param>
        private void doDeleteFile(DsFile dsFile, bool hardDelete, bool deleteChildRecords, bool ignorePhysicalFileDeleteError, bool skipPhysicalFile, DSID filterByAgentID)
        {

            if (dsFile == null)
            {
                throw new DSArgumentException("dsFile cannot be null.");
            }

            if (DSID.IsNullOrEmpty(dsFile.DSID))
            {
                throw new DSArgumentException("DSID must have a valid value.");
            }

            // The Skip flags start equal to skipPhysicalFile. Each one is set to true below only
            // after the client has deleted that file itself, so that the server does not try
            // again.
            DeleteElementMethodArgs args = new DeleteElementMethodArgs() {SkipDeletePhysicalFiles = skipPhysicalFile, SkipDeleteThumbnailPhysicalFiles = skipPhysicalFile, DeleteChildRecords = deleteChildRecords, EntryAssemblyName = service.EntryAssemblyName};
            if (!skipPhysicalFile)
            {
                // Deletion should occur in the client.  If it's remote, returning physical paths to the client
                // doesn't make sense, since the client is NOT in a good position to situate them on the same relative
                // objects as were first identified by the remote server.
                if (!String.IsNullOrEmpty(dsFile.Filepath))
                {
                    FileProtocolType protocol = dsFile.GetFileProtocolType();

                    // The client deletes the file only when it can reach the path: in local mode,
                    // or through a UNC share. Otherwise deletion is left to the server.
                    if (service.IsLocal || protocol == FileProtocolType.UNC)
                    {
                        // Some errors are OK (e.g. possibly OK to delete the database record if file was somehow
                        // removed from disk (because the on-disk file is known to have been corrupting the system.)
                        try
                        {
                            // if local only then return exception
                            args.IgnorePhysicalFileDeleteError = protocol != FileProtocolType.LocalVolume && ignorePhysicalFileDeleteError;

                            TypeUtils.DeleteFileFromDisk(dsFile.filepath, args);

                            // If SkipDeletePhysicalFiles is TRUE, the server will not attempt to delete these files
                            args.SkipDeletePhysicalFiles = true;
                        }
                        catch
                        {
                            // An error on a local volume is swallowed here, and the server is left
                            // to delete the file. Errors on other protocols are rethrown unless
                            // the caller asked to ignore them.
                            if (protocol != FileProtocolType.LocalVolume && !ignorePhysicalFileDeleteError)
                            {
                                throw;
                            }
                        }
                    }
                }

                string thumbnailPhysicalPath = null;
                if (dsFile.Thumbnail != null)
                {
                    thumbnailPhysicalPath = dsFile.Thumbnail.FilePath;
                }
                else
                {
                    // When no thumbnail is loaded, it is fetched without creating one, so that
                    // only its path is learned; a new thumbnail is never made just to be deleted.
                    DsThumbnail thumbnail = GetThumbnail(dsFile, false, filterByAgentID);
                    if (thumbnail != null)
                    {
                        thumbnailPhysicalPath = thumbnail.FilePath;
                    }
                }
                // Delete the _dsThumbnail
                if (!String.IsNullOrEmpty(thumbnailPhysicalPath))
                {
                    FileProtocolType protocol = DsFile.GetFileProtocolType(thumbnailPhysicalPath);

                    if (service.IsLocal || protocol == FileProtocolType.UNC)
                    {
                        try
                        {
                            // if local only then return exception
                            args.IgnorePhysicalFileDeleteError = protocol != FileProtocolType.LocalVolume && ignorePhysicalFileDeleteError;

                            TypeUtils.DeleteFileFromDisk(thumbnailPhysicalPath, args);

                            // The server is told the thumbnail file is already gone only after the
                            // client deleted it.
                            args.SkipDeleteThumbnailPhysicalFiles = true;
                        }
                        catch
                        {
                            if (protocol != FileProtocolType.LocalVolume && !ignorePhysicalFileDeleteError)
                            {
                                throw;
                            }
                        }
                    }
                }

                // Delete aperio metadata if TemLink file
                if (dsFile.Metadata != null  && !String.IsNullOrEmpty(dsFile.Metadata.CacheFilePath) && !String.IsNullOrEmpty(dsFile.Filepath))
                {
                    var metadataFileName = Path.Combine(Path.GetDirectoryName(dsFile.Filepath) ?? "",
                                                    Path.GetFileNameWithoutExtension(dsFile.Filepath) ?? "") + ".xml";
                    var protocol = DsFile.GetFileProtocolType(metadataFileName);
    
                    if (service.IsLocal || protocol == FileProtocolType.UNC)
                    {
                        try
                        {
                            // if local only then return exception
                            args.IgnorePhysicalFileDeleteError = protocol == FileProtocolType.LocalVolume ? false : ignorePhysicalFileDeleteError;
                            TypeUtils.DeleteFileFromDisk(metadataFileName, args);
                        }
                        catch
                        {
                            if (protocol != FileProtocolType.LocalVolume && !ignorePhysicalFileDeleteError)
                            {
                                throw;
                            }
                        }
                    }
                }
            }

            // The ignore flag was changed for each path above and is reset here to the caller's
            // value for the server-side delete.
            args.IgnorePhysicalFileDeleteError = ignorePhysicalFileDeleteError;
            ServiceHelper.ExecServiceMethod(
                delegate
                {
                    // The database delete runs last, so a rethrown disk error above leaves the
                    // record in place.
                    service.ServiceProxy.DeleteElement(dsFile.DSID, hardDelete, ElementType.File, service.SessionHandle, args);
                }, service);
        }

        public void SaveThumbnail(DsThumbnail dsThumbnail)
        {
            SaveThumbnail(dsThumbnail, null);            
        }

        /// <param name="dsThumbnail"></param>
        /// <param name="subfolder"></param>
        public void SaveThumbnail(DsThumbnail dsThumbnail, string subfolder)
        {
            if (dsThumbnail == null)
            {
                throw new DSArgumentException("DsThumbnail cannot be null.");
            }

            SaveFileMethodArgs args = new SaveFileMethodArgs() { Subfolder = subfolder, EntryAssemblyName = service.EntryAssemblyName};
            // The returned DSID must be assigned; otherwise the thumbnail object keeps its old ID.
            dsThumbnail.DSID = (DSID)ServiceHelper.ExecServiceMethodWithReturnVal(
                delegate
                    {
                        // It should, but doesn't cause the ThumbnailFile.DSID to be updated unless we assign and return DSID.

                        return service.ServiceProxy.SaveThumbnail(dsThumbnail, dsThumbnail.AssociatedFileDSID,
                            service.SessionHandle, args);
                    }, service);

            dsThumbnail.IsDirty = false;
        }

        #endregion

        #region Public Methods

        public void DeleteThumbnail(DsThumbnail dsThumbnail)
        {
            if (dsThumbnail == null)
            {
                throw new DSArgumentException("DsThumbnail cannot be null.");
            }
            DeleteThumbnail(dsThumbnail.DSID);
        }

        public void DeleteThumbnail(DSID thumbnailID)
        {            
            // Only null is rejected; an empty DSID goes to the service.
            if (thumbnailID == null)
            {
                throw new DSArgumentException("thumbnailID cannot be null.");
            }
            ServiceHelper.ExecServiceMethod(
                delegate
                    {
                        // Thumbnails are always hard-deleted as File elements, and no physical
                        // file is removed on the client.
                        service.ServiceProxy.DeleteElement(thumbnailID, true, ElementType.File, service.SessionHandle, service.GetMethodArgsWithEntryAssembly());
                    }, service);
            
        }

        /// <summary>
        /// Retrieves a thumbnail for the specified file
        /// </summary>
        /// <param name="fileID"></param>
        /// <param name="createIfMissing"></param>
        /// <param name="filterByAgentID"></param>
        /// <returns></returns>
        public DsThumbnail GetThumbnail(DSID fileID, bool createIfMissing, DSID filterByAgentID)
        {
            // The default is a 128 thumbnail with no metrology or annotations, so no pixel size is
            // needed and 0 is passed for both.
            return GetThumbnail(fileID, createIfMissing, filterByAgentID, DsFile.DefaultThumbnailSize, false, false, 0, 0);
        }

        /// <summary>
        /// Retrieves a thumbnail for the specified file
        /// </summary>
        /// <param name="fileID"></param>
        /// <param name="createIfMissing"></param>
        /// <param name="filterByAgentID"></param>
        /// <param name="thumbnailSize"></param>
        /// <param name="includeMetrology"></param>
        /// <returns></returns>
        public DsThumbnail GetThumbnail(DSID fileID, bool createIfMissing, DSID filterByAgentID, int thumbnailSize, bool includeMetrology)
        {
            return GetThumbnail(fileID, createIfMissing, filterByAgentID, thumbnailSize, includeMetrology, false);
        }
        
        /// <param name="fileID"></param>
        /// <param name="createIfMissing"></param>
        /// <param name="filterByAgentID"></param>
        /// <param name="thumbnailSize"></param>
        /// <param name="includeMetrology"></param>
        /// <param name="includeAnnotations"></param>
        /// <returns></returns>
        public DsThumbnail GetThumbnail(DSID fileID, bool createIfMissing, DSID filterByAgentID, int thumbnailSize, bool includeMetrology, bool includeAnnotations)
        {
            // A null or empty ID returns null without a service call.
            if (DSID.IsNullOrEmpty(fileID))
            {
                return null;
            }

            double pixelWidth = 0;
            double pixelHeight = 0;
            // Pixel size is read from the file's metadata only when metrology or annotations are
            // drawn. Otherwise both values stay 0.
            if (includeMetrology | includeAnnotations)
            {
                try
                {     
                    // This fetch uses the default GetFile overload, so no agent filter applies to
                    // reading the metadata.
                    DsFile file = GetFile(fileID);
                    if (file == null)
                        throw new DSDataNotFoundException("Unable to load specified file");
                    
                    if (file.Metadata == null)
                        throw new DSDataNotFoundException("Missing metadata for specified file");

                    XPathDocument doc = new XPathDocument(new StringReader(file.Metadata.MetadataXML));
                    // Both X and Y under any PixelSize element are matched. If there are several,
                    // the last one seen wins.
                    foreach (XPathNavigator nav in doc.CreateNavigator().Select("//PixelSize/X | //PixelSize/Y"))
                    {
                        switch (nav.Name.ToUpper())
                        {
                            case "X":
                                // A value that cannot be parsed leaves 0 in place and does not
                                // throw. Parsing uses the service culture, so "0.25" is read the
                                // same on every machine.
                                double.TryParse(nav.Value,System.Globalization.NumberStyles.Float, DSConstants.DSCultureInfo, out  pixelWidth);
                                break;
                            case "Y":
                                double.TryParse(nav.Value, System.Globalization.NumberStyles.Float, DSConstants.DSCultureInfo, out pixelHeight);
                                break;

                        }
                    }
                }
                catch (Exception x)
                {
                    // Any failure in this block, including a missing file, missing metadata or bad
                    // XML, is reported as a single DSDataNotFoundException, with the cause kept as
                    // the inner exception.
                    throw new DSDataNotFoundException( "Could not determine PixelSize from MetaData", x);
                }
            }
            return GetThumbnail(fileID, createIfMissing, filterByAgentID, thumbnailSize, includeMetrology, includeAnnotations, pixelWidth, pixelHeight);
        }

        /// <summary>
        /// Retrieves a thumbnail for the specified file
        /// </summary>
        /// <param name="fileID"></param>
        /// <param name="createIfMissing"></param>
        /// <param name="filterByAgentID"></param>
        /// <param name="thumbnailSize"></param>
        /// <param name="includeMetrology"></param>
        /// <break>Breaking Change</break>
        public DsThumbnail GetThumbnail(DSID fileID, bool createIfMissing, DSID filterByAgentID, int thumbnailSize, bool includeMetrology, bool includeAnnotations, double pixelWidth, double pixelHeight)
        {
            if (DSID.IsNullOrEmpty(fileID))
            {
                return null;
            }

            ThumbnailMethodArgs args = new ThumbnailMethodArgs()
            {
                ThumbnailSize = thumbnailSize,
                IncludeMetrology = includeMetrology,
                IncludeAnnotations = includeAnnotations,
                PixelWidth = pixelWidth,
                PixelHeight = pixelHeight,
                EntryAssemblyName = service.EntryAssemblyName
            };

            // The agent filter is set only when an ID is given; otherwise the args carry the
            // default value.
            if (!DSID.IsNullOrEmpty(filterByAgentID))
            {
                args.FilterByAgentID = filterByAgentID.Value;
            }

            return (DsThumbnail)ServiceHelper.ExecServiceMethodWithReturnVal(
                delegate
                {
                    return
                        service.ServiceProxy.GetThumbnail(fileID, createIfMissing, service.SessionHandle, args);
                }, service);
        }

        /// <summary>
        /// Retrieve an existing thumbnail for the given fileID.  Optionally, create a thumbnail if it does not exist.
        /// </summary>
        /// <param name="fileID"></param>
        /// <param name="createIfMissing"></param>
        /// <returns></returns>
        public DsThumbnail GetThumbnail(DSID fileID, bool createIfMissing)
        {
            return GetThumbnail(fileID, createIfMissing, (DSID)null);
        }
        
        /// <summary>
        /// Retrieve an existing thumbnail for the given dsFile.  Optionally, create a thumbnail if it does not exist.
        /// </summary>
        /// <param name="dsFile"></param>
        /// <param name="createIfMissing"></param>
        /// <param name="filterByAgentID"></param>
        /// <returns></returns>
        public DsThumbnail GetThumbnail(DsFile dsFile, bool createIfMissing, DSID filterByAgentID)
        {
            // A null file returns null and does not throw.
            if (dsFile == null)
            {
                return null;
            }
            return GetThumbnail(dsFile.DSID, createIfMissing, filterByAgentID);
        }

        /// <summary>
        /// Retrieve an existing thumbnail for the given dsFile.  Optionally, create a thumbnail if it does not exist.
        /// </summary>
        /// <param name="dsFile"></param>
        /// <param name="createIfMissing"></param>
        /// <returns></returns>
        public DsThumbnail GetThumbnail(DsFile dsFile, bool createIfMissing)
        {
            if (dsFile == null)
            {
                return null;
            }
            return GetThumbnail(dsFile.DSID, createIfMissing, null);
        }

        /// <summary>
        /// Given a file id, get the associated thumbnail (if exists).  Returns a blank _dsThumbnail otherwise.
        /// </summary>
        /// <param name="dsFile"></param>
        /// <returns></returns>
        public DsThumbnail GetThumbnail(DsFile dsFile)
        {
            return GetThumbnail(dsFile, false, null);
        }

        /// <summary>
        /// Obtain the thumbnail associated with the given fileID.  Returns a blank thumbnail if none exists.
        /// </summary>
        /// <param name="fileID"></param>
        /// <returns></returns>
        public DsThumbnail GetThumbnail(DSID fileID)
        {
            return GetThumbnail(fileID, false, null);
        }
        
        /// <summary>
        /// Computes a file path based on relative path, filename, extension and optional parameters. 
        /// Method will throw an exception when it cannot produce a valid filepath (such as, relative path is invalid)
        /// Provides a default substitute_for_invalid_path_ characters to substitute ".", since it's so common.
        /// </summary>
        /// <param name="relativePath">If not specified, or is an invalid file path "default_path" is used.</param>
        /// <param name="baseFileName"></param>
        /// <param name="fileExtension"></param>
        /// <param name="substituteForInvalidCharacters"></param>
        /// <returns></returns>
        public static string GetFilePath(string relativePath, string baseFileName, string fileExtension, string substituteForInvalidCharacters = InvalidFileCharacterDefaultSubstitute)
        {
            // This delegates to TypeUtils. By default each invalid path or file-name character is
            // replaced with "_".
            return TypeUtils.GetFilePath(relativePath, baseFileName, fileExtension, substituteForInvalidCharacters);
        }

        /// <summary>
        /// Cleans the input filename removing invalid characters
        /// Provides a default substitute_for_invalid_path_ characters to substitute ".", since it's so common.
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="substituteForInvalidCharacters"></param>
        /// <returns></returns>
        public static string CleanFileName(string fileName, string substituteForInvalidCharacters = InvalidFileCharacterDefaultSubstitute)
        {
            return TypeUtils.CleanFileName(fileName, substituteForInvalidCharacters);
        }

        /// <summary>
        /// Cleans the input filename removing invalid characters
        /// Provides a default substitute_for_invalid_path_ characters to substitute ".", since it's so common.
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="substituteForInvalidCharacters"></param>
        /// <returns></returns>
        public static string CleanFilePath(string filePath, string substituteForInvalidCharacters = InvalidFileCharacterDefaultSubstitute)
        {
            return TypeUtils.CleanFilePath(filePath, substituteForInvalidCharacters);
        }

        #endregion
    }
}
