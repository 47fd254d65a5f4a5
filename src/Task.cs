using System;
using System.Runtime.Serialization;

namespace PELDEBEX.ServerCluster.Task
{
    /// <summary>
    /// A task of a user or project.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Task
    {
    }

    /// <summary>
    /// A file attached to a task.
    /// </summary>
    [Serializable]
    [DataContract]
    public class TaskAttachment
    {
    }
}
