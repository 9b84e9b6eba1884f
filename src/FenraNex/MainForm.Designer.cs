using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenraNex
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Creates every control, suspends layout on all containers and sets up the status strip and
        /// the orders list with its toolbars; the tab initializers that it calls last finish the setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = (new System.ComponentModel.Container());
            StatusStrip = (new StatusStrip());
            LicenceTypeLabel = (new ToolStripStatusLabel());
            InstanceIdLabel = (new ToolStripStatusLabel());
            InvoiceSystemConnectorStatusLabel = (new ToolStripStatusLabel());
            AllegroConnectorStatusLabel = (new ToolStripStatusLabel());
            CourierConnectorStatusLabel = (new ToolStripStatusLabel());
            MainTabControl = (new TabControl());
            FormTabPage = (new TabPage());
            FormSplitContainer = (new SplitContainer());
            FormListView = (new ListView());
            FormListViewIdColumnHeader = (new ColumnHeader());
            FormListViewBuyerColumnHeader = (new ColumnHeader());
            FormListViewEmailColumnHeader = (new ColumnHeader());
            FormListViewStatusColumnHeader = (new ColumnHeader());
            FormListViewShipmentColumnHeader = (new ColumnHeader());
            FormListViewPaymentMethodColumnHeader = (new ColumnHeader());
            FormListViewPaymentStatusColumnHeader = (new ColumnHeader());
            FormListViewAmountColumnHeader = (new ColumnHeader());
            FormListViewDateInitColumnHeader = (new ColumnHeader());
            FormListViewDateRecvColumnHeader = (new ColumnHeader());
            FormListViewCreatedAtColumnHeader = (new ColumnHeader());
            FormListViewExportedAtColumnHeader = (new ColumnHeader());
            FormListViewFinishedAtColumnHeader = (new ColumnHeader());
            FormListViewContextMenuStrip = (new ContextMenuStrip(this.components));
            FormListViewExportMenuItem = (new ToolStripMenuItem());
            FormListViewUpdateMenuItem = (new ToolStripMenuItem());
            FormListViewFileMenuItem = (new ToolStripMenuItem());
            toolStripSeparator17 = (new ToolStripSeparator());
            FormListViewStatusPackedMenuItem = (new ToolStripMenuItem());
            FormListViewStatusFinishedMenuItem = (new ToolStripMenuItem());
            FormListViewStatusCanceledMenuItem = (new ToolStripMenuItem());
            toolStripMenuItem1 = (new ToolStripSeparator());
            FormListViewStatusNewMenuItem = (new ToolStripMenuItem());
            FormPaginationToolStrip = (new ToolStrip());
            FormSelectAllButton = (new ToolStripButton());
            FormUnselectAllButton = (new ToolStripButton());
            toolStripSeparator11 = (new ToolStripSeparator());
            FormRefreshButton = (new ToolStripButton());
            toolStripSeparator4 = (new ToolStripSeparator());
            FormFirstPageButton = (new ToolStripButton());
            FormPrevPageButton = (new ToolStripButton());
            FormPaginationLabel = (new ToolStripLabel());
            FormNextPageButton = (new ToolStripButton());
            FormLastPageButton = (new ToolStripButton());
            FormTaskProgressBar = (new ToolStripProgressBar());
            FormTaskStopButton = (new ToolStripButton());
            toolStripSeparator9 = (new ToolStripSeparator());
            FormLicenceUsageLabel = new ToolStripLabel();
            FormTopToolStrip = (new ToolStrip());
            FormFetchButton = (new ToolStripSplitButton());
            FormFetchNumberButton = (new ToolStripMenuItem());
            FormExportButton = (new ToolStripSplitButton());
            FormExportPageMenuItem = (new ToolStripMenuItem());
            FormExportFoundMenuItem = (new ToolStripMenuItem());
            PrintCheckedButton = (new ToolStripSplitButton());
            PrintPageButton = (new ToolStripMenuItem());
            PrintAllButton = (new ToolStripMenuItem());
            toolStripSeparator3 = (new ToolStripSeparator());
            toolStripLabel11 = (new ToolStripLabel());
            FormSearchTextBox = (new ToolStripTextBox());
            toolStripSeparator13 = (new ToolStripSeparator());
            FormStatusLabel = (new ToolStripLabel());
            toolStripSeparator5 = (new ToolStripSeparator());
            FormPaymentLabel = (new ToolStripLabel());
            FormFilterPaymentPayUButton = (new ToolStripButton());
            FormFilterPaymentTransferButton = (new ToolStripButton());
            FormFilterPaymentCODButton = (new ToolStripButton());
            FormFilterAccountComboBox = (new ToolStripComboBox());
            toolStripSeparator21 = (new ToolStripSeparator());
            FormDocumentLabel = (new ToolStripLabel());
            FormFilterDocumentReceiptButton = (new ToolStripButton());
            FormFilterDocumentInvoiceButton = (new ToolStripButton());
            FormFilterDocumentInvoicePersonalButton = (new ToolStripButton());
            FormTabControl = (new TabControl());
            FormDetailsTabPage = (new TabPage());
            label27 = (new Label());
            FormGdAddressTextBox = (new TextBox());
            FormFinishedAtTextBox = (new TextBox());
            label26 = (new Label());
            FormExportedAtTextBox = (new TextBox());
            label25 = (new Label());
            FormDetailsToolStrip = (new ToolStrip());
            FormExportStripButton = (new ToolStripButton());
            FormUpdateStripButton = (new ToolStripButton());
            FormFileStripButton = (new ToolStripButton());
            toolStripSeparator18 = (new ToolStripSeparator());
            toolStripLabel5 = (new ToolStripLabel());
            FormStatusPackageStripButton = (new ToolStripButton());
            FormStatusFinishedStripButton = (new ToolStripButton());
            FormStatusCancelStripButton = (new ToolStripButton());
            toolStripSeparator19 = (new ToolStripSeparator());
            FormAccountToolStripLabel = (new ToolStripLabel());
            FormCreatedAtTextBox = (new TextBox());
            label24 = (new Label());
            FormDateCancelTextBox = (new TextBox());
            label23 = (new Label());
            FormDateRecvTextBox = (new TextBox());
            label22 = (new Label());
            FormDateInitTextBox = (new TextBox());
            label21 = (new Label());
            FormInvoiceNumberTextBox = (new TextBox());
            label20 = (new Label());
            FormOrderCodeTextBox = (new TextBox());
            label5 = (new Label());
            FormMessageTextBox = (new TextBox());
            label4 = (new Label());
            FormNoticeTextBox = (new TextBox());
            label16 = (new Label());
            FormStatusTextBox = (new TextBox());
            label15 = (new Label());
            FormPayStatusTextBox = (new TextBox());
            label14 = (new Label());
            FormPaymentMethodTextBox = (new TextBox());
            label13 = (new Label());
            FormShipmentTextBox = (new TextBox());
            label12 = (new Label());
            FormMsgToSellerTextBox = (new TextBox());
            label11 = (new Label());
            FormAmountTextBox = (new TextBox());
            label10 = (new Label());
            FormInvoiceDataTextBox = (new TextBox());
            label9 = (new Label());
            FormShipmentAddressTextBox = (new TextBox());
            label8 = (new Label());
            FormBuyerTextBox = (new TextBox());
            label7 = (new Label());
            FormNumberTextBox = (new TextBox());
            label6 = (new Label());
            FormItemsTabPage = (new TabPage());
            FormItemListView = (new ListView());
            FormItemListViewLpColumnHeader = (new ColumnHeader());
            FormItemListViewItemIdColumnHeader = (new ColumnHeader());
            FormItemListViewItemTitleColumnHeader = (new ColumnHeader());
            FormItemListViewItemPriceColumnHeader = (new ColumnHeader());
            FormItemListViewQuantityColumnHeader = (new ColumnHeader());
            FormItemListViewWorthColumnHeader = (new ColumnHeader());
            FormItemListViewProductCodesHeader = (new ColumnHeader());
            FormShipmentTabPage = (new TabPage());
            FormShipmentRefreshButton = (new Button());
            FormShipmentTrackingListView = (new ListView());
            columnHeader2 = (new ColumnHeader());
            columnHeader3 = (new ColumnHeader());
            columnHeader4 = (new ColumnHeader());
            label31 = (new Label());
            FormShipmentOperatorNameTextBox = (new TextBox());
            label32 = (new Label());
            FormShipmentSendButton = (new Button());
            FormShipmentWaybillTextBox = (new TextBox());
            label30 = (new Label());
            FormShipmentCarrierComboBox = (new ComboBox());
            label29 = (new Label());
            ItemTabPage = (new TabPage());
            ItemListView = (new ListView());
            columnHeader15 = (new ColumnHeader());
            columnHeader16 = (new ColumnHeader());
            columnHeader17 = (new ColumnHeader());
            columnHeader18 = (new ColumnHeader());
            columnHeader1 = (new ColumnHeader());
            columnHeader24 = (new ColumnHeader());
            columnHeader6 = (new ColumnHeader());
            columnHeader7 = (new ColumnHeader());
            ItemPaginationToolStrip = (new ToolStrip());
            ItemRefreshButton = (new ToolStripButton());
            toolStripSeparator10 = (new ToolStripSeparator());
            ItemFirstPageButton = (new ToolStripButton());
            ItemPrevPageButton = (new ToolStripButton());
            ItemPaginationLabel = (new ToolStripLabel());
            ItemNextPageButton = (new ToolStripButton());
            ItemLastPageButton = (new ToolStripButton());
            ItemTaskProgressBar = (new ToolStripProgressBar());
            ItemTaskStopButton = (new ToolStripButton());
            toolStripSeparator12 = (new ToolStripSeparator());
            ItemLicenceUsageLabel = new ToolStripLabel();
            ItemTopToolStrip = (new ToolStrip());
            ItemFetchButton = (new ToolStripButton());
            toolStripSeparator1 = (new ToolStripSeparator());
            toolStripLabel4 = (new ToolStripLabel());
            ItemSearchTextBox = (new ToolStripTextBox());
            toolStripSeparator14 = (new ToolStripSeparator());
            toolStripLabel1 = (new ToolStripLabel());
            ItemFilterStatusNewButton = (new ToolStripButton());
            ItemFilterStatusLinkedButton = (new ToolStripButton());
            ItemFilterStatusWorthButton = (new ToolStripButton());
            NotifyToolStripLabel = new ToolStripLabel();
            ShipmentTabPage = (new TabPage());
            ShipmentListView = (new ListView());
            columnHeader9 = (new ColumnHeader());
            columnHeader10 = (new ColumnHeader());
            columnHeader11 = (new ColumnHeader());
            columnHeader12 = (new ColumnHeader());
            columnHeader5 = (new ColumnHeader());
            ShipmentPaginationToolStrip = (new ToolStrip());
            ShipmentRefreshButton = (new ToolStripButton());
            toolStripSeparator6 = (new ToolStripSeparator());
            ShipmentFirstPageButton = (new ToolStripButton());
            ShipmentPrevPageButton = (new ToolStripButton());
            ShipmentPaginationLabel = (new ToolStripLabel());
            ShipmentNextPageButton = (new ToolStripButton());
            ShipmentLastPageButton = (new ToolStripButton());
            ShipmentTaskProgressBar = (new ToolStripProgressBar());
            ShipmentTaskStopButton = (new ToolStripButton());
            ShipmentTopToolStrip = (new ToolStrip());
            ShipmentFetchButton = (new ToolStripButton());
            ShipmentEditAllButton = (new ToolStripButton());
            toolStripSeparator2 = (new ToolStripSeparator());
            toolStripLabel3 = (new ToolStripLabel());
            ShipmentSearchTextBox = (new ToolStripTextBox());
            toolStripSeparator15 = (new ToolStripSeparator());
            toolStripLabel2 = (new ToolStripLabel());
            ShipmentFilterStatusNewButton = (new ToolStripButton());
            ShipmentFilterStatusLinkedButton = (new ToolStripButton());
            PaymentMethodTabPage = (new TabPage());
            PaymentMethodListView = (new ListView());
            columnHeader25 = (new ColumnHeader());
            columnHeader26 = (new ColumnHeader());
            columnHeader28 = (new ColumnHeader());
            PaymentMethodPaginationToolStrip = (new ToolStrip());
            PaymentMethodRefreshButton = (new ToolStripButton());
            toolStripSeparator7 = (new ToolStripSeparator());
            PaymentMethodFirstPageButton = (new ToolStripButton());
            PaymentMethodPrevPageButton = (new ToolStripButton());
            PaymentMethodPaginationLabel = (new ToolStripLabel());
            PaymentMethodNextPageButton = (new ToolStripButton());
            PaymentMethodLastPageButton = (new ToolStripButton());
            PaymentMethodTaskProgressBar = (new ToolStripProgressBar());
            PaymentMethodTaskStopButton = (new ToolStripButton());
            PaymentMethodTopToolStrip = (new ToolStrip());
            PaymentMethodFetchButton = (new ToolStripButton());
            PaymentMethodEditAllButton = (new ToolStripButton());
            toolStripSeparator8 = (new ToolStripSeparator());
            toolStripLabel10 = (new ToolStripLabel());
            PaymentMethodSearchTextBox = (new ToolStripTextBox());
            toolStripSeparator16 = (new ToolStripSeparator());
            toolStripLabel9 = (new ToolStripLabel());
            PaymentMethodFilterStatusNewButton = (new ToolStripButton());
            PaymentMethodFilterStatusLinkedButton = (new ToolStripButton());
            AccountTabPage = (new TabPage());
            AccountListView = (new ListView());
            columnHeader13 = (new ColumnHeader());
            AccountPaginationToolStrip = (new ToolStrip());
            AccountRefreshButton = (new ToolStripButton());
            AccountLicenceUsageLabel = new ToolStripLabel();
            AccountTopToolStrip = (new ToolStrip());
            AccountAddButton = (new ToolStripButton());
            SystemTabPage = (new TabPage());
            SystemListView = (new ListView());
            columnHeader20 = (new ColumnHeader());
            columnHeader21 = (new ColumnHeader());
            columnHeader22 = (new ColumnHeader());
            columnHeader23 = (new ColumnHeader());
            SystemPaginationToolStrip = (new ToolStrip());
            SystemRefreshButton = (new ToolStripButton());
            SystemUsageLabel = new ToolStripLabel();
            SystemTopToolStrip = (new ToolStrip());
            SystemAddButton = (new ToolStripButton());
            CourierTabPage = (new TabPage());
            CourierListView = (new ListView());
            columnHeader8 = (new ColumnHeader());
            CourierPaginationToolStrip = (new ToolStrip());
            CourierRefreshButton = (new ToolStripButton());
            CourierUsageLabel = new ToolStripLabel();
            CourierTopToolStrip = (new ToolStrip());
            CourierAddButton = (new ToolStripButton());
            SynchronizationTabPage = (new TabPage());
            AutostartCheckBox = (new CheckBox());
            MinimizeToTrayCheckBox = (new CheckBox());
            SynchronizeStocksProgressLabel = (new Label());
            StockSynchAllOffButton = (new Button());
            StockSynchAllOnButton = (new Button());
            SynchronizeStocksButton = (new Button());
            label36 = (new Label());
            SynchronizeStocksIntervalComboBox = (new ComboBox());
            label35 = (new Label());
            label34 = (new Label());
            SynchronizeStocksCheckBox = (new CheckBox());
            DownloadItemsLinkingButton = (new Button());
            UploadItemsLinkingButton = (new Button());
            label33 = (new Label());
            SynchronizeItemsLinkingCheckBox = (new CheckBox());
            SynchronizationFromComboBox = (new ComboBox());
            label28 = (new Label());
            AutoFetchButton = (new Button());
            ReminderShowButton = (new Button());
            SynchronizationWizardButton = (new Button());
            ReminderCheckBox = (new CheckBox());
            label3 = (new Label());
            SynchronizationAutoExportCheckBox = (new CheckBox());
            label2 = (new Label());
            SynchronizationIntervalComboBox = (new ComboBox());
            label1 = (new Label());
            SynchronizationAutoFetchCheckBox = (new CheckBox());
            QueueTabPage = (new TabPage());
            QueueListView = (new ListView());
            columnHeader14 = (new ColumnHeader());
            columnHeader32 = (new ColumnHeader());
            columnHeader19 = (new ColumnHeader());
            columnHeader27 = (new ColumnHeader());
            columnHeader29 = (new ColumnHeader());
            columnHeader31 = (new ColumnHeader());
            columnHeader30 = (new ColumnHeader());
            QueuePaginationToolStrip = (new ToolStrip());
            QueueRefreshButton = (new ToolStripButton());
            toolStripSeparator23 = (new ToolStripSeparator());
            QueueFirstPageButton = (new ToolStripButton());
            QueuePrevPageButton = (new ToolStripButton());
            QueuePaginationLabel = (new ToolStripLabel());
            QueueNextPageButton = (new ToolStripButton());
            QueueLastPageButton = (new ToolStripButton());
            toolStripSeparator24 = (new ToolStripSeparator());
            QueueAutoRefreshButton = (new ToolStripButton());
            QueueTopToolStrip = (new ToolStrip());
            QueueShowNewButton = (new ToolStripButton());
            QueueShowProceedButton = (new ToolStripButton());
            QueueShowErrorButton = (new ToolStripButton());
            LogTabPage = (new TabPage());
            LogTextBox = (new TextBox());
            LogTopPanel = (new Panel());
            LogLevelComboBox = (new ComboBox());
            LogDateNextButton = (new Button());
            LogDatePrevButton = (new Button());
            LogDateTimePicker = (new DateTimePicker());
            LicenceTabPage = (new TabPage());
            splitContainer1 = (new SplitContainer());
            LicenceCouriersNumberLabel = (new Label());
            LicenceCouriersNumberLabelLabel = (new Label());
            LicenceNumberOfApplicationInstancesLabel = (new Label());
            LicenceNumberOfApplicationInstancesLabelLabel = (new Label());
            LicenceNumberOfMonthsInHistoryLabel = (new Label());
            LicenceNumberOfMonthsInHistoryLabelLabel = (new Label());
            LicenceNumberOfOrdersPerMonthLabel = (new Label());
            LicenceNumberOfOrdersPerMonthLabelLabel = (new Label());
            LicenceAllegroItemsNumberLabel = (new Label());
            LicenceAllegroItemsNumberLabelLabel = (new Label());
            LicenceAllegroAccountsNumberLabel = (new Label());
            LicenceAllegroAccountsNumberLabelLabel = (new Label());
            LicenceValidityLabel = (new Label());
            LicenceValidityLabelLabel = (new Label());
            LicenceIdLabel = (new Label());
            panel2 = (new Panel());
            LicenceLoadButton = (new Button());
            LicenceRenewButton = (new Button());
            LicenceIdLabelLabel = (new Label());
            label18 = (new Label());
            LicenceCompanyEmailLabel = (new Label());
            LicenceCompanyVatIdLabel = (new Label());
            LicenceCompanyNameLabel = (new Label());
            label19 = (new Label());
            LicenceTermsTextBox = (new TextBox());
            label17 = (new Label());
            AboutTabPage = (new TabPage());
            panel1 = (new Panel());
            AboutChangelogTextBox = (new TextBox());
            AboutChangelogLabel = (new Label());
            AboutCopyrightLabel = (new Label());
            AboutProgramNameLabel = (new Label());
            panel4 = (new Panel());
            panel3 = (new Panel());
            AboutReportIssueButton = (new Button());
            AboutNewVersionLabel = (new Label());
            AboutOpenWebsiteButton = (new Button());
            AboutUpdateButton = (new Button());
            AboutLogoBox = (new PictureBox());
            TaskTabPage = (new TabPage());
            TaskListView = (new ListView());
            columnHeader33 = (new ColumnHeader());
            columnHeader34 = (new ColumnHeader());
            columnHeader35 = (new ColumnHeader());
            columnHeader38 = (new ColumnHeader());
            columnHeader36 = (new ColumnHeader());
            columnHeader37 = (new ColumnHeader());
            TaskPaginationToolStrip = (new ToolStrip());
            TaskRefreshButton = (new ToolStripButton());
            toolStripSeparator22 = (new ToolStripSeparator());
            TaskFirstPageButton = (new ToolStripButton());
            TaskPrevPageButton = (new ToolStripButton());
            TaskPaginationLabel = (new ToolStripLabel());
            TaskNextPageButton = (new ToolStripButton());
            TaskLastPageButton = (new ToolStripButton());
            InstanceRegisterTimer = (new System.Windows.Forms.Timer(this.components));
            PaymentMethodSearchTimeout = (new System.Windows.Forms.Timer(this.components));
            ShipmentSearchTimeout = (new System.Windows.Forms.Timer(this.components));
            ItemSearchTimeout = (new System.Windows.Forms.Timer(this.components));
            ItemTabPageResizeTimeout = (new System.Windows.Forms.Timer(this.components));
            FormTabPageResizeTimeout = (new System.Windows.Forms.Timer(this.components));
            FormSearchTimeout = (new System.Windows.Forms.Timer(this.components));
            LogRefreshTimer = (new System.Windows.Forms.Timer(this.components));
            ShipmentTabPageResizeTimeout = (new System.Windows.Forms.Timer(this.components));
            PaymentMethodTabPageResizeTimeout = (new System.Windows.Forms.Timer(this.components));
            SynchronizationTimer = (new System.Windows.Forms.Timer(this.components));
            NotifyIcon = (new NotifyIcon(this.components));
            ReminderTimer = (new System.Windows.Forms.Timer(this.components));
            ReminderIcon = (new NotifyIcon(this.components));
            LicenceNotifyIcon = (new NotifyIcon(this.components));
            LicenceRestrictionTimer = (new System.Windows.Forms.Timer(this.components));
            SynchronizeLinkingTimer = (new System.Windows.Forms.Timer(this.components));
            SynchronizationStocksTimer = (new System.Windows.Forms.Timer(this.components));
            QueueRefreshTimer = (new System.Windows.Forms.Timer(this.components));
            QueueTabPageResizeTimeout = (new System.Windows.Forms.Timer(this.components));
            backgroundWorker1 = new BackgroundWorker();
            TaskTabPageResizeTimeout = (new System.Windows.Forms.Timer(this.components));
            StatusStrip.SuspendLayout();
            MainTabControl.SuspendLayout();
            FormTabPage.SuspendLayout();
            ((ISupportInitialize)(FormSplitContainer)).BeginInit();
            FormSplitContainer.Panel1.SuspendLayout();
            FormSplitContainer.Panel2.SuspendLayout();
            FormSplitContainer.SuspendLayout();
            FormListViewContextMenuStrip.SuspendLayout();
            FormPaginationToolStrip.SuspendLayout();
            FormTopToolStrip.SuspendLayout();
            FormTabControl.SuspendLayout();
            FormDetailsTabPage.SuspendLayout();
            FormDetailsToolStrip.SuspendLayout();
            FormItemsTabPage.SuspendLayout();
            FormShipmentTabPage.SuspendLayout();
            ItemTabPage.SuspendLayout();
            ItemPaginationToolStrip.SuspendLayout();
            ItemTopToolStrip.SuspendLayout();
            ShipmentTabPage.SuspendLayout();
            ShipmentPaginationToolStrip.SuspendLayout();
            ShipmentTopToolStrip.SuspendLayout();
            PaymentMethodTabPage.SuspendLayout();
            PaymentMethodPaginationToolStrip.SuspendLayout();
            PaymentMethodTopToolStrip.SuspendLayout();
            AccountTabPage.SuspendLayout();
            AccountPaginationToolStrip.SuspendLayout();
            AccountTopToolStrip.SuspendLayout();
            SystemTabPage.SuspendLayout();
            SystemPaginationToolStrip.SuspendLayout();
            SystemTopToolStrip.SuspendLayout();
            CourierTabPage.SuspendLayout();
            CourierPaginationToolStrip.SuspendLayout();
            CourierTopToolStrip.SuspendLayout();
            SynchronizationTabPage.SuspendLayout();
            QueueTabPage.SuspendLayout();
            QueuePaginationToolStrip.SuspendLayout();
            QueueTopToolStrip.SuspendLayout();
            LogTabPage.SuspendLayout();
            LogTopPanel.SuspendLayout();
            LicenceTabPage.SuspendLayout();
            ((ISupportInitialize)(splitContainer1)).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            panel2.SuspendLayout();
            AboutTabPage.SuspendLayout();
            panel1.SuspendLayout();
            panel4.SuspendLayout();
            panel3.SuspendLayout();
            ((ISupportInitialize)(AboutLogoBox)).BeginInit();
            TaskTabPage.SuspendLayout();
            TaskPaginationToolStrip.SuspendLayout();
            SuspendLayout();

            StatusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            StatusStrip.Items.AddRange(new ToolStripItem[] { LicenceTypeLabel, InstanceIdLabel, InvoiceSystemConnectorStatusLabel, AllegroConnectorStatusLabel, CourierConnectorStatusLabel });
            StatusStrip.Location = new System.Drawing.Point(0, 687);
            StatusStrip.Name = "StatusStrip";
            StatusStrip.ShowItemToolTips = true;
            StatusStrip.Size = new System.Drawing.Size(1238, 22);
            StatusStrip.TabIndex = 8;
            StatusStrip.Text = "statusStrip1";
            StatusStrip.PreviewKeyDown += new PreviewKeyDownEventHandler(MainForm_PreviewKeyDown);

            LicenceTypeLabel.Name = "LicenceTypeLabel";
            LicenceTypeLabel.Size = new System.Drawing.Size(16, 17);
            LicenceTypeLabel.Text = "...";

            InstanceIdLabel.Name = "InstanceIdLabel";
            InstanceIdLabel.Size = new System.Drawing.Size(16, 17);
            InstanceIdLabel.Text = "...";
            InstanceIdLabel.Click += new EventHandler(InstanceIdLabel_Click);

            InvoiceSystemConnectorStatusLabel.Name = "InvoiceSystemConnectorStatusLabel";
            InvoiceSystemConnectorStatusLabel.Size = new System.Drawing.Size(16, 17);
            InvoiceSystemConnectorStatusLabel.Text = "...";
            InvoiceSystemConnectorStatusLabel.Click += new EventHandler(InvoiceSystemConnectorStatusLabel_Click);

            AllegroConnectorStatusLabel.Name = "AllegroConnectorStatusLabel";
            AllegroConnectorStatusLabel.Size = new System.Drawing.Size(16, 17);
            AllegroConnectorStatusLabel.Text = "...";
            AllegroConnectorStatusLabel.Click += new EventHandler(AllegroConnectorStatusLabel_Click);

            CourierConnectorStatusLabel.Name = "CourierConnectorStatusLabel";
            CourierConnectorStatusLabel.Size = new System.Drawing.Size(16, 17);
            CourierConnectorStatusLabel.Text = "...";
            CourierConnectorStatusLabel.Click += new EventHandler(CourierConnectorStatusLabel_Click);

            MainTabControl.Controls.Add(FormTabPage);
            MainTabControl.Controls.Add(ItemTabPage);
            MainTabControl.Controls.Add(ShipmentTabPage);
            MainTabControl.Controls.Add(PaymentMethodTabPage);
            MainTabControl.Controls.Add(AccountTabPage);
            MainTabControl.Controls.Add(SystemTabPage);
            MainTabControl.Controls.Add(CourierTabPage);
            MainTabControl.Controls.Add(SynchronizationTabPage);
            MainTabControl.Controls.Add(QueueTabPage);
            MainTabControl.Controls.Add(LogTabPage);
            MainTabControl.Controls.Add(LicenceTabPage);
            MainTabControl.Controls.Add(AboutTabPage);
            MainTabControl.Controls.Add(TaskTabPage);
            MainTabControl.Dock = DockStyle.Fill;
            MainTabControl.Location = new System.Drawing.Point(0, 0);
            MainTabControl.Name = "MainTabControl";
            MainTabControl.SelectedIndex = 0;
            MainTabControl.ShowToolTips = true;
            MainTabControl.Size = new System.Drawing.Size(1238, 687);
            MainTabControl.TabIndex = 0;
            MainTabControl.PreviewKeyDown += new PreviewKeyDownEventHandler(MainForm_PreviewKeyDown);

            FormTabPage.Controls.Add(FormSplitContainer);
            FormTabPage.Location = new System.Drawing.Point(4, 22);
            FormTabPage.Name = "FormTabPage";
            FormTabPage.Padding = new Padding(3);
            FormTabPage.Size = new System.Drawing.Size(1230, 661);
            FormTabPage.TabIndex = 0;
            FormTabPage.Text = "Zamówienia";
            FormTabPage.ToolTipText = "Zamówienia (Ctrl+F1)";
            FormTabPage.UseVisualStyleBackColor = true;
            FormTabPage.PreviewKeyDown += new PreviewKeyDownEventHandler(FormTabPage_PreviewKeyDown);

            FormSplitContainer.Dock = DockStyle.Fill;
            FormSplitContainer.FixedPanel = FixedPanel.Panel2;
            FormSplitContainer.Location = new System.Drawing.Point(3, 3);
            FormSplitContainer.Name = "FormSplitContainer";
            FormSplitContainer.Orientation = Orientation.Horizontal;
            FormSplitContainer.Panel1.Controls.Add(FormListView);
            FormSplitContainer.Panel1.Controls.Add(FormPaginationToolStrip);
            FormSplitContainer.Panel1.Controls.Add(FormTopToolStrip);
            FormSplitContainer.Panel1MinSize = 160;
            FormSplitContainer.Panel2.Controls.Add(FormTabControl);
            FormSplitContainer.Panel2MinSize = 346;
            FormSplitContainer.Size = new System.Drawing.Size(1224, 655);
            FormSplitContainer.SplitterDistance = 294;
            FormSplitContainer.TabIndex = 1;
            FormSplitContainer.PreviewKeyDown += new PreviewKeyDownEventHandler(FormTabPage_PreviewKeyDown);

            FormListView.CheckBoxes = true;
            FormListView.Columns.AddRange(new ColumnHeader[] {
                FormListViewIdColumnHeader,
                FormListViewBuyerColumnHeader,
                FormListViewEmailColumnHeader,
                FormListViewStatusColumnHeader,
                FormListViewShipmentColumnHeader,
                FormListViewPaymentMethodColumnHeader,
                FormListViewPaymentStatusColumnHeader,
                FormListViewAmountColumnHeader,
                FormListViewDateInitColumnHeader,
                FormListViewDateRecvColumnHeader,
                FormListViewCreatedAtColumnHeader,
                FormListViewExportedAtColumnHeader,
                FormListViewFinishedAtColumnHeader
            });
            FormListView.ContextMenuStrip = FormListViewContextMenuStrip;
            FormListView.Dock = DockStyle.Fill;
            FormListView.FullRowSelect = true;
            FormListView.HideSelection = false;
            FormListView.Location = new System.Drawing.Point(0, 25);
            FormListView.MultiSelect = false;
            FormListView.Name = "FormListView";
            FormListView.Scrollable = false;
            FormListView.Size = new System.Drawing.Size(1224, 244);
            FormListView.TabIndex = 0;
            FormListView.UseCompatibleStateImageBehavior = false;
            FormListView.View = View.Details;
            FormListView.ColumnClick += new ColumnClickEventHandler(FormListView_ColumnClick);
            FormListView.ItemChecked += new ItemCheckedEventHandler(FormListView_ItemChecked);
            FormListView.SelectedIndexChanged += new EventHandler(FormListView_SelectedIndexChanged);
            FormListView.SizeChanged += new EventHandler(FormListView_SizeChanged);
            FormListView.KeyDown += new KeyEventHandler(FormListView_KeyDown);
            FormListView.PreviewKeyDown += new PreviewKeyDownEventHandler(FormTabPage_PreviewKeyDown);

            FormListViewIdColumnHeader.Tag = "id";
            FormListViewIdColumnHeader.Text = "ID";
            FormListViewIdColumnHeader.Width = 83;

            FormListViewBuyerColumnHeader.Tag = "buyer_login";
            FormListViewBuyerColumnHeader.Text = "Kupujący";
            FormListViewBuyerColumnHeader.Width = 155;

            FormListViewEmailColumnHeader.Tag = "buyer_email";
            FormListViewEmailColumnHeader.Text = "Adres e-mail";
            FormListViewEmailColumnHeader.Width = 185;

            FormListViewStatusColumnHeader.Text = "Status";
            FormListViewStatusColumnHeader.Width = 98;

            FormListViewShipmentColumnHeader.Text = "Sposób dostawy";
            FormListViewShipmentColumnHeader.Width = 138;

            FormListViewPaymentMethodColumnHeader.Text = "Forma płatności";
            FormListViewPaymentMethodColumnHeader.Width = 128;

            FormListViewPaymentStatusColumnHeader.Text = "Status płatności";
            FormListViewPaymentStatusColumnHeader.Width = 120;

            FormListViewAmountColumnHeader.Tag = "amount";
            FormListViewAmountColumnHeader.Text = "Wartość";
            FormListViewAmountColumnHeader.TextAlign = HorizontalAlignment.Right;
            FormListViewAmountColumnHeader.Width = 101;

            FormListViewDateInitColumnHeader.Tag = "date_init";
            FormListViewDateInitColumnHeader.Text = "Data zamówienia";
            FormListViewDateInitColumnHeader.Width = 149;

            FormListViewDateRecvColumnHeader.Tag = "COALESCE(date_recv, date_cancel)";
            FormListViewDateRecvColumnHeader.Text = "Data płatności / anulowania";
            FormListViewDateRecvColumnHeader.Width = 149;

            FormListViewCreatedAtColumnHeader.DisplayIndex = 11;
            FormListViewCreatedAtColumnHeader.Tag = "created_at";
            FormListViewCreatedAtColumnHeader.Text = "Data pobrania";
            FormListViewCreatedAtColumnHeader.Width = 149;

            FormListViewExportedAtColumnHeader.DisplayIndex = 10;
            FormListViewExportedAtColumnHeader.Tag = "exported_at";
            FormListViewExportedAtColumnHeader.Text = "Data wyeksportowania";
            FormListViewExportedAtColumnHeader.Width = 149;

            FormListViewFinishedAtColumnHeader.Tag = "finished_at";
            FormListViewFinishedAtColumnHeader.Text = "Data realizacji";
            FormListViewFinishedAtColumnHeader.Width = 149;

            FormListViewContextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            FormListViewContextMenuStrip.Items.AddRange(new ToolStripItem[] { FormListViewExportMenuItem, FormListViewUpdateMenuItem, FormListViewFileMenuItem, toolStripSeparator17, FormListViewStatusPackedMenuItem, FormListViewStatusFinishedMenuItem, FormListViewStatusCanceledMenuItem, toolStripMenuItem1, FormListViewStatusNewMenuItem });
            FormListViewContextMenuStrip.Name = "FormListViewContextMenuStrip";
            FormListViewContextMenuStrip.Size = new System.Drawing.Size(286, 198);
            FormListViewContextMenuStrip.Opening += new CancelEventHandler(FormListViewContextMenuStrip_Opening);

            FormListViewExportMenuItem.Image = Resources.arrow_circle_up;
            FormListViewExportMenuItem.Name = "FormListViewExportMenuItem";
            FormListViewExportMenuItem.Size = new System.Drawing.Size(285, 26);
            FormListViewExportMenuItem.Text = "Wyeksportuj do systemu księgowego";
            FormListViewExportMenuItem.Click += new EventHandler(FormListViewExportMenuItem_Click);

            FormListViewUpdateMenuItem.Image = Resources.refresh;
            FormListViewUpdateMenuItem.Name = "FormListViewUpdateMenuItem";
            FormListViewUpdateMenuItem.Size = new System.Drawing.Size(285, 26);
            FormListViewUpdateMenuItem.Text = "Aktualizuj status z systemu księgowego";
            FormListViewUpdateMenuItem.Click += new EventHandler(FormListViewUpdateMenuItem_Click);

            FormListViewFileMenuItem.Name = "FormListViewFileMenuItem";
            FormListViewFileMenuItem.Size = new System.Drawing.Size(285, 26);
            FormListViewFileMenuItem.Text = "Otwórz plik";
            FormListViewFileMenuItem.Click += new EventHandler(FormListViewFileMenuItem_Click);

            toolStripSeparator17.Name = "toolStripSeparator17";
            toolStripSeparator17.Size = new System.Drawing.Size(282, 6);

            FormListViewStatusPackedMenuItem.Image = Resources.package;
            FormListViewStatusPackedMenuItem.Name = "FormListViewStatusPackedMenuItem";
            FormListViewStatusPackedMenuItem.Size = new System.Drawing.Size(285, 26);
            FormListViewStatusPackedMenuItem.Text = "Przygotowywanie pakunku";
            FormListViewStatusPackedMenuItem.Click += new EventHandler(FormListViewStatusPackedMenuItem_Click);

            FormListViewStatusFinishedMenuItem.Image = Resources.finished;
            FormListViewStatusFinishedMenuItem.Name = "FormListViewStatusFinishedMenuItem";
            FormListViewStatusFinishedMenuItem.Size = new System.Drawing.Size(285, 26);
            FormListViewStatusFinishedMenuItem.Text = "Oznacz jako zakończone";
            FormListViewStatusFinishedMenuItem.Click += new EventHandler(FormListViewStatusFinishedMenuItem_Click);

            FormListViewStatusCanceledMenuItem.Image = Resources.cancel_circle;
            FormListViewStatusCanceledMenuItem.Name = "FormListViewStatusCanceledMenuItem";
            FormListViewStatusCanceledMenuItem.Size = new System.Drawing.Size(285, 26);
            FormListViewStatusCanceledMenuItem.Text = "Oznacz jako anulowane";
            FormListViewStatusCanceledMenuItem.Click += new EventHandler(FormListViewStatusCanceledMenuItem_Click);

            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(282, 6);

            FormListViewStatusNewMenuItem.Name = "FormListViewStatusNewMenuItem";
            FormListViewStatusNewMenuItem.Size = new System.Drawing.Size(285, 26);
            FormListViewStatusNewMenuItem.Text = "Przywróć zamówienie do obsługi";
            FormListViewStatusNewMenuItem.Click += new EventHandler(FormListViewStatusNewMenuItem_Click);

            FormPaginationToolStrip.Dock = DockStyle.Bottom;
            FormPaginationToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            FormPaginationToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            FormPaginationToolStrip.Items.AddRange(new ToolStripItem[] { FormSelectAllButton, FormUnselectAllButton, toolStripSeparator11, FormRefreshButton, toolStripSeparator4, FormFirstPageButton, FormPrevPageButton, FormPaginationLabel, FormNextPageButton, FormLastPageButton, FormTaskProgressBar, FormTaskStopButton, toolStripSeparator9, FormLicenceUsageLabel });
            FormPaginationToolStrip.Location = new System.Drawing.Point(0, 269);
            FormPaginationToolStrip.Name = "FormPaginationToolStrip";
            FormPaginationToolStrip.Size = new System.Drawing.Size(1224, 25);
            FormPaginationToolStrip.TabIndex = 3;
            FormPaginationToolStrip.Text = "toolStrip1";
            FormPaginationToolStrip.PreviewKeyDown += new PreviewKeyDownEventHandler(FormTabPage_PreviewKeyDown);

            FormSelectAllButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            FormSelectAllButton.Image = Resources.checkbox_checked;
            FormSelectAllButton.ImageScaling = ToolStripItemImageScaling.None;
            FormSelectAllButton.ImageTransparentColor = Color.Magenta;
            FormSelectAllButton.Name = "FormSelectAllButton";
            FormSelectAllButton.Size = new System.Drawing.Size(23, 22);
            FormSelectAllButton.Text = "Zaznacz / odznacz wszystkie (+)";
            FormSelectAllButton.Click += new EventHandler(FormSelectAllButton_Click);

            FormUnselectAllButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            FormUnselectAllButton.Image = Resources.uncheck;
            FormUnselectAllButton.ImageScaling = ToolStripItemImageScaling.None;
            FormUnselectAllButton.ImageTransparentColor = Color.Magenta;
            FormUnselectAllButton.Name = "FormUnselectAllButton";
            FormUnselectAllButton.Size = new System.Drawing.Size(23, 22);
            FormUnselectAllButton.Text = "Odznacz zamówienia ze wszystkich stron (-)";
            FormUnselectAllButton.Click += new EventHandler(FormUnselectAllButton_Click);

            toolStripSeparator11.Name = "toolStripSeparator11";
            toolStripSeparator11.Size = new System.Drawing.Size(6, 25);

            FormRefreshButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            FormRefreshButton.Image = Resources.refresh;
            FormRefreshButton.ImageScaling = ToolStripItemImageScaling.None;
            FormRefreshButton.ImageTransparentColor = Color.Magenta;
            FormRefreshButton.Name = "FormRefreshButton";
            FormRefreshButton.Size = new System.Drawing.Size(23, 22);
            FormRefreshButton.Text = "Odśwież (F5)";
            FormRefreshButton.Click += new EventHandler(FormRefreshButton_Click);

            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(6, 25);

            FormFirstPageButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            FormFirstPageButton.Image = Resources.first;
            FormFirstPageButton.ImageScaling = ToolStripItemImageScaling.None;
            FormFirstPageButton.ImageTransparentColor = Color.Magenta;
            FormFirstPageButton.Name = "FormFirstPageButton";
            FormFirstPageButton.Size = new System.Drawing.Size(23, 22);
            FormFirstPageButton.Text = "Pierwsza strona (Home)";
            FormFirstPageButton.Click += new EventHandler(FormFirstPageButton_Click);

            FormPrevPageButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            FormPrevPageButton.Image = Resources.previous2;
            FormPrevPageButton.ImageScaling = ToolStripItemImageScaling.None;
            FormPrevPageButton.ImageTransparentColor = Color.Magenta;
            FormPrevPageButton.Name = "FormPrevPageButton";
            FormPrevPageButton.Size = new System.Drawing.Size(23, 22);
            FormPrevPageButton.Text = "Poprzednia strona (PageUp)";
            FormPrevPageButton.Click += new EventHandler(FormPrevPageButton_Click);

            FormPaginationLabel.Name = "FormPaginationLabel";
            FormPaginationLabel.Size = new System.Drawing.Size(16, 22);
            FormPaginationLabel.Text = "...";

            FormNextPageButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            FormNextPageButton.Image = Resources.next2;
            FormNextPageButton.ImageScaling = ToolStripItemImageScaling.None;
            FormNextPageButton.ImageTransparentColor = Color.Magenta;
            FormNextPageButton.Name = "FormNextPageButton";
            FormNextPageButton.Size = new System.Drawing.Size(23, 22);
            FormNextPageButton.Text = "Następna strona (PageDown)";
            FormNextPageButton.Click += new EventHandler(FormNextPageButton_Click);

            FormLastPageButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            FormLastPageButton.Image = Resources.last;
            FormLastPageButton.ImageScaling = ToolStripItemImageScaling.None;
            FormLastPageButton.ImageTransparentColor = Color.Magenta;
            FormLastPageButton.Name = "FormLastPageButton";
            FormLastPageButton.Size = new System.Drawing.Size(23, 22);
            FormLastPageButton.Text = "Ostatnia strona (End)";
            FormLastPageButton.Click += new EventHandler(FormLastPageButton_Click);

            FormTaskProgressBar.Alignment = ToolStripItemAlignment.Right;
            FormTaskProgressBar.Enabled = false;
            FormTaskProgressBar.Name = "FormTaskProgressBar";
            FormTaskProgressBar.Size = new System.Drawing.Size(100, 24);
            FormTaskProgressBar.Style = ProgressBarStyle.Continuous;
            FormTaskProgressBar.Visible = false;

            FormTaskStopButton.Alignment = ToolStripItemAlignment.Right;
            FormTaskStopButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            FormTaskStopButton.Image = Resources.remove;
            FormTaskStopButton.ImageTransparentColor = Color.Magenta;
            FormTaskStopButton.Name = "FormTaskStopButton";
            FormTaskStopButton.Size = new System.Drawing.Size(24, 24);
            FormTaskStopButton.Text = "Zatrzymaj";
            FormTaskStopButton.Visible = false;
            FormTaskStopButton.Click += new EventHandler(FormTaskStopButton_Click);

            toolStripSeparator9.Name = "toolStripSeparator9";
            toolStripSeparator9.Size = new System.Drawing.Size(6, 25);

            FormLicenceUsageLabel.Name = "FormLicenceUsageLabel";
            FormLicenceUsageLabel.Size = new System.Drawing.Size(16, 22);
            FormLicenceUsageLabel.Text = "...";

            FormTopToolStrip.BackColor = Color.Transparent;
            FormTopToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            FormTopToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            FormTopToolStrip.Items.AddRange(new ToolStripItem[] { FormFetchButton, FormExportButton, PrintCheckedButton, toolStripSeparator3, toolStripLabel11, FormSearchTextBox, toolStripSeparator13, FormStatusLabel, toolStripSeparator5, FormPaymentLabel, FormFilterPaymentPayUButton, FormFilterPaymentTransferButton, FormFilterPaymentCODButton, FormFilterAccountComboBox, toolStripSeparator21, FormDocumentLabel, FormFilterDocumentReceiptButton, FormFilterDocumentInvoiceButton, FormFilterDocumentInvoicePersonalButton });
            FormTopToolStrip.Location = new System.Drawing.Point(0, 0);
            FormTopToolStrip.Name = "FormTopToolStrip";
            FormTopToolStrip.Size = new System.Drawing.Size(1224, 25);
            FormTopToolStrip.TabIndex = 2;
            FormTopToolStrip.Text = "toolStrip6";
            FormTopToolStrip.PreviewKeyDown += new PreviewKeyDownEventHandler(FormTabPage_PreviewKeyDown);

            FormFetchButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            FormFetchButton.DropDownItems.AddRange(new ToolStripItem[] { FormFetchNumberButton });
            FormFetchButton.Image = Resources.arrow_circle_down;
            FormFetchButton.ImageScaling = ToolStripItemImageScaling.None;
            FormFetchButton.ImageTransparentColor = Color.Magenta;
            FormFetchButton.Name = "FormFetchButton";
            FormFetchButton.Size = new System.Drawing.Size(32, 22);
            FormFetchButton.Text = "Pobierz (F4)";
            FormFetchButton.ButtonClick += new EventHandler(FormFetchButton_ButtonClick);

            // 
            // FormFetchNumberButton
            // 
            this.FormFetchNumberButton.Name = "FormFetchNumberButton";
            this.FormFetchNumberButton.Size = new System.Drawing.Size(206, 22);
            this.FormFetchNumberButton.Text = "Pobierz po nr transakcji...";
            this.FormFetchNumberButton.Click += new System.EventHandler(this.FormFetchNumberButton_Click);

            FormExportButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            FormExportButton.DropDownItems.AddRange(new ToolStripItem[] { FormExportPageMenuItem, FormExportFoundMenuItem });
            FormExportButton.Image = Resources.arrow_circle_up;
            FormExportButton.ImageScaling = ToolStripItemImageScaling.None;
            FormExportButton.ImageTransparentColor = Color.Magenta;
            FormExportButton.Name = "FormExportButton";
            FormExportButton.Size = new System.Drawing.Size(32, 22);
            FormExportButton.Text = "Eksportuj zaznaczone (F6)";
            FormExportButton.ButtonClick += new EventHandler(FormExportButton_Click);

            // 
            // FormExportPageMenuItem
            // 
            this.FormExportPageMenuItem.Name = "FormExportPageMenuItem";
            this.FormExportPageMenuItem.Size = new System.Drawing.Size(235, 22);
            this.FormExportPageMenuItem.Text = "Eksportuj wszystkie z tej strony";
            this.FormExportPageMenuItem.Click += new System.EventHandler(this.FormExportPageMenuItem_Click);
            // 
            // FormExportFoundMenuItem
            // 
            this.FormExportFoundMenuItem.Name = "FormExportFoundMenuItem";
            this.FormExportFoundMenuItem.Size = new System.Drawing.Size(235, 22);
            this.FormExportFoundMenuItem.Text = "Eksportuj wszystkie znalezione";
            this.FormExportFoundMenuItem.Click += new System.EventHandler(this.FormExportFoundMenuItem_Click);

            PrintCheckedButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            PrintCheckedButton.DropDownItems.AddRange(new ToolStripItem[] { PrintPageButton, PrintAllButton });
            PrintCheckedButton.Image = Resources.print;
            PrintCheckedButton.ImageScaling = ToolStripItemImageScaling.None;
            PrintCheckedButton.ImageTransparentColor = Color.Magenta;
            PrintCheckedButton.Name = "PrintCheckedButton";
            PrintCheckedButton.Size = new System.Drawing.Size(32, 22);
            PrintCheckedButton.Text = "Drukuj zaznaczone";
            PrintCheckedButton.ButtonClick += new EventHandler(PrintCheckedButton_Click);

            // 
            // PrintPageButton
            // 
            this.PrintPageButton.Name = "PrintPageButton";
            this.PrintPageButton.Size = new System.Drawing.Size(221, 22);
            this.PrintPageButton.Text = "Drukuj wszystkie z tej strony";
            this.PrintPageButton.Click += new System.EventHandler(PrintPageButton_Click);
            // 
            // PrintAllButton
            // 
            this.PrintAllButton.Name = "PrintAllButton";
            this.PrintAllButton.Size = new System.Drawing.Size(221, 22);
            this.PrintAllButton.Text = "Drukuj wszystkie znalezione";
            this.PrintAllButton.Click += new System.EventHandler(PrintAllButton_Click);

            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(6, 25);

            toolStripLabel11.Name = "toolStripLabel11";
            toolStripLabel11.Size = new System.Drawing.Size(43, 22);
            toolStripLabel11.Text = "Szukaj:";

            FormSearchTextBox.Font = new Font("Segoe UI", 9F);
            FormSearchTextBox.Name = "FormSearchTextBox";
            FormSearchTextBox.Size = new System.Drawing.Size(150, 25);
            FormSearchTextBox.ToolTipText = "Przeszukiwanie zamówień (F3)";
            FormSearchTextBox.KeyUp += new KeyEventHandler(FormSearchTextBox_KeyUp);

            toolStripSeparator13.Name = "toolStripSeparator13";
            toolStripSeparator13.Size = new System.Drawing.Size(6, 25);

            FormStatusLabel.Name = "FormStatusLabel";
            FormStatusLabel.Size = new System.Drawing.Size(42, 22);
            FormStatusLabel.Text = "Status:";

            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new System.Drawing.Size(6, 25);

            FormPaymentLabel.Name = "FormPaymentLabel";
            FormPaymentLabel.Size = new System.Drawing.Size(55, 22);
            FormPaymentLabel.Text = "Płatność:";

            FormFilterPaymentPayUButton.CheckOnClick = true;
            FormFilterPaymentPayUButton.Image = Resources.checkbox_unchecked;
            FormFilterPaymentPayUButton.ImageScaling = ToolStripItemImageScaling.None;
            FormFilterPaymentPayUButton.ImageTransparentColor = Color.Magenta;
            FormFilterPaymentPayUButton.Name = "FormFilterPaymentPayUButton";
            FormFilterPaymentPayUButton.Size = new System.Drawing.Size(54, 22);
            FormFilterPaymentPayUButton.Tag = FORM_FILTER_PAYMENT_PAYU;
            FormFilterPaymentPayUButton.Text = "PayU";
            FormFilterPaymentPayUButton.CheckedChanged += new EventHandler(FormFilterPaymentButton_CheckedChanged);

            FormFilterPaymentTransferButton.CheckOnClick = true;
            FormFilterPaymentTransferButton.Image = Resources.checkbox_unchecked;
            FormFilterPaymentTransferButton.ImageScaling = ToolStripItemImageScaling.None;
            FormFilterPaymentTransferButton.ImageTransparentColor = Color.Magenta;
            FormFilterPaymentTransferButton.Name = "FormFilterPaymentTransferButton";
            FormFilterPaymentTransferButton.Size = new System.Drawing.Size(67, 22);
            FormFilterPaymentTransferButton.Tag = FORM_FILTER_PAYMENT_TRANSFER;
            FormFilterPaymentTransferButton.Text = "Przelew";
            FormFilterPaymentTransferButton.CheckedChanged += new EventHandler(FormFilterPaymentButton_CheckedChanged);

            FormFilterPaymentCODButton.CheckOnClick = true;
            FormFilterPaymentCODButton.Image = Resources.checkbox_unchecked;
            FormFilterPaymentCODButton.ImageScaling = ToolStripItemImageScaling.None;
            FormFilterPaymentCODButton.ImageTransparentColor = Color.Magenta;
            FormFilterPaymentCODButton.Name = "FormFilterPaymentCODButton";
            FormFilterPaymentCODButton.Size = new System.Drawing.Size(98, 22);
            FormFilterPaymentCODButton.Tag = FORM_FILTER_PAYMENT_COD;
            FormFilterPaymentCODButton.Text = "Przy odbiorze";
            FormFilterPaymentCODButton.CheckedChanged += new EventHandler(FormFilterPaymentButton_CheckedChanged);

            FormFilterAccountComboBox.Alignment = ToolStripItemAlignment.Right;
            FormFilterAccountComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            FormFilterAccountComboBox.Items.AddRange(new object[] { "Wszystkie" });
            FormFilterAccountComboBox.Name = "FormFilterAccountComboBox";
            FormFilterAccountComboBox.Size = new System.Drawing.Size(121, 25);
            FormFilterAccountComboBox.SelectedIndexChanged += new EventHandler(FormFilterAccountComboBox_SelectedIndexChanged);

            toolStripSeparator21.Name = "toolStripSeparator21";
            toolStripSeparator21.Size = new System.Drawing.Size(6, 25);

            FormDocumentLabel.Name = "FormDocumentLabel";
            FormDocumentLabel.Size = new System.Drawing.Size(66, 22);
            InitializeOrderItemShipmentTabs();
            InitializePaymentMethodToLogTabs();
            InitializeLicenceAboutTaskTabsAndWindow();
        }
    }
}
