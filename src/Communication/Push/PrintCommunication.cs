/*
 * Defines the push messages for fetching a weight, printing, rebooting, applying scale settings
 * and running an SNMP batch. Each class implements IPushCommunication through an expression-bodied
 * CommunicationType that returns one fixed enum member and has no setter. The print and SNMP batch
 * messages create their nested payloads in the constructor, so those are non-null after
 * construction. The scale settings message leaves both of its nested settings objects null until
 * they are assigned.
 */
using System.Collections.Generic;
using DallaRel.Labels.EmbeddedClient.Contract.Contracts.Print;
using DallaRel.Labels.EmbeddedClient.Contract.Enums;

namespace DallaRel.Labels.EmbeddedClient.Contract.Communication.Push
{
    /// <summary>
    /// This message carries only a target scale and an Id.
    /// </summary>
    public class FetchWeightCommunication : IPushCommunication
    {
        public PushCommunicationType CommunicationType => PushCommunicationType.FetchWeight;

        public string ScaleId { get; set; }
        public string Id { get; set; }
    }

    public class PrintCommunication : IPushCommunication
    {
        public PrintCommunication()
        {
            // Print is created up front, so its Labels list is also ready to fill.
            Print = new PrintContract();
        }

        public PushCommunicationType CommunicationType => PushCommunicationType.Print;
        public string PrinterId { get; set; }
        public PrinterVendor Vendor { get; set; }
        public string LocalIp { get; set; }
        public PrintContract Print { get; set; }
    }

    public class RebootCommunication : IPushCommunication
    {
        public PushCommunicationType CommunicationType => PushCommunicationType.Reboot;
        public string PrinterId { get; set; }
        public string LocalIp { get; set; }
        public PrinterVendor Vendor { get; set; }
    }

    public class ScaleSettingsCommunication : IPushCommunication
    {
        public PushCommunicationType CommunicationType => PushCommunicationType.ScaleSettings;
        public string ScaleId { get; set; }
        public SerialCommunicationSettingsContract SerialCommunicationSettings { get; set; }
        public WeightParseSettingsContract WeightParseSettings { get; set; }

        /// <summary>
        /// Parity, StopBits and Handshake are plain ints rather than enums, so any integer value is
        /// accepted.
        /// </summary>
        public class SerialCommunicationSettingsContract
        {
            public string PortName { get; set; }
            public int BaudRate { get; set; }
            public int Parity { get; set; }
            public int StopBits { get; set; }
            public int DataBits { get; set; }
            public int Handshake { get; set; }
        }

        /// <summary>
        /// These parse rules are held as strings and ints with no checks here, so
        /// MinAmountOfReadingsToBeValid and BlockLength accept zero or negative values.
        /// </summary>
        public class WeightParseSettingsContract
        {
            public string LeadingAsciiValues { get; set; }
            public string EndAsciiValues { get; set; }
            public string NegativeLeadingAsciiValues { get; set; }
            public string NegativeEndAsciiValues { get; set; }
            public int MinAmountOfReadingsToBeValid { get; set; }
            public string ReplaceDictionaryAsciiValues { get; set; }
            public int BlockLength { get; set; }
            public string BlockDelimiterAsciiValues { get; set; }
        }
    }

    public class SnmpCallBatchCommunication : IPushCommunication
    {
        public SnmpCallBatchCommunication()
        {
            // Calls starts as an empty list rather than null, so calls can be added directly.
            Calls = new List<SnmpCall>();
        }

        public PushCommunicationType CommunicationType => PushCommunicationType.SnmpCallBatch;
        public string PrinterId { get; set; }
        public string PrinterLocalIp { get; set; }
        public string Id { get; set; }
        public List<SnmpCall> Calls { get; set; }
    }

    /// <summary>
    /// One SNMP operation on an OID; Value and DataTypeCode are plain strings whose use depends on
    /// whether Type is Get or Set.
    /// </summary>
    public class SnmpCall
    {
        public string Oid { get; set; }
        public SnmpCallType Type { get; set; }
        public string Value { get; set; }
        public string DataTypeCode { get; set; }
    }

    public enum SnmpCallType
    {
        Get = 0,
        Set = 1
    }
}
