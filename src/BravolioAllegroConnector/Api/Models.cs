/*
 * Data classes that Newtonsoft.Json fills from Allegro's order, carrier, tracking and offer
 * answers, grouped into one namespace per endpoint family. Most nested objects and lists start as
 * empty instances, so a chain like form.Summary.TotalToPay.Value doesn't hit null when the JSON
 * omits them; an explicit JSON null still overwrites such a default. Buyer.Address,
 * Delivery.Address, PickupPoint, Invoice.Address, Payment.PaidAmount and Waybill.TrackingDetails
 * stay null unless the JSON has them. Properties match camelCase JSON through Newtonsoft's
 * case-insensitive name matching, except where JsonProperty renames a field, and Address and Buyer
 * render themselves as multi-line text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BravolioAllegroConnector.Api.Models.Orders
{
    /// <summary>
    /// The seller's fulfillment statuses of an order.
    /// </summary>
    public static class FulfillmentStatus
    {
        /// <summary>
        /// Fulfillment status values as strings; any of them can be passed as the status to
        /// SetFulfillmentStatus, which sends it unchanged.
        /// </summary>
        public const string NEW = "NEW";
        public const string PROCESSING = "PROCESSING";
        public const string READY_FOR_SHIPMENT = "READY_FOR_SHIPMENT";
        public const string SENT = "SENT";
        public const string CANCELLED = "CANCELLED";
    }

    /// <summary>
    /// Currency falls back to PLN when the JSON lacks it. Value carries JsonProperty because C#
    /// forbids a member named like its enclosing class, so the JSON field amount can't be a
    /// property named Amount.
    /// </summary>
    public class Amount
    {
        public string Currency { get; set; } = "PLN";
        [Newtonsoft.Json.JsonProperty("amount")]
        public float Value { get; set; }
    }

    public class Address
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string CompanyName { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string ZipCode { get; set; }
        public string PostCode { get; set; }
        public string CountryCode { get; set; }
        public string PhoneNumber { get; set; }

        public override string ToString()
        {
            // Joins only the non-blank parts with CRLF, so absent pieces leave no empty lines;
            // e.g. with only LastName and City set, the result is those two lines. ZipCode wins
            // over PostCode whenever it is non-null, even if it is empty.
            return string.Join("\r\n", new[] { CompanyName, (FirstName + " " + LastName).Trim(), Street, ((ZipCode ?? PostCode) + " " + City).Trim(), PhoneNumber }
                .Where(s => !string.IsNullOrWhiteSpace(s)));
        }
    }
}

namespace BravolioAllegroConnector.Api.Responses.CheckoutForms
{
    using System.Linq;
    using BravolioAllegroConnector.Api.Models.Orders;

    /// <summary>
    /// One page of checkout forms as GetCheckoutForms returns it; the list is empty rather than
    /// null when the answer has none.
    /// </summary>
    public class CheckoutFormsResponse
    {
        public List<CheckoutForm> CheckoutForms { get; set; } = new List<CheckoutForm>();
        public long Count { get; set; }
        public long TotalCount { get; set; }
    }

    public class CheckoutForm
    {
        /// <summary>
        /// Values that Status can be compared with.
        /// </summary>
        public const string STATUS_READY_FOR_PROCESSING = "READY_FOR_PROCESSING";
        public const string STATUS_CANCELLED = "CANCELLED";

        public string Id { get; set; }
        public string MessageToSeller { get; set; }
        public Buyer Buyer { get; set; } = new Buyer();
        public Payment Payment { get; set; } = new Payment();
        public string Status { get; set; }
        public Fulfillment Fulfillment { get; set; } = new Fulfillment();
        public Delivery Delivery { get; set; } = new Delivery();
        public Invoice Invoice { get; set; } = new Invoice();
        public List<LineItem> LineItems { get; set; } = new List<LineItem>();
        public Summary Summary { get; set; } = new Summary();
        /// <summary>
        /// Newtonsoft reads a time ending in Z as a UTC DateTime by default, so passing it back to
        /// GetCheckoutForms leaves it unchanged through ToUniversalTime.
        /// </summary>
        public DateTime UpdatedAt { get; set; }
    }

    public class Buyer
    {
        public string Id { get; set; }
        public string Email { get; set; }
        public string Login { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string CompanyName { get; set; }
        public string PhoneNumber { get; set; }
        public Address Address { get; set; }

        public override string ToString()
        {
            // Same blank-skipping join as Address, with the address block appended as its own
            // lines; a null Address gives null through ?. and the filter drops it.
            return string.Join("\r\n", new[] { CompanyName, (FirstName + " " + LastName).Trim(), Email, PhoneNumber, Address?.ToString() }.Where(s => !string.IsNullOrWhiteSpace(s)));
        }
    }

    public class Payment
    {
        public string Id { get; set; }
        public string Type { get; set; }
        public string Provider { get; set; }
        /// <summary>
        /// Nullable, so it stays null when the answer gives no finish time.
        /// </summary>
        public DateTime? FinishedAt { get; set; }
        public Amount PaidAmount { get; set; }
    }

    public class Fulfillment
    {
        public string Status { get; set; }
    }

    public class Delivery
    {
        public Address Address { get; set; }
        public DeliveryMethodRef Method { get; set; } = new DeliveryMethodRef();
        public PickupPoint PickupPoint { get; set; }
        public Amount Cost { get; set; } = new Amount();
    }

    public class DeliveryMethodRef
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }

    public class PickupPoint
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public Address Address { get; set; }
    }

    public class Invoice
    {
        public bool Required { get; set; }
        public InvoiceAddress Address { get; set; }
    }

    /// <summary>
    /// Adds Company and NaturalPerson to the flat address fields; the inherited ToString prints
    /// only the Address fields, so Company.Name appears only if CompanyName is also set.
    /// </summary>
    public class InvoiceAddress : Address
    {
        public InvoiceCompany Company { get; set; }
        public Address NaturalPerson { get; set; }
    }

    public class InvoiceCompany
    {
        public string Name { get; set; }
        public string TaxId { get; set; }
    }

    public class LineItem
    {
        public string Id { get; set; }
        public OfferRef Offer { get; set; } = new OfferRef();
        public float Quantity { get; set; }
        public Amount Price { get; set; } = new Amount();
        public DateTime BoughtAt { get; set; }
    }

    public class OfferRef
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }

    public class Summary
    {
        public Amount TotalToPay { get; set; } = new Amount();
    }
}

namespace BravolioAllegroConnector.Api.Responses.Orders
{
    public class Carrier
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }

    public class CarriersResponse
    {
        public List<Carrier> Carriers { get; set; } = new List<Carrier>();
    }

    public class Shipment
    {
        public string Id { get; set; }
        public string Waybill { get; set; }
        public string CarrierId { get; set; }
        public string CarrierName { get; set; }
        public DateTime CreatedAt { get; set; }
    }

    public class ShipmentsResponse
    {
        public List<Shipment> Shipments { get; set; } = new List<Shipment>();
    }

    public class TrackingStatus
    {
        public string Code { get; set; }
        public DateTime OccurredAt { get; set; }
    }

    public class TrackingDetails
    {
        public List<TrackingStatus> Statuses { get; set; } = new List<TrackingStatus>();
    }

    public class Waybill
    {
        /// <summary>
        /// Renamed for the same reason as Amount.Value: the member can't share the class's name, so
        /// JSON waybill maps to Number.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("waybill")]
        public string Number { get; set; }
        /// <summary>
        /// Not initialized, so it is null when the answer has no tracking for this waybill.
        /// </summary>
        public TrackingDetails TrackingDetails { get; set; }
    }

    public class TrackingResponse
    {
        public List<Waybill> Waybills { get; set; } = new List<Waybill>();
    }
}

namespace BravolioAllegroConnector.Api.Responses.Offers
{
    using BravolioAllegroConnector.Api.Models.Orders;

    /// <summary>
    /// Same paging shape as CheckoutFormsResponse, filled by GetOffers from offset and limit.
    /// </summary>
    public class OffersResponse
    {
        public List<Offer> Offers { get; set; } = new List<Offer>();
        public long Count { get; set; }
        public long TotalCount { get; set; }
    }

    public class Offer
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public SellingMode SellingMode { get; set; } = new SellingMode();
        public Stock Stock { get; set; } = new Stock();
    }

    public class SellingMode
    {
        public Amount Price { get; set; } = new Amount();
    }

    public class Stock
    {
        /// <summary>
        /// The quantity that SetOfferStock writes as stock.available.
        /// </summary>
        public long Available { get; set; }
    }

    public class DeliveryMethod
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string PaymentPolicy { get; set; }
        public string ShippingTime { get; set; }
    }

    public class DeliveryMethodsResponse
    {
        public List<DeliveryMethod> DeliveryMethods { get; set; } = new List<DeliveryMethod>();
    }
}
