/*
 * Outcomes of reading a file's binary data: one success, three read errors, a conversion error and
 * DataNotFound.
 */
#region Using Statements


#endregion

namespace Rendario.DataServices.Types
{
    public enum FileBinaryDataStatus : int
    {
        Unknown = 0,

        FileExistsAndCanBeRead = 1,
        FileReadErrorFileNotFound = 2,
        FileReadErrorErrorAccessingFile = 3,
        FileReadErrorUnknown = 4,
        FileConversionError = 5,
        DataNotFound = 6
    }
}
