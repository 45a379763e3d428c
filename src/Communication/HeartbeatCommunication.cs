/*
 * Holds two string lists, Printers and Scales, both null until assigned.
 */
using System.Collections.Generic;

namespace DallaRel.Labels.EmbeddedClient.Contract.Communication
{
    public class HeartbeatCommunication
    {
        public List<string> Printers { get; set; }
        public List<string> Scales { get; set; }
    }
}
