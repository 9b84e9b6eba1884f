/*
 * A modal picker for one accounting product or payment form, returned through SelectedProduct. The
 * caller may preset SelectedProduct and must then call Initialize, which binds the connector,
 * enables the editable boxes, copies the preset into them and, for payment forms or a non-empty
 * preset code, runs a Search once the form is shown. Picking a row copies its code and name into
 * SelectedProduct and its unit, price and VAT into the boxes. OK or a double-click runs Accept,
 * which writes the typed values back and keeps the dialog open when they don't parse.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BravolioCoreLinker.BillingSystem.Models;
using BravolioCoreLinker.Utilities;

namespace BravolioCoreLinker.BillingSystem.Forms
{
    /// <summary>
    /// Searches the accounting system's products (or, with paymentForms, lists its payment forms)
    /// and lets the user pick one, with its quantity, unit, price and VAT rate where allowed.
    /// </summary>
    public class ProductSearchForm : Form
    {
        /// <summary>
        /// Both input and output: Initialize seeds the boxes and the search text from it,
        /// SelectProduct sets Code and Name, and Accept overwrites Quantity, Price, Unit and
        /// VatRate.
        /// </summary>
        public Product SelectedProduct = new Product();
        private InvoiceSystemConnector Connector;
        private bool PaymentForms;
        private readonly TextBox SearchTextBox = new TextBox();
        private readonly Button SearchButton = new Button { Text = "Szukaj" };
        private readonly ListView ResultListView = new ListView { View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
        private readonly TextBox QuantityTextBox = new TextBox();
        private readonly TextBox UnitTextBox = new TextBox();
        private readonly TextBox PriceTextBox = new TextBox();
        private readonly TextBox VatRateTextBox = new TextBox();
        private readonly Button OkButton = new Button { Text = "OK", DialogResult = DialogResult.OK };
        private readonly Button CancelBtn = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel };

        public ProductSearchForm()
        {
            Logger.Debug(GetType().Name, "Przygotowywanie formularza wyszukiwania produktu");
            Text = "Wyszukiwanie produktu w systemie księgowym";
            ClientSize = new Size(560, 400);
            StartPosition = FormStartPosition.CenterParent;
            // Enter runs the search rather than accepting; Escape still cancels.
            AcceptButton = SearchButton;
            CancelButton = CancelBtn;
            SearchTextBox.SetBounds(10, 10, 450, 20);
            SearchButton.SetBounds(470, 8, 80, 23);
            ResultListView.SetBounds(10, 40, 540, 250);
            ResultListView.Columns.Add("Kod", 100);
            ResultListView.Columns.Add("Nazwa", 250);
            ResultListView.Columns.Add("Cena", 70);
            ResultListView.Columns.Add("Jedn.", 50);
            ResultListView.Columns.Add("VAT", 50);
            Controls.AddRange(new Control[] { SearchTextBox, SearchButton, ResultListView, OkButton, CancelBtn });
            // Lays the four labelled boxes out left to right, 135 pixels apart, at x 10, 145, 280
            // and 415.
            int x = 10;
            foreach (var (label, box) in new[] { ("Ilość:", QuantityTextBox), ("Jednostka:", UnitTextBox), ("Cena:", PriceTextBox), ("VAT:", VatRateTextBox) })
            {
                Controls.Add(new Label { Text = label, Location = new Point(x, 300), AutoSize = true });
                box.SetBounds(x, 318, 120, 20);
                Controls.Add(box);
                x += 135;
            }
            OkButton.SetBounds(390, 365, 75, 23);
            CancelBtn.SetBounds(475, 365, 75, 23);
            SearchButton.Click += (s, e) => Search();
            ResultListView.SelectedIndexChanged += (s, e) => SelectProduct();
            // A double-click closes the dialog with OK only when Accept succeeds; otherwise it
            // stays open after the warning.
            ResultListView.DoubleClick += (s, e) => { if (Accept()) { DialogResult = DialogResult.OK; } };
            // The button's own DialogResult is applied before Click runs, so setting it back to
            // None when Accept fails keeps the form from closing.
            OkButton.Click += (s, e) => { if (!Accept()) { DialogResult = DialogResult.None; } };
        }

        /// <summary>
        /// Returns this so creation, setup and showing can be chained; it must run before Search
        /// because Connector is null until then.
        /// </summary>
        public ProductSearchForm Initialize(InvoiceSystemConnector connector, bool quantity, bool unit, bool price, bool vatRate, bool paymentForms)
        {
            Connector = connector;
            PaymentForms = paymentForms;
            QuantityTextBox.Enabled = quantity;
            UnitTextBox.Enabled = unit;
            PriceTextBox.Enabled = price;
            VatRateTextBox.Enabled = vatRate;
            if (paymentForms)
            {
                Text = "Formy płatności w systemie księgowym";
                // Payment forms are listed whole, not searched by phrase, so the box and button
                // are disabled.
                SearchTextBox.Enabled = SearchButton.Enabled = false;
            }
            SearchTextBox.Text = SelectedProduct.Code;
            Fill(SelectedProduct);
            if (paymentForms || SelectedProduct.Code != "")
            {
                // Deferred to Shown so the list fills after the window appears and an error box
                // has a visible owner.
                Shown += (s, e) => Search();
            }
            return this;
        }

        private void Search()
        {
            try
            {
                // Cleared before the query so a failing call leaves an empty list rather than
                // stale rows.
                ResultListView.Items.Clear();
                if (PaymentForms)
                {
                    foreach (var form in Connector.GetPaymentForms())
                    {
                        // Payment forms get blank price, unit and VAT columns, and a tag holding
                        // only code and name, so selecting one fills those boxes from Product's
                        // defaults.
                        ResultListView.Items.Add(new ListViewItem(new[] { form.Code, form.Name, "", "", "" }) { Tag = new Product { Code = form.Code, Name = form.Name } });
                    }
                }
                else
                {
                    foreach (var product in Connector.SearchProducts(SearchTextBox.Text))
                    {
                        // The list shows the price with two decimals in the current culture,
                        // whereas Fill writes it with a '.' separator.
                        ResultListView.Items.Add(new ListViewItem(new[] { product.Code, product.Name, product.Price.ToString("F2"), product.Unit, product.VatRate }) { Tag = product });
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and shown rather than rethrown, so the dialog stays usable
                // for another search.
                Logger.Error(GetType().Name, ex);
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void SelectProduct()
        {
            if (ResultListView.SelectedItems.Count > 0)
            {
                var product = (Product)ResultListView.SelectedItems[0].Tag;
                SelectedProduct.Code = product.Code;
                SelectedProduct.Name = product.Name;
                // Keeps a quantity already above zero and otherwise proposes 1; e.g. a preset
                // quantity of 3 stays 3 whichever row is picked.
                Fill(new Product { Code = product.Code, Quantity = SelectedProduct.Quantity > 0 ? SelectedProduct.Quantity : 1, Unit = product.Unit, Price = product.Price, VatRate = product.VatRate });
            }
        }

        private void Fill(Product product)
        {
            // Invariant culture gives '.' as the decimal separator, which Accept parses directly.
            QuantityTextBox.Text = product.Quantity.ToString(CultureInfo.InvariantCulture);
            UnitTextBox.Text = product.Unit;
            PriceTextBox.Text = product.Price.ToString("F2", CultureInfo.InvariantCulture);
            VatRateTextBox.Text = product.VatRate;
        }

        /// <summary>
        /// Takes the chosen product with the values typed in; false when none is chosen or a number
        /// does not read.
        /// </summary>
        private bool Accept()
        {
            // Turning ',' into '.' accepts either separator, e.g. "2,5" reads as 2.5, but
            // "1,234.5" becomes "1.234.5" and fails. Unit and VAT rate are taken as typed without
            // checks.
            if (SelectedProduct.Code == "" || !float.TryParse(QuantityTextBox.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out float quantity)
                || !float.TryParse(PriceTextBox.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out float price))
            {
                MessageBox.Show(this, "Wybierz produkt i podaj poprawną ilość i cenę.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            SelectedProduct.Quantity = quantity;
            SelectedProduct.Price = price;
            SelectedProduct.Unit = UnitTextBox.Text;
            SelectedProduct.VatRate = VatRateTextBox.Text;
            return true;
        }
    }
}
