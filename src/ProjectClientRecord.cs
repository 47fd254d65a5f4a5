/*
 * Bundles a Project with its participant lists, business entities, a ProjectMessageType and an
 * exception message into one serializable record with value equality. Each filled constructor sets
 * the project, message type and participants plus at most one further list, leaving the rest null.
 * Equals compares all six fields, using EquatableUtils for the lists, and GetHashCode folds the
 * same six fields. The == and != overloads, including the mixed object forms, settle reference and
 * null cases before calling Equals.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.ServerCluster.Client
{
    [Serializable]
    [DataContract]
    public class ProjectClientRecord : IEquatable<ProjectClientRecord>
    {
        [DataMember]
        public Project Project { get; set; }
        [DataMember]
        public IList<ProjectParticipant> ProjectParticipants { get; set; }
        [DataMember]
        public IList<ProjectParticipant> ChangedProjectParticipants { get; set; }
        [DataMember]
        public IList<Object.Entity> BusinessEntities { get; set; }
        [DataMember]
        public ProjectMessageType ProjectMessageType { get; set; }
        /// <summary>
        /// No constructor sets ExceptionMessage, so callers assign it afterwards; it takes part in
        /// both equality and hashing.
        /// </summary>
        [DataMember]
        public string ExceptionMessage { get; set; }

        public ProjectClientRecord()
        {
        }
        public ProjectClientRecord(Project project, ProjectMessageType projectMessageType, IList<ProjectParticipant> projectParticipants)
        {
            Project = project;
            this.ProjectMessageType = projectMessageType;
            ProjectParticipants = projectParticipants;
        }
        public ProjectClientRecord(Project project, ProjectMessageType projectMessageType, IList<ProjectParticipant> projectParticipants, IList<Object.Entity> businessEntities)
        {
            Project = project;
            this.ProjectMessageType = projectMessageType;
            ProjectParticipants = projectParticipants;
            BusinessEntities = businessEntities;
        }
        /// <summary>
        /// This constructor has the same arity as the businessEntities one, so a bare null fourth
        /// argument is ambiguous and does not compile; cast it to the intended list type.
        /// </summary>
        public ProjectClientRecord(Project project, ProjectMessageType projectMessageType, IList<ProjectParticipant> projectParticipants, IList<ProjectParticipant> changedProjectParticipants)
        {
            Project = project;
            this.ProjectMessageType = projectMessageType;
            ProjectParticipants = projectParticipants;
            ChangedProjectParticipants = changedProjectParticipants;
        }
        public bool Equals(ProjectClientRecord other)
        {
            if(ReferenceEquals(other, this))
            {
                return true;
            }
            // This resolves to the ProjectClientRecord == overload, which answers a null operand
            // with reference checks before it would reach Equals, so there is no recursion.
            if(other == null)
            {
                return false;
            }
            // Project is compared with Project's own == operator, which is reference equality
            // unless Project overloads it; the lists go through EquatableUtils.IsListEqual.
            return Project == other.Project &&
                EquatableUtils.IsListEqual(ProjectParticipants, other.ProjectParticipants) &&
                EquatableUtils.IsListEqual(ChangedProjectParticipants, other.ChangedProjectParticipants) &&
                EquatableUtils.IsListEqual(BusinessEntities, other.BusinessEntities) &&
                ProjectMessageType == other.ProjectMessageType &&
                ExceptionMessage == other.ExceptionMessage;
        }
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, this))
            {
                return true;
            }
            if (ReferenceEquals(obj, null))
            {
                return false;
            }
            // An exact type match is required, so a subclass instance never equals a base-class
            // instance here.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }
            return Equals((ProjectClientRecord)obj);
        }
        public static bool operator ==(ProjectClientRecord obj1, ProjectClientRecord obj2)
        {
            if (ReferenceEquals(obj1, obj2))
            {
                return true;
            }
            if (ReferenceEquals(obj1, null) || ReferenceEquals(obj2, null))
            {
                return false;
            }
            return obj1.Equals(obj2);
        }
        public static bool operator !=(ProjectClientRecord obj1, ProjectClientRecord obj2)
        {
            return !(obj1 == obj2);
        }
        /// <summary>
        /// obj1.Equals(obj2) resolves to Equals(object) here, so a right operand of another type
        /// fails the type check and yields false.
        /// </summary>
        public static bool operator ==(ProjectClientRecord obj1, object obj2)
        {
            if (ReferenceEquals(obj1, obj2))
            {
                return true;
            }
            if (ReferenceEquals(obj1, null) || ReferenceEquals(obj2, null))
            {
                return false;
            }
            return obj1.Equals(obj2);
        }
        public static bool operator !=(ProjectClientRecord obj1, object obj2)
        {
            return !(obj1 == obj2);
        }
        public static bool operator ==(object obj1, ProjectClientRecord obj2)
        {
            if (ReferenceEquals(obj1, obj2))
            {
                return true;
            }
            if (ReferenceEquals(obj1, null) || ReferenceEquals(obj2, null))
            {
                return false;
            }
            // Calls Equals on the ProjectClientRecord operand, so its type check runs whichever
            // side that operand is on.
            return obj2.Equals(obj1);
        }
        public static bool operator !=(object obj1, ProjectClientRecord obj2)
        {
            return !(obj1 == obj2);
        }
        public override int GetHashCode()
        {
            // Each step multiplies the running value by 397 and XORs in the next hash, so field
            // order matters. With Project hashing to 1 and ProjectParticipants to 2, the first
            // step gives 1*397 ^ 2 = 399.
            return ((((EquatableUtils.GetObjectHashCode(Project) * 397 ^
                EquatableUtils.GetListHashCode(ProjectParticipants)) * 397 ^
                EquatableUtils.GetListHashCode(ChangedProjectParticipants)) * 397 ^
                EquatableUtils.GetListHashCode(BusinessEntities)) * 397 ^
                ProjectMessageType.GetHashCode()) * 397 ^
                EquatableUtils.GetObjectHashCode(ExceptionMessage);
        }
    }

}
