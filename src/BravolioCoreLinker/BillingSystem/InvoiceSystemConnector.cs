using System.Collections.Generic;
using BravolioCoreLinker.BillingSystem.Models;
using BravolioCoreLinker.BillingSystem.Output;
using BravolioCoreLinker.Database.Models.Accounting;
using BravolioCoreLinker.SourceSystem.Output;

namespace BravolioCoreLinker.BillingSystem
{
    /// <summary>
    /// The seller's accounting system, as every area of the program uses it.
    /// </summary>
    public abstract class InvoiceSystemConnector
    {
        public readonly InvoiceSystem InvoiceSystem;
        public string Name { get; protected set; } = "";
        public string Version { get; protected set; } = "";
        public string CompanyName { get; protected set; } = "";
        public string VatId { get; protected set; } = "";

        protected InvoiceSystemConnector(InvoiceSystem invoiceSystem)
        {
            InvoiceSystem = invoiceSystem;
        }

        /// <summary>
        /// Connects and reads the system's name, version, company name and VAT id; throws when the
        /// system can't be reached or refuses the credentials.
        /// </summary>
        public abstract void Open();
        public abstract void Close();
        public abstract List<Product> SearchProducts(string phrase);
        public abstract List<PaymentForm> GetPaymentForms();
        /// <summary>
        /// Gives the system's code of the exported order.
        /// </summary>
        public abstract string ExportOrder(Order order);
        public abstract DocumentState GetDocumentState(string orderCode);
        public abstract DocumentFile GetDocumentFile(string orderCode);
        public abstract void PrintDocument(string orderCode);
        public abstract List<ProductLinked> GetItemLinkings();
        public abstract void UpdateItemLinking(ProductLinked productLinked);
        public abstract void DeleteItemLinking(ProductLinked productLinked);
        public abstract Dictionary<string, float> GetStocks(IEnumerable<string> codes);
    }
}
