/*
 * Chooses the accounting connector: it loads an invoice_system row through an always-true filter,
 * refuses to go on when there is none, and wraps the row in an HttpInvoiceSystemConnector, the
 * only kind created here.
 */
using System;
using BravolioCoreLinker.Database.Models.Accounting;

namespace BravolioCoreLinker.BillingSystem
{
    public static class InvoiceSystemConnectorFactory
    {
        /// <summary>
        /// The connector of the configured invoice_system row; throws when none is configured.
        /// </summary>
        public static InvoiceSystemConnector GetConnector(Database.Database database)
        {
            var invoiceSystem = database.GetTable("invoice_system").FindOne<InvoiceSystem>("1 = 1");
            if (invoiceSystem == null)
            {
                throw new InvalidOperationException("Nie skonfigurowano systemu księgowego.");
            }
            return GetConnector(invoiceSystem);
        }

        public static InvoiceSystemConnector GetConnector(InvoiceSystem invoiceSystem)
        {
            return new HttpInvoiceSystemConnector(invoiceSystem);
        }
    }
}
