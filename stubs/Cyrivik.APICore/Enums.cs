// Stand-in for the Cyrivik.APICore client library (whose server can't be had): the enums and the
// type-safe FileSystemType the program uses.
using System;

namespace Cyrivik.APICore.Enums
{
    public enum OperationExitStatus { Success, Canceled, Error }

    /// <summary>Document is the same value as File.</summary>
    public enum FileSystemObjectType { File = 1, Document = 1, Folder = 2 }
}

namespace Cyrivik.APICore.TypeSafeEnums
{
    public enum OperationType { List, DownloadFile, UploadFile, CreateFolder, RenameFileSystemObject, DeleteFileSystemObject, Move, VersionCheck, GetAllowedExtensions }

    /// <summary>The three spaces; each is a single instance, so == compares them.</summary>
    public sealed class FileSystemType
    {
        public static readonly FileSystemType Company = new FileSystemType("Company");
        public static readonly FileSystemType Personal = new FileSystemType("Personal");
        public static readonly FileSystemType Shared = new FileSystemType("Shared");

        private readonly string name;

        private FileSystemType(string name) { this.name = name; }

        /// <summary>Finds the space by name (case-insensitive); an unknown name throws ArgumentException.</summary>
        public static FileSystemType GetFileSystemType(string name)
        {
            foreach (FileSystemType type in new[] { Company, Personal, Shared })
                if (string.Equals(type.name, name, StringComparison.OrdinalIgnoreCase))
                    return type;
            throw new ArgumentException(string.Format("\"{0}\" is not a known space.", name), "name");
        }

        public override string ToString() { return name; }
    }
}
