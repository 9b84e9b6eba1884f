namespace BravolioCoreLinker.PaymentMethods
{
    /// <summary>
    /// Allegro's payment types and their names in the lists.
    /// </summary>
    public static class PaymentMethodTypes
    {
        public const string CASH_ON_DELIVERY = "CASH_ON_DELIVERY";

        public static string GetName(string type, string provider)
        {
            return type == CASH_ON_DELIVERY ? "Przy odbiorze" : provider == "PAYU" ? "PayU" : provider == "OFFLINE" ? "Przelew" : provider;
        }
    }
}
