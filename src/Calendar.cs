using System;
using System.Runtime.Serialization;

namespace PELDEBEX.ServerCluster.Calendar
{
    /// <summary>
    /// A calendar of a user.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Calendar
    {
    }

    /// <summary>
    /// A reminder of a task or calendar event.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Reminder
    {
    }
}
