/*
 * Describes a directory tree with read-only nodes. Each Folder holds a path, a label taken from
 * the path's last segment, and its child folders. Instances come only from CreateInstance, because
 * the constructor is private.
 */
using System.Collections.Generic;
using System.IO;

namespace DyUi.Interfaces {
    public interface IFolder {
        string FullPath { get; }
        string FolderLabel { get; }
        IEnumerable<IFolder> Folders { get; }
    }

    public class Folder : IFolder {
        private string _folderLabel;
        private string _fullPath;
        private IEnumerable<IFolder> _folders;

        public string FolderLabel {
            get { return _folderLabel; }
            private set { _folderLabel = value; }
        }

        public string FullPath {
            get { return _fullPath; }
            private set { _fullPath = value; }
        }

        public IEnumerable<IFolder> Folders {
            get { return _folders; }
            private set { _folders = value; }
        }

        private Folder() {}

        /// <summary>
        /// The path is stored as given. AppletSubSystem passes an already resolved full path and a
        /// fully built child list.
        /// </summary>
        internal static Folder CreateInstance(string dir, IEnumerable<IFolder> folders) {
            return new Folder { FolderLabel = GetFolderLabel(dir), FullPath = dir, Folders = folders};
        }

        /// <summary>
        /// DirectoryInfo.Name gives the last path segment, so a path ending in Applets\Clock gets
        /// the label Clock.
        /// </summary>
        private static string GetFolderLabel(string fullPath) {
            return new DirectoryInfo(fullPath).Name;
        }
    }
}
