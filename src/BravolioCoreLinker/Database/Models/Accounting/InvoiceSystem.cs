namespace BravolioCoreLinker.Database.Models.Accounting
{
    /// <summary>
    /// The connection to the accounting system, with what the system last said of itself.
    /// </summary>
    public class InvoiceSystem : Model
    {
        public string Type { get; set; } = "";
        public string Address { get; set; } = "";
        public string Login { get; set; } = "";
        public string Password { get; set; } = "";
        public string Name { get; set; } = "";
        public string Version { get; set; } = "";
        public string CompanyName { get; set; } = "";
        public string VatId { get; set; } = "";
    }

    public class Courier : Model
    {
        public string Name { get; set; } = "";
        public string Login { get; set; } = "";
        public string Password { get; set; } = "";
    }
}
