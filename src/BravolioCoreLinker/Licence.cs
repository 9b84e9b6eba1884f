/*
 * Talks to the licence server over HTTP. RegisterInstance and LoadKey each send a small JSON body
 * through Post, which reads the reply into ServerStatus or Licence. Post turns an error status or
 * an unreachable server into LicenceException, so callers handle one exception type. Licence
 * carries the counts granted to the installation, and IsExpired compares its end date with a given
 * time.
 */
using System;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BravolioCoreLinker
{
    /// <summary>
    /// What the licence server says of this instance when it registers.
    /// </summary>
    public class ServerStatus
    {
        public bool UpdateRequired { get; set; }
        public string Message { get; set; } = "";
        public Licence Licence { get; set; }
    }

    public class Licence
    {
        public string Id { get; set; } = "";
        public string Type { get; set; } = "";
        public DateTime ValidTo { get; set; }
        public string CompanyName { get; set; } = "";
        public string CompanyVatId { get; set; } = "";
        public string CompanyEmail { get; set; } = "";
        public string Terms { get; set; } = "";
        public long AllegroAccounts { get; set; }
        public long AllegroItems { get; set; }
        public long OrdersPerMonth { get; set; }
        public long MonthsInHistory { get; set; }
        public long ApplicationInstances { get; set; }
        public long Couriers { get; set; }

        /// <summary>
        /// The comparison is strictly before now, so a ValidTo equal to now still counts as valid.
        /// </summary>
        public bool IsExpired(DateTime now) => ValidTo < now;
    }

    public class LicenceException : Exception
    {
        public LicenceException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Client of the maker's licence server: registers the running instance and loads keys.
    /// </summary>
    public class LicenceConnector
    {
        /// <summary>
        /// One client is shared by every connector and reused across calls; a request gives up
        /// after 30 seconds.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        private readonly string Address;

        public LicenceConnector(string address)
        {
            // The trailing slash is cut, so Address + "/api/..." never holds a double slash.
            Address = address.TrimEnd('/');
        }

        public ServerStatus RegisterInstance(string instanceId, string version)
        {
            // The anonymous object serializes to {"instanceId": ..., "version": ...}, taking the
            // names from the variables.
            return Post<ServerStatus>("/api/instance", new { instanceId, version });
        }

        public Licence LoadKey(string instanceId, string key)
        {
            return Post<Licence>("/api/licence", new { instanceId, key });
        }

        /// <summary>
        /// A refusal or an unreachable server throws LicenceException with the server's message.
        /// </summary>
        private T Post<T>(string path, object body)
        {
            try
            {
                var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
                // .Result blocks the calling thread until the reply comes; a network failure or
                // timeout surfaces as AggregateException and is caught below.
                using (var response = Client.PostAsync(Address + path, content).Result)
                {
                    string text = response.Content.ReadAsStringAsync().Result;
                    if (!response.IsSuccessStatusCode)
                    {
                        string message = null;
                        try
                        {
                            // The message is taken from the reply's error field. A body that is
                            // not JSON leaves message null, and the status code is reported
                            // instead, for example 403.
                            message = (string)JObject.Parse(text)["error"];
                        }
                        catch (JsonException)
                        {
                        }
                        throw new LicenceException(message ?? "Serwer licencji odmówił: " + (int)response.StatusCode);
                    }
                    return JsonConvert.DeserializeObject<T>(text);
                }
            }
            catch (AggregateException ex)
            {
                // GetBaseException digs out the innermost cause, such as the network or timeout
                // error, for the message.
                throw new LicenceException("Brak połączenia z serwerem licencji: " + ex.GetBaseException().Message);
            }
        }
    }
}
