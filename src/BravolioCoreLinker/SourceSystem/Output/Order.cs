/*
 * Carries an order to the accounting system as plain data: the buyer, which document to issue, the
 * payment form, the total and the lines. Document holds one of the three constants and defaults to
 * a receipt.
 */
using System.Collections.Generic;

namespace BravolioCoreLinker.SourceSystem.Output
{
    /// <summary>
    /// An order as it leaves the source system (Allegro) for the accounting system.
    /// </summary>
    public class Order
    {
        public const string DOCUMENT_RECEIPT = "receipt";
        public const string DOCUMENT_INVOICE = "invoice";
        public const string DOCUMENT_INVOICE_PERSONAL = "invoice_personal";

        public string Reference { get; set; } = "";
        public string Document { get; set; } = DOCUMENT_RECEIPT;
        public string Buyer { get; set; } = "";
        public string Email { get; set; } = "";
        public string InvoiceData { get; set; } = "";
        public string ShipmentAddress { get; set; } = "";
        public string PaymentFormCode { get; set; } = "";
        /// <summary>
        /// Amount is set on its own and is not computed from Items.
        /// </summary>
        public float Amount { get; set; }
        public List<OrderItem> Items { get; set; } = new List<OrderItem>();
    }

    public class OrderItem
    {
        public string Code { get; set; } = "";
        public string Name { get; set; } = "";
        public float Quantity { get; set; }
        public string Unit { get; set; } = "";
        public float Price { get; set; }
        public string VatRate { get; set; } = "";
    }
}
