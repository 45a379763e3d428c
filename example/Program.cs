/*
 * Runs a scripted exchange between client and server in one process. First the client builds Basic
 * credentials, and the server splits them back and compares them with
 * WebsocketAuthenticationHandler's fields. Then a ping goes to the server and a print job goes to
 * the client. Send serializes a message by its runtime type and prints the JSON. The receivers get
 * the numeric tag from ReadCommunicationType, cast it to the enum for their direction and
 * deserialize into the matching class. ClientReceive answers the print with a
 * PrintingDoneCommunication passed back through ServerReceive.
 */
using System;
using System.Text;
using System.Text.Json;
using DallaRel.Labels.EmbeddedClient.Contract.Auth;
using DallaRel.Labels.EmbeddedClient.Contract.Communication;
using DallaRel.Labels.EmbeddedClient.Contract.Communication.Get;
using DallaRel.Labels.EmbeddedClient.Contract.Communication.Push;
using DallaRel.Labels.EmbeddedClient.Contract.Contracts.Ping;
using DallaRel.Labels.EmbeddedClient.Contract.Contracts.Print;
using DallaRel.Labels.EmbeddedClient.Contract.Enums;

namespace DallaRel.Labels.EmbeddedClient.Contract.Example
{
    /// <summary>
    /// Plays both sides of the proxy websocket in one process, without a network: the client and
    /// the server only hand each other the JSON text that the websocket would carry.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // Client: Basic credentials for the websocket's Authorization header.
            string header = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(WebsocketAuthenticationHandler.Username + ":" + WebsocketAuthenticationHandler.Password));
            Console.WriteLine("client -> server: Authorization: " + header);
            // Server: checks them against the same fields.
            string[] credentials = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring("Basic ".Length))).Split(new[] { ':' }, 2);
            // The split above uses a count of 2, so only the first colon separates user from
            // password, and a password that contains colons stays whole.
            bool accepted = credentials[0] == WebsocketAuthenticationHandler.Username && credentials[1] == WebsocketAuthenticationHandler.Password;
            Console.WriteLine("server read: user " + credentials[0] + ", accepted: " + accepted);

            // Client and its Printers and Scales lists are filled in place rather than assigned,
            // so they already exist on a new PingCommunication.
            var ping = new PingCommunication();
            ping.Client.Id = "client-1";
            ping.Client.EmbeddedClientAppVersion = "1.0.0";
            ping.Client.Printers.Add(new PingPrinterContract { Id = "printer-1", Vendor = PrinterVendor.Zebra });
            ping.Client.Scales.Add(new PingScaleContract { Id = "scale-1", Online = true, Port = "COM3" });
            // Send returns the same JSON it printed, and ServerReceive routes that text by its
            // CommunicationType tag.
            ServerReceive(Send("client -> server", ping));

            // Print and its Labels list are also filled in place, like the ping's members.
            var print = new PrintCommunication { PrinterId = "printer-1", Vendor = PrinterVendor.Zebra, LocalIp = "printer.local" };
            print.Print.Id = "print-1";
            print.Print.PrintLanguage = PrintLanguage.ZPL;
            print.Print.PrintingType = PrintingType.BoxLabels;
            print.Print.Labels.Add(new PrintLabelContract { Label = "^XA^FDBox 1^FS^XZ", Quantity = 2 });
            print.Print.Labels.Add(new PrintLabelContract { Label = "^XA^FDBox 2^FS^XZ", Quantity = 1 });
            // ClientReceive also sends the PrintingDone reply, so this one call covers the whole
            // round trip.
            ClientReceive(Send("server -> client", print));
        }

        /// <summary>
        /// Passing message.GetType() makes the serializer write the members of the concrete message
        /// class.
        /// </summary>
        private static string Send(string direction, object message)
        {
            string json = JsonSerializer.Serialize(message, message.GetType());
            Console.WriteLine(direction + ": " + json);
            return json;
        }

        /// <summary>
        /// Reads only the root's CommunicationType as an int. If the property is missing,
        /// GetProperty throws KeyNotFoundException, and a value that is not a number makes GetInt32
        /// throw. The using block disposes the parsed document before the caller deserializes the
        /// text again.
        /// </summary>
        private static int ReadCommunicationType(string json)
        {
            using (JsonDocument document = JsonDocument.Parse(json))
            {
                return document.RootElement.GetProperty("CommunicationType").GetInt32();
            }
        }

        /// <summary>
        /// The same integer means different things in each direction, so here it is cast to
        /// GetCommunicationType. Tags with no case, such as Weight or SnmpResult, are read and then
        /// ignored without output.
        /// </summary>
        private static void ServerReceive(string json)
        {
            switch ((GetCommunicationType)ReadCommunicationType(json))
            {
                case GetCommunicationType.Ping:
                    // The whole text is deserialized again as the class the tag chose.
                    PingClientContract client = JsonSerializer.Deserialize<PingCommunication>(json).Client;
                    Console.WriteLine("server read: ping from " + client.Id + " " + client.EmbeddedClientAppVersion + " with " + client.Printers.Count + " printer(s) and " + client.Scales.Count + " scale(s)");
                    break;
                case GetCommunicationType.PrintingDone:
                    PrintingDoneCommunication done = JsonSerializer.Deserialize<PrintingDoneCommunication>(json);
                    Console.WriteLine("server read: printing done for " + done.Id + " (" + done.PrintingType + ")");
                    break;
            }
        }

        /// <summary>
        /// Only the Print tag of PushCommunicationType is handled, and any other push message does
        /// nothing.
        /// </summary>
        private static void ClientReceive(string json)
        {
            if ((PushCommunicationType)ReadCommunicationType(json) == PushCommunicationType.Print)
            {
                PrintCommunication print = JsonSerializer.Deserialize<PrintCommunication>(json);
                Console.WriteLine("client read: print " + print.Print.Id + " in " + print.Print.PrintLanguage + " on " + print.PrinterId + " at " + print.LocalIp);
                foreach (PrintLabelContract label in print.Print.Labels)
                {
                    Console.WriteLine("  " + label.Quantity + " x " + label.Label);
                }
                // The reply copies the job's Id and PrintingType, which ServerReceive then reads
                // and prints.
                ServerReceive(Send("client -> server", new PrintingDoneCommunication { Id = print.Print.Id, PrintingType = print.Print.PrintingType }));
            }
        }
    }
}
