/*
 * Numbers the push message kinds from 1 and defines the interface that exposes a message's kind as
 * read-only.
 */
namespace DallaRel.Labels.EmbeddedClient.Contract.Communication
{
    public enum PushCommunicationType
    {
        Reconnect = 1,
        Print = 2,
        Reboot = 3,
        FetchWeight = 4,
        ScaleSettings = 5,
        SnmpCallBatch = 6
    }

    public interface IPushCommunication
    {
        PushCommunicationType CommunicationType { get; }
    }
}
