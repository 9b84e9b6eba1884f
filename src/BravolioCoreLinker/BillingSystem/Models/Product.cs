/*
 * Plain data shapes passed to and from the accounting system: a product with its stock, a product
 * linked to an offer, and a payment form. They hold no logic apart from PaymentForm's display
 * text.
 */
namespace BravolioCoreLinker.BillingSystem.Models
{
    public class Product
    {
        public string Code { get; set; } = "";
        public string Name { get; set; } = "";
        /// <summary>
        /// Quantity starts at 1 here, while ProductLinked's starts at 0.
        /// </summary>
        public float Quantity { get; set; } = 1;
        public string Unit { get; set; } = "";
        public float Price { get; set; }
        public string VatRate { get; set; } = "";
        public float Stock { get; set; }
    }

    /// <summary>
    /// One product linked to one offer, as the accounting system keeps it for every workstation.
    /// </summary>
    public class ProductLinked
    {
        public long ItemId { get; set; }
        public string ProductCode { get; set; } = "";
        public string ProductName { get; set; } = "";
        public float Quantity { get; set; }
        public string Unit { get; set; } = "";
        public float Price { get; set; }
        public string VatRate { get; set; } = "";
    }

    public class PaymentForm
    {
        public string Code { get; set; } = "";
        public string Name { get; set; } = "";

        /// <summary>
        /// Gives the name, then the code in parentheses: Name "Cash" with Code "G" gives "Cash
        /// (G)".
        /// </summary>
        public override string ToString()
        {
            return Name + " (" + Code + ")";
        }
    }
}
