/*
 * Round-trips each message class through System.Text.Json in xUnit facts. Receive serializes by
 * runtime type, checks that the root CommunicationType equals the expected enum's integer,
 * deserializes into T and requires that serializing the result gives identical text. Any property
 * that does not read back therefore changes the text and fails the test. Ping, PrintingDone,
 * Weight and SnmpResult are checked against GetCommunicationType, and Print, FetchWeight, Reboot,
 * ScaleSettings and SnmpCallBatch are checked against PushCommunicationType. The heartbeat fact
 * skips Receive and compares only its two lists.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using DallaRel.Labels.EmbeddedClient.Contract.Communication;
using DallaRel.Labels.EmbeddedClient.Contract.Communication.Get;
using DallaRel.Labels.EmbeddedClient.Contract.Communication.Push;
using DallaRel.Labels.EmbeddedClient.Contract.Contracts.Ping;
using DallaRel.Labels.EmbeddedClient.Contract.Contracts.Print;
using DallaRel.Labels.EmbeddedClient.Contract.Enums;
using Xunit;

namespace DallaRel.Labels.EmbeddedClient.Contract.Tests
{
    /// <summary>
    /// Each message goes over the wire as JSON: the receiver reads CommunicationType from it to
    /// pick the class, then reads the message as that class. Writing the received message again
    /// must give the same JSON, so no tag or data is lost on the way.
    /// </summary>
    public class CommunicationTests
    {
        /// <summary>
        /// expectedType is typed as plain Enum so one helper serves both tag enums, and
        /// Convert.ToInt32 turns the member into its underlying number to compare with the JSON
        /// tag.
        /// </summary>
        private static T Receive<T>(object sent, Enum expectedType)
        {
            string json = JsonSerializer.Serialize(sent, sent.GetType());
            using (JsonDocument document = JsonDocument.Parse(json))
            {
                // Fails if the tag is missing, because GetProperty throws, or if it holds a
                // different number.
                Assert.Equal(Convert.ToInt32(expectedType), document.RootElement.GetProperty("CommunicationType").GetInt32());
            }
            T received = JsonSerializer.Deserialize<T>(json);
            // Text equality covers values and property order; the first write uses the runtime
            // class and this one uses T, and in each call here these are the same class.
            Assert.Equal(json, JsonSerializer.Serialize(received));
            return received;
        }

        [Fact]
        public void Ping_CarriesClientWithPrintersAndScales()
        {
            var sent = new PingCommunication();
            sent.Client.Id = "client-1";
            sent.Client.Printers.Add(new PingPrinterContract { Id = "printer-1", Vendor = PrinterVendor.Zebra, SerialNumber = "ZB-42" });
            sent.Client.Scales.Add(new PingScaleContract { Id = "scale-1", Online = true, Port = "COM3" });

            // The returned message is not used, because Receive's own asserts are the whole test.
            Receive<PingCommunication>(sent, GetCommunicationType.Ping);
        }

        [Fact]
        public void PrintingDone_CarriesIdAndPrintingType()
        {
            Receive<PrintingDoneCommunication>(new PrintingDoneCommunication { Id = "print-7", PrintingType = PrintingType.Sscc }, GetCommunicationType.PrintingDone);
        }

        [Fact]
        public void Weight_KeepsFractionOfDecimalWeight()
        {
            // The three fraction digits must survive both the trip through text and the comparison
            // with 12.345m.
            Assert.Equal(12.345m, Receive<WeightCommunication>(new WeightCommunication { Id = "weight-3", Weight = 12.345m }, GetCommunicationType.Weight).Weight);
        }

        [Fact]
        public void SnmpResult_CarriesResults()
        {
            // The test creates the Results list itself before adding a call to it.
            var sent = new SnmpResultCommunication { Id = "batch-9", Results = new List<SnmpCallResultCommunication>() };
            // Value is carried as text even though the result type is a numeric kind.
            sent.Results.Add(new SnmpCallResultCommunication { Oid = "1.3.6.1.2.1.1.3.0", Type = ResultType.TimeTicks, Value = "123456" });

            Receive<SnmpResultCommunication>(sent, GetCommunicationType.SnmpResult);
        }

        [Fact]
        public void Heartbeat_CarriesPrintersAndScales()
        {
            var sent = new HeartbeatCommunication { Printers = new List<string> { "printer-1" }, Scales = new List<string> { "scale-1", "scale-2" } };

            // No tag check and no text comparison are made here. Assert.Equal compares the two
            // lists element by element, in order.
            HeartbeatCommunication received = JsonSerializer.Deserialize<HeartbeatCommunication>(JsonSerializer.Serialize(sent));

            Assert.Equal(sent.Printers, received.Printers);
            Assert.Equal(sent.Scales, received.Scales);
        }

        [Fact]
        public void Print_CarriesPrinterAndLabelsWithQuantities()
        {
            var sent = new PrintCommunication { PrinterId = "printer-1", Vendor = PrinterVendor.Honeywell, LocalIp = "printer.local" };
            sent.Print.Id = "print-7";
            sent.Print.PrintLanguage = PrintLanguage.DPL;
            sent.Print.PrintingType = PrintingType.BoxLabels;
            sent.Print.LabelBetweenItems = "separator";
            sent.Print.Labels.Add(new PrintLabelContract { Label = "first", Quantity = 2 });
            sent.Print.Labels.Add(new PrintLabelContract { Label = "second", Quantity = 5 });

            // The separator text and both labels with their different quantities must reappear
            // unchanged in the re-serialized text.
            Receive<PrintCommunication>(sent, PushCommunicationType.Print);
        }

        [Fact]
        public void FetchWeight_CarriesScaleAndId()
        {
            // Only ScaleId, Id and the FetchWeight tag must survive.
            Receive<FetchWeightCommunication>(new FetchWeightCommunication { ScaleId = "scale-1", Id = "weight-3" }, PushCommunicationType.FetchWeight);
        }

        [Fact]
        public void Reboot_CarriesPrinter()
        {
            // The printer's Id, LocalIp and Vendor must survive along with the Reboot tag.
            Receive<RebootCommunication>(new RebootCommunication { PrinterId = "printer-1", LocalIp = "printer.local", Vendor = PrinterVendor.Intermec }, PushCommunicationType.Reboot);
        }

        [Fact]
        public void ScaleSettings_IsPushCommunicationAndCarriesBothSettings()
        {
            // Declared through the interface so the next assert reads CommunicationType as
            // IPushCommunication exposes it, while Receive still serializes by the runtime class
            // and so writes both nested settings objects.
            IPushCommunication sent = new ScaleSettingsCommunication
            {
                ScaleId = "scale-1",
                SerialCommunicationSettings = new ScaleSettingsCommunication.SerialCommunicationSettingsContract { PortName = "COM3", BaudRate = 9600, DataBits = 8, StopBits = 1 },
                WeightParseSettings = new ScaleSettingsCommunication.WeightParseSettingsContract { LeadingAsciiValues = "2", EndAsciiValues = "3", MinAmountOfReadingsToBeValid = 3, BlockLength = 12 }
            };

            Assert.Equal(PushCommunicationType.ScaleSettings, sent.CommunicationType);
            Receive<ScaleSettingsCommunication>(sent, PushCommunicationType.ScaleSettings);
        }

        [Fact]
        public void SnmpCallBatch_CarriesGetAndSetCalls()
        {
            var sent = new SnmpCallBatchCommunication { Id = "batch-9", PrinterId = "printer-1", PrinterLocalIp = "printer.local" };
            sent.Calls.Add(new SnmpCall { Oid = "1.3.6.1.2.1.1.5.0", Type = SnmpCallType.Get });
            // The Get call leaves Value and DataTypeCode unset while the Set call fills them, and
            // the re-serialized text must match for both shapes.
            sent.Calls.Add(new SnmpCall { Oid = "1.3.6.1.2.1.1.6.0", Type = SnmpCallType.Set, Value = "Hall B", DataTypeCode = "s" });

            Receive<SnmpCallBatchCommunication>(sent, PushCommunicationType.SnmpCallBatch);
        }
    }
}
