/*
 * Describes the ping payload of a client: its id, IP, public device URL and app version, plus
 * lists of printers and scales. Each printer and scale has its own contract class.
 */
using System.Collections.Generic;

namespace DallaRel.Labels.EmbeddedClient.Contract.Contracts.Ping
{
    public class PingClientContract
    {
        /// <summary>
        /// Both lists are created empty, so items can be added without a null check.
        /// </summary>
        public PingClientContract()
        {
            Printers = new List<PingPrinterContract>();
            Scales = new List<PingScaleContract>();
        }

        public string Id { get; set; }
        public string IP { get; set; }
        public string PublicDeviceUrl { get; set; }
        public string EmbeddedClientAppVersion { get; set; }
        public List<PingPrinterContract> Printers { get; set; }
        public List<PingScaleContract> Scales { get; set; }
    }

    public class PingPrinterContract
    {
        public string Id { get; set; }
        /// <summary>
        /// PrinterVendor starts at 1, so an unset Vendor holds 0, which matches no named vendor.
        /// </summary>
        public Enums.PrinterVendor Vendor { get; set; }
        public string IP { get; set; }
        public string SerialNumber { get; set; }
        public string ConfigurationNumber { get; set; }
        public string FirmwareVersion { get; set; }
        public string ProductName { get; set; }
    }

    public class PingScaleContract
    {
        public string Id { get; set; }
        /// <summary>
        /// Online is a plain flag, so an unset scale reads as offline.
        /// </summary>
        public bool Online { get; set; }
        public string Port { get; set; }
    }
}
