/*
 * Exercises the file API of the fixture's service end to end: saving files from bytes or streams
 * with thumbnails, reading them back by id, path and latest version, listing files attached to a
 * parent or grouped in an element, and deleting with or without the stored bytes. Further tests
 * cover thumbnail creation from images, TemLink XML files, metrology sessions, local path cleaning
 * and image metadata. Nearly every test starts from Saved, which stores a small tif made of random
 * bytes from Bytes(), so content and checksums never match rows left by earlier runs.
 */
using System.Security.Cryptography;
using System.Text;
using Rendario.DataServices.Types;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using Xunit;

namespace Rendario.DataServices.Tests;

/// <summary>
/// Classes in the same xUnit collection share one StandInFixture and do not run in parallel with
/// each other, so stored data builds up across tests and each test keys its checks on values it
/// created itself.
/// </summary>
[Collection(StandInCollection.Name)]
public class FileTests(StandInFixture standIn)
{
    /// <summary>
    /// A fixed 12-byte array used as thumbnail content; the tests only compare it byte for byte
    /// after a round trip.
    /// </summary>
    private static readonly byte[] Png = [137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13];

    /// <summary>
    /// Resolved on each access, so every call goes through the fixture's current service.
    /// </summary>
    private FileMethods Files => standIn.Service.FileMethods;

    [Fact]
    public void A_file_saved_as_bytes_with_a_thumbnail_lands_under_the_results_path_with_its_checksums()
    {
        // Bytes() returns the 16 bytes of a new Guid, so the expected content and checksums differ
        // on every run.
        byte[] bytes = Bytes();
        var file = new DsFile(bytes, "tif") { Thumbnail = new DsThumbnail(Png) };
        // The last argument is a subfolder name; the directory assertion below expects the file
        // under the default results path plus "run".
        Files.SaveFile(file, null, null, false, "run");

        // Saving assigns ids to the file and, in the same call, to its thumbnail.
        Assert.True(file.DSID.IntValue > 0);
        Assert.True(file.Thumbnail.DSID.IntValue > 0);
        // excludeBinaryData is false here so that BinaryData is filled; the checksums are compared
        // with the .NET MD5 and SHA1 of the original bytes.
        DsFile read = Files.GetFile(file.DSID, true, false, excludeBinaryData: false);
        Assert.Equal(bytes, read.BinaryData);
        Assert.Equal(MD5.HashData(bytes), read.Md5Checksum);
        Assert.Equal(SHA1.HashData(bytes), read.Sha1Checksum);
        Assert.Equal(Png, read.Thumbnail.BinaryData);
        string results = standIn.Service.SystemMethods.GetDefaultResultsPath();
        Assert.Equal(Path.Combine(results, "run"), Path.GetDirectoryName(read.Filepath));

        byte[] other = Bytes();
        // The stream is passed without being rewound after the write; the assertion below expects
        // the whole written content back.
        var written = new MemoryStream();
        written.Write(other);
        var streamed = new DsFile(written, "tif");
        Files.SaveFile(streamed);
        Assert.Equal(other, Files.GetFile(streamed.DSID).BinaryData);
    }

    [Fact]
    public void A_file_is_read_by_id_path_and_latest_version_with_its_bytes_status_and_context()
    {
        DsFile file = Saved();
        byte[] first = file.BinaryData;
        DsFile read = Files.GetFile(file.DSID);
        Assert.Equal(first, read.BinaryData);
        Assert.Equal(file.DSID, Files.GetFile_ByFilepath(read.Filepath, false, true).DSID);
        Assert.Equal(FileBinaryDataStatus.FileExistsAndCanBeRead, Files.GetFileBinaryDataStatus(file.DSID, null, null));
        // An id that was never stored gives the DataNotFound status rather than an exception.
        Assert.Equal(FileBinaryDataStatus.DataNotFound, Files.GetFileBinaryDataStatus(new DSID(long.MaxValue), null, null));
        Assert.Equal("Data Services stand-in", Files.GetDsFileContext(file.DSID).DbFriendlyName);

        DSID firstID = file.DSID;
        // Changing the bytes and saving with replaceIfExists gives the file a new DSID, which
        // makes it a new version instead of an overwrite of the first record.
        file.BinaryData = Bytes();
        Files.SaveFile(file, replaceIfExists: true);
        Assert.NotEqual(firstID, file.DSID);
        // Asking with the first id and latestVersion resolves to the newest version, which keeps
        // the filepath of the original.
        DsFile latest = Files.GetFile(firstID, false, latestVersion: true);
        Assert.Equal(file.DSID, latest.DSID);
        Assert.Equal(file.BinaryData, latest.BinaryData);
        Assert.Equal(read.Filepath, latest.Filepath);
    }

    [Fact]
    public void The_files_attached_to_an_element_or_in_a_group_are_listed_without_soft_deleted_ones_unless_asked()
    {
        DsFile source = Saved();
        // kept and softDeleted are attached to source; grouped has no parent and is reached only
        // through the element group below.
        DsFile kept = Saved(source.DSID), softDeleted = Saved(source.DSID), grouped = Saved();
        // hardDelete false keeps the record, so the plain listing hides it while the subtree
        // listing with these arguments still returns it, in save order.
        Files.DeleteFileDbData(softDeleted.DSID, hardDelete: false, deleteChildRecords: true);

        Assert.Equal(new[] { kept.DSID }, Files.GetDsFilesOfActivityExecution(source.DSID).Select(f => f.DSID));
        Assert.Equal(new[] { kept.DSID, softDeleted.DSID }, Files.GetDsFilesByActivityExecutionSubtree(source.DSID, true, false, -1).Select(f => f.DSID));
        // SaveElementGroup returns the new group's id; listing by that id yields the members in
        // the order given.
        DSID group = standIn.Service.ElementMethods.SaveElementGroup([kept, grouped], "files " + Guid.NewGuid(), null);
        Assert.Equal(new[] { kept.DSID, grouped.DSID }, Files.GetDsFilesByElement(group, null).Select(f => f.DSID));
        // Passing a file's own id to GetDsFilesByElement throws, and the message points to
        // GetDsFilesByFile.
        var byType = Assert.Throws<DSNotImplementedException>(() => Files.GetDsFilesByElement(source.DSID, null));
        Assert.Contains("GetDsFilesByFile", byType.Message);
    }

    [Fact]
    public void Deleting_a_file_removes_its_record_thumbnail_and_bytes_and_a_db_only_delete_keeps_the_bytes()
    {
        var file = new DsFile(Bytes(), "tif") { Thumbnail = new DsThumbnail(Png) };
        Files.SaveFile(file);
        string path = Files.GetFile(file.DSID).Filepath;
        DsFile dbOnly = Saved();
        string keptPath = Files.GetFile(dbOnly.DSID).Filepath;

        // DeleteFile removes the record, the thumbnail and the bytes on disk, while
        // DeleteFileDbData removes only the record.
        Files.DeleteFile(file.DSID);
        Files.DeleteFileDbData(dbOnly);

        Assert.Null(Files.GetFile(file.DSID));
        // The deleted file's thumbnail object is still held in memory, but reading its bytes
        // throws because its data is gone.
        Assert.Throws<DSDataNotFoundException>(() => Files.GetFileBinaryData(file.Thumbnail));
        Assert.False(File.Exists(path));
        Assert.Null(Files.GetFile(dbOnly.DSID));
        Assert.True(File.Exists(keptPath));
        // The db-only delete leaves the bytes on disk, so the test removes them itself.
        File.Delete(keptPath);
    }

    [Fact]
    public void A_thumbnail_is_saved_for_a_file_read_with_a_metrology_overlay_deleted_and_created_from_an_image()
    {
        DsFile file = Saved();
        // AssociatedFileDSID links this separately saved thumbnail to the file.
        var thumbnail = new DsThumbnail(Png) { AssociatedFileDSID = file.DSID };
        Files.SaveThumbnail(thumbnail);
        standIn.Service.MetadataMethods.SaveMetadata(
            new DsMetadata { MetadataXML = "<Image><PixelSize><X>0.25</X><Y>0.5</Y></PixelSize></Image>" }, file);

        Assert.Equal(Png, Files.GetThumbnail(file.DSID).BinaryData);
        // A second Service built from the host name and HTTP binding reads the same thumbnail
        // bytes as the fixture's instance.
        Assert.Equal(Png, new Service("localhost", ServiceBindingType.Http).FileMethods.GetFileBinaryData(Files.GetThumbnail(file.DSID)));
        // With a size of 256 and includeMetrology, the stored thumbnail is returned (same DSID)
        // rather than a new one.
        Assert.Equal(thumbnail.DSID, Files.GetThumbnail(file.DSID, false, null, 256, includeMetrology: true).DSID);
        Files.DeleteThumbnail(thumbnail);
        // Without the create flag, a file whose thumbnail was deleted gives null.
        Assert.Null(Files.GetThumbnail(file.DSID));

        var picture = new MemoryStream();
        new Image<Rgba32>(300, 150).SaveAsPng(picture);
        var image = new DsFile(picture.ToArray(), "png");
        Files.SaveFile(image);
        // The true flag makes the service build a thumbnail from the image: 300x150 has a 2:1
        // ratio, so a width of 128 gives a height of 64.
        DsThumbnail created = Files.GetThumbnail(image.DSID, true);
        using (Image read = Image.Load(created.BinaryData))
        {
            Assert.Equal((128, 64), (read.Width, read.Height));
        }
        // The created thumbnail is stored, so a plain read returns the same id.
        Assert.Equal(created.DSID, Files.GetThumbnail(image.DSID).DSID);
        // The random bytes of file are no image, so even with the create flag no thumbnail comes
        // back.
        Assert.Null(Files.GetThumbnail(file.DSID, true));

        var tiff = new MemoryStream();
        new Image<Rgba32>(30, 20).SaveAsTiff(tiff);
        byte[] unreadable = tiff.ToArray();
        // IndexOf finds the start of the 8-byte sequence, and the byte 8 positions after it is
        // overwritten, leaving a TIFF the thumbnail builder cannot read.
        unreadable[unreadable.AsSpan().IndexOf(new byte[] { 3, 1, 3, 0, 1, 0, 0, 0 }) + 8] = 99; // Compression tag: 1 -> 99
        var unsupported = new DsFile(unreadable, "tif");
        Files.SaveFile(unsupported);
        // An unreadable image yields null, not an exception.
        Assert.Null(Files.GetThumbnail(unsupported.DSID, true));
    }

    [Fact]
    public void A_TemLink_file_is_saved_as_a_file_with_its_xml_as_metadata()
    {
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
        const string xml = "<TemLink><Image Name=\"a.tif\" /></TemLink>";
        File.WriteAllText(path, xml);

        // The source file is deleted right after saving, so the reads below must come from the
        // stored copy.
        DSID id = Files.SaveTemLinkFile(path);
        File.Delete(path);

        DsFile file = Files.GetFile(id);
        Assert.Equal(xml, Encoding.UTF8.GetString(file.BinaryData));
        // The same XML is also stored as the file's metadata.
        Assert.Equal(xml, standIn.Service.MetadataMethods.GetMetadata(file).MetadataXML);
    }

    [Fact]
    public void The_metrology_sessions_saved_for_a_file_are_listed()
    {
        DsFile file = Saved();
        var session = new MetrologySessionActivityExecution { StartedDtm = DateTimeOffset.Now };
        // The session is tied to the file through its DSID.
        standIn.Service.ActivityMethods.SaveMetrologySession(session, file.DSID, MetrologySessionUpdateVisibilityType.Unknown);

        Assert.Equal(session.DSID, Assert.Single(Files.GetDsFileMetrology(file.DSID, false, null)).DSID);
        // A fresh file has no sessions, so the list is empty, not null.
        Assert.Empty(Files.GetDsFileMetrology(Saved().DSID, false, null));
    }

    [Fact]
    public void Local_paths_replace_invalid_characters()
    {
        // The slash in the name becomes "_", and the extension is appended, giving "a_b.tif"
        // inside the folder.
        Assert.Equal(Path.Combine("runs", "a_b.tif"), FileMethods.GetFilePath("runs", "a/b", ".tif"));
        // The second argument replaces the default "_".
        Assert.Equal("a-b", FileMethods.CleanFileName("a/b", "-"));
        // In C#, "\0" is a NUL character followed by "1"; the NUL is replaced with "_", while a
        // path keeps its separators.
        Assert.Equal("runs_1", FileMethods.CleanFilePath("runs\01"));
    }

    [Fact]
    public void Image_metadata_is_saved_next_to_the_image_read_by_id_or_image_and_deleted()
    {
        var metadataMethods = standIn.Service.MetadataMethods;
        DsFile image = Saved();
        var metadata = new DsMetadata { MetadataXML = "<Image><Detector>SE</Detector></Image>" };
        // Saving metadata for an image writes its XML to a file next to the image, with the
        // image's path and an .xml extension.
        metadataMethods.SaveMetadata(metadata, image);

        string imagePath = Files.GetFile(image.DSID).Filepath;
        Assert.Equal(Path.ChangeExtension(imagePath, ".xml"), metadata.CacheFilePath);
        Assert.Equal(metadata.MetadataXML, File.ReadAllText(metadata.CacheFilePath));
        Assert.Equal(metadata.MetadataXML, metadataMethods.GetMetadata(metadata.DSID).MetadataXML);
        Assert.Equal(metadata.DSID, metadataMethods.GetMetadata(image).DSID);

        metadataMethods.DeleteMetadata(metadata);
        Assert.Null(metadataMethods.GetMetadata(metadata.DSID));
        // After the delete, reading by image returns a new unsaved object rather than null, while
        // reading by id returns null.
        Assert.True(metadataMethods.GetMetadata(image).IsNew());
        Assert.False(File.Exists(metadata.CacheFilePath));
    }

    [Fact]
    public void Files_and_metadata_without_content_are_refused_before_any_call()
    {
        // The exceptions must come from the client's argument checks, because no server answers at
        // this address.
        var unreachable = new Service("localhost:1", ServiceBindingType.Http);

        Assert.Throws<DSArgumentException>(() => unreachable.FileMethods.SaveFile(new DsFile { FileType = FileType.TiffImage }));
        // Bytes without an extension leave the file with no type, which is refused like a file
        // without content.
        Assert.Throws<DSArgumentException>(() => unreachable.FileMethods.SaveFile(new DsFile(Bytes())));
        Assert.Throws<DSArgumentException>(() => unreachable.MetadataMethods.SaveMetadata(new DsMetadata { MetadataXML = "" }));
    }

    private DsFile Saved(DSID attachTo = null)
    {
        // Every file is saved with the "tif" extension.
        var file = new DsFile(Bytes(), "tif");
        // attachTo null stores a file with no parent.
        Files.SaveFile(file, null, attachTo);
        return file;
    }

    private static byte[] Bytes() => Guid.NewGuid().ToByteArray();
}
