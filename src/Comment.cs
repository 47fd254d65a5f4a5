/*
 * Describes one comment tied to an item: its own id, a binary file id, the item's id and type, a
 * name and a timestamp. The Item attribute marks the class and Field attributes name its members.
 * ItemType carries its Field on the property, with an explicit Type, while the other members carry
 * it on their backing fields.
 */
using System;
using PELDEBEX.ServerCluster.Object;
namespace PELDEBEX.ServerCluster.Client
{
	[Serializable]
	[Item]
	public class Comment
	{
		[Field("BinaryFileId")]
		private Guid m_binaryFileId;
		[Field("CommentId")]
		private Guid m_commentId;
		[Field("ItemId")]
		private Guid m_itemId;
		[Field("Name")]
		private string m_name;
		private ItemType m_itemType;
		[Field("Timestamp")]
		private DateTime m_timestamp;
		public Guid CommentId
		{
			get
			{
				return m_commentId;
			}
			set
			{
				m_commentId = value;
			}
		}
		public Guid BinaryFileId
		{
			get
			{
				return m_binaryFileId;
			}
			set
			{
				m_binaryFileId = value;
			}
		}
		public Guid ItemId
		{
			get
			{
				return m_itemId;
			}
			set
			{
				m_itemId = value;
			}
		}
		public string Name
		{
			get
			{
				return m_name;
			}
			set
			{
				m_name = value;
			}
		}
		[Field("ItemType", Type = typeof(ItemType))]
		public ItemType ItemType
		{
			get
			{
				return m_itemType;
			}
			set
			{
				m_itemType = value;
			}
		}
		public DateTime Timestamp
		{
			get
			{
				return m_timestamp;
			}
			set
			{
				m_timestamp = value;
			}
		}
		public Comment()
		{
		}
	}
}
