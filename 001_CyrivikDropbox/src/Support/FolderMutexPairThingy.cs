using Cyrivik.APICore.TypeSafeEnums;

namespace Cyrivik.Dropbox.Support
{
    /// <summary>
    /// Immutable pair of storage kind and folder number, used to identify a folder lock.
    /// </summary>
    internal class FolderMutexPairThingy
    {
        private readonly FileSystemType _PairFileSystemType;
        private readonly int _PairFolderID;

        public FolderMutexPairThingy(FileSystemType PairFileSystemType, int PairFolderID)
        {
            this._PairFileSystemType = PairFileSystemType;
            this._PairFolderID = PairFolderID;
        }

        public FileSystemType PairFileSystemType { get { return this._PairFileSystemType; } }
        public int PairFolderID { get { return this._PairFolderID; } }
    }
}
