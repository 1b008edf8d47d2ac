// Stand-in for the Cyrivik.APICore client library (whose server can't be had): the data objects
// (folders and files, session, version and user information).
using System;
using System.Collections.Generic;
using Cyrivik.APICore.Enums;
using Cyrivik.APICore.TypeSafeEnums;

namespace Cyrivik.APICore.Objects
{
    public class FileSystemObject
    {
        public int Id { get; set; }
        public int ShareId { get; set; }
        /// <summary>Id of the containing folder (0 = space root).</summary>
        public int FolderId { get; set; }
        public FileSystemType FileSystemType { get; set; }
        public FileSystemObjectType ObjectType { get; set; }
        /// <summary>Name without extension for files.</summary>
        public string ObjectTitle { get; set; }
        /// <summary>Extension without the dot; "" for folders.</summary>
        public string FileType { get; set; }
        /// <summary>Size in KB, rounded up; null for folders.</summary>
        public int? FileSize { get; set; }
        public int? ObjectVersion { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastModified { get; set; }
        public string LastModifiedBy { get; set; }
        public bool CanRead { get; set; }
        public bool CanWrite { get; set; }
        public bool CanDownload { get; set; }
        public int? FolderCount { get; set; }
        public int? FileCount { get; set; }
        public int TaskCount { get; set; }
        public int ShareCount { get; set; }
        public int ActiveShareCount { get; set; }
        public int PendingShareCount { get; set; }
        /// <summary>In a recursive listing: the containing folder relative to the listed one ("" for direct children).</summary>
        public string FolderPath { get; set; }
        public string BasePath { get; set; }

        public string DocumentFullname
        {
            get { return ObjectType == FileSystemObjectType.Folder || string.IsNullOrEmpty(FileType) ? ObjectTitle : ObjectTitle + "." + FileType; }
        }
    }

    public class FileSystemObjectCollection : List<FileSystemObject>
    {
        public FileSystemObjectCollection() { }
    }

    public class SpaceCapacity
    {
        public long MaximumSpaceLimit { get; set; }
        public long CurrentSpaceUsed { get; set; }
    }

    public class SessionInformation
    {
        public string UtilizedSpaceType { get; set; }
        public long MaximumSpaceLimit { get; set; }
        public long CurrentSpaceUsed { get; set; }
        public SpaceCapacity CurrentCapacity { get; set; }
    }

    public class VersionInformation
    {
        public string LatestVersion { get; set; }
        public string ReleaseLink { get; set; }
        public string ReleaseNotes { get; set; }
        public string UpdateMessage { get; set; }
        public bool UpgradeAvailable { get; set; }
    }

    public class UserInformation
    {
        public string UserName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string TimeZone { get; set; }
        public bool IsGuest { get; set; }
        public bool HasPersonalSpace { get; set; }
    }
}
