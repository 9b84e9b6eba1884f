/*
 * Holds shipping constants and helpers. They are the carrier code used when the seller types in an
 * operator's name, a lookup from tracking status codes to display names, and a plain record
 * pairing a waybill with its carrier and status.
 */
using System.Collections.Generic;

namespace BravolioCoreLinker.Shipments
{
    public static class Carriers
    {
        /// <summary>
        /// The carrier whose operator's name the seller types in.
        /// </summary>
        public const string OTHER = "OTHER";
    }
}

namespace BravolioCoreLinker.Shipments.Status
{
    public static class TrackingStatuses
    {
        private static readonly Dictionary<string, string> Names = new Dictionary<string, string>
        {
            { "PENDING", "Oczekuje na nadanie" },
            { "IN_TRANSIT", "W drodze" },
            { "RELEASED_FOR_DELIVERY", "Wydana do doręczenia" },
            { "AVAILABLE_FOR_PICKUP", "Do odbioru" },
            { "NOTICE_LEFT", "Awizo" },
            { "ISSUE", "Problem z przesyłką" },
            { "DELIVERED", "Doręczona" },
            { "RETURNED", "Zwrócona" },
        };

        public static string GetName(string code)
        {
            // A null code gives a fixed no-data text. A code not in the table is shown as it came,
            // so an unknown EXPIRED stays EXPIRED.
            return code == null ? "(brak danych)" : Names.TryGetValue(code, out string name) ? name : code;
        }
    }
}

namespace BravolioCoreLinker.Shipments.Aggregate
{
    /// <summary>
    /// One shipment of an order with its newest tracking status.
    /// </summary>
    public class ShipmentTracking
    {
        public string CarrierName { get; set; } = "";
        public string Waybill { get; set; } = "";
        public string Status { get; set; } = "";
    }
}
