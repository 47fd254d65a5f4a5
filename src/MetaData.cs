using System;
using System.Runtime.Serialization;

namespace PELDEBEX.ServerCluster.MetaData
{
    /// <summary>
    /// A custom field value of a company.
    /// </summary>
    [Serializable]
    [DataContract]
    public class CompanyMeta
    {
    }

    /// <summary>
    /// A custom field value of a contact.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ContactMeta
    {
    }

    /// <summary>
    /// A custom field value of a project.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ProjectMeta
    {
    }
}
