/*
 * Defines a print job: an id, a printing type, a printer language, a list of labels each printed
 * Quantity times, and a LabelBetweenItems string.
 */
using System.Collections.Generic;

namespace DallaRel.Labels.EmbeddedClient.Contract.Contracts.Print
{
    public class PrintContract
    {
        public PrintContract()
        {
            // Labels starts empty rather than null.
            Labels = new List<PrintLabelContract>();
        }

        public string Id { get; set; }
        public PrintingType PrintingType { get; set; }
        public PrintLanguage PrintLanguage { get; set; }
        public List<PrintLabelContract> Labels { get; set; }
        public string LabelBetweenItems { get; set; }
    }

    public class PrintLabelContract
    {
        public int Quantity { get; set; }
        public string Label { get; set; }
    }

    /// <summary>
    /// PrintLanguage starts at 1, so its default of 0 matches no member, while the default of
    /// PrintingType is 0, which is Other.
    /// </summary>
    public enum PrintLanguage
    {
        ZPL = 1,
        IPL = 2,
        Fingerprint = 3,
        DirectProtocol = 4,
        CPCL = 5,
        DPL = 6
    }

    public enum PrintingType
    {
        Other = 0,
        BoxLabels = 1,
        Sscc = 2
    }
}
