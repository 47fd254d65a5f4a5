using System;
using System.Runtime.Serialization;

namespace PELDEBEX.ServerCluster.IM
{
    /// <summary>
    /// An instant-messaging account of a company or contact.
    /// </summary>
    [Serializable]
    [DataContract]
    public class IMAccount
    {
    }
}
