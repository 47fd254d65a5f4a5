using System;
using System.Runtime.Serialization;

namespace PELDEBEX.ServerCluster.Extension
{
    /// <summary>
    /// Extra data kept with a company.
    /// </summary>
    [Serializable]
    [DataContract]
    public class CompanyExtension
    {
    }

    /// <summary>
    /// Extra data kept with a contact.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ContactExtension
    {
    }

    /// <summary>
    /// Extra data kept with a project.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ProjectExtension
    {
    }
}
