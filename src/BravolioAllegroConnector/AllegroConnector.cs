/*
 * Wraps Allegro's REST API and its OAuth device-code sign-in in blocking calls. Sign-in runs
 * StartDeviceFlow once, then PollDeviceToken repeatedly until it returns a Token (null means keep
 * waiting), and RefreshToken renews it; every API method then takes that access token as its first
 * argument. API methods build a path and go through Send, directly or through Get<T>, which
 * deserializes the body, while token calls go through Auth with the client's Basic credentials.
 * All instances share one static HttpClient; failures surface as ApiFailure from Send and
 * AuthorizationFailure from Auth.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using BravolioAllegroConnector.Api.Failures;
using BravolioAllegroConnector.Api.Responses.CheckoutForms;
using BravolioAllegroConnector.Api.Responses.Offers;
using BravolioAllegroConnector.Api.Responses.Orders;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BravolioAllegroConnector
{
    /// <summary>
    /// Answer of StartDeviceFlow; Code is what PollDeviceToken sends back, while UserCode and the
    /// verification URIs are for the person confirming the sign-in.
    /// </summary>
    public class DeviceCode
    {
        [JsonProperty("device_code")] public string Code { get; set; }
        [JsonProperty("user_code")] public string UserCode { get; set; }
        [JsonProperty("verification_uri")] public string VerificationUri { get; set; }
        [JsonProperty("verification_uri_complete")] public string VerificationUriComplete { get; set; }
        [JsonProperty("expires_in")] public int ExpiresIn { get; set; }
        /// <summary>
        /// Stays 5 when the answer has no interval field, because the deserializer only sets
        /// properties present in the JSON.
        /// </summary>
        [JsonProperty("interval")] public int Interval { get; set; } = 5;
    }

    /// <summary>
    /// Answer of the token endpoint for both the device-code and the refresh grant; ExpiresIn is
    /// the access token's lifetime in seconds.
    /// </summary>
    public class Token
    {
        [JsonProperty("access_token")] public string AccessToken { get; set; }
        [JsonProperty("refresh_token")] public string RefreshToken { get; set; }
        [JsonProperty("expires_in")] public int ExpiresIn { get; set; }
    }

    /// <summary>
    /// Client of Allegro's REST API and its OAuth device-code sign-in.
    /// </summary>
    public class AllegroConnector
    {
        private const string MEDIA_TYPE = "application/vnd.allegro.public.v1+json";
        private readonly string ApiUrl;
        private readonly string AuthUrl;
        private readonly string ClientId;
        private readonly string ClientSecret;
        /// <summary>
        /// Static, so every connector reuses one client and its pooled connections; a request that
        /// takes longer than 30 seconds is abandoned with an exception.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        public AllegroConnector(string apiUrl, string authUrl, string clientId, string clientSecret)
        {
            // Every path below starts with '/', so trimming prevents a doubled slash, e.g. "api/"
            // plus "/me" becoming "api//me"; a null URL throws here.
            ApiUrl = apiUrl.TrimEnd('/');
            AuthUrl = authUrl.TrimEnd('/');
            ClientId = clientId;
            ClientSecret = clientSecret;
        }

        public DeviceCode StartDeviceFlow()
        {
            // Only the client id goes in the form; Auth adds the id and secret as Basic
            // credentials.
            return JsonConvert.DeserializeObject<DeviceCode>(Auth("/auth/oauth/device", "client_id=" + Uri.EscapeDataString(ClientId)));
        }

        /// <summary>
        /// The token once the user confirmed the code, or null while the confirmation is pending;
        /// a refused or expired code throws AuthorizationFailure.
        /// </summary>
        public Token PollDeviceToken(DeviceCode deviceCode)
        {
            try
            {
                // The grant type is the standard device-code URN, escaped like any form value;
                // Auth throws AuthorizationFailure carrying the server's error field for any
                // non-success status.
                return JsonConvert.DeserializeObject<Token>(Auth("/auth/oauth/token", "grant_type=" + Uri.EscapeDataString("urn:ietf:params:oauth:grant-type:device_code") + "&device_code=" + Uri.EscapeDataString(deviceCode.Code)));
            }
            catch (AuthorizationFailure failure) when (failure.Error == "authorization_pending" || failure.Error == "slow_down")
            {
                // These two errors mean the user hasn't confirmed yet, so they map to null; any
                // other error, such as access_denied or expired_token, propagates to the caller.
                return null;
            }
        }

        public Token RefreshToken(string refreshToken)
        {
            return JsonConvert.DeserializeObject<Token>(Auth("/auth/oauth/token", "grant_type=refresh_token&refresh_token=" + Uri.EscapeDataString(refreshToken)));
        }

        public string GetLogin(string token)
        {
            // Reads only the login field; if it is missing, the indexer gives null and the cast
            // returns null rather than throwing.
            return (string)JObject.Parse(Send(token, HttpMethod.Get, "/me", null))["login"];
        }

        public CheckoutFormsResponse GetCheckoutForms(string token, DateTime updatedFrom, long offset, long limit)
        {
            // The filter time is converted to UTC and written with a literal Z, e.g. 14:05:00
            // local at UTC+2 is sent as 12:05:00Z; offset and limit select the page.
            return Get<CheckoutFormsResponse>(token, "/order/checkout-forms?updatedAt.gte=" + Uri.EscapeDataString(updatedFrom.ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss'Z'")) + "&offset=" + offset + "&limit=" + limit);
        }

        public CheckoutForm GetCheckoutForm(string token, string id)
        {
            // Escaping keeps the id a single path segment even if it contains '/' or '?'.
            return Get<CheckoutForm>(token, "/order/checkout-forms/" + Uri.EscapeDataString(id));
        }

        public void SetFulfillmentStatus(string token, string id, string status)
        {
            // The anonymous object serializes to {"status":...}, e.g. FulfillmentStatus.SENT gives
            // {"status":"SENT"}.
            Send(token, HttpMethod.Put, "/order/checkout-forms/" + Uri.EscapeDataString(id) + "/fulfillment", new { status });
        }

        public List<Carrier> GetCarriers(string token)
        {
            // The list stays empty rather than null when the answer has no carriers field, because
            // CarriersResponse initializes it.
            return Get<CarriersResponse>(token, "/order/carriers").Carriers;
        }

        public void AddShipment(string token, string id, string carrierId, string carrierName, string waybill)
        {
            // The serializer keeps the member names as written, so the body fields are exactly
            // carrierId, carrierName and waybill.
            Send(token, HttpMethod.Post, "/order/checkout-forms/" + Uri.EscapeDataString(id) + "/shipments", new { carrierId, carrierName, waybill });
        }

        public List<Shipment> GetShipments(string token, string id)
        {
            return Get<ShipmentsResponse>(token, "/order/checkout-forms/" + Uri.EscapeDataString(id) + "/shipments").Shipments;
        }

        public List<Waybill> GetTracking(string token, string carrierId, string waybill)
        {
            // One waybill per call; both the carrier id and the waybill are escaped, since one is
            // a path segment and the other a query value.
            return Get<TrackingResponse>(token, "/order/carriers/" + Uri.EscapeDataString(carrierId) + "/tracking?waybill=" + Uri.EscapeDataString(waybill)).Waybills;
        }

        public OffersResponse GetOffers(string token, long offset, long limit)
        {
            return Get<OffersResponse>(token, "/sale/offers?offset=" + offset + "&limit=" + limit);
        }

        public void SetOfferStock(string token, string offerId, long stock)
        {
            // Created by name so the request goes out as PATCH; stock 7, for example, is sent as
            // {"stock":{"available":7}}.
            Send(token, new HttpMethod("PATCH"), "/sale/product-offers/" + Uri.EscapeDataString(offerId), new { stock = new { available = stock } });
        }

        public List<DeliveryMethod> GetDeliveryMethods(string token)
        {
            return Get<DeliveryMethodsResponse>(token, "/sale/delivery-methods").DeliveryMethods;
        }

        private T Get<T>(string token, string path)
        {
            return JsonConvert.DeserializeObject<T>(Send(token, HttpMethod.Get, path, null));
        }

        /// <summary>
        /// Builds one request per call and disposes of it and its response; a body is sent as JSON
        /// under the vendor media type, which Accept also requests.
        /// </summary>
        private string Send(string token, HttpMethod method, string path, object body)
        {
            using (var request = new HttpRequestMessage(method, ApiUrl + path))
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
                request.Headers.Accept.ParseAdd(MEDIA_TYPE);
                if (body != null)
                {
                    request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, MEDIA_TYPE);
                }
                using (var response = Client.SendAsync(request).Result)
                {
                    // The body is read before the status check so the error branch can parse it.
                    string content = response.Content.ReadAsStringAsync().Result;
                    if (!response.IsSuccessStatusCode)
                    {
                        var errors = new List<Error>();
                        try
                        {
                            // Takes the errors array when the body is a JSON object; a non-JSON
                            // body is swallowed by the catch, and a missing or null errors field
                            // keeps the empty list.
                            errors = JObject.Parse(content)["errors"]?.ToObject<List<Error>>() ?? errors;
                        }
                        catch (JsonException)
                        {
                        }
                        if (errors.Count == 0)
                        {
                            // Ensures ApiFailure always lists at least one error, e.g. a bare 503
                            // becomes Code "503" with the reason phrase as its Message.
                            errors.Add(new Error { Code = ((int)response.StatusCode).ToString(), Message = response.ReasonPhrase });
                        }
                        throw new ApiFailure((int)response.StatusCode, errors);
                    }
                    return content;
                }
            }
        }

        /// <summary>
        /// Form-encoded POST to the OAuth server with the client id and secret as Basic
        /// credentials; it returns the raw JSON for the caller to deserialize.
        /// </summary>
        private string Auth(string path, string form)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Post, AuthUrl + path))
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(ClientId + ":" + ClientSecret)));
                request.Content = new StringContent(form, Encoding.UTF8, "application/x-www-form-urlencoded");
                using (var response = Client.SendAsync(request).Result)
                {
                    string content = response.Content.ReadAsStringAsync().Result;
                    if (!response.IsSuccessStatusCode)
                    {
                        JObject error = null;
                        try
                        {
                            error = JObject.Parse(content);
                        }
                        catch (JsonException)
                        {
                        }
                        // Prefers the OAuth error and error_description fields; for a non-JSON
                        // body error stays null, so the code falls back to the status, e.g. "502",
                        // with no description, and AuthorizationFailure then uses that code as its
                        // message.
                        throw new AuthorizationFailure((string)error?["error"] ?? ((int)response.StatusCode).ToString(), (string)error?["error_description"]);
                    }
                    return content;
                }
            }
        }
    }
}
