/*
 * Defines one event log message kind, LogRecorded, whose value is zero.
 */
namespace PELDEBEX.ServerCluster.Client
{
	public enum EventLogMessageType
	{
		LogRecorded
	}
}
