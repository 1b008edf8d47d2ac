// Stand-in for the Cyrivik.APICore client library (whose server can't be had): the local store.
// Each space is a real folder tree under the store root (<root>/Company, <root>/Personal/<user>,
// <root>/Shared); <root>/catalogue.xml gives every folder and file a stable id and every folder
// its rights. The catalogue is read and saved under one lock for each piece of work.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Cyrivik.APICore.Enums;
using Cyrivik.APICore.Objects;
using Cyrivik.APICore.TypeSafeEnums;

namespace Cyrivik.APICore
{
    /// <summary>A refused request; its message becomes the failed result's LastMessage.</summary>
    internal sealed class Refusal : Exception
    {
        public Refusal(string format, params object[] args) : base(string.Format(format, args)) { }
    }

    /// <summary>One catalogue item: a folder or file, by its space-relative path ('/'-separated).</summary>
    internal sealed class Entry
    {
        public int Id;
        public FileSystemType Space;
        public string RelPath;
        public bool IsFolder;
        public int Version = 1;
        public string CreatedBy = "system", ModifiedBy = "system";
        public bool CanRead = true, CanWrite = true, CanDownload = true;

        public string Name { get { return RelPath.Substring(RelPath.LastIndexOf('/') + 1); } }
    }

    internal sealed class Store
    {
        public enum Right { Read, Write, Download }

        private static readonly object Gate = new object();
        private static readonly FileSystemType[] Spaces = { FileSystemType.Company, FileSystemType.Personal, FileSystemType.Shared };

        private readonly string root, catalogueFile;
        private readonly UserInformation user;
        private readonly List<Entry> entries = new List<Entry>();
        private int nextId = 1;
        private bool changed;

        /// <summary>Runs one piece of work on the store under the lock; saves the catalogue if it changed.</summary>
        public static T Use<T>(string root, string sampleStore, UserInformation user, Func<Store, T> work)
        {
            lock (Gate)
            {
                Store store = new Store(root, sampleStore, user);
                try { return work(store); }
                finally { if (store.changed) store.Save(); }
            }
        }

        private Store(string root, string sampleStore, UserInformation user)
        {
            this.root = root;
            this.user = user;
            catalogueFile = Path.Combine(root, "catalogue.xml");
            if (!Directory.Exists(root) && Directory.Exists(sampleStore))
                CopyTree(sampleStore, root);
            foreach (FileSystemType space in Spaces)
                Directory.CreateDirectory(Path.Combine(root, space.ToString()));
            if (!File.Exists(catalogueFile))
                return;
            XElement catalogue = XDocument.Load(catalogueFile).Root;
            foreach (XElement x in catalogue.Elements("item"))
                entries.Add(new Entry
                {
                    Id = (int)x.Attribute("id"),
                    Space = FileSystemType.GetFileSystemType((string)x.Attribute("space")),
                    RelPath = (string)x.Attribute("path"),
                    IsFolder = (string)x.Attribute("kind") == "folder",
                    Version = (int?)x.Attribute("version") ?? 1,
                    CreatedBy = (string)x.Attribute("createdBy") ?? "system",
                    ModifiedBy = (string)x.Attribute("modifiedBy") ?? "system",
                    CanRead = (bool?)x.Attribute("canRead") ?? true,
                    CanWrite = (bool?)x.Attribute("canWrite") ?? true,
                    CanDownload = (bool?)x.Attribute("canDownload") ?? true,
                });
            nextId = Math.Max((int?)catalogue.Attribute("nextId") ?? 1, entries.Count == 0 ? 1 : entries.Max(e => e.Id) + 1);
        }

        private void Save()
        {
            new XDocument(new XElement("catalogue", new XAttribute("nextId", nextId),
                entries.OrderBy(e => e.Id).Select(e => new XElement("item",
                    new XAttribute("id", e.Id), new XAttribute("space", e.Space), new XAttribute("path", e.RelPath),
                    new XAttribute("kind", e.IsFolder ? "folder" : "file"), new XAttribute("version", e.Version),
                    new XAttribute("createdBy", e.CreatedBy), new XAttribute("modifiedBy", e.ModifiedBy),
                    new XAttribute("canRead", e.CanRead), new XAttribute("canWrite", e.CanWrite), new XAttribute("canDownload", e.CanDownload)))))
                .Save(catalogueFile);
        }

        private static void CopyTree(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string dir in Directory.GetDirectories(from))
                CopyTree(dir, Path.Combine(to, Path.GetFileName(dir)));
        }

        public static string Parent(string relPath) { int i = relPath.LastIndexOf('/'); return i < 0 ? "" : relPath.Substring(0, i); }

        public static string Join(string folderPath, string name) { return folderPath.Length == 0 ? name : folderPath + "/" + name; }

        public static string Label(Entry e) { return e.Id == 0 ? string.Format("the root of the {0} space", e.Space) : "\"" + e.Name + "\""; }

        /// <summary>Refuses empty names and names a folder tree can't hold.</summary>
        public static void CheckName(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
                throw new Refusal("The name must not be empty.");
            if (name == "." || name == ".." || name.IndexOfAny("\\/:*?\"<>|".ToCharArray()) >= 0 || name.Any(char.IsControl))
                throw new Refusal("The name \"{0}\" is not allowed (it must not be . or .. nor contain \\ / : * ? \" < > |).", name);
        }

        public string Disk(FileSystemType space, string relPath)
        {
            return Path.Combine(Path.Combine(root, space.ToString()), relPath.Replace('/', Path.DirectorySeparatorChar));
        }

        public string Disk(Entry e) { return Disk(e.Space, e.RelPath); }

        /// <summary>The user's root of a space, relative to the space folder; refuses spaces the user can't see.</summary>
        public string RootPath(FileSystemType space)
        {
            if (user.IsGuest && space != FileSystemType.Shared)
                throw new Refusal("Guest users can only use the Shared space.");
            if (space != FileSystemType.Personal)
                return "";
            if (!user.HasPersonalSpace)
                throw new Refusal("You do not have a personal space.");
            Directory.CreateDirectory(Disk(space, user.UserName));
            return user.UserName;
        }

        /// <summary>The folder or file with this id in the space (0 = the user's root of the space), as it is on disk now.</summary>
        public Entry Find(FileSystemType space, int id)
        {
            string rootPath = RootPath(space);
            if (id == 0)
                return new Entry { Id = 0, Space = space, RelPath = rootPath, IsFolder = true };
            Entry e = entries.FirstOrDefault(x => x.Id == id && x.Space == space);
            if (e == null || (rootPath.Length > 0 && !e.RelPath.StartsWith(rootPath + "/", StringComparison.Ordinal)) || !Exists(e))
                throw new Refusal("The folder or file was not found in the {0} space; it may have been moved or deleted.", space);
            return e;
        }

        public Entry FindFolder(FileSystemType space, int id)
        {
            Entry e = Find(space, id);
            if (!e.IsFolder)
                throw new Refusal("\"{0}\" is a file, not a folder.", e.Name);
            return e;
        }

        private bool Exists(Entry e) { return e.IsFolder ? Directory.Exists(Disk(e)) : File.Exists(Disk(e)); }

        private Entry Ensure(FileSystemType space, string relPath, bool isFolder)
        {
            Entry e = entries.FirstOrDefault(x => x.Space == space && x.RelPath == relPath);
            if (e == null)
            {
                e = new Entry { Id = nextId++, Space = space, RelPath = relPath, IsFolder = isFolder };
                entries.Add(e);
                changed = true;
            }
            else if (e.IsFolder != isFolder)
            {
                e.IsFolder = isFolder;
                changed = true;
            }
            return e;
        }

        /// <summary>Rights on a folder (its own and its parent folders' catalogue rights) or a file (its folder's).</summary>
        public void Rights(Entry e, out bool read, out bool write, out bool download)
        {
            read = write = download = true;
            string rootPath = RootPath(e.Space);
            string folder = e.IsFolder ? e.RelPath : Parent(e.RelPath);
            for (string p = folder; p.Length > rootPath.Length; p = Parent(p))
            {
                Entry f = entries.FirstOrDefault(x => x.Space == e.Space && x.RelPath == p);
                if (f != null) { read &= f.CanRead; write &= f.CanWrite; download &= f.CanDownload; }
            }
            if (e.Space == FileSystemType.Shared && folder.Length == 0)
                write = false;
            write &= read && !user.IsGuest;
            download &= read;
        }

        public void Require(Entry e, Right right)
        {
            bool read, write, download;
            Rights(e, out read, out write, out download);
            if (right == Right.Read && !read)
                throw new Refusal("You are not allowed to open {0}.", Label(e));
            if (right == Right.Write && !write)
                throw new Refusal(user.IsGuest ? "Guest users cannot make changes." : "You are not allowed to make changes in {0}.", Label(e));
            if (right == Right.Download && !download)
                throw new Refusal("You are not allowed to download {0}.", Label(e));
        }

        /// <summary>Refuses when a folder below e is protected (so a recursive delete would remove it).</summary>
        public void RequireChangeableTree(Entry e)
        {
            Entry locked = entries.FirstOrDefault(x => x.Space == e.Space && x.IsFolder && (!x.CanRead || !x.CanWrite) && x.RelPath.StartsWith(e.RelPath + "/", StringComparison.Ordinal));
            if (locked != null)
                throw new Refusal("{0} holds the folder {1}, which you are not allowed to change.", Label(e), Label(locked));
        }

        /// <summary>Refuses when folder dir already holds an item called name (ignoring case), other than except.</summary>
        public static void RefuseClash(string dir, string name, string except)
        {
            foreach (string item in Directory.GetFileSystemEntries(dir).Select(Path.GetFileName))
                if (string.Equals(item, name, StringComparison.OrdinalIgnoreCase) && item != except)
                    throw new Refusal("A folder or file named {0} already exists.", name);
        }

        /// <summary>The folders and files in a folder as they are on disk; catalogues new ones, forgets vanished ones.</summary>
        private List<Entry> Children(Entry folder)
        {
            foreach (Entry gone in entries.Where(x => x.Space == folder.Space && Parent(x.RelPath) == folder.RelPath && x.RelPath.Length > 0 && !Exists(x)).ToList())
                Forget(gone);
            string dir = Disk(folder);
            return Directory.GetDirectories(dir).OrderBy(Path.GetFileName, StringComparer.OrdinalIgnoreCase).Select(d => Ensure(folder.Space, Join(folder.RelPath, Path.GetFileName(d)), true))
                .Concat(Directory.GetFiles(dir).OrderBy(Path.GetFileName, StringComparer.OrdinalIgnoreCase).Select(f => Ensure(folder.Space, Join(folder.RelPath, Path.GetFileName(f)), false)))
                .ToList();
        }

        /// <summary>Describes the children of folder into list; when recursive, then everything below readable subfolders.</summary>
        public void List(Entry folder, string folderPath, bool recursive, List<FileSystemObject> list)
        {
            List<Entry> children = Children(folder);
            List<FileSystemObject> described = children.Select(c => Describe(c, folderPath)).ToList();
            list.AddRange(described);
            for (int i = 0; recursive && i < children.Count; i++)
                if (children[i].IsFolder && described[i].CanRead)
                    List(children[i], folderPath + Path.DirectorySeparatorChar + children[i].Name, true, list);
        }

        public FileSystemObject Describe(Entry e, string folderPath)
        {
            bool read, write, download;
            Rights(e, out read, out write, out download);
            string parent = Parent(e.RelPath);
            FileSystemObject o = new FileSystemObject
            {
                Id = e.Id,
                FolderId = e.Id == 0 || parent == RootPath(e.Space) ? 0 : Ensure(e.Space, parent, true).Id,
                FileSystemType = e.Space,
                ObjectVersion = e.Version,
                CreatedBy = e.CreatedBy,
                LastModifiedBy = e.ModifiedBy,
                CanRead = read,
                CanWrite = write,
                CanDownload = download,
                FolderPath = folderPath,
                FileType = "",
            };
            if (e.IsFolder)
            {
                DirectoryInfo d = new DirectoryInfo(Disk(e));
                o.ObjectType = FileSystemObjectType.Folder;
                o.ObjectTitle = e.Id == 0 ? e.Space.ToString() : e.Name;
                o.CreatedOn = d.CreationTime;
                o.LastModified = d.LastWriteTime;
                if (read)
                {
                    o.FolderCount = d.GetDirectories().Length;
                    o.FileCount = d.GetFiles().Length;
                }
            }
            else
            {
                FileInfo f = new FileInfo(Disk(e));
                o.ObjectType = FileSystemObjectType.File;
                o.ObjectTitle = Path.GetFileNameWithoutExtension(f.Name);
                o.FileType = f.Extension.TrimStart('.');
                o.FileSize = (int)((f.Length + 1023) / 1024);
                o.CreatedOn = f.CreationTime;
                o.LastModified = f.LastWriteTime;
            }
            return o;
        }

        /// <summary>Catalogues a folder or file the user just wrote into folder (a replaced file gets the next version).</summary>
        public Entry Written(Entry folder, string name, bool isFolder, bool replaced)
        {
            Entry e = Ensure(folder.Space, Join(folder.RelPath, name), isFolder);
            if (replaced)
                e.Version++;
            else
                e.CreatedBy = user.UserName;
            e.ModifiedBy = user.UserName;
            changed = true;
            return e;
        }

        /// <summary>Moves or renames e on disk to relPath (same space); the id stays, paths below follow.</summary>
        public void Relocate(Entry e, string relPath)
        {
            if (e.IsFolder)
                Directory.Move(Disk(e), Disk(e.Space, relPath));
            else
                File.Move(Disk(e), Disk(e.Space, relPath));
            string old = e.RelPath + "/";
            foreach (Entry x in entries.Where(x => x.Space == e.Space && x.RelPath.StartsWith(old, StringComparison.Ordinal)))
                x.RelPath = relPath + "/" + x.RelPath.Substring(old.Length);
            e.RelPath = relPath;
            e.ModifiedBy = user.UserName;
            changed = true;
        }

        /// <summary>Drops e and everything below it from the catalogue.</summary>
        public void Forget(Entry e)
        {
            if (entries.RemoveAll(x => x.Space == e.Space && (x.RelPath == e.RelPath || x.RelPath.StartsWith(e.RelPath + "/", StringComparison.Ordinal))) > 0)
                changed = true;
        }

        /// <summary>Whether the user has this space at all (guests only Shared; Personal only with a personal space).</summary>
        public bool CanSee(FileSystemType space)
        {
            return !((user.IsGuest && space != FileSystemType.Shared) || (space == FileSystemType.Personal && !user.HasPersonalSpace));
        }

        /// <summary>Bytes in the spaces the user can see.</summary>
        public long UsedBytes()
        {
            long used = 0;
            foreach (FileSystemType space in Spaces)
            {
                if (!CanSee(space))
                    continue;
                DirectoryInfo dir = new DirectoryInfo(Disk(space, RootPath(space)));
                if (dir.Exists)
                    used += dir.EnumerateFiles("*", SearchOption.AllDirectories).Sum(f => f.Length);
            }
            return used;
        }
    }
}
