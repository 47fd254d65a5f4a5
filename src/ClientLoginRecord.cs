/*
 * Records a client login as a host name, a session Guid and a UTC timestamp, in a serializable
 * data contract.
 */
using System;
using System.Runtime.Serialization;

namespace PELDEBEX.ServerCluster.Client
{
    [Serializable]
    [DataContract]
    public class ClientLoginRecord
    {
        [DataMember]
        public Guid SessionId { get; set; }
        [DataMember]
        public string Host { get; set; }
        [DataMember]
        public DateTime Timestamp { get; set; }
        public ClientLoginRecord()
        {
        }
        /// <summary>
        /// The timestamp is taken from DateTime.UtcNow when the record is constructed, not when it
        /// is sent.
        /// </summary>
        public ClientLoginRecord(string host, Guid sessionId)
        {
            Host = host;
            SessionId = sessionId;
            Timestamp = DateTime.UtcNow;
        }
    }
}
