using System;
using System.Net.Http;
using System.Text;
using BravolioCoreLinker.Database.Models.Accounting;
using Newtonsoft.Json;

namespace BravolioCoreLinker.Couriers
{
    /// <summary>
    /// Connects to a courier account's service at the given address.
    /// </summary>
    public class CourierConnector
    {
        private static readonly HttpClient Client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        private readonly string Address;

        public CourierConnector(string address)
        {
            Address = address.TrimEnd('/');
        }

        /// <summary>
        /// True when the service accepts the courier's credentials; throws when it can't be reached.
        /// </summary>
        public bool Check(Courier courier)
        {
            var content = new StringContent(JsonConvert.SerializeObject(new { courier = courier.Name, login = courier.Login, password = courier.Password }), Encoding.UTF8, "application/json");
            using (var response = Client.PostAsync(Address + "/api/login", content).Result)
            {
                return response.IsSuccessStatusCode;
            }
        }
    }
}
