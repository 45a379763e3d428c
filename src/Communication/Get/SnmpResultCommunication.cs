/*
 * Carries the outcome of an SNMP batch as a get message tagged SnmpResult: an id, an error
 * message, and one entry per OID with its value as text.
 */
using System.Collections.Generic;

namespace DallaRel.Labels.EmbeddedClient.Contract.Communication.Get
{
    public class SnmpResultCommunication : GetCommunication
    {
        public SnmpResultCommunication() : base(GetCommunicationType.SnmpResult)
        {
        }

        public string Id { get; set; }
        public string ErrorMessage { get; set; }
        /// <summary>
        /// The constructor does not create this list, so it stays null until assigned.
        /// </summary>
        public List<SnmpCallResultCommunication> Results { get; set; }
    }

    public class SnmpCallResultCommunication
    {
        public string Oid { get; set; }
        public ResultType Type { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// Type tells the receiver how to read the text in Value.
    /// </summary>
    public enum ResultType
    {
        String = 0,
        Integer = 1,
        TimeTicks = 2,
        Counter32 = 3,
        Counter64 = 4,
        Gauge = 5,
        IpAddress = 6,
        Oid = 7
    }
}
