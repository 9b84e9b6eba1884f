/*
 * Shows one auction's title, price, address and stock read-only, and lists the item_product rows
 * linked to it. Initialize must run after the constructor and before ShowDialog, because it sets
 * Item and InvoiceSystemConnector, which every handler reads. Adding goes through
 * AddProductButton_Click. Editing goes through ProductListView_DoubleClick, which the Enter and F2
 * keys also reach. Deleting uses the Delete key. Each path opens or alters an ItemProduct, saves
 * it, optionally mirrors it to the accounting system through InvoiceSystemConnector, and then
 * calls RefreshProducts to rebuild the list from a fresh LoadRelations. OK checks the auction
 * price against the linked worth and stores the stock-sync flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BravolioCoreLinker.BillingSystem;
using BravolioCoreLinker.BillingSystem.Forms;
using BravolioCoreLinker.BillingSystem.Models;
using BravolioCoreLinker.Database.Models.Allegro;
using BravolioCoreLinker.Utilities;

namespace FenraNex.Forms
{
    /// <summary>
    /// Dialog for editing which accounting-system products make up one auction; changes to links
    /// are saved as soon as each add, edit or delete finishes, not when OK is pressed.
    /// </summary>
    public class ItemForm : Form
    {
        /// <summary>
        /// Stays null until Initialize assigns it; RefreshProducts, the list handlers and
        /// OkButton_Click all dereference it.
        /// </summary>
        Item Item = null;
        /// <summary>
        /// Handed to every ProductSearchForm this dialog opens, and used for the UpdateItemLinking
        /// and DeleteItemLinking calls when config key "l" reads "Yes".
        /// </summary>
        InvoiceSystemConnector InvoiceSystemConnector = null;

        private IContainer components = null;
        private Panel panel1;
        private TextBox ItemTitleTextBox;
        private Label label1;
        private Panel panel2;
        private TextBox ItemUrlTextBox;
        private Label label2;
        private Panel panel4;
        private Label MessageLabel;
        private Panel panel5;
        private Button CancelBtn;
        private Button OkButton;
        private Panel panel3;
        private ListView ProductListView;
        private ToolStrip toolStrip1;
        private Label label3;
        private ToolStripButton AddProductButton;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private Button OpenUrlButton;
        private TextBox ItemPriceTextBox;
        private CheckBox ItemStockSynchCheckBox;
        private TextBox ItemStockAtTextBox;
        private Label label5;
        private TextBox ItemStockTextBox;
        private Label label4;

        /// <summary>
        /// Only builds the controls; the form has no Item until Initialize is called.
        /// </summary>
        public ItemForm()
        {
            Logger.Debug(GetType().Name, "Przygotowywanie formularza wiązania aukcji z produktami w systemie księgowym");
            InitializeComponent();
        }

        /// <summary>
        /// Must be called after construction and before ShowDialog; it returns this so the call can
        /// be chained, and item must not be null since its fields are read straight away.
        /// </summary>
        public ItemForm Initialize(InvoiceSystemConnector invoiceSystemConnector, Item item)
        {
            Logger.Debug(GetType().Name, "Inicjalizacja formularza wiązania aukcji " + item.Title + " (" + item.Id + ")");

            InvoiceSystemConnector = invoiceSystemConnector;
            Item = item;

            ItemTitleTextBox.Text = item.Title + " (" + item.Id + ")";
            // OpenUrlButton_Click launches whatever this box holds, so the address it opens is the
            // one built here from the item Id.
            ItemUrlTextBox.Text = "https://allegro.pl/ShowItem2.php?item=" + item.Id;
            // Two decimals match the format used for the linked-products worth in OkButton_Click,
            // so the shown price lines up with the compared one.
            ItemPriceTextBox.Text = item.GetPrice().ToString("F2") + " zł.";
            // Any non-zero stored value shows as checked; OkButton_Click writes back 1 or 0.
            ItemStockSynchCheckBox.Checked = item.StockSynch != 0;
            ItemStockTextBox.Text = item.Stock.ToString();
            // StockAt equal to Utils.UTCStartDate means no stock update has been recorded, shown
            // as "(brak)" instead of a date.
            ItemStockAtTextBox.Text = (item.StockAt == Utils.UTCStartDate) ? "(brak)": Utils.DateTimeToStringWithTime(item.StockAt);

            // The checkbox can be toggled only when config key "m" reads "Yes"; otherwise it just
            // shows the stored setting.
            ItemStockSynchCheckBox.Enabled = Config.ReadValue("m", "No", true) == "Yes";

            // Runs last, after Item is assigned, since RefreshProducts starts with
            // Item.LoadRelations.
            RefreshProducts();

            return this;
        }

        private void RefreshProducts()
        {
            // Relations are reloaded on every refresh so the list reflects rows just created,
            // changed or deleted through the item_product table.
            Item.LoadRelations();

            // Clearing first keeps repeated refreshes from stacking duplicate rows.
            ProductListView.Items.Clear();
            foreach (ItemProduct itemProduct in Item.Products)
            {
                ListViewItem viewItem = new ListViewItem();
                // The row carries its ItemProduct so the edit and delete handlers get the model
                // object back from the selection without a lookup.
                viewItem.Tag = itemProduct;
                // Four extra subitems are added because a new ListViewItem already holds one
                // subitem for the first column, giving five to match the five column headers.
                viewItem.SubItems.Add(new ListViewItem.ListViewSubItem());
                viewItem.SubItems.Add(new ListViewItem.ListViewSubItem());
                viewItem.SubItems.Add(new ListViewItem.ListViewSubItem());
                viewItem.SubItems.Add(new ListViewItem.ListViewSubItem());

                // Indexes 0 to 4 follow the column order code, name, quantity, unit, price; for
                // example, a Price of 12.5 shows as "12.50", the same two-decimal form used for
                // the auction price.
                viewItem.SubItems[0].Text = itemProduct.ProductCode;
                viewItem.SubItems[1].Text = itemProduct.ProductName;
                viewItem.SubItems[2].Text = itemProduct.Quantity.ToString();
                viewItem.SubItems[3].Text = itemProduct.Unit;
                viewItem.SubItems[4].Text = itemProduct.Price.ToString("F2");
                ProductListView.Items.Add(viewItem);
            }

            Logger.Debug(GetType().Name, "Wczytano powiązane produkty: " + ProductListView.Items.Count);
        }

        private void AddProductButton_Click(object sender, EventArgs e)
        {
            Logger.Debug(GetType().Name, "Uruchamianie formularza wyszukiwania produktu w celu dodania produktu do aukcji");

            ProductSearchForm productSearchForm = new ProductSearchForm();
            // Only an OK result creates a row, so cancelling the search leaves both the list and
            // the database untouched; the same flag set is used when editing.
            if (productSearchForm.Initialize(InvoiceSystemConnector, true, true, true, true, false).ShowDialog() == DialogResult.OK)
            {
                // The row comes from the item_product table of the same database object that holds
                // Item, so the next LoadRelations can pick it up.
                ItemProduct itemProduct = (ItemProduct)Item.Table.Database.GetTable("item_product").Create();
                // Ties the new row to this auction's Id; the remaining fields are copied as they
                // came back from the search form.
                itemProduct.ItemId = Item.Id;
                itemProduct.ProductCode = productSearchForm.SelectedProduct.Code;
                itemProduct.ProductName = productSearchForm.SelectedProduct.Name;
                itemProduct.Quantity = productSearchForm.SelectedProduct.Quantity;
                itemProduct.Unit = productSearchForm.SelectedProduct.Unit;
                itemProduct.Price = productSearchForm.SelectedProduct.Price;
                itemProduct.VatRate = productSearchForm.SelectedProduct.VatRate;
                // Saved before syncing and before RefreshProducts, so the reload already includes
                // the new row.
                itemProduct.Update(false);

                // Links are pushed to the accounting system only when config key "l" reads "Yes";
                // the local item_product row is saved either way.
                if (Config.ReadValue("l", "No", true) == "Yes")
                {
                    InvoiceSystemConnector.UpdateItemLinking(new ProductLinked()
                    {
                        ItemId = itemProduct.ItemId,
                        Price = itemProduct.Price,
                        ProductCode = itemProduct.ProductCode,
                        ProductName = itemProduct.ProductName,
                        Quantity = itemProduct.Quantity,
                        Unit = itemProduct.Unit,
                        VatRate = itemProduct.VatRate
                    });
                }

                Logger.Info(GetType().Name, "Powiązano produkt " + productSearchForm.SelectedProduct.Code + " z aukcją " + Item.Title + " (" + Item.Id + ")");
                RefreshProducts();
            }
        }

        /// <summary>
        /// Acts only when a row is selected. Enter and F2 reuse the double-click edit path, and
        /// Delete removes the selected link.
        /// </summary>
        private void ProductListView_KeyUp(object sender, KeyEventArgs e)
        {
            if (ProductListView.SelectedItems.Count > 0)
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.F2)
                {
                    // Marking the key handled before delegating keeps Enter and F2 from also being
                    // processed by the form.
                    e.Handled = true;
                    // The key event args are passed on as plain EventArgs; the double-click
                    // handler does not read them.
                    ProductListView_DoubleClick(sender, e);
                }
                else if (e.KeyCode == Keys.Delete)
                {
                    e.Handled = true;
                    ItemProduct itemProduct = (ItemProduct)ProductListView.SelectedItems[0].Tag;
                    // MultiSelect is off, so the first selected item is the only one.
                    itemProduct.Delete();

                    // The row is deleted locally before the accounting system is told, and the
                    // ProductLinked values are taken from the in-memory object, which still holds
                    // them after Delete.
                    if (Config.ReadValue("l", "No", true) == "Yes")
                    {
                        InvoiceSystemConnector.DeleteItemLinking(new ProductLinked()
                        {
                            ItemId = itemProduct.ItemId,
                            Price = itemProduct.Price,
                            ProductCode = itemProduct.ProductCode,
                            ProductName = itemProduct.ProductName,
                            Quantity = itemProduct.Quantity,
                            Unit = itemProduct.Unit,
                            VatRate = itemProduct.VatRate
                        });
                    }

                    Logger.Info(GetType().Name, "Usunięto powiązanie produktu " + itemProduct.ProductCode + " z aukcją " + Item.Title + " (" + Item.Id + ")");
                    // Rebuilding from the database drops the deleted row from the view.
                    RefreshProducts();
                }
            }
        }

        /// <summary>
        /// Edits the selected link; with nothing selected, a double-click does nothing.
        /// </summary>
        private void ProductListView_DoubleClick(object sender, EventArgs e)
        {
            if (ProductListView.SelectedItems.Count > 0)
            {
                Logger.Debug(GetType().Name, "Uruchamianie formularza wyszukiwania produktu w celu edycji produktu do aukcji");

                ItemProduct itemProduct = (ItemProduct)ProductListView.SelectedItems[0].Tag;

                ProductSearchForm productSearchForm = new ProductSearchForm();
                // The search form is pre-filled with the current link so the user edits it instead
                // of starting an empty search.
                productSearchForm.SelectedProduct.Code = itemProduct.ProductCode;
                productSearchForm.SelectedProduct.Name = itemProduct.ProductName;
                productSearchForm.SelectedProduct.Quantity = itemProduct.Quantity;
                productSearchForm.SelectedProduct.Unit = itemProduct.Unit;
                productSearchForm.SelectedProduct.Price = itemProduct.Price;
                productSearchForm.SelectedProduct.VatRate = itemProduct.VatRate;
                // Same search options as when adding; cancelling leaves itemProduct unchanged.
                if (productSearchForm.Initialize(InvoiceSystemConnector, true, true, true, true, false).ShowDialog() == DialogResult.OK)
                {
                    // When the code changes, the old row is deleted first and the same object is
                    // then saved with the new code, so the stored link moves to the new product
                    // rather than leaving both.
                    string oldCode = itemProduct.ProductCode;
                    if (oldCode != productSearchForm.SelectedProduct.Code)
                    {
                        itemProduct.Delete();
                    }

                    // This log runs before the new values are copied in, so
                    // itemProduct.ProductCode still holds the old code here.
                    Logger.Info(GetType().Name, "Zmiana powiązania aukcji " + Item.Title + " (" + Item.Id + ") z produktu " + itemProduct.ProductCode + " na produkt " + productSearchForm.SelectedProduct.Code);

                    itemProduct.ProductCode = productSearchForm.SelectedProduct.Code;
                    itemProduct.ProductName = productSearchForm.SelectedProduct.Name;
                    itemProduct.Quantity = productSearchForm.SelectedProduct.Quantity;
                    itemProduct.Unit = productSearchForm.SelectedProduct.Unit;
                    itemProduct.Price = productSearchForm.SelectedProduct.Price;
                    itemProduct.VatRate = productSearchForm.SelectedProduct.VatRate;
                    // The same save call serves both cases: an unchanged code updates the row in
                    // place, and a changed code writes it again after the Delete above.
                    itemProduct.Update(false);

                    // The local change is saved above before the accounting system is told; with link
                    // sync on, a changed code's old link is deleted there before the new one is sent.
                    if (Config.ReadValue("l", "No", true) == "Yes")
                    {
                        if (oldCode != itemProduct.ProductCode)
                        {
                            // Only ItemId and the old code are filled in for the removal; the
                            // other ProductLinked fields keep their defaults.
                            InvoiceSystemConnector.DeleteItemLinking(new ProductLinked() { ItemId = itemProduct.ItemId, ProductCode = oldCode });
                        }
                        InvoiceSystemConnector.UpdateItemLinking(new ProductLinked()
                        {
                            ItemId = itemProduct.ItemId,
                            Price = itemProduct.Price,
                            ProductCode = itemProduct.ProductCode,
                            ProductName = itemProduct.ProductName,
                            Quantity = itemProduct.Quantity,
                            Unit = itemProduct.Unit,
                            VatRate = itemProduct.VatRate
                        });
                    }

                    // Refreshing replaces the old row's text with the new values, or with the
                    // moved link when the code changed.
                    RefreshProducts();
                }
            }
        }

        /// <summary>
        /// Runs on the OK click, before the dialog closes with the button's DialogResult.OK, so it
        /// can still cancel the close.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            // Reloaded here so GetProductWorth sums the products as they stand after any edits
            // made in this dialog.
            Item.LoadRelations();

            // Both values become two-decimal strings. If the price is 120 and GetProductWorth
            // returns 110, "120.00" and "110.00" differ and the prompt appears. If it returns 120,
            // nothing is asked.
            string itemPrice = Item.GetPrice().ToString("F2");
            float productWorth = Item.GetProductWorth();
            string productPrice = productWorth.ToString("F2");

            // The warning appears only when the two-decimal strings differ and linked worth is
            // above zero, so an auction with no linked products closes without a prompt; comparing
            // formatted strings means float noise below a grosz never triggers it.
            if ((itemPrice != productPrice) && productWorth > 0 && MessageBox.Show("Cena aukcji (" +
                    itemPrice + ") różni się od wartości powiązanych produktów (" + productPrice + ")." +
                    "\r\n\r\n" + "Czy chcesz kontynuować?", App.NAME, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning) == DialogResult.No)
            {
                // Setting None keeps the modal dialog open after the OK button's own
                // DialogResult.OK would have closed it, and also skips the stock-sync save below.
                DialogResult = DialogResult.None;
            }

            // Reached with OK still set when there was no prompt or the user answered Yes; Cancel
            // never runs this handler because it closes through CancelBtn.
            if (DialogResult != DialogResult.None)
            {
                // StockSynch is stored as a number: 1 for on, 0 for off, and Initialize treats any
                // non-zero value as on.
                long stockSynch = ItemStockSynchCheckBox.Checked ? 1 : 0;
                // Item is written only when the checkbox actually changed, avoiding a needless
                // update when the user just closes with OK.
                if (stockSynch != Item.StockSynch)
                {
                    Item.StockSynch = stockSynch;
                    // Only the StockSynch change is written here; link edits were already saved by
                    // their own handlers.
                    Item.Update(false);
                }
            }
        }

        /// <summary>
        /// Opens the auction address shown in ItemUrlTextBox.
        /// </summary>
        private void OpenUrlButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The URL is opened with the shell's default handler; any failure is only logged
                // so the dialog stays open.
                System.Diagnostics.Process.Start(ItemUrlTextBox.Text);
            }
            catch (Exception ex)
            {
                Logger.Error(GetType().Name, ex);
            }
        }

        /// <summary>
        /// components is disposed only when disposing is true and it was created; base.Dispose
        /// always runs, so the form and its child controls are released either way.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. panel1 (title, price, stock) and panel2 (URL) dock to the top, panel4
        /// (stock checkbox, message label, OK and Cancel) docks to the bottom, and panel3 (list and
        /// toolbar) fills the rest. The panels are added fill-first, because WinForms docks the
        /// last-added control first, which leaves panel3 whatever space remains. OkButton and
        /// CancelBtn close the dialog through their DialogResult values, and the event handlers are
        /// wired here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ItemForm));
            panel1 = new Panel();
            ItemStockAtTextBox = new TextBox();
            label5 = new Label();
            ItemStockTextBox = new TextBox();
            label4 = new Label();
            ItemTitleTextBox = new TextBox();
            ItemPriceTextBox = new TextBox();
            label1 = new Label();
            panel2 = new Panel();
            ItemUrlTextBox = new TextBox();
            OpenUrlButton = new Button();
            label2 = new Label();
            panel4 = new Panel();
            ItemStockSynchCheckBox = new CheckBox();
            MessageLabel = new Label();
            panel5 = new Panel();
            CancelBtn = new Button();
            OkButton = new Button();
            panel3 = new Panel();
            ProductListView = new ListView();
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            columnHeader3 = new ColumnHeader();
            columnHeader4 = new ColumnHeader();
            columnHeader5 = new ColumnHeader();
            toolStrip1 = new ToolStrip();
            AddProductButton = new ToolStripButton();
            label3 = new Label();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            panel4.SuspendLayout();
            panel5.SuspendLayout();
            panel3.SuspendLayout();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(ItemStockAtTextBox);
            panel1.Controls.Add(label5);
            panel1.Controls.Add(ItemStockTextBox);
            panel1.Controls.Add(label4);
            panel1.Controls.Add(ItemTitleTextBox);
            panel1.Controls.Add(ItemPriceTextBox);
            panel1.Controls.Add(label1);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Padding = new Padding(15, 15, 15, 0);
            panel1.Size = new Size(672, 111);
            panel1.TabIndex = 0;
            // 
            // ItemStockAtTextBox
            // 
            ItemStockAtTextBox.Location = new Point(257, 74);
            ItemStockAtTextBox.Name = "ItemStockAtTextBox";
            ItemStockAtTextBox.ReadOnly = true;
            ItemStockAtTextBox.Size = new Size(233, 20);
            ItemStockAtTextBox.TabIndex = 6;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(254, 58);
            label5.Name = "label5";
            label5.Size = new Size(117, 13);
            label5.TabIndex = 5;
            label5.Text = "Data aktualizacji stanu:";
            // 
            // ItemStockTextBox
            // 
            ItemStockTextBox.Location = new Point(15, 74);
            ItemStockTextBox.Name = "ItemStockTextBox";
            ItemStockTextBox.ReadOnly = true;
            ItemStockTextBox.Size = new Size(233, 20);
            ItemStockTextBox.TabIndex = 4;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(15, 58);
            label4.Name = "label4";
            label4.Size = new Size(233, 13);
            label4.TabIndex = 3;
            label4.Text = "Stan magazynowy (po przeliczaniu składników):";
            // 
            // ItemTitleTextBox
            // 
            ItemTitleTextBox.Dock = DockStyle.Fill;
            ItemTitleTextBox.Location = new Point(15, 32);
            ItemTitleTextBox.Name = "ItemTitleTextBox";
            ItemTitleTextBox.ReadOnly = true;
            ItemTitleTextBox.Size = new Size(517, 20);
            ItemTitleTextBox.TabIndex = 1;
            // 
            // ItemPriceTextBox
            // 
            ItemPriceTextBox.Dock = DockStyle.Right;
            ItemPriceTextBox.Location = new Point(532, 32);
            ItemPriceTextBox.Name = "ItemPriceTextBox";
            ItemPriceTextBox.ReadOnly = true;
            ItemPriceTextBox.Size = new Size(125, 20);
            ItemPriceTextBox.TabIndex = 2;
            ItemPriceTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // label1
            // 
            label1.Dock = DockStyle.Top;
            label1.Location = new Point(15, 15);
            label1.Margin = new Padding(0);
            label1.Name = "label1";
            label1.Size = new Size(642, 17);
            label1.TabIndex = 0;
            label1.Text = "Tytuł, numer i cena aukcji:";
            // 
            // panel2
            // 
            panel2.Controls.Add(ItemUrlTextBox);
            panel2.Controls.Add(OpenUrlButton);
            panel2.Controls.Add(label2);
            panel2.Dock = DockStyle.Top;
            panel2.Location = new Point(0, 111);
            panel2.Name = "panel2";
            panel2.Padding = new Padding(15, 0, 15, 15);
            panel2.Size = new Size(672, 53);
            panel2.TabIndex = 1;
            // 
            // ItemUrlTextBox
            // 
            ItemUrlTextBox.Dock = DockStyle.Fill;
            ItemUrlTextBox.Location = new Point(15, 17);
            ItemUrlTextBox.Name = "ItemUrlTextBox";
            ItemUrlTextBox.ReadOnly = true;
            ItemUrlTextBox.Size = new Size(567, 20);
            ItemUrlTextBox.TabIndex = 1;
            // 
            // OpenUrlButton
            // 
            OpenUrlButton.Dock = DockStyle.Right;
            OpenUrlButton.Location = new Point(582, 17);
            OpenUrlButton.Name = "OpenUrlButton";
            OpenUrlButton.Size = new Size(75, 21);
            OpenUrlButton.TabIndex = 2;
            OpenUrlButton.Text = "Otwórz";
            OpenUrlButton.UseVisualStyleBackColor = true;
            OpenUrlButton.Click += new EventHandler(OpenUrlButton_Click);
            // 
            // label2
            // 
            label2.Dock = DockStyle.Top;
            label2.Location = new Point(15, 0);
            label2.Name = "label2";
            label2.Size = new Size(642, 17);
            label2.TabIndex = 0;
            label2.Text = "Adres aukcji:";
            // 
            // panel4
            // 
            panel4.Controls.Add(ItemStockSynchCheckBox);
            panel4.Controls.Add(MessageLabel);
            panel4.Controls.Add(panel5);
            panel4.Dock = DockStyle.Bottom;
            panel4.Location = new Point(0, 359);
            panel4.Name = "panel4";
            panel4.Padding = new Padding(15);
            panel4.Size = new Size(672, 55);
            panel4.TabIndex = 14;
            // 
            // ItemStockSynchCheckBox
            // 
            ItemStockSynchCheckBox.AutoSize = true;
            ItemStockSynchCheckBox.Location = new Point(18, 20);
            ItemStockSynchCheckBox.Name = "ItemStockSynchCheckBox";
            ItemStockSynchCheckBox.Size = new Size(169, 17);
            ItemStockSynchCheckBox.TabIndex = 8;
            ItemStockSynchCheckBox.Text = "Synchronizuj stan na tej aukcji";
            ItemStockSynchCheckBox.UseVisualStyleBackColor = true;
            // 
            // MessageLabel
            // 
            MessageLabel.Dock = DockStyle.Fill;
            MessageLabel.Location = new Point(15, 15);
            MessageLabel.Name = "MessageLabel";
            MessageLabel.Size = new Size(480, 25);
            MessageLabel.TabIndex = 7;
            MessageLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel5
            // 
            panel5.Controls.Add(CancelBtn);
            panel5.Controls.Add(OkButton);
            panel5.Dock = DockStyle.Right;
            panel5.Location = new Point(495, 15);
            panel5.Name = "panel5";
            panel5.Size = new Size(162, 25);
            panel5.TabIndex = 6;
            // 
            // CancelBtn
            // 
            CancelBtn.DialogResult = DialogResult.Cancel;
            CancelBtn.Location = new Point(84, 3);
            CancelBtn.Name = "CancelBtn";
            CancelBtn.Size = new Size(75, 23);
            CancelBtn.TabIndex = 5;
            CancelBtn.Text = "Anuluj";
            CancelBtn.UseVisualStyleBackColor = true;
            // 
            // OkButton
            // 
            OkButton.DialogResult = DialogResult.OK;
            OkButton.Location = new Point(3, 3);
            OkButton.Name = "OkButton";
            OkButton.Size = new Size(75, 23);
            OkButton.TabIndex = 4;
            OkButton.Text = "OK";
            OkButton.UseVisualStyleBackColor = true;
            OkButton.Click += new EventHandler(OkButton_Click);
            // 
            // panel3
            // 
            panel3.Controls.Add(ProductListView);
            panel3.Controls.Add(toolStrip1);
            panel3.Controls.Add(label3);
            panel3.Dock = DockStyle.Fill;
            panel3.Location = new Point(0, 164);
            panel3.Name = "panel3";
            panel3.Padding = new Padding(15, 0, 15, 0);
            panel3.Size = new Size(672, 195);
            panel3.TabIndex = 15;
            // 
            // ProductListView
            // 
            ProductListView.Columns.AddRange(new ColumnHeader[] {
                columnHeader1,
                columnHeader2,
                columnHeader3,
                columnHeader4,
                columnHeader5});
            ProductListView.Dock = DockStyle.Fill;
            ProductListView.FullRowSelect = true;
            ProductListView.HideSelection = false;
            ProductListView.Location = new Point(15, 18);
            ProductListView.MultiSelect = false;
            ProductListView.Name = "ProductListView";
            ProductListView.Size = new Size(642, 152);
            ProductListView.TabIndex = 2;
            ProductListView.UseCompatibleStateImageBehavior = false;
            ProductListView.View = View.Details;
            ProductListView.DoubleClick += new EventHandler(ProductListView_DoubleClick);
            ProductListView.KeyUp += new KeyEventHandler(ProductListView_KeyUp);
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "Kod produktu";
            columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            columnHeader2.Text = "Nazwa produktu";
            columnHeader2.Width = 250;
            // 
            // columnHeader3
            // 
            columnHeader3.Text = "Ilość";
            columnHeader3.TextAlign = HorizontalAlignment.Right;
            columnHeader3.Width = 100;
            // 
            // columnHeader4
            // 
            columnHeader4.Text = "Jednostka";
            columnHeader4.Width = 70;
            // 
            // columnHeader5
            // 
            columnHeader5.Text = "Cena";
            columnHeader5.TextAlign = HorizontalAlignment.Right;
            columnHeader5.Width = 100;
            // 
            // toolStrip1
            // 
            toolStrip1.Dock = DockStyle.Bottom;
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new ToolStripItem[] {
                AddProductButton});
            toolStrip1.Location = new Point(15, 170);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(642, 25);
            toolStrip1.TabIndex = 1;
            toolStrip1.Text = "toolStrip1";
            // 
            // AddProductButton
            // 
            AddProductButton.Image = Resources.plus_circle;
            AddProductButton.ImageTransparentColor = Color.Magenta;
            AddProductButton.Name = "AddProductButton";
            AddProductButton.Size = new Size(103, 22);
            AddProductButton.Text = "Dodaj produkt";
            AddProductButton.Click += new EventHandler(AddProductButton_Click);
            // 
            // label3
            // 
            label3.Dock = DockStyle.Top;
            label3.Location = new Point(15, 0);
            label3.Name = "label3";
            label3.Size = new Size(642, 18);
            label3.TabIndex = 0;
            label3.Text = "Powiązane produkty:";
            // 
            // ItemForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(672, 414);
            Controls.Add(panel3);
            Controls.Add(panel4);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "ItemForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Konfiguracja aukcji";
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            panel5.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
