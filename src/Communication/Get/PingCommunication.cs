/*
 * Wraps a ping payload as a get message tagged Ping, creating an empty client contract so Client
 * is non-null once constructed.
 */
using DallaRel.Labels.EmbeddedClient.Contract.Contracts.Ping;

namespace DallaRel.Labels.EmbeddedClient.Contract.Communication.Get
{
    public class PingCommunication : GetCommunication
    {
        public PingCommunication() : base(GetCommunicationType.Ping)
        {
            Client = new PingClientContract();
        }

        public PingClientContract Client { get; set; }
    }
}
