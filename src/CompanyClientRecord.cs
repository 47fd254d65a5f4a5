/*
 * Bundles one company message: a company owner, a message type and, depending on the constructor,
 * an entity relation or a category id. Every constructor sets CategoryId to Guid.Empty first, so
 * records built without a category all carry Guid.Empty. Equals compares all four members with ==
 * and GetHashCode mixes the same four, so records that compare equal hash alike.
 */
using System;
using System.Runtime.Serialization;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Relation;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.ServerCluster.Client
{
	[DataContract]
	[Serializable]
	public class CompanyClientRecord : IEquatable<CompanyClientRecord>
	{
		private CompanyOwner m_companyOwner;
		private CompanyMessageType m_messageType;
		private EntityRelation m_relation;
		private Guid m_categoryId;
		/// <summary>
		/// Guid.Empty is already the default for a Guid field; this assignment just states it.
		/// </summary>
		public CompanyClientRecord()
		{
			CategoryId = Guid.Empty;
		}
		public CompanyClientRecord(CompanyOwner companyOwner, CompanyMessageType messageType)
		{
			CategoryId = Guid.Empty;
			CompanyOwner = companyOwner;
			MessageType = messageType;
		}
		public CompanyClientRecord(CompanyOwner companyOwner, CompanyMessageType messageType, EntityRelation er)
		{
			CategoryId = Guid.Empty;
			CompanyOwner = companyOwner;
			MessageType = messageType;
			Relation = er;
		}

		/// <summary>
		/// CategoryId ends as the given categoryId, and Relation stays null.
		/// </summary>
		public CompanyClientRecord(CompanyOwner companyOwner, CompanyMessageType messageType, Guid categoryId)
		{
			CategoryId = Guid.Empty;
			CompanyOwner = companyOwner;
			MessageType = messageType;
			CategoryId = categoryId;
		}

		[DataMember]
		public CompanyOwner CompanyOwner
		{
			get
			{
				return m_companyOwner;
			}
			set
			{
				m_companyOwner = value;
			}
		}
		[DataMember]
		public CompanyMessageType MessageType
		{
			get
			{
				return m_messageType;
			}
			set
			{
				m_messageType = value;
			}
		}
		[DataMember]
		public EntityRelation Relation
		{
			get
			{
				return m_relation;
			}
			set
			{
				m_relation = value;
			}
		}

		[DataMember]
		public Guid CategoryId
		{
			get
			{
				return m_categoryId;
			}
			set
			{
				m_categoryId = value;
			}
		}

		public bool Equals(CompanyClientRecord other)
		{
			if ((object)other == (object)this)
			{
				return true;
			}
			if (other == null)
			{
				return false;
			}
			// CompanyOwner and Relation use their own == operators, while MessageType and
			// CategoryId compare by value, so Guid.Empty on both sides counts as equal.
			return CompanyOwner == other.CompanyOwner && MessageType == other.MessageType && Relation == other.Relation && CategoryId == other.CategoryId;
		}
		public override bool Equals(object obj)
		{
			if (obj == (object)this)
			{
				return true;
			}
			if (obj == null)
			{
				return false;
			}
			// Exact type match: a derived instance never equals a plain CompanyClientRecord.
			if (obj.GetType() != GetType())
			{
				return false;
			}
			return Equals((CompanyClientRecord)obj);
		}
		public static bool operator ==(CompanyClientRecord obj1, CompanyClientRecord obj2)
		{
			if ((object)obj1 == (object)obj2)
			{
				return true;
			}
			if ((object)obj1 == null || (object)obj2 == null)
			{
				return false;
			}
			return obj1.Equals(obj2);
		}
		public static bool operator !=(CompanyClientRecord obj1, CompanyClientRecord obj2)
		{
			return !(obj1 == obj2);
		}
		public static bool operator ==(CompanyClientRecord obj1, object obj2)
		{
			if ((object)obj1 == obj2)
			{
				return true;
			}
			if ((object)obj1 == null || obj2 == null)
			{
				return false;
			}
			return obj1.Equals(obj2);
		}
		public static bool operator !=(CompanyClientRecord obj1, object obj2)
		{
			return !(obj1 == obj2);
		}
		/// <summary>
		/// Mirror overload with the operands swapped; Equals is called on the record side since
		/// obj1 may be any type.
		/// </summary>
		public static bool operator ==(object obj1, CompanyClientRecord obj2)
		{
			if (obj1 == (object)obj2)
			{
				return true;
			}
			if (obj1 == null || (object)obj2 == null)
			{
				return false;
			}
			return obj2.Equals(obj1);
		}
		public static bool operator !=(object obj1, CompanyClientRecord obj2)
		{
			return !(obj1 == obj2);
		}

		public override int GetHashCode()
		{
			// All four members feed the multiply-by-397-and-XOR fold. MessageType and CategoryId
			// use their own GetHashCode, and the reference members go through GetObjectHashCode.
			return (((EquatableUtils.GetObjectHashCode(CompanyOwner) * 397) ^ MessageType.GetHashCode()) * 397 ^ EquatableUtils.GetObjectHashCode(Relation)) * 397 ^ CategoryId.GetHashCode();
		}
	}
}
