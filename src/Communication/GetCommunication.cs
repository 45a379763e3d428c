/*
 * Defines the base for get messages: each subclass passes its own enum value to the constructor,
 * which fixes a read-only CommunicationType.
 */
namespace DallaRel.Labels.EmbeddedClient.Contract.Communication
{
    public enum GetCommunicationType
    {
        Ping = 1,
        PrintingDone = 2,
        Weight = 3,
        SnmpResult = 4
    }

    public class GetCommunication
    {
        public GetCommunication(GetCommunicationType type)
        {
            this.CommunicationType = type;
        }

        public GetCommunicationType CommunicationType { get; }
    }
}
