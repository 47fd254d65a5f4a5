using System;
using System.Runtime.Serialization;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Entity
{
    /// <summary>
    /// A category that groups companies, contacts and projects.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Category : IObjectBase
    {
        [DataMember]
        public Guid Id { get; set; }
        [DataMember]
        public int Version { get; set; }
        [DataMember]
        public DateTime Timestamp { get; set; }
        [DataMember]
        public bool IsRemoved { get; set; }
    }

    /// <summary>
    /// A company.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Company : IObjectBase
    {
        [DataMember]
        public Guid Id { get; set; }
        [DataMember]
        public int Version { get; set; }
        [DataMember]
        public DateTime Timestamp { get; set; }
        [DataMember]
        public bool IsRemoved { get; set; }
    }

    /// <summary>
    /// A contact person.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Contact : IObjectBase
    {
        [DataMember]
        public Guid Id { get; set; }
        [DataMember]
        public int Version { get; set; }
        [DataMember]
        public DateTime Timestamp { get; set; }
        [DataMember]
        public bool IsRemoved { get; set; }
    }

    /// <summary>
    /// A project.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Project : IObjectBase
    {
        [DataMember]
        public Guid Id { get; set; }
        [DataMember]
        public int Version { get; set; }
        [DataMember]
        public DateTime Timestamp { get; set; }
        [DataMember]
        public bool IsRemoved { get; set; }
    }

    /// <summary>
    /// A company together with the entity that owns it.
    /// </summary>
    [Serializable]
    [DataContract]
    public class CompanyOwner
    {
    }

    /// <summary>
    /// A contact together with the entity that owns it.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ContactOwner
    {
    }

    /// <summary>
    /// An entity taking part in a project.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ProjectParticipant
    {
    }

    /// <summary>
    /// A named property of a project.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ProjectProperty
    {
    }

    /// <summary>
    /// A scanned business card of a contact.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BusinessCardLong
    {
    }

    /// <summary>
    /// A photo of a contact.
    /// </summary>
    [Serializable]
    [DataContract]
    public class PhotoLong
    {
    }
}
