using System;
using System.Runtime.Serialization;

namespace PELDEBEX.ServerCluster.Property
{
    /// <summary>
    /// An e-mail address of a company or contact.
    /// </summary>
    [Serializable]
    [DataContract]
    public class EmailAddress
    {
    }

    /// <summary>
    /// A phone number of a company or contact.
    /// </summary>
    [Serializable]
    [DataContract]
    public class PhoneNumber
    {
    }

    /// <summary>
    /// A postal address of a company or contact.
    /// </summary>
    [Serializable]
    [DataContract]
    public class PostAddress
    {
    }
}
