/*
 * Carries a ProjectLong as it was before a change and as it is after it, in a serializable data
 * contract message.
 */
using System;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Object;
using System.Runtime.Serialization;

namespace PELDEBEX.ServerCluster.Client
{
    [Serializable]
    [DataContract]
    public class ProjectChangedMessage
    {
        
        [DataMember]     
        public ProjectLong PreviousObject { get; set; }
        [DataMember]     
        public ProjectLong UpdatedObject { get; set; }
        /// <summary>
        /// The class declares no parameterless constructor, so code that creates one must supply
        /// both states.
        /// </summary>
        public ProjectChangedMessage(ProjectLong previousObject, ProjectLong updatedObject)
        {
            PreviousObject = previousObject;
            UpdatedObject = updatedObject;
        }
    }
}
