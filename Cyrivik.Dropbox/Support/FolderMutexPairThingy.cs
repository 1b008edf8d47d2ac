/*
 * Identifies a lock target by storage kind and folder ID. Two separately built pairs with the same
 * values compare equal and hash alike, so either one finds the same entry in a hash-based
 * collection.
 */
using Cyrivik.APICore.TypeSafeEnums;

namespace Cyrivik.Dropbox.Support
{
    internal class FolderMutexPairThingy
    {
        /// <summary>
        /// Both fields are readonly, so a pair's equality and hash cannot change while it is stored
        /// as a key.
        /// </summary>
        private readonly FileSystemType _PairFileSystemType;
        private readonly int _PairFolderID;

        public FolderMutexPairThingy(FileSystemType PairFileSystemType, int PairFolderID)
        {
            this._PairFileSystemType = PairFileSystemType;
            this._PairFolderID = PairFolderID;
        }

        public FileSystemType PairFileSystemType { get { return this._PairFileSystemType; } }
        public int PairFolderID { get { return this._PairFolderID; } }

        /// <summary>Two pairs are the same lock when they name the same storage kind and folder.</summary>
        public override bool Equals(object obj)
        {
            FolderMutexPairThingy other = obj as FolderMutexPairThingy;
            return other != null && other._PairFileSystemType == this._PairFileSystemType && other._PairFolderID == this._PairFolderID;
        }

        public override int GetHashCode()
        {
            // A null storage kind hashes as 0, so the hash is just the folder ID; for example,
            // null with folder 7 gives 7.
            return (this._PairFileSystemType == null ? 0 : this._PairFileSystemType.GetHashCode()) ^ this._PairFolderID;
        }
    }
}
