/*
 * Bundles a calendar message type, the owning user's Guid and a calendar object into one
 * serializable record, filled by the constructor or by its read-write properties.
 */
using System;

namespace PELDEBEX.ServerCluster.Client
{
	[Serializable]
	public class CalendarClientRecord
	{
		#region Members

		CalendarMessageType _messageType;
		PELDEBEX.ServerCluster.Calendar.Calendar _calendar;
		Guid _ownerUserId;

		#endregion

		#region Construction

		public CalendarClientRecord(CalendarMessageType messageType, Guid ownerUserId, PELDEBEX.ServerCluster.Calendar.Calendar calendar)
		{
			this.MessageType = messageType;
			this.Calendar = calendar;
			this.OwnerUserId = ownerUserId;
		}
		/// <summary>
		/// Leaves MessageType at New, OwnerUserId at Guid.Empty and Calendar null until the
		/// properties are set.
		/// </summary>
		public CalendarClientRecord() { }

		#endregion

		#region Properties

		public CalendarMessageType MessageType
		{
			get { return _messageType; }
			set { _messageType = value; }
		}
		public PELDEBEX.ServerCluster.Calendar.Calendar Calendar
		{
			get { return _calendar; }
			set { _calendar = value; }
		}
		public Guid OwnerUserId
		{
			get { return _ownerUserId; }
			set { _ownerUserId = value; }
		}
		#endregion
	}
}
