/*
 * Defines the task message kinds and TaskLong, a serializable container grouping a task with its
 * attachments, assigned user Guids, email and popup reminders, two further reminder slots named
 * ToDelete, and an optional project id. TaskLong derives from a generic cloneable base typed on
 * itself.
 */
using System;
using System.Collections.Generic;

using PELDEBEX.ServerCluster.Task;
using PELDEBEX.ServerCluster.Calendar;

namespace PELDEBEX.ServerCluster.Client
{
	/// <summary>
	/// Members take implicit values counting up from zero, so New is 0 and PopupReminder is 5.
	/// </summary>
	public enum TaskMessageType
	{
		New,
		Delete,
		UpdateDate,
		UpdateStatus,
		UpdatePercentComplete,
		PopupReminder,
	}

	[Serializable]
	public class TaskLong : PELDEBEX.ServerCluster.Common.CloneableItem<TaskLong>
	{
		/// <summary>
		/// Starts both lists empty rather than null, so callers can add items straight away; their
		/// setters are private, so outside code can fill the lists but not replace them.
		/// </summary>
		public TaskLong()
		{
			this.Attachments = new List<PELDEBEX.ServerCluster.Task.TaskAttachment>();
			this.AssignedToUsers = new List<Guid>();
			this.EmailReminderToDelete = null;
		}

		private PELDEBEX.ServerCluster.Task.Task _task;
		private List<TaskAttachment> _attachments;
		private List<Guid> _assignedToUsers;

		private Reminder _emailReminder;
		private Reminder _popupReminder;
		private Reminder _emailReminderToDelete;
		private Reminder _popupReminderToDelete;
		/// <summary>
		/// Nullable, so a task record can carry no project id; it starts null.
		/// </summary>
		private Guid? _project_ID;

		public PELDEBEX.ServerCluster.Task.Task Task
		{
			get { return _task; }
			set { _task = value; }
		}

		public List<PELDEBEX.ServerCluster.Task.TaskAttachment> Attachments
		{
			get { return _attachments; }
			private set { _attachments = value; }
		}
		public List<Guid> AssignedToUsers
		{
			get { return _assignedToUsers; }
			private set { _assignedToUsers = value; }
		}
		public Reminder EmailReminder
		{
			set { _emailReminder = value; }
			get { return _emailReminder; }
		}
		public Reminder PopupReminder
		{
			set { _popupReminder = value; }
			get { return _popupReminder; }
		}
		public Reminder EmailReminderToDelete
		{
			get { return _emailReminderToDelete; }
			set { _emailReminderToDelete = value; }
		}
		public Reminder PopupReminderToDelete
		{
			get { return _popupReminderToDelete; }
			set { _popupReminderToDelete = value; }
		}
		public Guid? ProjectID
		{
			get { return _project_ID; }
			set { _project_ID = value; }
		}
	}
}
