/*
 * Holds ten independent boolean flags for a project participant as public serializable fields,
 * each false unless the full constructor or a caller sets it.
 */
using System;

namespace PELDEBEX.ServerCluster.Client
{
	[Serializable]
	public class ProjectParticipantRights
	{
		#region Members

		public bool NewEmail = false;
		public bool NewRecording = false;
		public bool NewFax = false;
		public bool NewPhoneCall = false;
		public bool NewVoIP = false;
		public bool UploadNotify = false;
		public bool DownloadNotify = false;
		public bool Add = false;
		public bool Edit = false;
		public bool Remove = false;

		#endregion

		#region Construction

		public ProjectParticipantRights()
		{
		}
		/// <summary>
		/// Every parameter is a bool taken by position, so swapped arguments still compile; each
		/// one is copied into the field of matching name.
		/// </summary>
		public ProjectParticipantRights(bool newEmail, bool newRecording, bool newFax, bool newPhoneCall, bool newVoIP, bool uploadNotify,
			bool downloadNotify, bool add, bool edit, bool remove)
		{
			NewEmail = newEmail;
			NewRecording = newRecording;
			NewFax = newFax;
			NewPhoneCall = newPhoneCall;
			NewVoIP = newVoIP;
			UploadNotify = uploadNotify;
			DownloadNotify = downloadNotify;
			Add = add;
			Edit = edit;
			Remove = remove;
		}
		#endregion
	}
}
