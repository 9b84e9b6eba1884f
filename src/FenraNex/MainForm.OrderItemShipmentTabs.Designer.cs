using FenraNex.Properties;

namespace FenraNex
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The order details, items and shipment tabs, and the offers and delivery methods tabs.
        /// </summary>
        private void InitializeOrderItemShipmentTabs()
        {
            // 
            // FormDocumentLabel
            // 
            this.FormDocumentLabel.Text = "Dokument:";
            // 
            // FormFilterDocumentReceiptButton
            // 
            this.FormFilterDocumentReceiptButton.CheckOnClick = true;
            this.FormFilterDocumentReceiptButton.Image = Resources.checkbox_unchecked;
            this.FormFilterDocumentReceiptButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.FormFilterDocumentReceiptButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FormFilterDocumentReceiptButton.Name = "FormFilterDocumentReceiptButton";
            this.FormFilterDocumentReceiptButton.Size = new System.Drawing.Size(71, 22);
            this.FormFilterDocumentReceiptButton.Tag = FORM_FILTER_DOCUMENT_RECEIPT;
            this.FormFilterDocumentReceiptButton.Text = "Paragon";
            this.FormFilterDocumentReceiptButton.CheckedChanged += new System.EventHandler(this.FormFilterDocumentButton_CheckedChanged);
            // 
            // FormFilterDocumentInvoiceButton
            // 
            this.FormFilterDocumentInvoiceButton.CheckOnClick = true;
            this.FormFilterDocumentInvoiceButton.Image = Resources.checkbox_unchecked;
            this.FormFilterDocumentInvoiceButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.FormFilterDocumentInvoiceButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FormFilterDocumentInvoiceButton.Name = "FormFilterDocumentInvoiceButton";
            this.FormFilterDocumentInvoiceButton.Size = new System.Drawing.Size(66, 22);
            this.FormFilterDocumentInvoiceButton.Tag = FORM_FILTER_DOCUMENT_INVOICE;
            this.FormFilterDocumentInvoiceButton.Text = "Faktura";
            this.FormFilterDocumentInvoiceButton.CheckedChanged += new System.EventHandler(this.FormFilterDocumentButton_CheckedChanged);
            // 
            // FormFilterDocumentInvoicePersonalButton
            // 
            this.FormFilterDocumentInvoicePersonalButton.CheckOnClick = true;
            this.FormFilterDocumentInvoicePersonalButton.Image = Resources.checkbox_unchecked;
            this.FormFilterDocumentInvoicePersonalButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.FormFilterDocumentInvoicePersonalButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FormFilterDocumentInvoicePersonalButton.Name = "FormFilterDocumentInvoicePersonalButton";
            this.FormFilterDocumentInvoicePersonalButton.Size = new System.Drawing.Size(110, 22);
            this.FormFilterDocumentInvoicePersonalButton.Tag = FORM_FILTER_DOCUMENT_INVOICE_PERSONAL;
            this.FormFilterDocumentInvoicePersonalButton.Text = "Faktura (os. fiz.)";
            this.FormFilterDocumentInvoicePersonalButton.CheckedChanged += new System.EventHandler(this.FormFilterDocumentButton_CheckedChanged);
            // 
            // FormTabControl
            // 
            this.FormTabControl.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.FormTabControl.Controls.Add(this.FormDetailsTabPage);
            this.FormTabControl.Controls.Add(this.FormItemsTabPage);
            this.FormTabControl.Controls.Add(this.FormShipmentTabPage);
            this.FormTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormTabControl.Location = new System.Drawing.Point(0, 0);
            this.FormTabControl.Name = "FormTabControl";
            this.FormTabControl.SelectedIndex = 0;
            this.FormTabControl.Size = new System.Drawing.Size(1224, 357);
            this.FormTabControl.TabIndex = 0;
            this.FormTabControl.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.FormTabPage_PreviewKeyDown);
            // 
            // FormDetailsTabPage
            // 
            this.FormDetailsTabPage.Controls.Add(this.label27);
            this.FormDetailsTabPage.Controls.Add(this.FormGdAddressTextBox);
            this.FormDetailsTabPage.Controls.Add(this.FormFinishedAtTextBox);
            this.FormDetailsTabPage.Controls.Add(this.label26);
            this.FormDetailsTabPage.Controls.Add(this.FormExportedAtTextBox);
            this.FormDetailsTabPage.Controls.Add(this.label25);
            this.FormDetailsTabPage.Controls.Add(this.FormDetailsToolStrip);
            this.FormDetailsTabPage.Controls.Add(this.FormCreatedAtTextBox);
            this.FormDetailsTabPage.Controls.Add(this.label24);
            this.FormDetailsTabPage.Controls.Add(this.FormDateCancelTextBox);
            this.FormDetailsTabPage.Controls.Add(this.label23);
            this.FormDetailsTabPage.Controls.Add(this.FormDateRecvTextBox);
            this.FormDetailsTabPage.Controls.Add(this.label22);
            this.FormDetailsTabPage.Controls.Add(this.FormDateInitTextBox);
            this.FormDetailsTabPage.Controls.Add(this.label21);
            this.FormDetailsTabPage.Controls.Add(this.FormInvoiceNumberTextBox);
            this.FormDetailsTabPage.Controls.Add(this.label20);
            this.FormDetailsTabPage.Controls.Add(this.FormOrderCodeTextBox);
            this.FormDetailsTabPage.Controls.Add(this.label5);
            this.FormDetailsTabPage.Controls.Add(this.FormMessageTextBox);
            this.FormDetailsTabPage.Controls.Add(this.label4);
            this.FormDetailsTabPage.Controls.Add(this.FormNoticeTextBox);
            this.FormDetailsTabPage.Controls.Add(this.label16);
            this.FormDetailsTabPage.Controls.Add(this.FormStatusTextBox);
            this.FormDetailsTabPage.Controls.Add(this.label15);
            this.FormDetailsTabPage.Controls.Add(this.FormPayStatusTextBox);
            this.FormDetailsTabPage.Controls.Add(this.label14);
            this.FormDetailsTabPage.Controls.Add(this.FormPaymentMethodTextBox);
            this.FormDetailsTabPage.Controls.Add(this.label13);
            this.FormDetailsTabPage.Controls.Add(this.FormShipmentTextBox);
            this.FormDetailsTabPage.Controls.Add(this.label12);
            this.FormDetailsTabPage.Controls.Add(this.FormMsgToSellerTextBox);
            this.FormDetailsTabPage.Controls.Add(this.label11);
            this.FormDetailsTabPage.Controls.Add(this.FormAmountTextBox);
            this.FormDetailsTabPage.Controls.Add(this.label10);
            this.FormDetailsTabPage.Controls.Add(this.FormInvoiceDataTextBox);
            this.FormDetailsTabPage.Controls.Add(this.label9);
            this.FormDetailsTabPage.Controls.Add(this.FormShipmentAddressTextBox);
            this.FormDetailsTabPage.Controls.Add(this.label8);
            this.FormDetailsTabPage.Controls.Add(this.FormBuyerTextBox);
            this.FormDetailsTabPage.Controls.Add(this.label7);
            this.FormDetailsTabPage.Controls.Add(this.FormNumberTextBox);
            this.FormDetailsTabPage.Controls.Add(this.label6);
            this.FormDetailsTabPage.Location = new System.Drawing.Point(4, 4);
            this.FormDetailsTabPage.Name = "FormDetailsTabPage";
            this.FormDetailsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.FormDetailsTabPage.Size = new System.Drawing.Size(1216, 331);
            this.FormDetailsTabPage.TabIndex = 0;
            this.FormDetailsTabPage.Text = "Szczegóły (F7)";
            this.FormDetailsTabPage.UseVisualStyleBackColor = true;
            this.FormDetailsTabPage.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.FormTabPage_PreviewKeyDown);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(762, 132);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(78, 13);
            this.label27.TabIndex = 42;
            this.label27.Text = "Dane dostawy:";
            // 
            // FormGdAddressTextBox
            // 
            this.FormGdAddressTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FormGdAddressTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.FormGdAddressTextBox.Location = new System.Drawing.Point(765, 148);
            this.FormGdAddressTextBox.Multiline = true;
            this.FormGdAddressTextBox.Name = "FormGdAddressTextBox";
            this.FormGdAddressTextBox.ReadOnly = true;
            this.FormGdAddressTextBox.Size = new System.Drawing.Size(444, 75);
            this.FormGdAddressTextBox.TabIndex = 41;
            // 
            // FormFinishedAtTextBox
            // 
            this.FormFinishedAtTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.FormFinishedAtTextBox.Location = new System.Drawing.Point(639, 66);
            this.FormFinishedAtTextBox.Name = "FormFinishedAtTextBox";
            this.FormFinishedAtTextBox.ReadOnly = true;
            this.FormFinishedAtTextBox.Size = new System.Drawing.Size(120, 20);
            this.FormFinishedAtTextBox.TabIndex = 40;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(636, 50);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(76, 13);
            this.label26.TabIndex = 39;
            this.label26.Text = "Data realizacji:";
            // 
            // FormExportedAtTextBox
            // 
            this.FormExportedAtTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.FormExportedAtTextBox.Location = new System.Drawing.Point(513, 66);
            this.FormExportedAtTextBox.Name = "FormExportedAtTextBox";
            this.FormExportedAtTextBox.ReadOnly = true;
            this.FormExportedAtTextBox.Size = new System.Drawing.Size(120, 20);
            this.FormExportedAtTextBox.TabIndex = 38;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(510, 50);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(118, 13);
            this.label25.TabIndex = 37;
            this.label25.Text = "Data wyeksportowania:";
            // 
            // FormDetailsToolStrip
            // 
            this.FormDetailsToolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.FormDetailsToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.FormDetailsToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.FormDetailsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FormExportStripButton,
            this.FormUpdateStripButton,
            this.FormFileStripButton,
            this.toolStripSeparator18,
            this.toolStripLabel5,
            this.FormStatusPackageStripButton,
            this.FormStatusFinishedStripButton,
            this.FormStatusCancelStripButton,
            this.toolStripSeparator19,
            this.FormAccountToolStripLabel});
            this.FormDetailsToolStrip.Location = new System.Drawing.Point(3, 303);
            this.FormDetailsToolStrip.Name = "FormDetailsToolStrip";
            this.FormDetailsToolStrip.Size = new System.Drawing.Size(1210, 25);
            this.FormDetailsToolStrip.TabIndex = 28;
            this.FormDetailsToolStrip.Text = "toolStrip1";
            // 
            // FormExportStripButton
            // 
            this.FormExportStripButton.Image = Resources.arrow_circle_up;
            this.FormExportStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.FormExportStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FormExportStripButton.Name = "FormExportStripButton";
            this.FormExportStripButton.Size = new System.Drawing.Size(76, 22);
            this.FormExportStripButton.Text = "Eksportuj";
            this.FormExportStripButton.Click += new System.EventHandler(this.FormExportStripButton_Click);
            // 
            // FormUpdateStripButton
            // 
            this.FormUpdateStripButton.Image = Resources.refresh;
            this.FormUpdateStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.FormUpdateStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FormUpdateStripButton.Name = "FormUpdateStripButton";
            this.FormUpdateStripButton.Size = new System.Drawing.Size(79, 22);
            this.FormUpdateStripButton.Text = "Aktualizuj";
            this.FormUpdateStripButton.Click += new System.EventHandler(this.FormUpdateStripButton_Click);
            // 
            // FormFileStripButton
            // 
            this.FormFileStripButton.Image = Resources.folder_open_o;
            this.FormFileStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.FormFileStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FormFileStripButton.Name = "FormFileStripButton";
            this.FormFileStripButton.Size = new System.Drawing.Size(87, 22);
            this.FormFileStripButton.Text = "Otwórz plik";
            this.FormFileStripButton.Click += new System.EventHandler(this.FormFileStripButton_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(78, 22);
            this.toolStripLabel5.Text = "Zmień status:";
            // 
            // FormStatusPackageStripButton
            // 
            this.FormStatusPackageStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.FormStatusPackageStripButton.Image = Resources.package;
            this.FormStatusPackageStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FormStatusPackageStripButton.Name = "FormStatusPackageStripButton";
            this.FormStatusPackageStripButton.Size = new System.Drawing.Size(68, 22);
            this.FormStatusPackageStripButton.Text = "Pakowanie";
            this.FormStatusPackageStripButton.Click += new System.EventHandler(this.FormStatusPackageStripButton_Click);
            // 
            // FormStatusFinishedStripButton
            // 
            this.FormStatusFinishedStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.FormStatusFinishedStripButton.Image = Resources.finished;
            this.FormStatusFinishedStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FormStatusFinishedStripButton.Name = "FormStatusFinishedStripButton";
            this.FormStatusFinishedStripButton.Size = new System.Drawing.Size(75, 22);
            this.FormStatusFinishedStripButton.Text = "Zakończone";
            this.FormStatusFinishedStripButton.Click += new System.EventHandler(this.FormStatusFinishedStripButton_Click);
            // 
            // FormStatusCancelStripButton
            // 
            this.FormStatusCancelStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.FormStatusCancelStripButton.Image = Resources.cancel_circle;
            this.FormStatusCancelStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FormStatusCancelStripButton.Name = "FormStatusCancelStripButton";
            this.FormStatusCancelStripButton.Size = new System.Drawing.Size(71, 22);
            this.FormStatusCancelStripButton.Text = "Anulowane";
            this.FormStatusCancelStripButton.Click += new System.EventHandler(this.FormStatusCancelStripButton_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(6, 25);
            // 
            // FormAccountToolStripLabel
            // 
            this.FormAccountToolStripLabel.Name = "FormAccountToolStripLabel";
            this.FormAccountToolStripLabel.Size = new System.Drawing.Size(0, 22);
            // 
            // FormCreatedAtTextBox
            // 
            this.FormCreatedAtTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.FormCreatedAtTextBox.Location = new System.Drawing.Point(387, 66);
            this.FormCreatedAtTextBox.Name = "FormCreatedAtTextBox";
            this.FormCreatedAtTextBox.ReadOnly = true;
            this.FormCreatedAtTextBox.Size = new System.Drawing.Size(120, 20);
            this.FormCreatedAtTextBox.TabIndex = 36;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(384, 50);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(77, 13);
            this.label24.TabIndex = 35;
            this.label24.Text = "Data pobrania:";
            // 
            // FormDateCancelTextBox
            // 
            this.FormDateCancelTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.FormDateCancelTextBox.Location = new System.Drawing.Point(261, 66);
            this.FormDateCancelTextBox.Name = "FormDateCancelTextBox";
            this.FormDateCancelTextBox.ReadOnly = true;
            this.FormDateCancelTextBox.Size = new System.Drawing.Size(120, 20);
            this.FormDateCancelTextBox.TabIndex = 34;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(258, 50);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(90, 13);
            this.label23.TabIndex = 33;
            this.label23.Text = "Data anulowania:";
            // 
            // FormDateRecvTextBox
            // 
            this.FormDateRecvTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.FormDateRecvTextBox.Location = new System.Drawing.Point(135, 66);
            this.FormDateRecvTextBox.Name = "FormDateRecvTextBox";
            this.FormDateRecvTextBox.ReadOnly = true;
            this.FormDateRecvTextBox.Size = new System.Drawing.Size(120, 20);
            this.FormDateRecvTextBox.TabIndex = 32;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(132, 50);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(80, 13);
            this.label22.TabIndex = 31;
            this.label22.Text = "Data płatności:";
            // 
            // FormDateInitTextBox
            // 
            this.FormDateInitTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.FormDateInitTextBox.Location = new System.Drawing.Point(9, 66);
            this.FormDateInitTextBox.Name = "FormDateInitTextBox";
            this.FormDateInitTextBox.ReadOnly = true;
            this.FormDateInitTextBox.Size = new System.Drawing.Size(120, 20);
            this.FormDateInitTextBox.TabIndex = 30;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 50);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(91, 13);
            this.label21.TabIndex = 29;
            this.label21.Text = "Data zamówienia:";
            // 
            // FormInvoiceNumberTextBox
            // 
            this.FormInvoiceNumberTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.FormInvoiceNumberTextBox.Location = new System.Drawing.Point(639, 25);
            this.FormInvoiceNumberTextBox.Name = "FormInvoiceNumberTextBox";
            this.FormInvoiceNumberTextBox.ReadOnly = true;
            this.FormInvoiceNumberTextBox.Size = new System.Drawing.Size(120, 20);
            this.FormInvoiceNumberTextBox.TabIndex = 27;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(636, 9);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(102, 13);
            this.label20.TabIndex = 26;
            this.label20.Text = "Nr paragonu lub FV:";
            // 
            // FormOrderCodeTextBox
            // 
            this.FormOrderCodeTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.FormOrderCodeTextBox.Location = new System.Drawing.Point(513, 25);
            this.FormOrderCodeTextBox.Name = "FormOrderCodeTextBox";
            this.FormOrderCodeTextBox.ReadOnly = true;
            this.FormOrderCodeTextBox.Size = new System.Drawing.Size(120, 20);
            this.FormOrderCodeTextBox.TabIndex = 25;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(510, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(95, 13);
            this.label5.TabIndex = 24;
            this.label5.Text = "Nr zam. w sys. ks.:";
            // 
            // FormMessageTextBox
            // 
            this.FormMessageTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.FormMessageTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.FormMessageTextBox.Location = new System.Drawing.Point(9, 244);
            this.FormMessageTextBox.Multiline = true;
            this.FormMessageTextBox.Name = "FormMessageTextBox";
            this.FormMessageTextBox.ReadOnly = true;
            this.FormMessageTextBox.Size = new System.Drawing.Size(750, 56);
            this.FormMessageTextBox.TabIndex = 23;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 228);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 22;
            this.label4.Text = "Komunikat:";
            // 
            // FormNoticeTextBox
            // 
            this.FormNoticeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FormNoticeTextBox.Location = new System.Drawing.Point(765, 244);
            this.FormNoticeTextBox.Multiline = true;
            this.FormNoticeTextBox.Name = "FormNoticeTextBox";
            this.FormNoticeTextBox.Size = new System.Drawing.Size(444, 56);
            this.FormNoticeTextBox.TabIndex = 21;
            this.FormNoticeTextBox.Leave += new System.EventHandler(this.FormNoticeTextBox_Leave);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(765, 228);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(48, 13);
            this.label16.TabIndex = 20;
            this.label16.Text = "Notatka:";
            // 
            // FormStatusTextBox
            // 
            this.FormStatusTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.FormStatusTextBox.Location = new System.Drawing.Point(261, 25);
            this.FormStatusTextBox.Name = "FormStatusTextBox";
            this.FormStatusTextBox.ReadOnly = true;
            this.FormStatusTextBox.Size = new System.Drawing.Size(120, 20);
            this.FormStatusTextBox.TabIndex = 19;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(258, 9);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(98, 13);
            this.label15.TabIndex = 18;
            this.label15.Text = "Status zamówienia:";
            // 
            // FormPayStatusTextBox
            // 
            this.FormPayStatusTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.FormPayStatusTextBox.Location = new System.Drawing.Point(387, 25);
            this.FormPayStatusTextBox.Name = "FormPayStatusTextBox";
            this.FormPayStatusTextBox.ReadOnly = true;
            this.FormPayStatusTextBox.Size = new System.Drawing.Size(120, 20);
            this.FormPayStatusTextBox.TabIndex = 17;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(384, 9);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(87, 13);
            this.label14.TabIndex = 16;
            this.label14.Text = "Status płatności:";
            // 
            // FormPaymentMethodTextBox
            // 
            this.FormPaymentMethodTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.FormPaymentMethodTextBox.Location = new System.Drawing.Point(387, 107);
            this.FormPaymentMethodTextBox.Name = "FormPaymentMethodTextBox";
            this.FormPaymentMethodTextBox.ReadOnly = true;
            this.FormPaymentMethodTextBox.Size = new System.Drawing.Size(372, 20);
            this.FormPaymentMethodTextBox.TabIndex = 15;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(384, 91);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(86, 13);
            this.label13.TabIndex = 14;
            this.label13.Text = "Forma płatności:";
            // 
            // FormShipmentTextBox
            // 
            this.FormShipmentTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.FormShipmentTextBox.Location = new System.Drawing.Point(9, 107);
            this.FormShipmentTextBox.Name = "FormShipmentTextBox";
            this.FormShipmentTextBox.ReadOnly = true;
            this.FormShipmentTextBox.Size = new System.Drawing.Size(372, 20);
            this.FormShipmentTextBox.TabIndex = 13;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 91);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(88, 13);
            this.label12.TabIndex = 12;
            this.label12.Text = "Sposób dostawy:";
            // 
            // FormMsgToSellerTextBox
            // 
            this.FormMsgToSellerTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FormMsgToSellerTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.FormMsgToSellerTextBox.Location = new System.Drawing.Point(765, 25);
            this.FormMsgToSellerTextBox.Multiline = true;
            this.FormMsgToSellerTextBox.Name = "FormMsgToSellerTextBox";
            this.FormMsgToSellerTextBox.ReadOnly = true;
            this.FormMsgToSellerTextBox.Size = new System.Drawing.Size(444, 104);
            this.FormMsgToSellerTextBox.TabIndex = 11;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(762, 9);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(142, 13);
            this.label11.TabIndex = 10;
            this.label11.Text = "Wiadomość dla sprzedawcy:";
            // 
            // FormAmountTextBox
            // 
            this.FormAmountTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.FormAmountTextBox.Location = new System.Drawing.Point(135, 25);
            this.FormAmountTextBox.Name = "FormAmountTextBox";
            this.FormAmountTextBox.ReadOnly = true;
            this.FormAmountTextBox.Size = new System.Drawing.Size(120, 20);
            this.FormAmountTextBox.TabIndex = 9;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(132, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(108, 13);
            this.label10.TabIndex = 8;
            this.label10.Text = "Wartość zamówienia:";
            // 
            // FormInvoiceDataTextBox
            // 
            this.FormInvoiceDataTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.FormInvoiceDataTextBox.Location = new System.Drawing.Point(261, 148);
            this.FormInvoiceDataTextBox.Multiline = true;
            this.FormInvoiceDataTextBox.Name = "FormInvoiceDataTextBox";
            this.FormInvoiceDataTextBox.ReadOnly = true;
            this.FormInvoiceDataTextBox.Size = new System.Drawing.Size(246, 75);
            this.FormInvoiceDataTextBox.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(258, 132);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(86, 13);
            this.label9.TabIndex = 6;
            this.label9.Text = "Dane do faktury:";
            // 
            // FormShipmentAddressTextBox
            // 
            this.FormShipmentAddressTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.FormShipmentAddressTextBox.Location = new System.Drawing.Point(513, 148);
            this.FormShipmentAddressTextBox.Multiline = true;
            this.FormShipmentAddressTextBox.Name = "FormShipmentAddressTextBox";
            this.FormShipmentAddressTextBox.ReadOnly = true;
            this.FormShipmentAddressTextBox.Size = new System.Drawing.Size(246, 75);
            this.FormShipmentAddressTextBox.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(510, 132);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(95, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "Dane kupującego:";
            // 
            // FormBuyerTextBox
            // 
            this.FormBuyerTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.FormBuyerTextBox.Location = new System.Drawing.Point(9, 148);
            this.FormBuyerTextBox.Multiline = true;
            this.FormBuyerTextBox.Name = "FormBuyerTextBox";
            this.FormBuyerTextBox.ReadOnly = true;
            this.FormBuyerTextBox.Size = new System.Drawing.Size(246, 75);
            this.FormBuyerTextBox.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 132);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Kupujący:";
            // 
            // FormNumberTextBox
            // 
            this.FormNumberTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.FormNumberTextBox.Location = new System.Drawing.Point(9, 25);
            this.FormNumberTextBox.Name = "FormNumberTextBox";
            this.FormNumberTextBox.ReadOnly = true;
            this.FormNumberTextBox.Size = new System.Drawing.Size(120, 20);
            this.FormNumberTextBox.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Nr zamówienia:";
            // 
            // FormItemsTabPage
            // 
            this.FormItemsTabPage.Controls.Add(this.FormItemListView);
            this.FormItemsTabPage.Location = new System.Drawing.Point(4, 4);
            this.FormItemsTabPage.Name = "FormItemsTabPage";
            this.FormItemsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.FormItemsTabPage.Size = new System.Drawing.Size(1216, 331);
            this.FormItemsTabPage.TabIndex = 1;
            this.FormItemsTabPage.Text = "Pozycje (F8)";
            this.FormItemsTabPage.UseVisualStyleBackColor = true;
            // 
            // FormItemListView
            // 
            this.FormItemListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.FormItemListViewLpColumnHeader,
            this.FormItemListViewItemIdColumnHeader,
            this.FormItemListViewItemTitleColumnHeader,
            this.FormItemListViewItemPriceColumnHeader,
            this.FormItemListViewQuantityColumnHeader,
            this.FormItemListViewWorthColumnHeader,
            this.FormItemListViewProductCodesHeader});
            this.FormItemListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormItemListView.FullRowSelect = true;
            this.FormItemListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.FormItemListView.HideSelection = false;
            this.FormItemListView.Location = new System.Drawing.Point(3, 3);
            this.FormItemListView.MultiSelect = false;
            this.FormItemListView.Name = "FormItemListView";
            this.FormItemListView.Size = new System.Drawing.Size(1210, 325);
            this.FormItemListView.TabIndex = 0;
            this.FormItemListView.UseCompatibleStateImageBehavior = false;
            this.FormItemListView.View = System.Windows.Forms.View.Details;
            this.FormItemListView.DoubleClick += new System.EventHandler(this.FormItemListView_DoubleClick);
            // 
            // FormItemListViewLpColumnHeader
            // 
            this.FormItemListViewLpColumnHeader.Text = "L.p.";
            this.FormItemListViewLpColumnHeader.Width = 37;
            // 
            // FormItemListViewItemIdColumnHeader
            // 
            this.FormItemListViewItemIdColumnHeader.Text = "Nr aukcji";
            this.FormItemListViewItemIdColumnHeader.Width = 116;
            // 
            // FormItemListViewItemTitleColumnHeader
            // 
            this.FormItemListViewItemTitleColumnHeader.Text = "Tytuł aukcji";
            this.FormItemListViewItemTitleColumnHeader.Width = 400;
            // 
            // FormItemListViewItemPriceColumnHeader
            // 
            this.FormItemListViewItemPriceColumnHeader.Text = "Cena";
            this.FormItemListViewItemPriceColumnHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.FormItemListViewItemPriceColumnHeader.Width = 103;
            // 
            // FormItemListViewQuantityColumnHeader
            // 
            this.FormItemListViewQuantityColumnHeader.Text = "Ilość";
            this.FormItemListViewQuantityColumnHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.FormItemListViewQuantityColumnHeader.Width = 70;
            // 
            // FormItemListViewWorthColumnHeader
            // 
            this.FormItemListViewWorthColumnHeader.Text = "Wartość";
            this.FormItemListViewWorthColumnHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.FormItemListViewWorthColumnHeader.Width = 127;
            // 
            // FormItemListViewProductCodesHeader
            // 
            this.FormItemListViewProductCodesHeader.Text = "Kody produktów";
            this.FormItemListViewProductCodesHeader.Width = 200;
            // 
            // FormShipmentTabPage
            // 
            this.FormShipmentTabPage.Controls.Add(this.FormShipmentRefreshButton);
            this.FormShipmentTabPage.Controls.Add(this.FormShipmentTrackingListView);
            this.FormShipmentTabPage.Controls.Add(this.label31);
            this.FormShipmentTabPage.Controls.Add(this.FormShipmentOperatorNameTextBox);
            this.FormShipmentTabPage.Controls.Add(this.label32);
            this.FormShipmentTabPage.Controls.Add(this.FormShipmentSendButton);
            this.FormShipmentTabPage.Controls.Add(this.FormShipmentWaybillTextBox);
            this.FormShipmentTabPage.Controls.Add(this.label30);
            this.FormShipmentTabPage.Controls.Add(this.FormShipmentCarrierComboBox);
            this.FormShipmentTabPage.Controls.Add(this.label29);
            this.FormShipmentTabPage.Location = new System.Drawing.Point(4, 4);
            this.FormShipmentTabPage.Name = "FormShipmentTabPage";
            this.FormShipmentTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.FormShipmentTabPage.Size = new System.Drawing.Size(1216, 331);
            this.FormShipmentTabPage.TabIndex = 2;
            this.FormShipmentTabPage.Text = "Wysyłka";
            this.FormShipmentTabPage.UseVisualStyleBackColor = true;
            // 
            // FormShipmentRefreshButton
            // 
            this.FormShipmentRefreshButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.FormShipmentRefreshButton.Location = new System.Drawing.Point(157, 287);
            this.FormShipmentRefreshButton.Name = "FormShipmentRefreshButton";
            this.FormShipmentRefreshButton.Size = new System.Drawing.Size(148, 23);
            this.FormShipmentRefreshButton.TabIndex = 11;
            this.FormShipmentRefreshButton.Text = "Aktualizuj z Allegro";
            this.FormShipmentRefreshButton.UseVisualStyleBackColor = true;
            this.FormShipmentRefreshButton.Click += new System.EventHandler(this.FormShipmentRefreshButton_Click);
            // 
            // FormShipmentTrackingListView
            // 
            this.FormShipmentTrackingListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FormShipmentTrackingListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.FormShipmentTrackingListView.HideSelection = false;
            this.FormShipmentTrackingListView.Location = new System.Drawing.Point(311, 27);
            this.FormShipmentTrackingListView.Name = "FormShipmentTrackingListView";
            this.FormShipmentTrackingListView.Size = new System.Drawing.Size(886, 283);
            this.FormShipmentTrackingListView.TabIndex = 10;
            this.FormShipmentTrackingListView.UseCompatibleStateImageBehavior = false;
            this.FormShipmentTrackingListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Operator (kurier)";
            this.columnHeader2.Width = 150;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Nr listu przewozowego";
            this.columnHeader3.Width = 280;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Status przesyłki";
            this.columnHeader4.Width = 120;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(308, 11);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(173, 13);
            this.label31.TabIndex = 9;
            this.label31.Text = "Przesyłki zarejestrowane w Allegro:";
            // 
            // FormShipmentOperatorNameTextBox
            // 
            this.FormShipmentOperatorNameTextBox.Location = new System.Drawing.Point(14, 74);
            this.FormShipmentOperatorNameTextBox.Name = "FormShipmentOperatorNameTextBox";
            this.FormShipmentOperatorNameTextBox.Size = new System.Drawing.Size(271, 20);
            this.FormShipmentOperatorNameTextBox.TabIndex = 7;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(11, 58);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(91, 13);
            this.label32.TabIndex = 6;
            this.label32.Text = "Nazwa operatora:";
            // 
            // FormShipmentSendButton
            // 
            this.FormShipmentSendButton.Location = new System.Drawing.Point(14, 152);
            this.FormShipmentSendButton.Name = "FormShipmentSendButton";
            this.FormShipmentSendButton.Size = new System.Drawing.Size(148, 23);
            this.FormShipmentSendButton.TabIndex = 4;
            this.FormShipmentSendButton.Text = "Wyślij do Allegro";
            this.FormShipmentSendButton.UseVisualStyleBackColor = true;
            this.FormShipmentSendButton.Click += new System.EventHandler(this.FormShipmentSendButton_Click);
            // 
            // FormShipmentWaybillTextBox
            // 
            this.FormShipmentWaybillTextBox.Location = new System.Drawing.Point(14, 120);
            this.FormShipmentWaybillTextBox.Name = "FormShipmentWaybillTextBox";
            this.FormShipmentWaybillTextBox.Size = new System.Drawing.Size(271, 20);
            this.FormShipmentWaybillTextBox.TabIndex = 3;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(11, 104);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(116, 13);
            this.label30.TabIndex = 2;
            this.label30.Text = "Nr listu przewozowego:";
            // 
            // FormShipmentCarrierComboBox
            // 
            this.FormShipmentCarrierComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FormShipmentCarrierComboBox.FormattingEnabled = true;
            this.FormShipmentCarrierComboBox.Location = new System.Drawing.Point(14, 27);
            this.FormShipmentCarrierComboBox.Name = "FormShipmentCarrierComboBox";
            this.FormShipmentCarrierComboBox.Size = new System.Drawing.Size(271, 21);
            this.FormShipmentCarrierComboBox.TabIndex = 1;
            this.FormShipmentCarrierComboBox.SelectedIndexChanged += new System.EventHandler(this.FormShipmentCarrierComboBox_SelectedIndexChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(11, 11);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(86, 13);
            this.label29.TabIndex = 0;
            this.label29.Text = "Operator (kurier):";
            // 
            // ItemTabPage
            // 
            this.ItemTabPage.Controls.Add(this.ItemListView);
            this.ItemTabPage.Controls.Add(this.ItemPaginationToolStrip);
            this.ItemTabPage.Controls.Add(this.ItemTopToolStrip);
            this.ItemTabPage.Location = new System.Drawing.Point(4, 22);
            this.ItemTabPage.Name = "ItemTabPage";
            this.ItemTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.ItemTabPage.Size = new System.Drawing.Size(1230, 661);
            this.ItemTabPage.TabIndex = 1;
            this.ItemTabPage.Text = "Aukcje";
            this.ItemTabPage.ToolTipText = "Aukcje (Ctrl+F2)";
            this.ItemTabPage.UseVisualStyleBackColor = true;
            this.ItemTabPage.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ItemTabPage_PreviewKeyDown);
            // 
            // ItemListView
            // 
            this.ItemListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader1,
            this.columnHeader24,
            this.columnHeader6,
            this.columnHeader7});
            this.ItemListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ItemListView.FullRowSelect = true;
            this.ItemListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.ItemListView.HideSelection = false;
            this.ItemListView.Location = new System.Drawing.Point(3, 28);
            this.ItemListView.MultiSelect = false;
            this.ItemListView.Name = "ItemListView";
            this.ItemListView.Scrollable = false;
            this.ItemListView.Size = new System.Drawing.Size(1224, 605);
            this.ItemListView.TabIndex = 1;
            this.ItemListView.UseCompatibleStateImageBehavior = false;
            this.ItemListView.View = System.Windows.Forms.View.Details;
            this.ItemListView.SizeChanged += new System.EventHandler(this.ItemListView_SizeChanged);
            this.ItemListView.DoubleClick += new System.EventHandler(this.ItemListView_DoubleClick);
            this.ItemListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ItemListView_KeyDown);
            this.ItemListView.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ItemTabPage_PreviewKeyDown);
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "Nr aukcji";
            this.columnHeader15.Width = 86;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Tytuł";
            this.columnHeader16.Width = 401;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Cena";
            this.columnHeader17.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader17.Width = 100;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "Kod produktu w systemie księgowym";
            this.columnHeader18.Width = 200;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Wartość zestawu";
            this.columnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader1.Width = 110;
            // 
            // columnHeader24
            // 
            this.columnHeader24.Text = "Konto";
            this.columnHeader24.Width = 120;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Stan";
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Data stanu";
            this.columnHeader7.Width = 120;
            // 
            // ItemPaginationToolStrip
            // 
            this.ItemPaginationToolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ItemPaginationToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ItemPaginationToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ItemPaginationToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ItemRefreshButton,
            this.toolStripSeparator10,
            this.ItemFirstPageButton,
            this.ItemPrevPageButton,
            this.ItemPaginationLabel,
            this.ItemNextPageButton,
            this.ItemLastPageButton,
            this.ItemTaskProgressBar,
            this.ItemTaskStopButton,
            this.toolStripSeparator12,
            this.ItemLicenceUsageLabel});
            this.ItemPaginationToolStrip.Location = new System.Drawing.Point(3, 633);
            this.ItemPaginationToolStrip.Name = "ItemPaginationToolStrip";
            this.ItemPaginationToolStrip.Size = new System.Drawing.Size(1224, 25);
            this.ItemPaginationToolStrip.TabIndex = 2;
            this.ItemPaginationToolStrip.TabStop = true;
            this.ItemPaginationToolStrip.Text = "toolStrip7";
            this.ItemPaginationToolStrip.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ItemTabPage_PreviewKeyDown);
            // 
            // ItemRefreshButton
            // 
            this.ItemRefreshButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ItemRefreshButton.Image = Resources.refresh;
            this.ItemRefreshButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ItemRefreshButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ItemRefreshButton.Name = "ItemRefreshButton";
            this.ItemRefreshButton.Size = new System.Drawing.Size(23, 22);
            this.ItemRefreshButton.Text = "Odśwież (F5)";
            this.ItemRefreshButton.Click += new System.EventHandler(this.ItemRefreshButton_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // ItemFirstPageButton
            // 
            this.ItemFirstPageButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ItemFirstPageButton.Image = Resources.first;
            this.ItemFirstPageButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ItemFirstPageButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ItemFirstPageButton.Name = "ItemFirstPageButton";
            this.ItemFirstPageButton.Size = new System.Drawing.Size(23, 22);
            this.ItemFirstPageButton.Text = "Pierwsza strona (Home)";
            this.ItemFirstPageButton.Click += new System.EventHandler(this.ItemFirstPageButton_Click);
            // 
            // ItemPrevPageButton
            // 
            this.ItemPrevPageButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ItemPrevPageButton.Image = Resources.previous2;
            this.ItemPrevPageButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ItemPrevPageButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ItemPrevPageButton.Name = "ItemPrevPageButton";
            this.ItemPrevPageButton.Size = new System.Drawing.Size(23, 22);
            this.ItemPrevPageButton.Text = "Poprzednia strona (PageUp)";
            this.ItemPrevPageButton.Click += new System.EventHandler(this.ItemPrevPageButton_Click);
            // 
            // ItemPaginationLabel
            // 
            this.ItemPaginationLabel.Name = "ItemPaginationLabel";
            this.ItemPaginationLabel.Size = new System.Drawing.Size(16, 22);
            this.ItemPaginationLabel.Text = "...";
            // 
            // ItemNextPageButton
            // 
            this.ItemNextPageButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ItemNextPageButton.Image = Resources.next2;
            this.ItemNextPageButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ItemNextPageButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ItemNextPageButton.Name = "ItemNextPageButton";
            this.ItemNextPageButton.Size = new System.Drawing.Size(23, 22);
            this.ItemNextPageButton.Text = "Następna strona (PageDown)";
            this.ItemNextPageButton.Click += new System.EventHandler(this.ItemNextPageButton_Click);
            // 
            // ItemLastPageButton
            // 
            this.ItemLastPageButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ItemLastPageButton.Image = Resources.last;
            this.ItemLastPageButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ItemLastPageButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ItemLastPageButton.Name = "ItemLastPageButton";
            this.ItemLastPageButton.Size = new System.Drawing.Size(23, 22);
            this.ItemLastPageButton.Text = "Ostatnia strona (End)";
            this.ItemLastPageButton.Click += new System.EventHandler(this.ItemLastPageButton_Click);
            // 
            // ItemTaskProgressBar
            // 
            this.ItemTaskProgressBar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ItemTaskProgressBar.Enabled = false;
            this.ItemTaskProgressBar.Name = "ItemTaskProgressBar";
            this.ItemTaskProgressBar.Size = new System.Drawing.Size(100, 24);
            this.ItemTaskProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.ItemTaskProgressBar.Visible = false;
            // 
            // ItemTaskStopButton
            // 
            this.ItemTaskStopButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ItemTaskStopButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ItemTaskStopButton.Enabled = false;
            this.ItemTaskStopButton.Image = Resources.@remove;
            this.ItemTaskStopButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ItemTaskStopButton.Name = "ItemTaskStopButton";
            this.ItemTaskStopButton.Size = new System.Drawing.Size(24, 24);
            this.ItemTaskStopButton.Text = "Zatrzymaj";
            this.ItemTaskStopButton.Visible = false;
            this.ItemTaskStopButton.Click += new System.EventHandler(this.ItemTaskStopButton_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 25);
            // 
            // ItemLicenceUsageLabel
            // 
            this.ItemLicenceUsageLabel.Name = "ItemLicenceUsageLabel";
            this.ItemLicenceUsageLabel.Size = new System.Drawing.Size(16, 22);
            this.ItemLicenceUsageLabel.Text = "...";
            // 
            // ItemTopToolStrip
            // 
            this.ItemTopToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ItemTopToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ItemTopToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ItemFetchButton,
            this.toolStripSeparator1,
            this.toolStripLabel4,
            this.ItemSearchTextBox,
            this.toolStripSeparator14,
            this.toolStripLabel1,
            this.ItemFilterStatusNewButton,
            this.ItemFilterStatusLinkedButton,
            this.ItemFilterStatusWorthButton,
            this.NotifyToolStripLabel});
            this.ItemTopToolStrip.Location = new System.Drawing.Point(3, 3);
            this.ItemTopToolStrip.Name = "ItemTopToolStrip";
            this.ItemTopToolStrip.Size = new System.Drawing.Size(1224, 25);
            this.ItemTopToolStrip.TabIndex = 0;
            this.ItemTopToolStrip.TabStop = true;
            this.ItemTopToolStrip.Text = "toolStrip3";
            this.ItemTopToolStrip.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ItemTabPage_PreviewKeyDown);
            // 
            // ItemFetchButton
            // 
            this.ItemFetchButton.Image = Resources.arrow_circle_down;
            this.ItemFetchButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ItemFetchButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ItemFetchButton.Name = "ItemFetchButton";
            this.ItemFetchButton.Size = new System.Drawing.Size(126, 22);
            this.ItemFetchButton.Text = "Pobierz aukcje (F4)";
            this.ItemFetchButton.Click += new System.EventHandler(this.ItemFetchButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(43, 22);
            this.toolStripLabel4.Text = "Szukaj:";
            // 
            // ItemSearchTextBox
            // 
            this.ItemSearchTextBox.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ItemSearchTextBox.Name = "ItemSearchTextBox";
            this.ItemSearchTextBox.Size = new System.Drawing.Size(200, 25);
            this.ItemSearchTextBox.ToolTipText = "Przeszukiwanie aukcji (F3)";
            this.ItemSearchTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ItemSearchTextBox_KeyUp);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(42, 22);
            this.toolStripLabel1.Text = "Status:";
            // 
            // ItemFilterStatusNewButton
            // 
            this.ItemFilterStatusNewButton.CheckOnClick = true;
            this.ItemFilterStatusNewButton.Image = Resources.checkbox_unchecked;
            this.ItemFilterStatusNewButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ItemFilterStatusNewButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ItemFilterStatusNewButton.Name = "ItemFilterStatusNewButton";
            this.ItemFilterStatusNewButton.Size = new System.Drawing.Size(58, 22);
            this.ItemFilterStatusNewButton.Tag = "new";
            this.ItemFilterStatusNewButton.Text = "Nowe";
            this.ItemFilterStatusNewButton.CheckedChanged += new System.EventHandler(this.ItemFilterStatusAllButton_CheckedChanged);
            // 
            // ItemFilterStatusLinkedButton
            // 
            this.ItemFilterStatusLinkedButton.CheckOnClick = true;
            this.ItemFilterStatusLinkedButton.Image = Resources.checkbox_unchecked;
            this.ItemFilterStatusLinkedButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ItemFilterStatusLinkedButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ItemFilterStatusLinkedButton.Name = "ItemFilterStatusLinkedButton";
            this.ItemFilterStatusLinkedButton.Size = new System.Drawing.Size(83, 22);
            this.ItemFilterStatusLinkedButton.Tag = "linked";
            this.ItemFilterStatusLinkedButton.Text = "Powiązane";
            this.ItemFilterStatusLinkedButton.ToolTipText = "Powiązane z produktami w systemie księgowym";
            this.ItemFilterStatusLinkedButton.CheckedChanged += new System.EventHandler(this.ItemFilterStatusAllButton_CheckedChanged);
            // 
            // ItemFilterStatusWorthButton
            // 
            this.ItemFilterStatusWorthButton.CheckOnClick = true;
            this.ItemFilterStatusWorthButton.Image = Resources.checkbox_unchecked;
            this.ItemFilterStatusWorthButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ItemFilterStatusWorthButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ItemFilterStatusWorthButton.Name = "ItemFilterStatusWorthButton";
            this.ItemFilterStatusWorthButton.Size = new System.Drawing.Size(139, 22);
            this.ItemFilterStatusWorthButton.Tag = ITEM_FILTER_STATUS_WORTH;
            this.ItemFilterStatusWorthButton.Text = "Inna wartość zestawu";
            this.ItemFilterStatusWorthButton.ToolTipText = "Aukcje których cena różni się od wartości zestawu (ilości i ceny wartości produkt" +
    "ów składowych)";
            this.ItemFilterStatusWorthButton.CheckedChanged += new System.EventHandler(this.ItemFilterStatusAllButton_CheckedChanged);
            // 
            // NotifyToolStripLabel
            // 
            this.NotifyToolStripLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.NotifyToolStripLabel.Name = "NotifyToolStripLabel";
            this.NotifyToolStripLabel.Size = new System.Drawing.Size(86, 22);
            this.NotifyToolStripLabel.Text = "toolStripLabel6";
            this.NotifyToolStripLabel.Visible = false;
            // 
            // ShipmentTabPage
            // 
            this.ShipmentTabPage.Controls.Add(this.ShipmentListView);
            this.ShipmentTabPage.Controls.Add(this.ShipmentPaginationToolStrip);
            this.ShipmentTabPage.Controls.Add(this.ShipmentTopToolStrip);
            this.ShipmentTabPage.Location = new System.Drawing.Point(4, 22);
            this.ShipmentTabPage.Name = "ShipmentTabPage";
            this.ShipmentTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.ShipmentTabPage.Size = new System.Drawing.Size(1230, 661);
            this.ShipmentTabPage.TabIndex = 6;
            this.ShipmentTabPage.Text = "Sposoby dostawy";
            this.ShipmentTabPage.ToolTipText = "Koszty transportu (Ctrl+F3)";
            this.ShipmentTabPage.UseVisualStyleBackColor = true;
            this.ShipmentTabPage.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ShipmentTabPage_PreviewKeyDown);
            // 
            // ShipmentListView
            // 
            this.ShipmentListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader5});
            this.ShipmentListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ShipmentListView.FullRowSelect = true;
            this.ShipmentListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.ShipmentListView.HideSelection = false;
            this.ShipmentListView.Location = new System.Drawing.Point(3, 28);
            this.ShipmentListView.MultiSelect = false;
            this.ShipmentListView.Name = "ShipmentListView";
            this.ShipmentListView.Scrollable = false;
            this.ShipmentListView.Size = new System.Drawing.Size(1224, 605);
            this.ShipmentListView.TabIndex = 0;
            this.ShipmentListView.UseCompatibleStateImageBehavior = false;
            this.ShipmentListView.View = System.Windows.Forms.View.Details;
            this.ShipmentListView.SizeChanged += new System.EventHandler(this.ShipmentListView_SizeChanged);
            this.ShipmentListView.DoubleClick += new System.EventHandler(this.ShipmentListView_DoubleClick);
            this.ShipmentListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ShipmentListView_KeyDown);
            this.ShipmentListView.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ShipmentTabPage_PreviewKeyDown);
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Nazwa";
            this.columnHeader9.Width = 287;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Płatność przy odbiorze";
            this.columnHeader10.Width = 150;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Czas dostawy";
            this.columnHeader11.Width = 141;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Kod produktu w systemie księgowym";
            this.columnHeader12.Width = 299;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Nazwa własna";
            this.columnHeader5.Width = 255;
            // 
            // ShipmentPaginationToolStrip
            // 
            this.ShipmentPaginationToolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ShipmentPaginationToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ShipmentPaginationToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ShipmentPaginationToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ShipmentRefreshButton,
            this.toolStripSeparator6,
            this.ShipmentFirstPageButton,
            this.ShipmentPrevPageButton,
            this.ShipmentPaginationLabel,
            this.ShipmentNextPageButton,
            this.ShipmentLastPageButton,
            this.ShipmentTaskProgressBar,
            this.ShipmentTaskStopButton});
            this.ShipmentPaginationToolStrip.Location = new System.Drawing.Point(3, 633);
            this.ShipmentPaginationToolStrip.Name = "ShipmentPaginationToolStrip";
            this.ShipmentPaginationToolStrip.Size = new System.Drawing.Size(1224, 25);
            this.ShipmentPaginationToolStrip.TabIndex = 2;
            this.ShipmentPaginationToolStrip.Text = "toolStrip8";
            this.ShipmentPaginationToolStrip.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ShipmentTabPage_PreviewKeyDown);
            // 
            // ShipmentRefreshButton
            // 
            this.ShipmentRefreshButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ShipmentRefreshButton.Image = Resources.refresh;
            this.ShipmentRefreshButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ShipmentRefreshButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ShipmentRefreshButton.Name = "ShipmentRefreshButton";
            this.ShipmentRefreshButton.Size = new System.Drawing.Size(23, 22);
            this.ShipmentRefreshButton.Text = "Odśwież (F5)";
            this.ShipmentRefreshButton.Click += new System.EventHandler(this.ShipmentRefreshButton_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // ShipmentFirstPageButton
            // 
            this.ShipmentFirstPageButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ShipmentFirstPageButton.Image = Resources.first;
            this.ShipmentFirstPageButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ShipmentFirstPageButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ShipmentFirstPageButton.Name = "ShipmentFirstPageButton";
            this.ShipmentFirstPageButton.Size = new System.Drawing.Size(23, 22);
            this.ShipmentFirstPageButton.Text = "Pierwsza strona (Home)";
            this.ShipmentFirstPageButton.Click += new System.EventHandler(this.ShipmentFirstPageButton_Click);
            // 
            // ShipmentPrevPageButton
            // 
            this.ShipmentPrevPageButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ShipmentPrevPageButton.Image = Resources.previous2;
            this.ShipmentPrevPageButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ShipmentPrevPageButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ShipmentPrevPageButton.Name = "ShipmentPrevPageButton";
            this.ShipmentPrevPageButton.Size = new System.Drawing.Size(23, 22);
            this.ShipmentPrevPageButton.Text = "Poprzednia strona (PageUp)";
            this.ShipmentPrevPageButton.Click += new System.EventHandler(this.ShipmentPrevPageButton_Click);
            // 
            // ShipmentPaginationLabel
            // 
            this.ShipmentPaginationLabel.Name = "ShipmentPaginationLabel";
            this.ShipmentPaginationLabel.Size = new System.Drawing.Size(16, 22);
            this.ShipmentPaginationLabel.Text = "...";
            // 
            // ShipmentNextPageButton
            // 
            this.ShipmentNextPageButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ShipmentNextPageButton.Image = Resources.next2;
            this.ShipmentNextPageButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ShipmentNextPageButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ShipmentNextPageButton.Name = "ShipmentNextPageButton";
            this.ShipmentNextPageButton.Size = new System.Drawing.Size(23, 22);
            this.ShipmentNextPageButton.Text = "Następna strona (PageDown)";
            this.ShipmentNextPageButton.Click += new System.EventHandler(this.ShipmentNextPageButton_Click);
            // 
            // ShipmentLastPageButton
            // 
            this.ShipmentLastPageButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ShipmentLastPageButton.Image = Resources.last;
            this.ShipmentLastPageButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ShipmentLastPageButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ShipmentLastPageButton.Name = "ShipmentLastPageButton";
            this.ShipmentLastPageButton.Size = new System.Drawing.Size(23, 22);
            this.ShipmentLastPageButton.Text = "Ostatnia strona (End)";
            this.ShipmentLastPageButton.Click += new System.EventHandler(this.ShipmentLastPageButton_Click);
            // 
            // ShipmentTaskProgressBar
            // 
            this.ShipmentTaskProgressBar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ShipmentTaskProgressBar.Enabled = false;
            this.ShipmentTaskProgressBar.Name = "ShipmentTaskProgressBar";
            this.ShipmentTaskProgressBar.Size = new System.Drawing.Size(100, 24);
            this.ShipmentTaskProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.ShipmentTaskProgressBar.Visible = false;
            // 
            // ShipmentTaskStopButton
            // 
            this.ShipmentTaskStopButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ShipmentTaskStopButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ShipmentTaskStopButton.Image = Resources.@remove;
            this.ShipmentTaskStopButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ShipmentTaskStopButton.Name = "ShipmentTaskStopButton";
            this.ShipmentTaskStopButton.Size = new System.Drawing.Size(24, 24);
            this.ShipmentTaskStopButton.Text = "Zatrzymaj";
            this.ShipmentTaskStopButton.ToolTipText = "Zatrzymaj";
            this.ShipmentTaskStopButton.Visible = false;
            this.ShipmentTaskStopButton.Click += new System.EventHandler(this.ShipmentTaskStopButton_Click);
            // 
            // ShipmentTopToolStrip
            // 
            this.ShipmentTopToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ShipmentTopToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ShipmentTopToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ShipmentFetchButton,
            this.ShipmentEditAllButton,
            this.toolStripSeparator2,
            this.toolStripLabel3,
            this.ShipmentSearchTextBox,
            this.toolStripSeparator15,
            this.toolStripLabel2,
            this.ShipmentFilterStatusNewButton,
            this.ShipmentFilterStatusLinkedButton});
            this.ShipmentTopToolStrip.Location = new System.Drawing.Point(3, 3);
            this.ShipmentTopToolStrip.Name = "ShipmentTopToolStrip";
            this.ShipmentTopToolStrip.Size = new System.Drawing.Size(1224, 25);
            this.ShipmentTopToolStrip.TabIndex = 1;
            this.ShipmentTopToolStrip.Text = "toolStrip4";
            this.ShipmentTopToolStrip.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ShipmentTabPage_PreviewKeyDown);
            // 
            // ShipmentFetchButton
            // 
            this.ShipmentFetchButton.Image = Resources.arrow_circle_down;
            this.ShipmentFetchButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ShipmentFetchButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ShipmentFetchButton.Name = "ShipmentFetchButton";
            this.ShipmentFetchButton.Size = new System.Drawing.Size(183, 22);
            this.ShipmentFetchButton.Text = "Pobierz sposoby dostawy (F4)";
            this.ShipmentFetchButton.Click += new System.EventHandler(this.ShipmentFetchButton_Click);
            // 
            // ShipmentEditAllButton
            // 
            this.ShipmentEditAllButton.Image = Resources.link;
            this.ShipmentEditAllButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ShipmentEditAllButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ShipmentEditAllButton.Name = "ShipmentEditAllButton";
            this.ShipmentEditAllButton.Size = new System.Drawing.Size(116, 22);
            this.ShipmentEditAllButton.Text = "Powiąż wszystkie";
            this.ShipmentEditAllButton.ToolTipText = "Powiąż wszystkie sposoby dostawy z ty msamym produktem w systemie księgowym";
            this.ShipmentEditAllButton.Click += new System.EventHandler(this.ShipmentEditAllButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(43, 22);
            this.toolStripLabel3.Text = "Szukaj:";
            // 
            // ShipmentSearchTextBox
            // 
            this.ShipmentSearchTextBox.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ShipmentSearchTextBox.Name = "ShipmentSearchTextBox";
            this.ShipmentSearchTextBox.Size = new System.Drawing.Size(200, 25);
            this.ShipmentSearchTextBox.ToolTipText = "Przeszukiwanie sposobów dostawy (F3)";
            this.ShipmentSearchTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ShipmentSearchTextBox_KeyUp);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(42, 22);
            this.toolStripLabel2.Text = "Status:";
            // 
            // ShipmentFilterStatusNewButton
            // 
            this.ShipmentFilterStatusNewButton.CheckOnClick = true;
            this.ShipmentFilterStatusNewButton.Image = Resources.checkbox_unchecked;
            this.ShipmentFilterStatusNewButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ShipmentFilterStatusNewButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ShipmentFilterStatusNewButton.Name = "ShipmentFilterStatusNewButton";
            this.ShipmentFilterStatusNewButton.Size = new System.Drawing.Size(58, 22);
            this.ShipmentFilterStatusNewButton.Tag = "new";
            this.ShipmentFilterStatusNewButton.Text = "Nowe";
        }
    }
}
