/*
 * Lists kinds of opportunity message, with implicit values counting up from zero.
 */
namespace PELDEBEX.ServerCluster.Client
{
	public enum OpportunityMessageType
	{
		New,
		Delete,
		Update,
		UpdateStage,
		PopupReminder,
	}
}
