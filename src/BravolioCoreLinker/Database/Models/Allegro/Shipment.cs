namespace BravolioCoreLinker.Database.Models.Allegro
{
    /// <summary>
    /// An Allegro delivery method and the accounting-system product it is invoiced as.
    /// </summary>
    public class Shipment : Model
    {
        public string AllegroId { get; set; } = "";
        public string Name { get; set; } = "";
        public long Cod { get; set; }
        public string DeliveryTime { get; set; } = "";
        public string ProductCode { get; set; } = "";
        public string ProductName { get; set; } = "";
        public string Unit { get; set; } = "";
        public string VatRate { get; set; } = "";
    }

    /// <summary>
    /// A payment type and provider seen on Allegro orders, and the accounting system's payment form.
    /// </summary>
    public class PaymentMethod : Model
    {
        public string Name { get; set; } = "";
        public string Type { get; set; } = "";
        public string PaymentFormCode { get; set; } = "";
        public string PaymentFormName { get; set; } = "";
    }
}
