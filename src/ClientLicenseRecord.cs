/*
 * Carries two license flags, IsValidLicense and IsAddRipLicense, in a record marked for both
 * DataContract and binary serialization.
 */
using System;
using System.Runtime.Serialization;

namespace PELDEBEX.ServerCluster.Client
{
    [Serializable]
    [DataContract]
    public class ClientLicenseRecord
    {
        [DataMember]
        public bool IsAddRipLicense { get; set; }
        [DataMember]
        public bool IsValidLicense { get; set; }

        /// <summary>
        /// The parameterless constructor leaves both flags false.
        /// </summary>
        public ClientLicenseRecord()
        {
        }
        public ClientLicenseRecord(bool isValidLicense, bool isAddRipLicense)
        {
            IsValidLicense = isValidLicense;
            IsAddRipLicense = isAddRipLicense;
        }
    }
}
