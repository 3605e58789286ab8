// Stand-in for the Data Services server: files, thumbnails, a file's context and metrology sessions,
// and the type of any stored element.
//
// - Bytes go under the results directory that GetDefaultResultsPath_v2 (Handlers.ResultsPath.cs) reports.
// - Files are Rows<DsFile>; one FileLinks row a file keeps what the record has no place for: the execution
//   and the element it was saved with, its first version, its metadata and a soft-delete mark.
// - Bytes sent with a file are written to <results>[/Subfolder]/<file Guid>.<extension> and the record
//   keeps that path; a path sent without bytes (the library's local mode) is kept as sent. Bytes are read
//   from the path when asked for; lists leave them out. Every file gets a Guid (the one sent, if any).
// - Saving a stored file updates it in place. With ReplaceIfExists a stored file of the same DSID, or
//   else of the same path, gets a new version instead: a new id sharing its path and first version;
//   GetFile with latestVersion answers the newest one.
// - The files of an element are those saved with it as execution or as element to attach to; a subtree
//   adds those of the executions below it (ParentActivityExecution of the stored executions) down to
//   the depth asked (-1: all). A group's files are its members (StoredGroupMember) and those attached to it.
// - Thumbnails are Rows<DsThumbnail>, one a file (a new one replaces the old). Bytes sent with one are
//   written to <results>[/Subfolder]/<file Guid>_tn.<extension>, the name the library gives them, and
//   FilePath keeps that path, where the library in local mode reads them; a path sent without bytes is
//   kept as sent. GetThumbnail answers the stored thumbnail whatever size or overlay is asked, null without
//   one. Asked to create a missing one, it scales the file's image (ImageSharp) to ThumbnailSize on its
//   longer side and saves it as a PNG thumbnail; a file that is no image it can read gets null. Metrology
//   and annotation overlays are not drawn.
// - GetFileBinaryDataStatus checks the file's path, or the path sent when no id is: DataNotFound without
//   either, FileReadErrorFileNotFound, FileReadErrorErrorAccessingFile or FileExistsAndCanBeRead.
// - SaveTemLinkXml saves the well-formed XML as the bytes of a file (extension from FilePath, else xml)
//   and as that file's metadata, not cached to disk since the file itself holds it.
// - FilterByAgentID is not applied: the stand-in keeps no visibility of element groups by agent.
// - DeleteElement of a File deletes a thumbnail, or a file with its thumbnail and metadata, and their
//   files on disk unless the client did (Skip...) or another version shares the path; a failure to
//   delete is a DSIOException unless IgnorePhysicalFileDeleteError. A soft delete only marks the file.
// - A file's context names this stand-in as service instance and database, the file's execution
//   and, as job, the root execution above it.
// - A file's metrology sessions are the stored MetrologySessionActivityExecutions that
//   FileMetrologySession rows link to it; saving a session with SaveMetrologySessionMethodArgs.ForFileID
//   (the executions' area) adds the row.

using System.Net;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using Rendario.DataServices;
using Rendario.DataServices.Types;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Processing;
using static DataServicesServer.FileRecords;

namespace DataServicesServer;

public sealed record FileLinks(DSID FileID, DSID ExecutionID, DSID AttachedToID, DSID FirstVersionID, DSID MetadataID, bool SoftDeleted);

public sealed record FileMetrologySession(DSID FileID, DSID SessionID);

public sealed partial class Handlers
{
    public SaveFileReturnVals SaveFile_v2(DsFile dsFile, DSID activityExecID, DSID attachToElementID, SessionHandle sessionHandle, MethodArgs args)
    {
        var options = args as SaveFileMethodArgs ?? new SaveFileMethodArgs();
        var bytes = dsFile == null ? null : (byte[])Member(dsFile, "binaryData");
        if (bytes is not { Length: > 0 } && string.IsNullOrEmpty(dsFile?.Filepath))
        {
            throw new DSArgumentException("SaveFile_v2 needs a file with bytes or a path.");
        }

        DsFile stored = FindFile(dsFile.DSID);
        if (stored == null && options.ReplaceIfExists && !string.IsNullOrEmpty(dsFile.Filepath))
        {
            stored = _store.Rows<DsFile>().Where(f => f.Filepath == dsFile.Filepath).MaxBy(f => f.DSID.IntValue);
        }
        FileLinks previous = stored == null ? null : FileLinksOf(stored.DSID);
        bool newVersion = stored != null && options.ReplaceIfExists;
        DSID id = stored != null && !newVersion
            ? stored.DSID
            : _store.NewDSID(dsFile.DSID?.Guid is Guid sent && sent != Guid.Empty && !newVersion ? dsFile.DSID : new DSID(Guid.NewGuid()));

        if (bytes is { Length: > 0 })
        {
            string path = stored?.Filepath ?? FileMethods.GetFilePath(ResultsFolder(args), id.Guid.ToString(), dsFile.FileExtension);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, bytes);
            SetMember(dsFile, "filepath", path);
            SetMember(dsFile, "binaryData", null);
            dsFile.Md5Checksum = MD5.HashData(bytes);
            dsFile.Sha1Checksum = SHA1.HashData(bytes);
        }
        if (!dsFile.CreatedDatetimeIsSpecified)
        {
            dsFile.CreatedDatetime = DateTimeOffset.Now;
        }
        var metadata = (DsMetadata)Member(dsFile, "_metadata");
        dsFile.Metadata = null;
        dsFile.Thumbnail = null;
        dsFile.DSID = id;

        _store.Rows<DsFile>().Replace(f => f.DSID == id, dsFile);
        _store.Rows<FileLinks>().Replace(l => l.FileID == id, new FileLinks(id,
            activityExecID ?? previous?.ExecutionID,
            attachToElementID ?? previous?.AttachedToID,
            previous?.FirstVersionID ?? id,
            newVersion ? null : previous?.MetadataID,
            false));
        RecordSource(id, sessionHandle, args);
        DsMetadata saved = string.IsNullOrEmpty(metadata?.MetadataXML) ? null : SaveMetadataOf(dsFile, metadata.MetadataXML, cacheToDisk: true);
        return new SaveFileReturnVals { ElementID = id, MetadataID = saved?.DSID, MetadataCacheFilePath = saved?.CacheFilePath };
    }

    public DSID SaveThumbnail(DsThumbnail dsThumbnail, DSID thumbnailForFileID, SessionHandle sessionHandle, MethodArgs args)
    {
        if (dsThumbnail == null || dsThumbnail.BinaryData is not { Length: > 0 } && string.IsNullOrEmpty((string)Member(dsThumbnail, "FilePath")))
        {
            throw new DSArgumentException("SaveThumbnail needs a thumbnail with bytes or a path.");
        }
        DsFile file = FindFile(thumbnailForFileID) ?? throw new DSDataNotFoundException($"There is no file {thumbnailForFileID} to save a thumbnail for.");
        dsThumbnail.AssociatedFileDSID = file.DSID;
        dsThumbnail.DSID = FindThumbnail(dsThumbnail.DSID)?.DSID ?? _store.NewDSID(dsThumbnail.DSID);
        if (dsThumbnail.BinaryData is { Length: > 0 } bytes)
        {
            string path = FileMethods.GetFilePath(ResultsFolder(args), file.DSID.Guid + "_tn", dsThumbnail.FileExtension);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, bytes);
            SetMember(dsThumbnail, "FilePath", path);
            dsThumbnail.BinaryData = null;
        }
        _store.Rows<DsThumbnail>().Replace(t => t.AssociatedFileDSID == file.DSID || t.DSID == dsThumbnail.DSID, dsThumbnail);
        RecordSource(dsThumbnail.DSID, sessionHandle, args);
        return dsThumbnail.DSID;
    }

    public DsThumbnail GetThumbnail(DSID fileID, bool createIfMissing, SessionHandle sessionHandle, MethodArgs args)
    {
        DsThumbnail thumbnail = ThumbnailOf(fileID);
        if (thumbnail != null || !createIfMissing || FindFile(fileID) is not DsFile file)
        {
            return thumbnail;
        }
        try
        {
            using Image image = Image.Load(GetFileBinaryData(file.DSID, args));
            int size = ((ThumbnailMethodArgs)args).ThumbnailSize;
            image.Mutate(i => i.Resize(new ResizeOptions { Size = new Size(size, size), Mode = ResizeMode.Max }));
            var png = new MemoryStream();
            image.SaveAsPng(png);
            SaveThumbnail(new DsThumbnail(png), file.DSID, sessionHandle, args);
        }
        catch (Exception e) when (e is ImageFormatException or NotSupportedException)
        {
            return null;
        }
        return ThumbnailOf(file.DSID);
    }

    public DsFile GetFile(DSID fileID, bool includeThumbnail, bool latestVersion, bool excludeBinaryData, MethodArgs args)
    {
        DsFile file = FindFile(fileID);
        if (file != null && latestVersion)
        {
            DSID first = FileLinksOf(file.DSID).FirstVersionID;
            file = _store.Rows<DsFile>().Where(f => FileLinksOf(f.DSID)?.FirstVersionID == first).MaxBy(f => f.DSID.IntValue);
        }
        return file == null ? null : FileReply(file, includeThumbnail, excludeBinaryData);
    }

    public DsFile GetFile_ByFilepath(string filepath, bool includeThumbnail, bool excludeBinaryData, MethodArgs args)
    {
        DsFile file = _store.Rows<DsFile>().Where(f => f.Filepath == filepath).MaxBy(f => f.DSID.IntValue);
        return file == null ? null : FileReply(file, includeThumbnail, excludeBinaryData);
    }

    public byte[] GetFileBinaryData(DSID fileID, MethodArgs args)
    {
        DsThumbnail thumbnail = FindThumbnail(fileID);
        string path = thumbnail != null
            ? (string)Member(thumbnail, "FilePath")
            : (FindFile(fileID) ?? throw new DSDataNotFoundException($"There is no file {fileID}.")).Filepath;
        return thumbnail?.BinaryData ?? ReadBytes(path) ?? throw new DSIOException($"The bytes of file {fileID} are not at {path}.");
    }

    public FileBinaryDataStatus GetFileBinaryDataStatus(DSID fileID, string filepath, MethodArgs args)
    {
        string path = DSID.IsNullOrEmpty(fileID) ? filepath : FindFile(fileID)?.Filepath;
        if (string.IsNullOrEmpty(path))
        {
            return FileBinaryDataStatus.DataNotFound;
        }
        if (!File.Exists(path))
        {
            return FileBinaryDataStatus.FileReadErrorFileNotFound;
        }
        try
        {
            using (File.OpenRead(path))
            {
                return FileBinaryDataStatus.FileExistsAndCanBeRead;
            }
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException)
        {
            return FileBinaryDataStatus.FileReadErrorErrorAccessingFile;
        }
    }

    public DsFile.FileContext GetDsFileContext(DSID fileID, MethodArgs args)
    {
        DsFile file = FindFile(fileID) ?? throw new DSDataNotFoundException($"There is no file {fileID}.");
        ActivityExecution execution = FileExecution(FileLinksOf(file.DSID).ExecutionID);
        ActivityExecution job = execution;
        while (FileExecution(job?.ParentActivityExecution?.DSID) is ActivityExecution parent && parent != job)
        {
            job = parent;
        }
        var context = new DsFile.FileContext();
        SetMember(context, nameof(context.DsServiceInstance), Dns.GetHostName().ToLowerInvariant() + StandIn.ServicePath);
        SetMember(context, nameof(context.DbFriendlyName), "Data Services stand-in");
        SetMember(context, nameof(context.DbToolType), "in-memory");
        SetMember(context, nameof(context.ActivityExecNodeName), execution?.NodeName);
        SetMember(context, nameof(context.JobDSID), job?.DSID);
        SetMember(context, nameof(context.JobName), job?.NodeName);
        return context;
    }

    public ElementType GetElementType(DSID elementID, MethodArgs args)
    {
        Element element = _store.Elements().FirstOrDefault(e => Same(e.DSID, elementID))
            ?? throw new DSDataNotFoundException($"There is no element {elementID}.");
        return (ElementType)Member(element, "ElementType");
    }

    public List<DsFile> GetDsFilesByActivityExecutionSubtree_v2(DSID activityExecutionID, bool includeSoftDeleted, bool includeThumbnail, int maxRecursionDepth, MethodArgs args)
    {
        var subtree = new List<DSID> { activityExecutionID };
        List<DSID> level = subtree;
        for (int depth = 0; depth != maxRecursionDepth && level.Count > 0; depth++)
        {
            level = _store.Elements().OfType<ActivityExecution>()
                .Where(e => level.Any(p => Same(e.ParentActivityExecution?.DSID, p)) && !subtree.Any(s => Same(e.DSID, s)))
                .Select(e => e.DSID).ToList();
            subtree.AddRange(level);
        }
        return FilesOf(l => subtree.Any(e => Same(l.ExecutionID, e) || Same(l.AttachedToID, e)), includeSoftDeleted, includeThumbnail);
    }

    public List<DsFile> GetDsFilesByElementGroupID(DSID elementGroupID, bool includeSoftDeleted, bool includeThumbnail, MethodArgs args)
    {
        List<DSID> members = _store.Rows<StoredGroupMember>().Where(m => Same(m.GroupID, elementGroupID)).Select(m => m.Member.DSID).ToList();
        return FilesOf(l => Same(l.AttachedToID, elementGroupID) || members.Any(m => Same(l.FileID, m)), includeSoftDeleted, includeThumbnail);
    }

    public DSID SaveTemLinkXml(string fileContent, SessionHandle sessionHandle, MethodArgs args)
    {
        try
        {
            new XmlDocument { XmlResolver = null }.LoadXml(fileContent ?? "");
        }
        catch (XmlException e)
        {
            throw new DSArgumentException("The TemLink file is not well-formed XML: " + e.Message);
        }
        string extension = Path.GetExtension((args as SaveTemLinkXmlMethodArgs)?.FilePath);
        var file = new DsFile(Encoding.UTF8.GetBytes(fileContent), string.IsNullOrEmpty(extension) ? "xml" : extension);
        DSID id = SaveFile_v2(file, null, null, sessionHandle, null).ElementID;
        SaveMetadataOf(FindFile(id), fileContent, cacheToDisk: false);
        return id;
    }

    public List<MetrologySessionActivityExecution> GetMetrologyByFileID(DSID fileID, bool filterVisibleOnly, MethodArgs args)
    {
        List<FileMetrologySession> links = _store.Rows<FileMetrologySession>().Where(l => Same(l.FileID, fileID));
        return _store.Elements().OfType<MetrologySessionActivityExecution>()
            .Where(s => links.Any(l => Same(l.SessionID, s.DSID)) && (!filterVisibleOnly || s.IsVisible))
            .ToList();
    }

    private int DeleteFile(DSID elementID, bool hardDelete, DeleteElementMethodArgs args)
    {
        if (FindThumbnail(elementID) is DsThumbnail thumbnail)
        {
            return RemoveThumbnail(thumbnail, args);
        }
        DsFile file = FindFile(elementID);
        if (file == null)
        {
            return 0;
        }
        FileLinks links = FileLinksOf(file.DSID);
        if (!hardDelete)
        {
            _store.Rows<FileLinks>().Replace(l => l.FileID == file.DSID, links with { SoftDeleted = true });
            return 1;
        }
        if (!args.SkipDeletePhysicalFiles && _store.Rows<DsFile>().Where(f => f.Filepath == file.Filepath).Count == 1)
        {
            DeleteFromDisk(file.Filepath, args);
        }
        int removed = _store.Rows<DsThumbnail>().Where(t => t.AssociatedFileDSID == file.DSID).Sum(t => RemoveThumbnail(t, args));
        removed += links.MetadataID == null ? 0 : DeleteMetadata(links.MetadataID, true, args);
        _store.Rows<FileLinks>().RemoveAll(l => l.FileID == file.DSID);
        return removed + _store.Rows<DsFile>().RemoveAll(f => f.DSID == file.DSID);
    }

    private int RemoveThumbnail(DsThumbnail thumbnail, DeleteElementMethodArgs args)
    {
        if (!args.SkipDeleteThumbnailPhysicalFiles)
        {
            DeleteFromDisk((string)Member(thumbnail, "FilePath"), args);
        }
        return _store.Rows<DsThumbnail>().RemoveAll(t => t.DSID == thumbnail.DSID);
    }

    private List<DsFile> FilesOf(Func<FileLinks, bool> belongs, bool includeSoftDeleted, bool includeThumbnail)
    {
        List<FileLinks> links = _store.Rows<FileLinks>().Where(l => belongs(l) && (includeSoftDeleted || !l.SoftDeleted));
        return _store.Rows<DsFile>().Where(f => links.Any(l => l.FileID == f.DSID))
            .OrderBy(f => f.DSID.IntValue)
            .Select(f => FileReply(f, includeThumbnail, excludeBinaryData: true))
            .ToList();
    }

    private DsFile FileReply(DsFile stored, bool includeThumbnail, bool excludeBinaryData)
    {
        DsFile reply = Copy(stored);
        SetMember(reply, "binaryData", excludeBinaryData ? null : ReadBytes(reply.Filepath));
        reply.Thumbnail = includeThumbnail ? ThumbnailOf(reply.DSID) : null;
        reply.Metadata = FindMetadata(FileLinksOf(reply.DSID)?.MetadataID) ?? new DsMetadata();
        return reply;
    }

    private DsThumbnail ThumbnailOf(DSID fileID)
    {
        DsFile file = FindFile(fileID);
        DsThumbnail stored = file == null ? null : _store.Rows<DsThumbnail>().Where(t => t.AssociatedFileDSID == file.DSID).FirstOrDefault();
        if (stored == null)
        {
            return null;
        }
        DsThumbnail reply = Copy(stored);
        reply.BinaryData ??= ReadBytes((string)Member(reply, "FilePath"));
        return reply;
    }

    private string ResultsFolder(MethodArgs args) => (args as SaveFileMethodArgs)?.Subfolder is { Length: > 0 } subfolder
        ? Path.Combine(GetDefaultResultsPath_v2(null), FileMethods.CleanFilePath(subfolder).TrimStart('/', '\\'))
        : GetDefaultResultsPath_v2(null);

    private DsFile FindFile(DSID id) => _store.Rows<DsFile>().Where(f => Same(f.DSID, id)).FirstOrDefault();

    private DsThumbnail FindThumbnail(DSID id) => _store.Rows<DsThumbnail>().Where(t => Same(t.DSID, id)).FirstOrDefault();

    private FileLinks FileLinksOf(DSID fileID) => _store.Rows<FileLinks>().Where(l => l.FileID == fileID).FirstOrDefault();

    private ActivityExecution FileExecution(DSID id) => _store.Elements().OfType<ActivityExecution>().FirstOrDefault(e => Same(e.DSID, id));
}

/// <summary>
/// What the files and metadata handlers share: id matching, copies of stored rows, the library's
/// internal members and the files on disk.
/// </summary>
internal static class FileRecords
{
    private const BindingFlags Inside = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    public static void DeleteFromDisk(string path, DeleteElementMethodArgs args)
    {
        try
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }
        catch (Exception e) when ((e is IOException or UnauthorizedAccessException) && !args.IgnorePhysicalFileDeleteError)
        {
            throw new DSIOException($"Could not delete {path}: {e.Message}");
        }
    }

    public static byte[] ReadBytes(string path) => File.Exists(path) ? File.ReadAllBytes(path) : null;

    public static T Copy<T>(T value)
    {
        var serializer = new DataContractSerializer(typeof(T));
        var stream = new MemoryStream();
        serializer.WriteObject(stream, value);
        stream.Position = 0;
        return (T)serializer.ReadObject(stream);
    }

    /// <summary>
    /// The library keeps these members internal; the stand-in reads and writes them as its serializer does.
    /// </summary>
    public static object Member<T>(T owner, string name) =>
        typeof(T).GetField(name, Inside) is FieldInfo field ? field.GetValue(owner) : typeof(T).GetProperty(name, Inside).GetValue(owner);

    public static void SetMember<T>(T owner, string name, object value)
    {
        if (typeof(T).GetField(name, Inside) is FieldInfo field)
        {
            field.SetValue(owner, value);
        }
        else
        {
            typeof(T).GetProperty(name, Inside).SetValue(owner, value);
        }
    }
}
