// Stand-in for the Data Services server: the metadata XML of images.
//
// Metadata are Rows<DsMetadata>; a file's FileLinks row names its one metadata, which a new save
// replaces. With cacheToDisk the XML is also written next to the file, to its path with the extension
// .xml (where the library looks when it deletes the file), or to <results>/<metadata id>.xml for
// metadata of no file; that path is the CacheFilePath, deleted with the metadata. A metadata not found
// reads as a new, empty DsMetadata.

using Rendario.DataServices.Types;
using static DataServicesServer.FileRecords;

namespace DataServicesServer;

public sealed partial class Handlers
{
    public DsMetadata SaveMetadata(string metadataXml, DSID imageId, bool cacheToDisk, SessionHandle sessionHandle, MethodArgs args)
    {
        if (string.IsNullOrEmpty(metadataXml))
        {
            throw new DSArgumentException("SaveMetadata needs the metadata XML.");
        }
        DsFile image = DSID.IsNullOrEmpty(imageId) ? null
            : FindFile(imageId) ?? throw new DSDataNotFoundException($"There is no image {imageId} to save metadata for.");
        DsMetadata metadata = SaveMetadataOf(image, metadataXml, cacheToDisk);
        RecordSource(metadata.DSID, sessionHandle, args);
        return metadata;
    }

    public DsMetadata GetMetadata(DSID metadataID, MethodArgs args) => FindMetadata(metadataID) ?? new DsMetadata();

    public DsMetadata GetMetadata_ByFileID(DSID imageId, MethodArgs args) =>
        FindMetadata(FileLinksOf(FindFile(imageId)?.DSID)?.MetadataID) ?? new DsMetadata();

    private DsMetadata SaveMetadataOf(DsFile image, string xml, bool cacheToDisk)
    {
        FileLinks links = image == null ? null : FileLinksOf(image.DSID);
        if (links?.MetadataID != null)
        {
            DeleteMetadata(links.MetadataID, true, new DeleteElementMethodArgs());
        }
        var metadata = new DsMetadata { DSID = _store.NewDSID(), MetadataXML = xml };
        if (cacheToDisk)
        {
            string path = string.IsNullOrEmpty(image?.Filepath)
                ? Path.Combine(GetDefaultResultsPath_v2(null), metadata.DSID.IntValue + ".xml")
                : Path.ChangeExtension(image.Filepath, ".xml");
            File.WriteAllText(path, xml);
            SetMember(metadata, nameof(metadata.CacheFilePath), path);
        }
        _store.Rows<DsMetadata>().Add(metadata);
        if (links != null)
        {
            _store.Rows<FileLinks>().Replace(l => l.FileID == links.FileID, links with { MetadataID = metadata.DSID });
        }
        return metadata;
    }

    private int DeleteMetadata(DSID elementID, bool hardDelete, DeleteElementMethodArgs args)
    {
        DsMetadata metadata = FindMetadata(elementID);
        if (metadata == null)
        {
            return 0;
        }
        if (!args.SkipDeletePhysicalFiles && !string.IsNullOrEmpty(metadata.CacheFilePath))
        {
            DeleteFromDisk(metadata.CacheFilePath, args);
        }
        foreach (FileLinks links in _store.Rows<FileLinks>().Where(l => l.MetadataID == metadata.DSID))
        {
            _store.Rows<FileLinks>().Replace(l => l.FileID == links.FileID, links with { MetadataID = null });
        }
        return _store.Rows<DsMetadata>().RemoveAll(m => m.DSID == metadata.DSID);
    }

    private DsMetadata FindMetadata(DSID id) => _store.Rows<DsMetadata>().Where(m => Same(m.DSID, id)).FirstOrDefault();
}
