/*
 * Implements InvoiceSystemConnector as JSON calls over HTTP to the accounting service at
 * InvoiceSystem.Address. Each public method builds a path and goes through Send, or through Get<T>
 * for typed answers; Send adds Basic credentials from InvoiceSystem.Login and Password and turns
 * any failing status into InvoiceSystemException. Open fills Name, Version, CompanyName and VatId
 * from the service, and Close has nothing to release because each call is a standalone request.
 * One static HttpClient with a 30-second timeout serves every instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using BravolioCoreLinker.BillingSystem.Models;
using BravolioCoreLinker.BillingSystem.Output;
using BravolioCoreLinker.Database.Models.Accounting;
using BravolioCoreLinker.SourceSystem.Output;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BravolioCoreLinker.BillingSystem
{
    /// <summary>
    /// Talks JSON over HTTP to the accounting program's service at InvoiceSystem.Address, signed in
    /// with its login and password.
    /// </summary>
    public class HttpInvoiceSystemConnector : InvoiceSystemConnector
    {
        private static readonly HttpClient Client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        public HttpInvoiceSystemConnector(InvoiceSystem invoiceSystem) : base(invoiceSystem)
        {
        }

        public override void Open()
        {
            // JObject's indexer is case-sensitive, so these exact capitalized names must be in the
            // answer; a missing one leaves the property null.
            var system = JObject.Parse(Send(HttpMethod.Get, "/api/system", null));
            Name = (string)system["Name"];
            Version = (string)system["Version"];
            CompanyName = (string)system["CompanyName"];
            VatId = (string)system["VatId"];
        }

        public override void Close()
        {
        }

        public override List<Product> SearchProducts(string phrase)
        {
            // A null phrase is sent as an empty q, because Uri.EscapeDataString throws on null.
            return Get<List<Product>>("/api/products?q=" + Uri.EscapeDataString(phrase ?? ""));
        }

        public override List<PaymentForm> GetPaymentForms()
        {
            return Get<List<PaymentForm>>("/api/payment-forms");
        }

        public override string ExportOrder(Order order)
        {
            // The new order's code is read from the OrderCode field of the answer, and is null if
            // the field is missing.
            return (string)JObject.Parse(Send(HttpMethod.Post, "/api/documents", order))["OrderCode"];
        }

        public override DocumentState GetDocumentState(string orderCode)
        {
            return Get<DocumentState>("/api/documents/" + Uri.EscapeDataString(orderCode));
        }

        public override DocumentFile GetDocumentFile(string orderCode)
        {
            return Get<DocumentFile>("/api/documents/" + Uri.EscapeDataString(orderCode) + "/file");
        }

        public override void PrintDocument(string orderCode)
        {
            // An empty object rather than null, so that Send attaches a "{}" JSON body to the
            // POST.
            Send(HttpMethod.Post, "/api/documents/" + Uri.EscapeDataString(orderCode) + "/print", new { });
        }

        public override List<ProductLinked> GetItemLinkings()
        {
            return Get<List<ProductLinked>>("/api/links");
        }

        public override void UpdateItemLinking(ProductLinked productLinked)
        {
            Send(HttpMethod.Put, "/api/links", productLinked);
        }

        public override void DeleteItemLinking(ProductLinked productLinked)
        {
            // Deletion is a POST to its own path, with the link to remove carried in the body.
            Send(HttpMethod.Post, "/api/links/delete", productLinked);
        }

        public override Dictionary<string, float> GetStocks(IEnumerable<string> codes)
        {
            // Duplicates are dropped before joining, e.g. A, B, A becomes "A,B", and the joined
            // list is escaped as one value, so its commas are sent as %2C.
            return Get<Dictionary<string, float>>("/api/stocks?codes=" + Uri.EscapeDataString(string.Join(",", codes.Distinct())));
        }

        private T Get<T>(string path)
        {
            return JsonConvert.DeserializeObject<T>(Send(HttpMethod.Get, path, null));
        }

        private string Send(HttpMethod method, string path, object body)
        {
            // The address is read and trimmed on every call, so a changed InvoiceSystem.Address
            // takes effect on the next request.
            using (var request = new HttpRequestMessage(method, InvoiceSystem.Address.TrimEnd('/') + path))
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(InvoiceSystem.Login + ":" + InvoiceSystem.Password)));
                if (body != null)
                {
                    request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
                }
                using (var response = Client.SendAsync(request).Result)
                {
                    string content = response.Content.ReadAsStringAsync().Result;
                    if (!response.IsSuccessStatusCode)
                    {
                        string message = null;
                        try
                        {
                            // Uses the service's error text when the body is JSON with an error
                            // field; a non-JSON body is swallowed by the catch.
                            message = (string)JObject.Parse(content)["error"];
                        }
                        catch (JsonException)
                        {
                        }
                        // Without an error text, the message names the status, e.g. 500 with its
                        // reason phrase.
                        throw new InvoiceSystemException(message ?? "System księgowy odpowiedział: " + (int)response.StatusCode + " " + response.ReasonPhrase);
                    }
                    return content;
                }
            }
        }
    }

    public class InvoiceSystemException : Exception
    {
        public InvoiceSystemException(string message) : base(message)
        {
        }
    }
}
