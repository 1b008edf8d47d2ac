// Stand-in for the Cyrivik.APICore client library (whose server can't be had): the callback
// delegates and the result / progress objects every call hands back.
using System.Collections.Generic;
using Cyrivik.APICore.Enums;
using Cyrivik.APICore.EventArguments;
using Cyrivik.APICore.Objects;
using Cyrivik.APICore.TypeSafeEnums;

namespace Cyrivik.APICore.Events
{
    public delegate void OperationProgressReportEventHandler(OperationProgressEventArg e);
}

namespace Cyrivik.APICore.EventArguments
{
    public delegate void ListObjectOperationCompletedEventHandler(ListObjectOperationEventArg Result, bool GetEverything);

    public class OperationProgressEventArg
    {
        /// <summary>Percent done, 0..100.</summary>
        public int Progress { get; set; }
        /// <summary>Size of the block just moved, in KB (0 when no bytes were moved).</summary>
        public int BlockSizeInKB { get; set; }
    }

    public class OperationResult
    {
        public bool ExecutionSuccess { get; set; }
        public OperationExitStatus Status { get; set; }
        public string LastMessage { get; set; }
        public object[] Data { get; set; }
        public SessionInformation Session { get; set; }
    }

    public class ListObjectOperationEventArg : OperationResult
    {
        public List<FileSystemObject> FileSystemObjects { get; set; }
        public FileSystemType ParentFileSystemType { get; set; }
        public int ParentFolderID { get; set; }

        public ListObjectOperationEventArg() { FileSystemObjects = new List<FileSystemObject>(); }
    }
}
