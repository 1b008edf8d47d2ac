using System.ComponentModel;

namespace Cyrivik.Dropbox.Support
{
    /// <summary>
    /// A named list type for the task queue grid; as a BindingList it tells the bound grid and the
    /// task counter of every added and removed task.
    /// </summary>
    class TaskQueues : BindingList<TaskQueue>
    {
        public TaskQueues() { }
    }
}
