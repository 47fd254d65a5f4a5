/*
 * Holds the result of one backup: whether it succeeded and the time given for it. The
 * parameterless constructor leaves false and default(DateTime), and both values are DataMember
 * properties.
 */
using System;
using System.Runtime.Serialization;
namespace PELDEBEX.ServerCluster.Client
{
	[DataContract]
	[Serializable]
	public class ClientBackupRecord
	{
		private bool m_isSuccessful;
		private DateTime m_backupTime;
		public ClientBackupRecord()
		{
		}
		public ClientBackupRecord(bool isSuccessful, DateTime backupTime)
		{
			IsSuccessful = isSuccessful;
			BackupTime = backupTime;
		}
		[DataMember]
		public bool IsSuccessful
		{
			get
			{
				return m_isSuccessful;
			}
			set
			{
				m_isSuccessful = value;
			}
		}
		[DataMember]
		public DateTime BackupTime
		{
			get
			{
				return m_backupTime;
			}
			set
			{
				m_backupTime = value;
			}
		}
	}
}
