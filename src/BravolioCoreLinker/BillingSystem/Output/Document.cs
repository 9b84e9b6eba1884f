namespace BravolioCoreLinker.BillingSystem.Output
{
    /// <summary>
    /// The state of the document made from an exported order.
    /// </summary>
    public class DocumentState
    {
        public const string PENDING = "pending";
        public const string ISSUED = "issued";

        public string OrderCode { get; set; } = "";
        public string State { get; set; } = PENDING;
        public string Number { get; set; } = "";

        public bool Issued => State == ISSUED;
    }

    public class DocumentFile
    {
        public string Name { get; set; } = "";
        public byte[] Content { get; set; } = new byte[0];
    }
}
