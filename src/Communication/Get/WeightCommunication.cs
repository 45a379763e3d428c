/*
 * Reports a scale reading as a get message tagged Weight, with an id and a decimal weight.
 */
namespace DallaRel.Labels.EmbeddedClient.Contract.Communication.Get
{
    public class WeightCommunication : GetCommunication
    {
        public WeightCommunication() : base(GetCommunicationType.Weight)
        {
        }

        public string Id { get; set; }
        public decimal Weight { get; set; }

    }
}
