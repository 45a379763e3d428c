/*
 * Reports a finished print as a get message tagged PrintingDone, carrying an id and the printing
 * type.
 */
using DallaRel.Labels.EmbeddedClient.Contract.Contracts.Print;

namespace DallaRel.Labels.EmbeddedClient.Contract.Communication.Get
{
    public class PrintingDoneCommunication : GetCommunication
    {
        public PrintingDoneCommunication() : base(GetCommunicationType.PrintingDone)
        {
        }

        public string Id { get; set; }
        public PrintingType PrintingType { get; set; }
    }
}
