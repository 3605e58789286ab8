using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using Rendario.DataServices.Utils;
using Rendario.DataServices.Client;

namespace Rendario.DataServices.Types
{
    [DataContract]
    public class DsFile : Element, IHasMetadata, ISaveable, IDeletable
    {
        public const int DefaultThumbnailSize = 128;
        private DateTimeOffset createdDatetime;
        [DataMember] internal byte[] md5Checksum;
        [DataMember] internal byte[] sha1Checksum;
        [DataMember] internal string filepath;
        [DataMember] internal byte[] binaryData;
        /// <summary>
        /// Set only by SetPreSavedFilepath.
        /// </summary>
        [DataMember] internal bool filepathPreSaved;
        [DataMember] internal FileBinaryDataStatus fileStatus;

        private FileType _fileType;
        private FilePreviewType _filePreviewType;
        private string _fileExtension;
        /// <summary>
        /// The fields are serialized rather than the Thumbnail and Metadata properties, so
        /// serialization never triggers their service lookups.
        /// </summary>
        [DataMember] internal DsThumbnail _dsThumbnail;
        [DataMember] internal DsMetadata _metadata;
        
        internal override ElementType ElementType
        {
            get { return ElementType.File; }
        }

        internal FileContext context;

        /// <summary>
        /// Gives every constructor an empty parent Guid and a fresh ParentDSID.
        /// </summary>
        private void initialize()
        {
            ParentGuid = default(Guid);
            ParentDSID = new DSID();
        }

        public DsFile()
        {
            initialize();
        }

        /// <summary>
        /// The bytes are set first, by the chained constructor, and the extension comes from the
        /// path. RelativeFilepath is stored without cleaning.
        /// </summary>
        public DsFile(string relativeFilepath, Stream stream) : this(stream)
        {
            FileExtension = Path.GetExtension(relativeFilepath);
            RelativeFilepath = relativeFilepath;
        }

        public DsFile(string relativeFilepath, byte[] binaryData) : this(binaryData)
        {
            FileExtension = Path.GetExtension(relativeFilepath);
            RelativeFilepath = relativeFilepath;
        }

        public DsFile(byte[] binaryData)
        {
            initialize();
            BinaryData = binaryData;
        }

        public DsFile(Stream stream)
        {
            initialize();
            // Reading Length requires a seekable stream. The buffer is sized to the full Length.
            BinaryData = readAllBytes(stream);
        }

        public DsFile(byte[] binaryData, FileType fileType)
        {
            initialize();
            BinaryData = binaryData;
            FileType = fileType;
        }

        public DsFile(byte[] binaryData, string extension)
        {
            initialize();
            BinaryData = binaryData;
            FileExtension = extension;
        }

        public DsFile(byte[] binaryData, FileType fileType, string extension)
        {
            initialize();
            BinaryData = binaryData;
            FileType = fileType;
            FileExtension = extension;
        }

        public DsFile(Stream stream, string extension)
        {
            initialize();
            BinaryData = readAllBytes(stream);
            FileExtension = extension;
        }

        /// <summary>
        /// Marked as a DataMember on the property, so serializing the record runs this getter and
        /// can fill _fileType.
        /// </summary>
        [DataMember]
        public FileType FileType
        {
            get
            {
                // Derived lazily from FileExtension and cached once it is not Unknown. An
                // extension with no match leaves Unknown, so every read derives it again. A later
                // extension change does not alter a type already cached.
                if (_fileType == FileType.Unknown)
                {
                    _fileType = getFileTypeFromExtension(FileExtension);
                }
                return _fileType;
            }
            set { _fileType = value; }
        }

        [DataMember]
        public FilePreviewType FilePreviewType
        {
            get
            {
                if (_filePreviewType == FilePreviewType.Unknown)
                {
                    // Derived from FileType, not from the extension, so it follows an explicitly
                    // set FileType.
                    _filePreviewType = getFilePreviewTypeFromFileType(FileType);
                }
                return _filePreviewType;
            }
            internal set { _filePreviewType = value; }
        }

        [DataMember]
        public string FileExtension
        {
            get { return _fileExtension; }
            // Stored without dots. Examples: "report.PDF" gives "PDF", ".jpg" gives "jpg", and
            // "archive.tar.gz" gives "gz".
            set { _fileExtension = cleanExtension(value); }
        }

        [DataMember]
        public Guid ParentGuid { get; set; }

        [DataMember]
        public DSID ParentDSID { get; set; }

        /// <summary>
        /// Set only by SaveFileToDisk and SetPreSavedFilepath.
        /// </summary>
        public string Filepath
        {
            get { return filepath; }
        }

        [DataMember]
        internal string DestinationFilepath { get; set; }

        [DataMember]
        internal string RelativeFilepath { get; set; }

        public bool CreatedDatetimeIsSpecified { get; private set; }

        /// <summary>
        /// Only set this property if you want the Created Date to be different from the actual DateTime
        /// on acquisition computer.
        /// </summary>
        [DataMember]
        public DateTimeOffset CreatedDatetime
        {
            get { return createdDatetime; }
            set
            {
                // DateTimeOffset.MinValue is ignored, so serializer defaults do not mark the date
                // as specified. Once CreatedDatetimeIsSpecified is true, it cannot be reset.
                if (DateTimeOffset.MinValue != value)
                {
                    createdDatetime = value;
                    CreatedDatetimeIsSpecified = true;
                }
            }
        }

        [DataMember]
        public bool SkipPurgePhysicalFile { get; set; }

        [DataMember]
        public WatermarkPolicyType WatermarkPolicyType { get; set; }

        #region public methods

        [Obsolete("Use Md5Checksum getter instead")]
        public byte[] GetMd5Checksum()
        {
            // Null or empty means not yet computed. Reading BinaryData here may trigger a service
            // call.
            return (md5Checksum != null && md5Checksum.Length > 0) ? md5Checksum : md5Checksum = TypeUtils.GetMd5Checksum(BinaryData);
        }

        [Obsolete("Use Md5Checksum setter instead")]
        public void SetMd5Checksum(byte[] md5Checksum)
        {
            this.md5Checksum = md5Checksum;
        }

        [Obsolete("Use Sha1Checksum getter instead")]
        public byte[] GetSha1Checksum()
        {
            return (sha1Checksum != null && sha1Checksum.Length > 0) ? sha1Checksum : sha1Checksum = TypeUtils.GetSha1Checksum(BinaryData);
        }

        [Obsolete("Use Sha1Checksum setter instead")]
        public void SetSha1Checksum(byte[] sha1Checksum)
        {
            this.sha1Checksum = sha1Checksum;
        }

        [DataMember]
        public byte[] CustomChecksum { get; set; }

        public byte[] Md5Checksum
        {
            get { return GetMd5Checksum(); }
            set { SetMd5Checksum(value); }
        }

        public byte[] Sha1Checksum
        {
            get { return GetSha1Checksum(); }
            set { SetSha1Checksum(value); }
        }

        internal string SaveFileToDisk(string rootStoragePath)
        {
            return SaveFileToDisk(rootStoragePath, null);
        }

        internal string SaveFileToDisk(string rootStoragePath, string subfolder)
        {
            return SaveFileToDisk(rootStoragePath, subfolder, null);
        }

        internal string SaveFileToDisk(string rootStoragePath, string subfolder, string fileName)
        {
			// With both a fileName and a root, the root is used as the folder as it is and
			// subfolder is ignored. Otherwise the extended storage path is built from root and
			// subfolder.
			string folderpath = (string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(rootStoragePath)) ? TypeUtils.GetExtendedStoragePath(rootStoragePath, subfolder) : rootStoragePath;
			// An empty DSID gets a new Guid here, so the record's identity changes as a side
			// effect of saving to disk. The Guid then serves as the default file name.
			if (this.DSID.GuidValue == DSID.Empty.GuidValue)
				this.DSID.GuidValue = Guid.NewGuid();
			string finalFileName = string.IsNullOrEmpty(fileName) ? this.DSID.GuidValue.ToString() : fileName;
			var path = TypeUtils.GetFilePath(folderpath, finalFileName, FileExtension, "_");
            // The file is written only when no path is recorded yet or an explicit fileName is
            // given. Otherwise nothing is written and the computed path is still returned, so it
            // need not equal Filepath.
            if (String.IsNullOrEmpty(Filepath) || !string.IsNullOrEmpty(fileName))
            {
                TypeUtils.SaveFileToDisk(path, BinaryData);
                filepath = path;
                // Checksums are recomputed after the write so they describe the bytes just
                // written.
                md5Checksum = TypeUtils.GetMd5Checksum(BinaryData);
                sha1Checksum = TypeUtils.GetSha1Checksum(BinaryData);
            }
            return path;
        }

        internal void SetBinaryDataFromLocalDisk()
        {
            if (!String.IsNullOrEmpty(Filepath))
            {
                // Going through the BinaryData setter clears both checksums, so they are
                // recomputed from the loaded bytes.
                BinaryData = TypeUtils.GetFileDataFromDisk(Filepath);
                // File.GetCreationTime returns a local DateTime, which converts to an offset in
                // local time. This also sets CreatedDatetimeIsSpecified.
                CreatedDatetime = File.GetCreationTime(Filepath);
            }
        }

        public void SetPreSavedFilepath(string preSavedFilepath)
        {
            SetPreSavedFilepath(preSavedFilepath, false);
        }

        /// <summary>
        /// Used when physical file of large size already saved and you do not want to use File.SaveToDsServer method but instead
        /// rely on File.Save to populate the dCRS file record with link for the physical file save to dCRS server.  
        /// It is assumed file will be "seen" by client at this or a remapped filepath.  Client app is responsible for ensuring 
        /// the file is actually available at supplied filepath.
        /// </summary>
        /// <param name="preSavedFilepath"></param>
        /// <param name="skipValidation"></param>
        public void SetPreSavedFilepath(string preSavedFilepath, bool skipValidation)
        {
            // skipValidation allows a path that is not reachable from this machine to be recorded.
            if (!skipValidation && !File.Exists(preSavedFilepath))
            {
                throw new FileNotFoundException("File not found.", preSavedFilepath);
            }
            filepathPreSaved = true;
            filepath = cleanFilepath(preSavedFilepath);
            // The extension comes from the cleaned path. For example, "C:\data\scan.tif" gives
            // "tif".
            FileExtension = cleanExtension(filepath);
        }
        #endregion

        #region internal and private methods
        private static string cleanFilepath(string filePathToClean)
        {
            //strip out file:///, file:/// and file:/ and file: protocol passed in with filepath
            if (filePathToClean.ToUpper().StartsWith("FILE:"))
            {
                try
                {
                    // StartsWith("FILE:") above ensures a match. Any failure is rethrown as
                    // DSArgumentException.
                    filePathToClean = new Regex("[fF][iI][lL][eE]:[\\\\/]*(.*)").Matches(filePathToClean)[0].Groups[1].Value;
                }
                catch
                {
                    throw new DSArgumentException("Filepath matched pattern for 'file' protocol, but unable to determine final path string.");
                }
                if (String.IsNullOrEmpty(filePathToClean))
                {
                    throw new DSArgumentException("Filepath matched pattern for 'file' protocol, but had no remaining value for filepath.");
                }
            }

            FileProtocolType fileProtocolType = getFileProtocolType(filePathToClean);
            switch (fileProtocolType)
            {
                case FileProtocolType.LocalVolume:
                    //upper case drive letter and strip off excess beginning directory slashes                    
                    MatchCollection matches = new Regex("([a-zA-Z]:)(.*)").Matches(filePathToClean);
                    // Only the first drive-letter match is used, and any text before it is
                    // dropped. Example: "c:/a" gives "C:/a".
                    filePathToClean = matches[0].Groups[1].ToString().ToUpper() + matches[0].Groups[2]?.ToString();
                    //change any / to \
                    filePathToClean = Regex.Replace(filePathToClean, "[\\\\/]{1,}", @"\");
                    // "C:" and "C:\" are rejected, while "C:\a" (four characters) is accepted.
                    if (filePathToClean.Length <= 3)
                    {
                        throw new DSArgumentException("Filepath matched pattern for 'local disk', but had no remaining value for filepath.");
                    }
                    break;

                case FileProtocolType.UNC:
                    //strip out unnecessary beginning directory slash-slashes
                    MatchCollection matchesUNC = new Regex("^([\\\\/]{2,})(.*)").Matches(filePathToClean);
                    // Leading slashes become exactly "\\" and the rest are collapsed. Example:
                    // "//srv//share/x" gives "\\srv\share\x".
                    filePathToClean = @"\\" + Regex.Replace(matchesUNC[0].Groups[2].ToString(), @"[\\\/]{1,}", @"\");
                    if (String.IsNullOrEmpty(filePathToClean) || filePathToClean == @"\\")
                    {
                        throw new DSArgumentException("Filepath matched pattern for 'UNC' protocol, but had no remaining value for filepath.");
                    }
                    break;
            }
            return filePathToClean;
        }

        private static string cleanExtension(string extensionToClean)
        {
            // Null and empty pass through unchanged, so null stays null.
            if (String.IsNullOrEmpty(extensionToClean))
            {
                return extensionToClean;
            }
            //if has "." and index greater than zero then treat as full filename
            if (extensionToClean.IndexOf(".", StringComparison.Ordinal) > 0)
            {
                extensionToClean = Path.GetExtension(extensionToClean);
            }
            // GetExtension returns empty for a name ending in a dot, such as "name.", and that
            // empty value is returned as it is.
            if (String.IsNullOrEmpty(extensionToClean))
            {
                return extensionToClean;
            }
            return extensionToClean.Replace(".", String.Empty);
        }

        private static byte[] readAllBytes(Stream stream)
        {
            var data = new MemoryStream();
            stream.Position = 0;
            stream.CopyTo(data);
            return data.ToArray();
        }

        public FileProtocolType GetFileProtocolType()
        {
            return getFileProtocolType(filepath);
        }

        public static FileProtocolType GetFileProtocolType(string filepath)
        {
            return getFileProtocolType(filepath);
        }

        /// <summary>
        /// Tests run in the order below and the first match wins. Null or empty gives Unknown.
        /// </summary>
        private static FileProtocolType getFileProtocolType(string filepathString)
        {
            if (String.IsNullOrEmpty(filepathString))
            {
                return FileProtocolType.Unknown;
            }
            //treat filepath format such as "C:\Dir" or "C:/Dir" (remove any excess leading directory slash slash if finds)
            if (new Regex("^[\\\\/]*([a-zA-Z]:)(.*)").Matches(filepathString).Count > 0)
            {
                return FileProtocolType.LocalVolume;
            }
            // Two or more leading slashes of either kind count as UNC.
            if (new Regex(@"^([\\\/]{2,})(.*)").Matches(filepathString).Count > 0)
            {
                return FileProtocolType.UNC;
            }
            if (filepathString.ToUpper().StartsWith("FTP:", StringComparison.Ordinal))
            {
                return FileProtocolType.FTP;
            }
            if (filepathString.ToUpper().StartsWith("HTTP:", StringComparison.Ordinal))
            {
                return FileProtocolType.HTTP;
            }
            if (filepathString.ToUpper().StartsWith("HTTPS:", StringComparison.Ordinal))
            {
                return FileProtocolType.HTTPS;
            }
            return FileProtocolType.Unknown;
        }

        [DataMember]
        public long SecurityContextID
        {
            get { return _securityContextID; }
            set { _securityContextID = value; }
        }

        /// <summary>
        /// Expects an extension without a dot, case-insensitive. It covers the same image set as
        /// getFilePreviewTypeFromFileType.
        /// </summary>
        internal static FilePreviewType GetFilePreviewTypeFromExtension(string extension)
        {
            if (extension == null)
            {
                return FilePreviewType.Unknown;
            }
            switch (extension.ToLower())
            {
                case "bmp":
                    return FilePreviewType.Image;
                case "gif":
                    return FilePreviewType.Image;
                case "jpeg":
                    return FilePreviewType.Image;
                case "jpg":
                    return FilePreviewType.Image;
                case "png":
                    return FilePreviewType.Image;
                case "tif":
                    return FilePreviewType.Image;
                case "tiff":
                    return FilePreviewType.Image;

                default: return FilePreviewType.Unknown;
            }
        }

        private static FilePreviewType getFilePreviewTypeFromFileType(FileType fileType)
        {
            switch (fileType)
            {
                case FileType.BmpImage:
                    return FilePreviewType.Image;
                case FileType.GifImage:
                    return FilePreviewType.Image;
                case FileType.JpegImage:
                    return FilePreviewType.Image;
                case FileType.PngImage:
                    return FilePreviewType.Image;
                case FileType.TiffImage:
                    return FilePreviewType.Image;

                default: return FilePreviewType.Unknown;
            }

        }

        /// <summary>
        /// Expects an extension without a dot, as cleanExtension stores it. Null or an unmatched
        /// value gives Unknown.
        /// </summary>
        private static FileType getFileTypeFromExtension(string extension)
        {
            if (extension == null)
            {
                return FileType.Unknown;
            }

            switch (extension.ToLower())
            {
                case "bmp":
                    return FileType.BmpImage;
                case "mrpx":
                    return FileType.RendarioMicroscopyOPC;
                case "feiraw":
                    return FileType.RendarioRaw;
                case "fmr":
                    return FileType.RendarioRaw;
                case "xoml":
                    return FileType.RendarioRecipe;
                case "wftemplate":
                    return FileType.RendarioWFTemplate;
                case "gif":
                    return FileType.GifImage;
                case "jpeg":
                    return FileType.JpegImage;
                case "jpg":
                    return FileType.JpegImage;
                case "png":
                    return FileType.PngImage;
                case "tif":
                    return FileType.TiffImage;
                case "tiff":
                    return FileType.TiffImage;
                case "xrml":
                    return FileType.Workflow;

                default: return FileType.Unknown;
            }

        }
        #endregion

        #region instance methods
        public DsThumbnail Thumbnail
        {
            get
            {
                // Loads without createIfMissing. A null result is not cached, so each read calls
                // the service again.
                if (_dsThumbnail == null)
                {
                    LoadThumbnail();
                }
                return _dsThumbnail;
            }
            set
            {
                _dsThumbnail = value;
            }
        }

        public void LoadThumbnail()
        {
            LoadThumbnail(false);
        }

        public void LoadThumbnail(bool createIfMissing)
        {
            if (_dsThumbnail == null)
            {
                _dsThumbnail = Service.FileMethods.GetThumbnail(DSID, createIfMissing);
            }
        }

        public byte[] BinaryData
        {
            // lazy-load byte array if not yet loaded. DO NOT throw exception if Service.GetFileBinaryData returns null as client apps do not
            // use this property to determine whether to call SaveFile with stream filepath link.
            get
            {
                // The lazy load goes through the service only while the field is null. It is the
                // field, not this property, that is serialized.
                if (binaryData == null)
                {
                    Service.FileMethods.SetFileBinaryData(this);
                }
                return binaryData;
            }
            set
            {
                // Both checksums are dropped with the old bytes. Setting null makes the next read
                // ask the service for the data again.
                binaryData = value;
                md5Checksum = null;
                sha1Checksum = null;
            }
        }

        public DsMetadata Metadata
        {
            get
            {
				// A record with no DSID gets an empty local metadata object without a service
				// call. Otherwise metadata is fetched once and cached.
				return _metadata ?? (_metadata = DSID.IsNullOrEmpty(DSID) ? new DsMetadata() : Service.MetadataMethods.GetMetadata(this));
            }
            set { _metadata = value; }
        }

        public FileContext Context
        {
            get
            {
                if (context != null)
                {
                    return context;
                }
                // An unsaved record has no context. A null result is not cached, so each read
                // retries.
                if (DSID.IsNullOrEmpty(DSID))
                {
                    return null;
                }
                return context = DSInstance.Service.FileMethods.GetDsFileContext(DSID);
            }
            internal set
            {
                context = value;
            }
        }

        #endregion

        #region server call methods

        public static DsFile GetFile(DSID fileID)
        {
            DsFile file;
            // The static session is used when it has a handle, and the instance service otherwise.
            if (StaticService.SessionHandle != null)
            {
                file = StaticService.Instance.FileMethods.GetFile(fileID);
            }
            else
            {
                file = DSInstance.Service.FileMethods.GetFile(fileID);
            }

            return file;
        }
        #endregion

        #region ISaveable implementations
        public void Save()
        {
            Service.FileMethods.SaveFile(this);
        }

        public void Save(ActivityExecution activityExecution)
        {
            Service.FileMethods.SaveFile(this, activityExecution);
        }

        public void Save(bool replaceIfExists)
        {
            // No activity execution is passed, and the third argument is null.
            Service.FileMethods.SaveFile(this, null, null, replaceIfExists);
        }

        public void Save(ActivityExecution activityExecution, bool replaceIfExists)
        {
            Service.FileMethods.SaveFile(this, activityExecution, null, replaceIfExists);
        }
        #endregion

        #region IDeletable implementations

        public override void Delete()
        {
            // By default: a hard delete, including child records and related locations, with
            // physical-file delete errors not ignored.
            Delete(true, true, true, false);
        }

        public override void Delete(bool hardDelete)
        {
            Delete(hardDelete, true, true, false);
        }

        public override void Delete(bool hardDelete, bool deleteChildRecords)
        {
            Delete(hardDelete, deleteChildRecords, true, false);
        }

        public void Delete(bool hardDelete, bool deleteChildRecords, bool deleteRelatedLocations, bool ignorePhysicalFileDeleteError)
        {
            Service.FileMethods.DeleteFile(this, hardDelete, deleteChildRecords, deleteRelatedLocations, ignorePhysicalFileDeleteError);
        }

        #endregion

        public void DeleteDbData()
        {
            // By default: a hard delete including child records.
            DeleteDbData(true, true);
        }

        public void DeleteDbData(bool hardDelete)
        {
            DeleteDbData(hardDelete, true);
        }

        public void DeleteDbData(bool hardDelete, bool deleteChildRecords)
        {
            Service.FileMethods.DeleteFileDbData(this, hardDelete, deleteChildRecords);
        }

        [DataContract]
        public sealed class FileContext
        {
            /// <summary>
            /// DsServices service instance for current file record's dCRS (if applicable).
            /// Service instance is the host part of the registered service url.  For example,
            /// if url is http://server01.example/DsServices/DataService.svc then the service 
            /// instance value would be "server01.example/DsServices/DataService.svc".  This is case insensitive value.
            /// </summary>
            [DataMember]
            public string DsServiceInstance { get; internal set; }
            /// <summary>
            /// Friendly name assigned to the dCRS (if avail on this server).
            /// </summary>
            [DataMember]
            public string DbFriendlyName { get; internal set; }
            [DataMember]
            public string DbToolType { get; internal set; }
            /// <summary>
            /// DSID of the Job (if avail) in effect when file was acquired.
            /// Value can also be used to determine what Jobs (and their contexts) have used a file.
            /// To see if a Job has used a file see the "UsedBy" element.
            /// </summary>
            [DataMember]
            public DSID JobDSID { get; internal set; }
            /// <summary>
            /// Human-readable name set for the Job in effect when this file acquired.
            /// Will represent the name of the top-level Site Activity node that served
            /// as the beginning element.
            /// </summary>
            [DataMember]
            public string JobName { get; internal set; }
            /// <summary>
            /// DSID of the Recipe that was running when the file was acquired.  Value
            /// can be checked in instance of Recipe to find out what files 
            /// the Recipe has used.
            /// </summary>
            [DataMember]
            public DSID RecipeDSID { get; internal set; }
            /// <summary>
            /// Human-readable name of the Recipe that was running when the file was acquired.
            /// </summary>
            [DataMember]
            public string RecipeName { get; internal set; }
            /// <summary>
            /// DSID of the top-level Site Activity node specified as the "Location" when the file was acquired.
            /// </summary>
            [DataMember]
            public DSID SiteDSID { get; internal set; }
            /// <summary>
            /// Human-readable name of the top-level Site Activity node specified as the "Location" when the file was acquired.
            /// </summary>
            [DataMember]
            public string SiteName { get; internal set; }
            /// <summary>
            /// Human-readable name of the beginning (top-level) Site Activity type branch used to determine
            /// the "active" Site Activity at the time the file was acquired.
            /// </summary>
            [DataMember]
            public string SiteActivityName { get; internal set; }
            //human-readable name of node where activity execution occurred
            [DataMember]
            public string ActivityExecNodeName { get; internal set; }
            /// <summary>
            /// When file is acquired for given specimen placed in a customized type of container
            /// would contain the actual human-readable name of Grid.
            /// </summary>
            [DataMember]
            public string GridID { get; internal set; }
            /// <summary>
            /// When file is acquired for given specimen placed in a customized type of container
            /// would contain the actual human-readable name of Wafer.
            /// </summary>
            [DataMember]
            public string WaferID { get; internal set; }
            /// <summary>
            /// When file is acquired for given specimen placed in a customized type of container
            /// would contain the actual human-readable name of the Lot.
            /// </summary>
            [DataMember]
            public string LotID { get; internal set; }
            /// <summary>
            /// When file is acquired for given specimen placed in a customized type of container
            /// would contain the actual human-readable name of the Sample.
            /// </summary>
            [DataMember]
            public string SampleID { get; internal set; }
            /// <summary>
            /// When file is acquired for given specimen placed in a customized type of container
            /// would contain the actual human-readable name of the Die.
            /// </summary>
            [DataMember]
            public string DieID { get; internal set; }
            /// <summary>
            /// When file is acquired for given specimen placed in a customized type of container
            /// would contain the actual human-readable name of the Tracking ID.
            /// </summary>
            [DataMember]
            public string TrackingID { get; internal set; }
            /// <summary>
            /// Location name string of the site activity node that provided the
            /// specimen.  May be null or empty string if not used.
            /// </summary>
            public string LocationName { get; internal set; }
            /// <summary>
            /// Gets the calculated X offset of the sample stage.  Value represents the specific site within the Sample at which file data was collected.
            /// May not be set to value if not be calculated in instrument software.
            /// </summary>
            public double? OffsetX { get; internal set; }
            /// <summary>
            /// Gets the calculated Y offset of the sample stage.  Value represents the specific site within the Sample at which file data was collected.
            /// May not be set to value if not be calculated in instrument software.
            /// </summary>
            public double? OffsetY { get; internal set; }
            public string BinaryOffsetX { get; internal set; }
            public string BinaryOffsetY { get; internal set; }

            public string FileGroupingHeader
            {
                get
                {
                    // Null offsets format as empty, so two unset offsets give "|".
                    string combinedOffset = String.Format("{0}|{1}", BinaryOffsetX, BinaryOffsetY);

                    // LocationName is used when present, and SiteName otherwise. String.Join
                    // writes nulls as empty, so the result always has ten fields separated by nine
                    // bars, keeping each field's position fixed.
                    var headerFields = new[] { LocationName ?? SiteName, TrackingID, LotID, WaferID, DieID, SampleID, ActivityExecNodeName, DbFriendlyName, DbToolType, combinedOffset};
                    
                    return String.Join("|", headerFields);
                }
            }

            public bool HasSampleDetail
            {
                get
                {
                    // True when any of the four IDs is non-empty. Nulls join as empty.
                    return String.Join(string.Empty, new[] {LotID, WaferID, DieID, SampleID}) != String.Empty;
                }
            }
        }
    }
}
