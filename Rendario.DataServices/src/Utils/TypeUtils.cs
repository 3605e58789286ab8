using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Rendario.DataServices.Types;

namespace Rendario.DataServices.Utils
{
    /// <summary>
    /// Checksums, local file paths and file I/O, and comparison helpers shared by the types.
    /// </summary>
    internal static class TypeUtils
    {
        /// <summary>
        /// Folder used by GetFilePath when no folder is given.
        /// </summary>
        internal const string DefaultPath = "default_path";

        #region Checksums

        /// <summary>
        /// MD5 hash of the data, or null for null data.
        /// </summary>
        internal static byte[] GetMd5Checksum(byte[] data)
        {
            if (data == null)
                return null;

            using (var md5 = MD5.Create())
            {
                return md5.ComputeHash(data);
            }
        }

        /// <summary>
        /// MD5 hash of the UTF-8 bytes of the text, or null for null text.
        /// </summary>
        internal static byte[] GetMd5Checksum(string text)
        {
            if (text == null)
                return null;

            return GetMd5Checksum(Encoding.UTF8.GetBytes(text));
        }

        /// <summary>
        /// SHA-1 hash of the data, or null for null data.
        /// </summary>
        internal static byte[] GetSha1Checksum(byte[] data)
        {
            if (data == null)
                return null;

            using (var sha1 = SHA1.Create())
            {
                return sha1.ComputeHash(data);
            }
        }

        #endregion Checksums

        #region Paths

        /// <summary>
        /// The storage root extended by the optional subfolder. The subfolder is always taken as
        /// relative to the root, and its invalid path characters are replaced with "_".
        /// </summary>
        internal static string GetExtendedStoragePath(string rootStoragePath, string subfolder)
        {
            if (string.IsNullOrEmpty(subfolder))
                return rootStoragePath;

            string relativeSubfolder = CleanFilePath(subfolder, FileMethods.InvalidFileCharacterDefaultSubstitute)
                .TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);

            return string.IsNullOrEmpty(rootStoragePath) ? relativeSubfolder : Path.Combine(rootStoragePath, relativeSubfolder);
        }

        /// <summary>
        /// Builds folder/baseFileName.fileExtension. Characters that are invalid in a path (folder)
        /// or in a file name (base name and extension) are replaced with the substitute. A missing
        /// folder becomes DefaultPath; the extension may be given with or without its dot.
        /// </summary>
        /// <exception cref="DSArgumentException">baseFileName is null or blank.</exception>
        internal static string GetFilePath(string folder, string baseFileName, string fileExtension, string substituteForInvalidCharacters)
        {
            if (string.IsNullOrWhiteSpace(baseFileName))
                throw new DSArgumentException("baseFileName cannot be null or empty.");

            string cleanFolder = CleanFilePath(folder, substituteForInvalidCharacters);
            if (string.IsNullOrWhiteSpace(cleanFolder))
                cleanFolder = DefaultPath;

            string fileName = CleanFileName(baseFileName, substituteForInvalidCharacters);
            string extension = CleanFileName(fileExtension, substituteForInvalidCharacters);
            if (!string.IsNullOrEmpty(extension))
                extension = extension.TrimStart('.');
            if (!string.IsNullOrEmpty(extension))
                fileName = fileName + "." + extension;

            return Path.Combine(cleanFolder, fileName);
        }

        /// <summary>
        /// Replaces each character of Path.GetInvalidFileNameChars with the substitute (null
        /// removes them). Null stays null.
        /// </summary>
        internal static string CleanFileName(string fileName, string substituteForInvalidCharacters)
        {
            return replaceChars(fileName, Path.GetInvalidFileNameChars(), substituteForInvalidCharacters);
        }

        /// <summary>
        /// Replaces each character of Path.GetInvalidPathChars with the substitute (null removes
        /// them). Null stays null.
        /// </summary>
        internal static string CleanFilePath(string filePath, string substituteForInvalidCharacters)
        {
            return replaceChars(filePath, Path.GetInvalidPathChars(), substituteForInvalidCharacters);
        }

        private static string replaceChars(string value, char[] invalidChars, string substitute)
        {
            if (string.IsNullOrEmpty(value) || value.IndexOfAny(invalidChars) < 0)
                return value;

            var result = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (Array.IndexOf(invalidChars, c) >= 0)
                    result.Append(substitute);
                else
                    result.Append(c);
            }
            return result.ToString();
        }

        #endregion Paths

        #region File I/O

        /// <summary>
        /// Writes the data to the file, creating its folder when missing and replacing an existing
        /// file.
        /// </summary>
        internal static void SaveFileToDisk(string filePath, byte[] data)
        {
            string folder = Path.GetDirectoryName(filePath);
            if (!string.IsNullOrEmpty(folder))
                Directory.CreateDirectory(folder);

            File.WriteAllBytes(filePath, data);
        }

        internal static byte[] GetFileDataFromDisk(string filePath)
        {
            return File.ReadAllBytes(filePath);
        }

        /// <summary>
        /// Deletes the file; a file that does not exist counts as deleted. A failure is thrown
        /// unless args.IgnorePhysicalFileDeleteError is set.
        /// </summary>
        internal static void DeleteFileFromDisk(string filePath, DeleteElementMethodArgs args)
        {
            try
            {
                if (File.Exists(filePath))
                    File.Delete(filePath);
            }
            catch (Exception) when (args != null && args.IgnorePhysicalFileDeleteError)
            {
            }
        }

        #endregion File I/O

        #region Comparison

        /// <summary>
        /// The value, or an empty string when it is null or empty.
        /// </summary>
        internal static string Coalesce(string value)
        {
            return Coalesce(value, string.Empty);
        }

        /// <summary>
        /// The value, or the fallback when the value is null or empty.
        /// </summary>
        internal static string Coalesce(string value, string fallback)
        {
            return string.IsNullOrEmpty(value) ? fallback : value;
        }

        /// <summary>
        /// True when both lists are null, or both hold equal items in the same order.
        /// </summary>
        internal static bool ListEquals<T>(IList<T> list1, IList<T> list2)
        {
            if (ReferenceEquals(list1, list2)) return true;
            if (list1 == null || list2 == null) return false;
            if (list1.Count != list2.Count) return false;

            var comparer = EqualityComparer<T>.Default;
            for (int i = 0; i < list1.Count; i++)
            {
                if (!comparer.Equals(list1[i], list2[i]))
                    return false;
            }
            return true;
        }

        #endregion Comparison
    }
}
