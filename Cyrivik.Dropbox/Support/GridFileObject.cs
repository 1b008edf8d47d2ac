/*
 * Adapts a FileSystemObject for display as a grid row by forwarding almost every property straight
 * to the wrapped record. Only the selection flag lives in this wrapper. Members marked
 * Browsable(false) stay usable from code but are left out of a grid that builds its columns from
 * properties.
 */
using System;
using System.Drawing;
using System.ComponentModel;

using Cyrivik.Dropbox.CommonLibrary;
using Cyrivik.APICore.Objects;
using System.Web;

namespace Cyrivik.Dropbox.Support
{
    class GridFileObject
    {
        private FileSystemObject internalObject;
        /// <summary>
        /// Held only here and never written to the record, so checkbox state is lost whenever a new
        /// wrapper is built for the same record.
        /// </summary>
        private bool isSelected;
        private Image extensionIcon;

        public GridFileObject(FileSystemObject incoming) { this.internalObject = incoming; }

        [Browsable(false)]
        public FileSystemObject InternalObject { get { return this.internalObject; } }

        public bool IsSelected { get { return this.isSelected; } set { this.isSelected = value; } }
        public Image ExtensionIcon { 
            get { 
                Image ico = this.extensionIcon; 
                if (ico != null) return ico;
                // Built on the first read and kept for later reads; if the system icon lookup throws
                // for any reason, the image from Functions.NodeFileImageFetcher is used instead.
                try { using (Icon shellIcon = Icons.IconFromExtension(this.DocumentExtension, Icons.SystemIconSize.Small)) ico = shellIcon.ToBitmap(); } 
                catch { ico = Functions.NodeFileImageFetcher(this.DocumentExtension); } 
                return this.extensionIcon = ico; 
            } 
        }
        [Browsable(false)]
        public int UniqueID { get { return this.InternalObject.Id; } }
        [Browsable(false)]
        public string DocumentFullname { get { return string.Format("{0}.{1}", this.DocumentName, this.DocumentExtension); } }
        /// <summary>
        /// Writes straight through to the record's title.
        /// </summary>
        public string DocumentName { get { return this.InternalObject.ObjectTitle; } set { this.InternalObject.ObjectTitle = value; } }
        public string DocumentExtension { get { return this.InternalObject.FileType; } }
        /// <summary>
        /// Scales the stored value by 1024, so a stored 5 shows as 5120, while a null size stays
        /// null rather than becoming 0.
        /// </summary>
        public int? FileSize { get{ return this.InternalObject.FileSize == null ? null : this.InternalObject.FileSize * 1024; } }
        public int? FileVersion { get { return this.InternalObject.ObjectVersion; } }
        public DateTime? CreatedOn { get { return this.InternalObject.CreatedOn; } }
        public string CreatedBy { get { return this.InternalObject.CreatedBy; } }
        public DateTime? LastModifiedOn { get { return this.InternalObject.LastModified; } }
        public string LastModifiedBy { get { return this.InternalObject.LastModifiedBy; } }
    }
}
