/*
 * Generic holder that pairs an item with a command and a user id and has no logic of its own.
 * TItem and TCommand are unconstrained, and the parameterless constructor leaves all three at
 * their defaults, Guid.Empty for UserID.
 */
using System;
namespace PELDEBEX.ServerCluster.Client
{
	[Serializable]
	public class ClientRecord<TItem, TCommand>
	{
		private TItem m_item;
		private TCommand m_command;
		private Guid m_userId;
		public TItem Item
		{
			get
			{
				return m_item;
			}
			set
			{
				m_item = value;
			}
		}
		public TCommand Command
		{
			get
			{
				return m_command;
			}
			set
			{
				m_command = value;
			}
		}
		public Guid UserID
		{
			get
			{
				return m_userId;
			}
			set
			{
				m_userId = value;
			}
		}
		public ClientRecord()
		{
		}
		public ClientRecord(TItem item, TCommand command, Guid userID)
		{
			Item = item;
			Command = command;
			UserID = userID;
		}
	}
}
