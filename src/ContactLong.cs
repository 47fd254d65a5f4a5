/*
 * Carries one Contact together with its contact details, business cards, photos, owner, IM
 * account, extension, metadata, sharing list and company name as one data-contract view.
 * IObjectBase members read through to the wrapped Contact and ignore assignments. Equals covers
 * Contact, owner, business entities, the email, phone and post address lists, shared users and
 * CompanyName. GetHashCode folds exactly those members, so the two stay consistent. Business
 * cards, photos, IM account, extension and metadata play no part in either, and the ==/!=
 * overloads reduce to ReferenceEquals checks plus Equals.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using PELDEBEX.Utils.Common;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Extension;
using PELDEBEX.ServerCluster.IM;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.ServerCluster.Client
{
    [Serializable, DataContract]
    public class ContactLong : NotifiableObject,  IEquatable<ContactLong>, IObjectBase
    {
        [DataMember]
        public Contact Contact { get; set; }
        [DataMember]
        public IList<EmailAddress> EmailAddresses { get; set; }
        [DataMember]
        public IList<PhoneNumber> PhoneNumbers { get; set; }
        [DataMember]
        public IList<PostAddress> PostAddresses { get; set; }
        [DataMember]
        public IList<BusinessCardLong> BusinessCards { get; set; }
        [DataMember]
        public IList<PhotoLong> Photos { get; set; }
        [DataMember]
        public Object.Entity OwnerEntity { get; set; }
        [DataMember]
        public IMAccount IMAccount { get; set; }
        [DataMember]
        public IList<Object.Entity> BusinessEntities { get; set; }
        [DataMember]
        public ContactExtension Extension { get; set; }
        
        /// <summary>
        /// Guids of users the contact is shared with; compared and hashed.
        /// </summary>
        [DataMember]
        public IList<Guid> SharedToUsers { get; set; }

        [DataMember]
        public IList<ContactMeta> ContactMetas { get; set; }
        /// <summary>
        /// A plain string, compared and hashed along with the other members, unlike ContactMetas.
        /// </summary>
        [DataMember]
        public string CompanyName { get; set; }

        /// <summary>
        /// Creates seven of the eight list members empty so callers can add without null checks.
        /// BusinessEntities stays null, along with Contact, OwnerEntity, IMAccount, Extension and
        /// CompanyName.
        /// </summary>
        public ContactLong()
        {
            EmailAddresses = new List<EmailAddress>();
            PhoneNumbers = new List<PhoneNumber>();
            PostAddresses = new List<PostAddress>();
            BusinessCards = new List<BusinessCardLong>();
            Photos = new List<PhotoLong>();
            SharedToUsers = new List<Guid>();
            ContactMetas = new List<ContactMeta>();
        }

        #region IObjectBase Members
        /// <summary>
        /// Explicit IObjectBase&lt;Guid&gt;.Id. It gives Guid.Empty without a Contact, and setting
        /// it does nothing.
        /// </summary>
        Guid IObjectBase<Guid>.Id
        {
            get { return Contact?.Id ?? Guid.Empty; }
            set { }
        }

        /// <summary>
        /// When Contact is null, Version, Timestamp and IsRemoved fall back to 0, DateTime.MinValue
        /// and false; all three setters discard the value.
        /// </summary>
        public int Version
        {
            get { return Contact?.Version ?? 0; }
            set { }
        }

        public DateTime Timestamp
        {
            get { return Contact?.Timestamp ?? DateTime.MinValue; }
            set { }
        }

        public bool IsRemoved
        {
            get { return Contact?.IsRemoved ?? false; }
            set { }
        }
        #endregion        

        public override int GetHashCode()
        {
            // Each call takes the running hash as a seed and mixes in one member, the same set of
            // members Equals checks, so equal views hash alike. A member added here must also be
            // added to Equals, or equal objects could hash differently.
            int result = EquatableUtils.GetObjectHashCode(Contact);
            result = EquatableUtils.GetObjectHashCode(OwnerEntity, result);
            result = EquatableUtils.GetObjectHashCode(BusinessEntities, result);
            result = EquatableUtils.GetObjectHashCode(EmailAddresses, result);
            result = EquatableUtils.GetObjectHashCode(PhoneNumbers, result);
            result = EquatableUtils.GetObjectHashCode(PostAddresses, result);
            result = EquatableUtils.GetObjectHashCode(SharedToUsers, result);
            result = EquatableUtils.GetObjectHashCode(CompanyName, result);
            return result;
        }

        #region IEquatable<ContactLong> Members

        /// <summary>
        /// Contact is compared with its own Equals through EquatableUtils.IsObjectEqual, so two
        /// views without a Contact are equal. The other members, including CompanyName, go
        /// through EquatableUtils.EqualTo.
        /// </summary>
        public bool Equals(ContactLong other)
        {
            // ReferenceEquals, not ==: operator ==(ContactLong, ContactLong) calls Equals again.
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (other == null)
            {
                return false;
            }           
            return (EquatableUtils.IsObjectEqual(Contact, other.Contact)) &&
                (EquatableUtils.EqualTo(OwnerEntity, other.OwnerEntity)) &&
                (EquatableUtils.EqualTo(BusinessEntities, other.BusinessEntities)) &&
                (EquatableUtils.EqualTo(EmailAddresses, other.EmailAddresses)) &&
                (EquatableUtils.EqualTo(PhoneNumbers, other.PhoneNumbers)) &&
                (EquatableUtils.EqualTo(PostAddresses, other.PostAddresses)) &&
                (EquatableUtils.EqualTo(SharedToUsers, other.SharedToUsers)) &&
                (EquatableUtils.EqualTo(CompanyName, other.CompanyName));
        }

        #endregion

        #region Object Overrides

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, this))
            {
                return true;
            }
            if (obj == null)
            {
                return false;
            }
            // Requires an exact runtime type match, so a subclass is never equal through this
            // overload.
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((ContactLong)obj);
        }

        public static bool operator ==(ContactLong obj1, ContactLong obj2)
        {
            if (ReferenceEquals(obj1, obj2))
            {
                return true;
            }
            // If exactly one operand is null the result is false without calling Equals.
            if (ReferenceEquals(obj1, null) || ReferenceEquals(obj2, null))
            {
                return false;
            }
            return obj1.Equals(obj2);
        }

        public static bool operator !=(ContactLong obj1, ContactLong obj2)
        {
            return !(obj1 == obj2);
        }

        public static bool operator ==(ContactLong obj1, object obj2)
        {
            if (ReferenceEquals(obj1, obj2))
            {
                return true;
            }
            if (ReferenceEquals(obj1, null) || ReferenceEquals(obj2, null))
            {
                return false;
            }
            // obj2 is typed object, so this call goes to Equals(object) and its type check.
            return obj1.Equals(obj2);
        }

        public static bool operator !=(ContactLong obj1, object obj2)
        {
            return !(obj1 == obj2);
        }

        public static bool operator ==(object obj1, ContactLong obj2)
        {
            if (ReferenceEquals(obj1, obj2))
            {
                return true;
            }
            if (ReferenceEquals(obj1, null) || ReferenceEquals(obj2, null))
            {
                return false;
            }
            // Calls Equals on the ContactLong operand so operand order does not matter.
            return obj2.Equals(obj1);
        }

        public static bool operator !=(object obj1, ContactLong obj2)
        {
            return !(obj1 == obj2);
        }
        #endregion
    }
}
