/*
 * DsThumbnail holds a small JPEG or PNG image that belongs to another file's DSID. Setting its
 * bytes checks their size and leading signature and records the matching extension. SaveFileToDisk
 * writes the bytes once, to a name built from the associated GUID plus "_tn", and caches MD5 and
 * SHA-1 hashes; GetFileFromDisk reads them back through the same checks. Only validation sets
 * FileExtension, so BinaryData must be set before the path is built.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;

namespace Rendario.DataServices.Types
{
    [DataContract]
    public class DsThumbnail : Element, ISaveable, IDeletable
    {
        #region Properties
        private byte[] binaryData;
        [DataMember]
        public byte[] BinaryData
        {
            get
            {
                return binaryData;
            }
            set
            {
                binaryData = value;
                // Validation runs after the assignment, so when it throws, the field already holds
                // the rejected bytes.
                validateThumbnail();
            }
        }

        [DataMember]
        private byte[] md5Checksum;
        [DataMember]
        private byte[] sha1Checksum;
        [DataMember]
        public string FileExtension { get; private set; }
        [DataMember]
        public DSID AssociatedFileDSID { get; set; }
        [DataMember]
        internal string FilePath { get; set; }

        internal override ElementType ElementType
        {
            get
            {
                return ElementType.File;
            }
        }

        #endregion
        
        #region Constructors
        public DsThumbnail() { }

        public DsThumbnail(byte[] binaryData)
        {
            this.BinaryData = binaryData;
        }

        public DsThumbnail(Stream stream)
        {
            // Any stream other than a MemoryStream fails the cast; ToArray copies the whole buffer
            // regardless of the stream position.
            this.BinaryData = ((MemoryStream)stream).ToArray();
        }

        #endregion

        #region Methods
        private void validateThumbnail()
        {
            // Null or empty data skips every check and leaves FileExtension as it was.
            if (this.binaryData == null || this.binaryData.Length == 0)
                return;

            // Integer division lets through up to 272383 bytes (265 KiB plus 1023); 272384 bytes
            // gives 266 and throws.
            if ((this.binaryData.Length / 1024) > 265)
                throw new DSArgumentException("Thumbnails can not be more than 265kb.");

            if (!this.validHeader())
                throw new DSArgumentException("Thumbnails may only be Jpeg or Png files.");
        }

        private bool validHeader()
        {
            bool validHeader = false;

            MemoryStream ms = new MemoryStream(this.binaryData);
            if (ms.Length > 0)
            {
                byte[] header = new byte[4];
                // Both signatures and the header are decoded with the same default encoding, so a
                // byte prefix match becomes a string StartsWith.
                string jpgFormat = Encoding.Default.GetString(new byte[] { 255, 216, 255 });
                string pngFormat = Encoding.Default.GetString(new byte[] { 137, 80, 78, 71 });
                string[] headers = { jpgFormat, pngFormat };

                // Data shorter than four bytes leaves the remaining header bytes at zero; the
                // count returned by Read is not checked.
                ms.Read(header, 0, header.Length);
                foreach (string format in headers)
                {
                    if (Encoding.Default.GetString(header).StartsWith(format))
                    {
                        validHeader = true;
                        // The first entry of headers maps to the JPEG extension; any other match
                        // maps to PNG.
                        this.FileExtension = format.Equals(headers[0]) ? FileExtensions.JpegImage : FileExtensions.PngImage;
                        break;
                    }
                }
            }


            return validHeader;
        }

        public byte[] GetMd5Checksum()
        {
            // Only SaveFileToDisk sets the cached hash, so before a save each call hashes the
            // current bytes, and after one a later change of BinaryData is not reflected.
            if (this.md5Checksum != null && this.md5Checksum.Length > 0)
                return this.md5Checksum;

            return Utils.TypeUtils.GetMd5Checksum(this.BinaryData);
        }

        public byte[] GetSha1Checksum()
        {
            if (this.sha1Checksum != null && this.sha1Checksum.Length > 0)
                return this.sha1Checksum;

            return Utils.TypeUtils.GetSha1Checksum(this.BinaryData);
        }

        internal string SaveFileToDisk(string rootStoragePath, DSID associatedFileID)
        {
            return SaveFileToDisk(rootStoragePath, associatedFileID, null);
        }

        internal string SaveFileToDisk(string rootStoragePath, DSID associatedFileID, string subfolder)
        {
            // The other overloads use the AssociatedFileDSID already set, and a null value fails
            // when the GUID is read.
            this.AssociatedFileDSID = associatedFileID;
            return SaveFileToDisk(rootStoragePath, subfolder);
        }

        internal string SaveFileToDisk(string rootStoragePath)
        {
            // The cast picks the string overload, because a bare null could also match the DSID
            // one.
            return SaveFileToDisk(rootStoragePath, (string)null);
        }

        internal string SaveFileToDisk(string rootStoragePath, string subfolder)
        {
            string storagepath = Utils.TypeUtils.GetExtendedStoragePath(rootStoragePath, subfolder);
            string filename = this.AssociatedFileDSID.GuidValue.ToString() + "_tn";
            string filePath = Utils.TypeUtils.GetFilePath(storagepath, filename, this.FileExtension, "_");
            // This tests the stored FilePath, not the local path: once saved, later calls skip the
            // write and only return the freshly built path.
            if(string.IsNullOrEmpty(FilePath))
            {
                Utils.TypeUtils.SaveFileToDisk(filePath, this.BinaryData);
                this.FilePath = filePath;
                this.md5Checksum = Utils.TypeUtils.GetMd5Checksum(this.BinaryData);
                this.sha1Checksum = Utils.TypeUtils.GetSha1Checksum(this.BinaryData);
            }

            return filePath;
        }

        internal void GetFileFromDisk()
        {
            if(!string.IsNullOrEmpty(FilePath))
            {
                // Assigning through the property revalidates the loaded bytes and resets
                // FileExtension.
                this.BinaryData = Utils.TypeUtils.GetFileDataFromDisk(this.FilePath);
            }
            
        }
        #endregion

        #region Interfaces
        public void Save()
        {
            Service.FileMethods.SaveThumbnail(this);
        }

        public byte[] FetchBinaryData()
        {
            // Only null falls back to the service; an empty array is returned as it is.
            return BinaryData ?? Service.FileMethods.GetFileBinaryData(this);
        }
        #endregion
    }
}
