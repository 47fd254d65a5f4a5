/*
 * Wraps a Project with its business, member and owner entities, property dictionary, metas,
 * extension and shared-user Guids as one serializable object with value equality. Id, Version,
 * Timestamp and IsRemoved read through to the wrapped Project, falling back to Guid.Empty, 0,
 * DateTime.MinValue and false when it is null, and their setters discard any value. Equals
 * compares the fields through EquatableUtils, GetHashCode folds the same fields, and the == and !=
 * overloads settle reference and null cases before calling Equals.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Extension;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.ServerCluster.Client
{
    [Serializable]
    [DataContract]
    public class ProjectLong : NotifiableObject, IEquatable<ProjectLong>, IObjectBase, IObjectBase<Guid>
    {
        /// <summary>
        /// Backing store for SharedToUsers; the constructor starts it as an empty list, but the
        /// setter accepts null.
        /// </summary>
        private IList<Guid> m_sharedToUsers;

        [DataMember]
        public Project Project { get; set; }
        [DataMember]
        public IList<Object.Entity> BusinessEntities { get; set; }
        [DataMember]
        public IList<Object.Entity> MemberEntities { get; set; }
        [DataMember]
        public Object.Entity OwnerEntity { get; set; }
        [DataMember]
        public IDictionary<Guid, ProjectProperty> Properties { get; set; }
        [DataMember]
        public IList<ProjectMeta> ProjectMetas { get; set; }
        [DataMember]
        public ProjectExtension Extension { get; set; }
        /// <summary>
        /// This is an explicit interface member, reachable only through an IObjectBase&lt;Guid&gt;
        /// reference; it has no DataMember, so the Id is not serialized on its own and is read from
        /// Project.
        /// </summary>
        Guid IObjectBase<Guid>.Id { get { return this.Project == null ? Guid.Empty : this.Project.Id; } set { } }
        /// <summary>
        /// Version, Timestamp and IsRemoved carry no DataMember attribute, so DataContract
        /// serialization skips them; after deserialization they are read again from Project.
        /// </summary>
        public int Version { get { if (this.Project == null) return 0; else return this.Project.Version; } set { } }
        public DateTime Timestamp { get { if (this.Project == null) return DateTime.MinValue; else return this.Project.Timestamp; } set { } }
        [DataMember]
        public IList<Guid> SharedToUsers { get { return m_sharedToUsers; } set { this.m_sharedToUsers = value; } }
        public bool IsRemoved { get { return this.Project == null ? false : this.Project.IsRemoved; } set { } }

        /// <summary>
        /// Project, OwnerEntity, Properties, ProjectMetas and Extension start null.
        /// DataContractSerializer does not run constructors, so a deserialized instance gets its
        /// lists only from the serialized data.
        /// </summary>
        public ProjectLong() : base()
        {
            m_sharedToUsers = new List<Guid>();
            BusinessEntities = new List<Object.Entity>();
            MemberEntities = new List<Object.Entity>();
        }
        public bool Equals(ProjectLong other)
        {
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (other == null)
            {
                return false;
            }
            // Unlike ProjectClientRecord, Project is compared with EquatableUtils.IsObjectEqual;
            // the derived Id, Version, Timestamp and IsRemoved are not compared directly.
            return EquatableUtils.IsObjectEqual(Project, other.Project) &&
                EquatableUtils.IsObjectEqual(OwnerEntity, other.OwnerEntity) &&
                EquatableUtils.IsListEqual(BusinessEntities, other.BusinessEntities) &&
                EquatableUtils.IsListEqual(MemberEntities, other.MemberEntities) &&
                EquatableUtils.IsObjectEqual(OwnerEntity, other.OwnerEntity) &&
                EquatableUtils.IsDictionaryEqual(Properties, other.Properties) &&
                EquatableUtils.IsListEqual(ProjectMetas, other.ProjectMetas) &&
                EquatableUtils.IsObjectEqual(Extension, other.Extension) &&
                EquatableUtils.IsListEqual(SharedToUsers, other.SharedToUsers);
                
        }
        public override bool Equals(object obj)
        {
            if(ReferenceEquals(obj, this))
            {
                return true;
            }
            if(ReferenceEquals(obj, null))
            {
                return false;
            }
            // An exact type match is required, so subclass and base-class instances never compare
            // equal.
            if(obj.GetType() != this.GetType())
            {
                return false;
            }
            return Equals((ProjectLong)obj);
        }
        public static bool operator ==(ProjectLong obj1, ProjectLong obj2)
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
        public static bool operator !=(ProjectLong obj1, ProjectLong obj2)
        {
            return !(obj1 == obj2);
        }
        /// <summary>
        /// obj1.Equals(obj2) resolves to Equals(object) here, so an operand of another type is
        /// rejected by the type check.
        /// </summary>
        public static bool operator ==(ProjectLong obj1, object obj2)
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
        public static bool operator !=(ProjectLong obj1, object obj2)
        {
            return !(obj1 == obj2);
        }
        public static bool operator ==(object obj1, ProjectLong obj2)
        {
            if (ReferenceEquals(obj1, obj2))
            {
                return true;
            }
            if (ReferenceEquals(obj1, null) || ReferenceEquals(obj2, null))
            {
                return false;
            }
            return obj2.Equals(obj1);
        }
        public static bool operator !=(object obj1, ProjectLong obj2)
        {
            return !(obj1 == obj2);
        }
    
        public override int GetHashCode()
        {
            // Folds the same eight fields that Equals compares, multiplying by 397 before each
            // XOR, so swapping the values of two fields changes the hash.
            return ((((((EquatableUtils.GetObjectHashCode(Project) * 397 ^
                EquatableUtils.GetListHashCode(BusinessEntities)) * 397 ^
                EquatableUtils.GetListHashCode(MemberEntities)) * 397 ^
                EquatableUtils.GetObjectHashCode(OwnerEntity)) * 397 ^
                EquatableUtils.GetDictionaryHashCode(Properties)) * 397 ^
                EquatableUtils.GetListHashCode(ProjectMetas)) * 397 ^
                EquatableUtils.GetObjectHashCode(Extension)) * 397 ^
                EquatableUtils.GetListHashCode(SharedToUsers);
        }
    }
}
