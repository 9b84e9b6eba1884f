namespace BravolioCoreLinker.PaymentMethods
{
    /// <summary>
    /// Allegro's payment types and the order filter each belongs to.
    /// </summary>
    public static class PaymentMethodTypes
    {
        public const string CASH_ON_DELIVERY = "CASH_ON_DELIVERY";
        public const string FILTER_PAYU = "payu";
        public const string FILTER_TRANSFER = "transfer";
        public const string FILTER_COD = "cod";

        public static string GetFilter(string type, string provider)
        {
            if (type == CASH_ON_DELIVERY)
            {
                return FILTER_COD;
            }
            return provider == "PAYU" ? FILTER_PAYU : FILTER_TRANSFER;
        }

        public static string GetName(string type, string provider)
        {
            return type == CASH_ON_DELIVERY ? "Przy odbiorze" : provider == "PAYU" ? "PayU" : provider == "OFFLINE" ? "Przelew" : provider;
        }
    }
}
