/*
 * Declares plain enumerations with no behaviour, giving named constants for client kinds and
 * message kinds; every enum except the last takes implicit values starting at zero in declaration
 * order.
 */
namespace PELDEBEX.ServerCluster.Client
{
    public enum WorkstationType
    {
        TwainScan,
        BusinessCardScan,
        Map
        }

    public enum ClientSystem
    {
        FileServer,
        SharePoint
        }

    public enum ClientAction
    {
        Save,
        Delete
    }

    /// <summary>
    /// Members are numbered 0 to 9 implicitly, so inserting a member before MoveProject shifts the
    /// numeric value of every later member.
    /// </summary>
    public enum ProjectMessageType
    {
        New,
        Delete,
        Suspend,
        Completed,
        Restore,
        AddParticipant,
        RemoveParticipant,
        MoveParticipant,
        Update,
		MoveProject
    }

    public enum CategoryMessageType
    {
        New,
        Delete,
        Move,
        RemoveUsers,
        AddUsers,
        Update,
        AddEntity,
        RemoveEntity,
        RemoveEntityCheckShare,
        MoveEntity
    }

    public enum ContactMessageType
    {
        New,
        Delete,
        Update
    }

     public enum CompanyMessageType
    {
        New,
        Delete,
        Update,
        AddEntity,
        RemoveEntity
    }

    public enum ConectionType
    {
        LocalNetwork,
        Internet
    }

    public enum BackgroundFileDownloadType
    {
        Emails,
        FileTransfer,
        Scan
    }

    /// <summary>
    /// Values are set explicitly, so reordering these members leaves their numbers unchanged.
    /// </summary>
    public enum MessageServerMessageHandleType
    {
        Normal = 0,
        FailedToClient = 1,
        FailedToAppServer = 2,
        FailedToMsgServer = 3
    }
}
