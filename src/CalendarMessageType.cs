/*
 * Lists kinds of calendar message, with implicit values starting at zero with New.
 */
namespace PELDEBEX.ServerCluster.Client
{
	public enum CalendarMessageType
	{
		New,
		Delete,
		Update,
		RemoveSubscriber,
		SetPrivateStatus
	}
}
