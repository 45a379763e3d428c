/*
 * Numbers the printer vendors from 1, leaving 0 unnamed.
 */
namespace DallaRel.Labels.EmbeddedClient.Contract.Enums
{
    public enum PrinterVendor
    {
        Honeywell = 1,
        Zebra = 2,
        Intermec = 3
    }
}
