/*
 * Declares the state of the main window: the database handle and three connectors, a long run of
 * designer-built controls, string keys for the order, item, payment method and shipment filters,
 * and paging fields for six of the lists. Orders, items, payment methods, queue entries, shipments
 * and tasks each get MaxPage, TotalCount, PageSize and NewPageSize fields. The page sizes are read
 * from the saved settings once, when the form instance is created. Four of these lists also carry
 * a TaskBreak flag. Licence counters, the queue's wait handles and worker thread, and flags for
 * first-time tab setup make up the rest of the shared state.
 */
using Newtonsoft.Json;
using BravolioAllegroConnector;
using BravolioAllegroConnector.Api.Failures;
using BravolioAllegroConnector.Api.Models.Orders;
using BravolioAllegroConnector.Api.Responses.CheckoutForms;
using BravolioAllegroConnector.Api.Responses.Orders;
using FenraNex.Forms;
using FenraNex.Properties;
using BravolioCoreLinker;
using BravolioCoreLinker.BillingSystem;
using BravolioCoreLinker.BillingSystem.Output;
using BravolioCoreLinker.Couriers;
using BravolioCoreLinker.Database;
using BravolioCoreLinker.Database.Models.Accounting;
using BravolioCoreLinker.Database.Models.Allegro;
using BravolioCoreLinker.Database.Models.System;
using BravolioCoreLinker.PaymentMethods;
using BravolioCoreLinker.Shipments;
using BravolioCoreLinker.Shipments.Aggregate;
using BravolioCoreLinker.Shipments.Status;
using BravolioCoreLinker.SourceSystem.Output;
using BravolioCoreLinker.Utilities;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace FenraNex
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Connectors and the database handle are protected rather than private, so derived forms
        /// can reach them; each stays null until something in the class assigns it.
        /// </summary>
        protected BravolioCoreLinker.Database.Database database;
        /// <summary>
        /// Each connector field holds one reference, so the form works with at most one Allegro
        /// connector, one invoice system connector and one courier connector at any moment.
        /// Replacing one means assigning a new object, and anything still holding the old reference
        /// keeps using the old one.
        /// </summary>
        protected AllegroConnector allegroConnector;
        protected InvoiceSystemConnector invoiceSystemConnector;
        protected CourierConnector courierConnector;
        /// <summary>
        /// LockForm comes from the FenraNex.Forms namespace. Keeping it in a field rather than a
        /// local lets different members reach the same window instance.
        /// </summary>
        protected LockForm lockForm;
        /// <summary>
        /// Process implements IDisposable and keeps an operating-system handle to the started
        /// program. The object stays readable after the program exits, so properties such as
        /// ExitCode can be read until it is disposed.
        /// </summary>
        protected Process migrationProcess;

        /// <summary>
        /// Designer-managed controls start here. Their names are bound to event handlers and layout
        /// code, so renaming one means renaming it everywhere it is wired up.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// This field has the same name as its type. In member code a plain StatusStrip resolves to
        /// this field, while the C# same-name rule still lets static members of the StatusStrip
        /// type be reached through that name.
        /// </summary>
        private System.Windows.Forms.StatusStrip StatusStrip;
        private System.Windows.Forms.TabPage FormTabPage;
        private System.Windows.Forms.TabPage ItemTabPage;
        private System.Windows.Forms.TabPage AccountTabPage;
        private System.Windows.Forms.TabPage SystemTabPage;
        private System.Windows.Forms.TabPage LicenceTabPage;
        private System.Windows.Forms.TabPage AboutTabPage;
        private System.Windows.Forms.SplitContainer FormSplitContainer;
        /// <summary>
        /// A ListView shows SubItems[i] of each row under Columns[i]. Adding, removing or
        /// reordering any FormListView column header therefore shifts which value appears under
        /// which caption, unless the code that fills the rows shifts in step. These headers are
        /// declared in several separate runs below, so check all of them.
        /// </summary>
        private System.Windows.Forms.ListView FormListView;
        private System.Windows.Forms.ColumnHeader FormListViewIdColumnHeader;
        private System.Windows.Forms.ColumnHeader FormListViewBuyerColumnHeader;
        private System.Windows.Forms.TabControl FormTabControl;
        private System.Windows.Forms.TabPage FormDetailsTabPage;
        private System.Windows.Forms.TabPage FormItemsTabPage;
        /// <summary>
        /// The same column-to-sub-item rule applies to this list.
        /// FormItemListViewProductCodesHeader is declared much further down, apart from the other
        /// FormItemListView headers.
        /// </summary>
        private System.Windows.Forms.ListView FormItemListView;
        private System.Windows.Forms.ColumnHeader FormItemListViewLpColumnHeader;
        private System.Windows.Forms.ColumnHeader FormItemListViewItemIdColumnHeader;
        private System.Windows.Forms.ColumnHeader FormItemListViewItemTitleColumnHeader;
        private System.Windows.Forms.ColumnHeader FormItemListViewItemPriceColumnHeader;
        private System.Windows.Forms.ColumnHeader FormItemListViewQuantityColumnHeader;
        private System.Windows.Forms.ColumnHeader FormItemListViewWorthColumnHeader;
        private System.Windows.Forms.TabPage ShipmentTabPage;
        private System.Windows.Forms.ListView ShipmentListView;
        /// <summary>
        /// Numbered column headers such as these carry no hint in their names of which ListView
        /// they belong to. Only the code that adds a header to a Columns collection ties it to a
        /// list.
        /// </summary>
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ListView AccountListView;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ToolStrip AccountTopToolStrip;
        private System.Windows.Forms.ToolStripButton AccountAddButton;
        private System.Windows.Forms.ToolStrip ItemTopToolStrip;
        private System.Windows.Forms.ToolStripButton ItemFetchButton;
        private System.Windows.Forms.ListView ItemListView;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStrip ShipmentTopToolStrip;
        private System.Windows.Forms.ToolStripButton ShipmentFetchButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripTextBox ShipmentSearchTextBox;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripTextBox ItemSearchTextBox;
        private System.Windows.Forms.ToolStrip FormTopToolStrip;
        private System.Windows.Forms.TabPage SynchronizationTabPage;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// SelectedItem is null and SelectedIndex is -1 while nothing is selected, so reading the
        /// chosen value has to handle that case before converting it.
        /// </summary>
        private System.Windows.Forms.ComboBox SynchronizationIntervalComboBox;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// A CheckBox raises CheckedChanged whenever Checked changes, whether from a click or from
        /// code. A ThreeState box also has an Indeterminate state, and Checked reports that state
        /// as true.
        /// </summary>
        private System.Windows.Forms.CheckBox SynchronizationAutoFetchCheckBox;
        private System.Windows.Forms.ListView SystemListView;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.ColumnHeader columnHeader21;
        private System.Windows.Forms.ColumnHeader columnHeader22;
        private System.Windows.Forms.ColumnHeader columnHeader23;
        private System.Windows.Forms.ToolStrip SystemTopToolStrip;
        private System.Windows.Forms.ToolStripButton SystemAddButton;
        private System.Windows.Forms.ColumnHeader columnHeader24;
        /// <summary>
        /// Items, shipments, payment methods, forms, queue entries and tasks each have a pagination
        /// strip with first, previous, next and last page buttons around a label. Because the six
        /// strips are alike, a change to one usually has to be repeated in the others.
        /// </summary>
        private System.Windows.Forms.ToolStrip ItemPaginationToolStrip;
        private System.Windows.Forms.ToolStripButton ItemFirstPageButton;
        private System.Windows.Forms.ToolStripButton ItemPrevPageButton;
        private System.Windows.Forms.ToolStripLabel ItemPaginationLabel;
        private System.Windows.Forms.ToolStripButton ItemNextPageButton;
        private System.Windows.Forms.ToolStripButton ItemLastPageButton;
        private System.Windows.Forms.ToolStrip ShipmentPaginationToolStrip;
        private System.Windows.Forms.ToolStripButton ShipmentFirstPageButton;
        private System.Windows.Forms.ToolStripButton ShipmentPrevPageButton;
        private System.Windows.Forms.ToolStripLabel ShipmentPaginationLabel;
        private System.Windows.Forms.ToolStripButton ShipmentNextPageButton;
        private System.Windows.Forms.ToolStripButton ShipmentLastPageButton;
        private System.Windows.Forms.ToolStripButton ShipmentRefreshButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.TabPage PaymentMethodTabPage;
        private System.Windows.Forms.ListView PaymentMethodListView;
        private System.Windows.Forms.ColumnHeader columnHeader25;
        private System.Windows.Forms.ColumnHeader columnHeader26;
        private System.Windows.Forms.ColumnHeader columnHeader28;
        private System.Windows.Forms.ToolStrip PaymentMethodPaginationToolStrip;
        private System.Windows.Forms.ToolStripButton PaymentMethodRefreshButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton PaymentMethodFirstPageButton;
        private System.Windows.Forms.ToolStripButton PaymentMethodPrevPageButton;
        private System.Windows.Forms.ToolStripLabel PaymentMethodPaginationLabel;
        private System.Windows.Forms.ToolStripButton PaymentMethodNextPageButton;
        private System.Windows.Forms.ToolStripButton PaymentMethodLastPageButton;
        private System.Windows.Forms.ToolStrip PaymentMethodTopToolStrip;
        private System.Windows.Forms.ToolStripButton PaymentMethodFetchButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripLabel toolStripLabel9;
        private System.Windows.Forms.ToolStripLabel toolStripLabel10;
        private System.Windows.Forms.ToolStripTextBox PaymentMethodSearchTextBox;
        private System.Windows.Forms.ToolStripButton ItemRefreshButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStrip AccountPaginationToolStrip;
        private System.Windows.Forms.ToolStripButton AccountRefreshButton;
        /// <summary>
        /// Several strips carry their own usage label: AccountLicenceUsageLabel, SystemUsageLabel,
        /// FormLicenceUsageLabel, ItemLicenceUsageLabel and CourierUsageLabel. Each is a separate
        /// control, so new figures have to be written to every label that should show them.
        /// </summary>
        private System.Windows.Forms.ToolStripLabel AccountLicenceUsageLabel;
        private System.Windows.Forms.TabPage LogTabPage;
        private System.Windows.Forms.ToolStrip SystemPaginationToolStrip;
        private System.Windows.Forms.ToolStripButton SystemRefreshButton;
        private System.Windows.Forms.ToolStripLabel SystemUsageLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel11;
        private System.Windows.Forms.ToolStripTextBox FormSearchTextBox;
        /// <summary>
        /// FormStatusLabel and FormPaymentLabel are ToolStripLabels, which show text but cannot be
        /// selected or typed into, unlike the ToolStripTextBox search fields.
        /// </summary>
        private System.Windows.Forms.ToolStripLabel FormStatusLabel;
        private System.Windows.Forms.ToolStripLabel FormPaymentLabel;
        private System.Windows.Forms.TextBox LogTextBox;
        private System.Windows.Forms.Panel LogTopPanel;
        /// <summary>
        /// Assigning a Value outside MinDate to MaxDate throws ArgumentOutOfRangeException, so
        /// stepping the day from code, for example one day back from MinDate, needs a range check
        /// first. Value also carries a time of day, not just a date.
        /// </summary>
        private System.Windows.Forms.DateTimePicker LogDateTimePicker;
        private System.Windows.Forms.ToolStrip FormPaginationToolStrip;
        private System.Windows.Forms.ToolStripButton FormRefreshButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton FormFirstPageButton;
        private System.Windows.Forms.ToolStripButton FormPrevPageButton;
        private System.Windows.Forms.ToolStripLabel FormPaginationLabel;
        private System.Windows.Forms.ToolStripButton FormNextPageButton;
        private System.Windows.Forms.ToolStripButton FormLastPageButton;
        private System.Windows.Forms.ColumnHeader FormListViewAmountColumnHeader;
        private System.Windows.Forms.ColumnHeader FormListViewDateInitColumnHeader;
        private System.Windows.Forms.ColumnHeader FormListViewDateRecvColumnHeader;
        private System.Windows.Forms.ColumnHeader FormListViewShipmentColumnHeader;
        private System.Windows.Forms.ColumnHeader FormListViewPaymentMethodColumnHeader;
        private System.Windows.Forms.ColumnHeader FormListViewStatusColumnHeader;
        private System.Windows.Forms.ColumnHeader FormListViewEmailColumnHeader;
        private System.Windows.Forms.ToolStripButton FormSelectAllButton;
        private System.Windows.Forms.TextBox FormBuyerTextBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox FormNumberTextBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox FormInvoiceDataTextBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox FormShipmentAddressTextBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox FormAmountTextBox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox FormMsgToSellerTextBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox FormPayStatusTextBox;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox FormPaymentMethodTextBox;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox FormShipmentTextBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox FormStatusTextBox;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox FormNoticeTextBox;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label LicenceCompanyNameLabel;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox LicenceTermsTextBox;
        private System.Windows.Forms.Label LicenceCompanyEmailLabel;
        private System.Windows.Forms.Label LicenceCompanyVatIdLabel;
        private System.Windows.Forms.Label LicenceAllegroAccountsNumberLabelLabel;
        private System.Windows.Forms.Label LicenceValidityLabelLabel;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label LicenceIdLabelLabel;
        private System.Windows.Forms.Label LicenceNumberOfOrdersPerMonthLabelLabel;
        private System.Windows.Forms.Label LicenceNumberOfMonthsInHistoryLabelLabel;
        private System.Windows.Forms.Label LicenceNumberOfApplicationInstancesLabelLabel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button LicenceRenewButton;
        private System.Windows.Forms.Button LicenceLoadButton;
        /// <summary>
        /// System.Windows.Forms.Timer raises Tick on the UI thread through the message loop, so a
        /// handler can touch controls directly. Long work inside Tick freezes the window and delays
        /// other ticks, and Tick is not raised while Enabled is false.
        /// </summary>
        private System.Windows.Forms.Timer InstanceRegisterTimer;
        private System.Windows.Forms.Label LicenceAllegroItemsNumberLabelLabel;
        private System.Windows.Forms.ToolStripStatusLabel LicenceTypeLabel;
        private System.Windows.Forms.ToolStripStatusLabel InstanceIdLabel;
        /// <summary>
        /// A ToolStripProgressBar throws ArgumentOutOfRangeException when Value is set outside
        /// Minimum to Maximum. With a maximum of 100, setting 101 fails, so the value has to be
        /// clamped before it is assigned.
        /// </summary>
        private System.Windows.Forms.ToolStripProgressBar FormTaskProgressBar;
        /// <summary>
        /// Orders, payment methods, shipments and items each pair a progress bar and a stop button
        /// with a TaskBreak field below. The queue and task lists have neither.
        /// </summary>
        private System.Windows.Forms.ToolStripButton FormTaskStopButton;
        private System.Windows.Forms.ToolStripProgressBar PaymentMethodTaskProgressBar;
        private System.Windows.Forms.ToolStripButton PaymentMethodTaskStopButton;
        /// <summary>
        /// There are four search timers, for payment methods, shipments, items and forms. As
        /// Windows Forms timers they tick on the UI thread, and calling Stop then Start restarts
        /// the wait at the full Interval.
        /// </summary>
        private System.Windows.Forms.Timer PaymentMethodSearchTimeout;
        private System.Windows.Forms.ToolStripStatusLabel InvoiceSystemConnectorStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel AllegroConnectorStatusLabel;
        private System.Windows.Forms.Timer ShipmentSearchTimeout;
        private System.Windows.Forms.ToolStripProgressBar ShipmentTaskProgressBar;
        private System.Windows.Forms.ToolStripButton ShipmentTaskStopButton;
        private System.Windows.Forms.ToolStripProgressBar ItemTaskProgressBar;
        private System.Windows.Forms.ToolStripButton ItemTaskStopButton;
        private System.Windows.Forms.Timer ItemSearchTimeout;
        private System.Windows.Forms.Timer ItemTabPageResizeTimeout;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.Timer FormTabPageResizeTimeout;
        private System.Windows.Forms.Timer FormSearchTimeout;
        private System.Windows.Forms.ToolStripButton FormUnselectAllButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        /// <summary>
        /// A ToolStripSplitButton raises ButtonClick for its main face and a separate Click for
        /// each item in its drop-down. A menu item shown there needs its own handler, apart from
        /// the main fetch action.
        /// </summary>
        private System.Windows.Forms.ToolStripSplitButton FormFetchButton;
        private System.Windows.Forms.ToolStripLabel FormLicenceUsageLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripLabel ItemLicenceUsageLabel;
        private System.Windows.Forms.Timer LogRefreshTimer;
        private System.Windows.Forms.Timer ShipmentTabPageResizeTimeout;
        private System.Windows.Forms.Timer PaymentMethodTabPageResizeTimeout;
        private System.Windows.Forms.Timer SynchronizationTimer;
        /// <summary>
        /// NotifyIcon, ReminderIcon and LicenceNotifyIcon are three separate tray icons. Each
        /// appears only while its Visible property is true, and a balloon tip belongs to the icon
        /// that shows it.
        /// </summary>
        private System.Windows.Forms.NotifyIcon NotifyIcon;
        private System.Windows.Forms.Timer ReminderTimer;
        private System.Windows.Forms.NotifyIcon ReminderIcon;
        private System.Windows.Forms.CheckBox ReminderCheckBox;
        private System.Windows.Forms.Button AboutOpenWebsiteButton;
        private System.Windows.Forms.Button AboutReportIssueButton;
        private System.Windows.Forms.Label AboutCopyrightLabel;
        private System.Windows.Forms.Label AboutProgramNameLabel;
        private System.Windows.Forms.TextBox AboutChangelogTextBox;
        private System.Windows.Forms.Label AboutChangelogLabel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label AboutNewVersionLabel;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox AboutLogoBox;
        private System.Windows.Forms.NotifyIcon LicenceNotifyIcon;
        private System.Windows.Forms.Button LogDatePrevButton;
        private System.Windows.Forms.Button LogDateNextButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        /// <summary>
        /// The payment filter keys declared below are compared with ordinal, case-sensitive string
        /// equality, so a stored value of "PayU" would not equal FORM_FILTER_PAYMENT_PAYU.
        /// </summary>
        private System.Windows.Forms.ToolStripButton FormFilterPaymentPayUButton;
        private System.Windows.Forms.ToolStripButton FormFilterPaymentTransferButton;
        private System.Windows.Forms.ToolStripButton FormFilterPaymentCODButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        /// <summary>
        /// A ContextMenuStrip can be attached to more than one control. Its SourceControl property
        /// reports the control it was opened on.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip FormListViewContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem FormListViewStatusPackedMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FormListViewStatusFinishedMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FormListViewStatusCanceledMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripButton ItemFilterStatusNewButton;
        private System.Windows.Forms.ToolStripButton ItemFilterStatusLinkedButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripButton ShipmentFilterStatusNewButton;
        private System.Windows.Forms.ToolStripButton ShipmentFilterStatusLinkedButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripButton PaymentMethodFilterStatusNewButton;
        private System.Windows.Forms.ToolStripButton PaymentMethodFilterStatusLinkedButton;
        private System.Windows.Forms.Button SynchronizationWizardButton;
        private System.Windows.Forms.ToolStripMenuItem FormListViewExportMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripSplitButton FormExportButton;
        private System.Windows.Forms.ToolStripMenuItem FormExportFoundMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FormExportPageMenuItem;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox SynchronizationAutoExportCheckBox;
        private System.Windows.Forms.TextBox FormMessageTextBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Timer LicenceRestrictionTimer;
        private System.Windows.Forms.Button AboutUpdateButton;
        /// <summary>
        /// Each licence value has two Label fields, one ending in Label and one in LabelLabel. This
        /// holds for the id, validity, account count, item count, orders per month, months of
        /// history, instances and couriers. The two differ only by that suffix, so an edit must
        /// pick the right one.
        /// </summary>
        private System.Windows.Forms.Label LicenceIdLabel;
        private System.Windows.Forms.Label LicenceValidityLabel;
        private System.Windows.Forms.Label LicenceAllegroAccountsNumberLabel;
        private System.Windows.Forms.Label LicenceAllegroItemsNumberLabel;
        private System.Windows.Forms.Label LicenceNumberOfOrdersPerMonthLabel;
        private System.Windows.Forms.Label LicenceNumberOfMonthsInHistoryLabel;
        private System.Windows.Forms.Label LicenceNumberOfApplicationInstancesLabel;
        private System.Windows.Forms.Button ReminderShowButton;
        private System.Windows.Forms.Button AutoFetchButton;
        private System.Windows.Forms.ToolStripButton ShipmentEditAllButton;
        private System.Windows.Forms.ToolStripButton PaymentMethodEditAllButton;
        private System.Windows.Forms.ToolStripMenuItem FormListViewUpdateMenuItem;
        private System.Windows.Forms.ColumnHeader FormItemListViewProductCodesHeader;
        private System.Windows.Forms.ToolStripMenuItem FormListViewFileMenuItem;
        private System.Windows.Forms.TextBox FormInvoiceNumberTextBox;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox FormOrderCodeTextBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ToolStrip FormDetailsToolStrip;
        private System.Windows.Forms.TextBox FormDateRecvTextBox;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox FormDateInitTextBox;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox FormDateCancelTextBox;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox FormCreatedAtTextBox;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ToolStripButton FormExportStripButton;
        private System.Windows.Forms.ToolStripButton FormUpdateStripButton;
        private System.Windows.Forms.ToolStripButton FormFileStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripButton FormStatusPackageStripButton;
        private System.Windows.Forms.ToolStripButton FormStatusFinishedStripButton;
        private System.Windows.Forms.ToolStripButton FormStatusCancelStripButton;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ComboBox LogLevelComboBox;
        private System.Windows.Forms.TextBox FormExportedAtTextBox;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox FormFinishedAtTextBox;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ColumnHeader FormListViewCreatedAtColumnHeader;
        private System.Windows.Forms.ColumnHeader FormListViewExportedAtColumnHeader;
        private System.Windows.Forms.ColumnHeader FormListViewFinishedAtColumnHeader;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ToolStripButton ItemFilterStatusWorthButton;
        private System.Windows.Forms.TextBox FormGdAddressTextBox;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripLabel FormAccountToolStripLabel;
        /// <summary>
        /// Though named as a button, this field is a ToolStripMenuItem, so it raises Click from a
        /// menu or drop-down, not from a strip face.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem FormFetchNumberButton;
        private System.Windows.Forms.ComboBox SynchronizationFromComboBox;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TabPage FormShipmentTabPage;
        private System.Windows.Forms.TextBox FormShipmentWaybillTextBox;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ComboBox FormShipmentCarrierComboBox;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Button FormShipmentSendButton;
        private System.Windows.Forms.TextBox FormShipmentOperatorNameTextBox;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ListView FormShipmentTrackingListView;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Button FormShipmentRefreshButton;
        private System.Windows.Forms.ColumnHeader FormListViewPaymentStatusColumnHeader;
        private System.Windows.Forms.ToolStripLabel NotifyToolStripLabel;
        /// <summary>
        /// ToolStripComboBox wraps a ComboBox that is reachable through its ComboBox property. Its
        /// SelectedIndex is -1 while nothing is chosen, so an account filter read from it must
        /// handle that case.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox FormFilterAccountComboBox;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        /// <summary>
        /// PrintPageButton and PrintAllButton are declared as ToolStripMenuItems, not buttons,
        /// despite their names.
        /// </summary>
        private System.Windows.Forms.ToolStripSplitButton PrintCheckedButton;
        private System.Windows.Forms.ToolStripMenuItem PrintPageButton;
        private System.Windows.Forms.ToolStripMenuItem PrintAllButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        private System.Windows.Forms.ToolStripButton FormFilterDocumentReceiptButton;
        private System.Windows.Forms.ToolStripButton FormFilterDocumentInvoiceButton;
        private System.Windows.Forms.ToolStripButton FormFilterDocumentInvoicePersonalButton;
        private System.Windows.Forms.ToolStripLabel FormDocumentLabel;
        /// <summary>
        /// This field is a ToolStripSeparator despite its menu item name, so it only divides
        /// entries and raises no Click.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem FormListViewStatusNewMenuItem;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.CheckBox SynchronizeItemsLinkingCheckBox;
        private System.Windows.Forms.Button DownloadItemsLinkingButton;
        private System.Windows.Forms.Button UploadItemsLinkingButton;
        /// <summary>
        /// Timer Interval is in milliseconds and must be greater than zero; setting it to 0 throws
        /// ArgumentOutOfRangeException. An interval of 5 minutes, for example, is 5 × 60 × 1000 =
        /// 300000.
        /// </summary>
        private System.Windows.Forms.Timer SynchronizeLinkingTimer;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.ComboBox SynchronizeStocksIntervalComboBox;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.CheckBox SynchronizeStocksCheckBox;
        private System.Windows.Forms.Timer SynchronizationStocksTimer;
        private System.Windows.Forms.Button SynchronizeStocksButton;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Button StockSynchAllOnButton;
        private System.Windows.Forms.Button StockSynchAllOffButton;
        private System.Windows.Forms.Label SynchronizeStocksProgressLabel;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.CheckBox MinimizeToTrayCheckBox;
        private System.Windows.Forms.CheckBox AutostartCheckBox;
        private System.Windows.Forms.TabPage CourierTabPage;
        private System.Windows.Forms.ToolStrip CourierTopToolStrip;
        private System.Windows.Forms.ToolStripButton CourierAddButton;
        private System.Windows.Forms.ListView CourierListView;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.TabPage QueueTabPage;
        private System.Windows.Forms.ListView QueueListView;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader27;
        private System.Windows.Forms.ColumnHeader columnHeader29;
        private System.Windows.Forms.ColumnHeader columnHeader30;
        private System.Windows.Forms.ToolStrip QueueTopToolStrip;
        private System.Windows.Forms.ToolStripButton QueueShowNewButton;
        private System.Windows.Forms.ToolStripButton QueueShowProceedButton;
        private System.Windows.Forms.ToolStripButton QueueShowErrorButton;
        private System.Windows.Forms.ToolStrip QueuePaginationToolStrip;
        private System.Windows.Forms.ToolStripButton QueueRefreshButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator23;
        private System.Windows.Forms.ToolStripButton QueueFirstPageButton;
        private System.Windows.Forms.ToolStripButton QueuePrevPageButton;
        private System.Windows.Forms.ToolStripLabel QueuePaginationLabel;
        private System.Windows.Forms.ToolStripButton QueueNextPageButton;
        private System.Windows.Forms.ToolStripButton QueueLastPageButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
        private System.Windows.Forms.ToolStripButton QueueAutoRefreshButton;
        /// <summary>
        /// QueueAutoRefreshButton and this timer are separate members. Toggling the button's
        /// Checked state does not start or stop the timer by itself.
        /// </summary>
        private System.Windows.Forms.Timer QueueRefreshTimer;
        private System.Windows.Forms.ToolStrip CourierPaginationToolStrip;
        private System.Windows.Forms.ToolStripButton CourierRefreshButton;
        private System.Windows.Forms.ToolStripLabel CourierUsageLabel;
        private System.Windows.Forms.Timer QueueTabPageResizeTimeout;
        private System.Windows.Forms.Label LicenceCouriersNumberLabel;
        private System.Windows.Forms.Label LicenceCouriersNumberLabelLabel;
        private System.Windows.Forms.ToolStripStatusLabel CourierConnectorStatusLabel;
        private System.Windows.Forms.ColumnHeader columnHeader31;
        private System.Windows.Forms.ColumnHeader columnHeader32;
        /// <summary>
        /// BackgroundWorker runs DoWork on a thread-pool thread, where controls must not be
        /// touched. ProgressChanged and RunWorkerCompleted are raised through the synchronization
        /// context captured at RunWorkerAsync, which is the UI thread when the worker is started
        /// from it. An exception thrown in DoWork arrives in RunWorkerCompleted as e.Error.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        /// <summary>
        /// This is the only control declared internal, so other types in the same assembly can
        /// reach the tab control, for example to switch tabs.
        /// </summary>
        internal System.Windows.Forms.TabControl MainTabControl;
        private System.Windows.Forms.TabPage TaskTabPage;
        private System.Windows.Forms.ListView TaskListView;
        private System.Windows.Forms.ColumnHeader columnHeader33;
        private System.Windows.Forms.ColumnHeader columnHeader34;
        private System.Windows.Forms.ColumnHeader columnHeader35;
        private System.Windows.Forms.ColumnHeader columnHeader36;
        private System.Windows.Forms.ColumnHeader columnHeader37;
        private System.Windows.Forms.ToolStrip TaskPaginationToolStrip;
        private System.Windows.Forms.ToolStripButton TaskRefreshButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
        private System.Windows.Forms.ToolStripButton TaskFirstPageButton;
        private System.Windows.Forms.ToolStripButton TaskPrevPageButton;
        private System.Windows.Forms.ToolStripLabel TaskPaginationLabel;
        private System.Windows.Forms.ToolStripButton TaskNextPageButton;
        private System.Windows.Forms.ToolStripButton TaskLastPageButton;
        private System.Windows.Forms.ColumnHeader columnHeader38;
        /// <summary>
        /// The six resize timers belong to the item, form, shipment, payment method, queue and task
        /// pages. Each is a separate Timer with its own Interval and Enabled state.
        /// </summary>
        private System.Windows.Forms.Timer TaskTabPageResizeTimeout;

        /// <summary>
        /// These filter keys are public constants, so their values are compiled into any assembly
        /// that uses them. Changing a value needs every user rebuilt, and any stored filter state
        /// that holds the old string will stop matching.
        /// </summary>
        public const string FORM_FILTER_PAYMENT_PAYU = "payu";
        public const string FORM_FILTER_PAYMENT_TRANSFER = "transfer";
        public const string FORM_FILTER_PAYMENT_COD = "cod";
        /// <summary>
        /// The document filter keys are separate from the payment filter keys, so a receipt or
        /// invoice filter can be combined with a payment filter.
        /// </summary>
        public const string FORM_FILTER_DOCUMENT_RECEIPT = "receipt";
        /// <summary>
        /// "invoice" is a prefix of "invoice_personal". An exact comparison tells them apart, but a
        /// StartsWith or Contains test for FORM_FILTER_DOCUMENT_INVOICE would also match the
        /// personal invoice key.
        /// </summary>
        public const string FORM_FILTER_DOCUMENT_INVOICE = "invoice";
        public const string FORM_FILTER_DOCUMENT_INVOICE_PERSONAL = "invoice_personal";

        /// <summary>
        /// Paging state for orders. Max page and total count start at zero, so code that reads them
        /// before the first fetch sees an empty result, not an unknown one.
        /// </summary>
        protected long FormMaxPage = 0;
        /// <summary>
        /// TotalCount and MaxPage are long, so any page count derived from them is integer
        /// arithmetic. For example, a total of 120 divided by a page size of 50 gives 2, and the
        /// partial third page needs an explicit round-up. A page size of 0 makes such a long
        /// division throw DivideByZeroException.
        /// </summary>
        protected long FormTotalCount = 0;
        /// <summary>
        /// The current and the pending page size both start from the same saved setting. Keeping
        /// two fields lets a new size be chosen without disturbing the page currently shown.
        /// </summary>
        protected long FormPageSize = Properties.Settings.Default.FormPageSize;
        /// <summary>
        /// Field initializers run before the constructor body, and each makes its own read of
        /// Settings.Default, so both sizes hold the saved value at creation. Later changes to the
        /// setting are not seen until the fields are assigned again. The assignment compiles only
        /// because the setting's type converts implicitly to long.
        /// </summary>
        protected long NewFormPageSize = Properties.Settings.Default.FormPageSize;
        /// <summary>
        /// This is a cooperative stop flag for the order task. It starts false, and the running
        /// loop has to check it, since nothing forces a stop.
        /// </summary>
        protected bool FormTaskBreak = false;

        /// <summary>
        /// These item filter values are the same strings as the payment method and shipment "new"
        /// and "linked" keys. Comparing across kinds by value alone cannot tell which list a filter
        /// came from.
        /// </summary>
        public const string ITEM_FILTER_STATUS_NEW = "new";
        /// <summary>
        /// Unlike "new" and "linked", the "worth" key has no counterpart among the payment method
        /// or shipment keys.
        /// </summary>
        public const string ITEM_FILTER_STATUS_LINKED = "linked";
        public const string ITEM_FILTER_STATUS_WORTH = "worth";

        /// <summary>
        /// Item paging mirrors the order fields above: max page and total start at zero, and both
        /// page sizes come from the ItemPageSize setting.
        /// </summary>
        protected long ItemMaxPage = 0;
        protected long ItemTotalCount = 0;
        protected long ItemPageSize = Properties.Settings.Default.ItemPageSize;
        protected long NewItemPageSize = Properties.Settings.Default.ItemPageSize;
        /// <summary>
        /// ItemTaskBreak is a plain bool, so a running loop sees a stop request only when it next
        /// reads the field. Work between two checks still runs to its end.
        /// </summary>
        protected bool ItemTaskBreak = false;

        /// <summary>
        /// This stays null until an item is chosen whose source relations are being edited.
        /// </summary>
        private Item SourceRelationsItem = null;

        /// <summary>
        /// This starts false, so the form treats the connection as absent until a check sets it.
        /// </summary>
        private bool InternetConnection = false;

        /// <summary>
        /// These licence counters start at zero. With zero available, any comparison of used
        /// against available reads as exhausted until real values are loaded.
        /// </summary>
        private long FormExportedInMonth = 0;
        /// <summary>
        /// Both counters are long. If exported in month passes the available count, for example 120
        /// against 100, then available minus used comes to -20, so any display of a remaining count
        /// has to allow for that.
        /// </summary>
        private long FormExportedCountAvailable = 0;

        /// <summary>
        /// The linked-item counters follow the same used-versus-available pattern as the export
        /// counters above, and start at zero for the same reason.
        /// </summary>
        private long ItemLinkedCount = 0;
        private long ItemLinkedCountAvailable = 0;

        /// <summary>
        /// This is set to the local time when the form is built, not in UTC. Until the licence
        /// history window is applied, the earliest allowed date is therefore "now", which leaves no
        /// past history.
        /// </summary>
        private DateTime HistoryMinDate = DateTime.Now;

        /// <summary>
        /// This is null until the server status has been fetched, so readers must handle null.
        /// </summary>
        private ServerStatus ServerStatus = null;

        /// <summary>
        /// The account and exported-order totals are long and start at zero. They are separate from
        /// the licence counters above, so updating one set leaves the other unchanged.
        /// </summary>
        private long TotalAccountNumber = 0;
        private long TotalExportedOrders = 0;

        /// <summary>
        /// These have the same values as the item and shipment status keys. See the note on the
        /// item filter constants.
        /// </summary>
        public const string PAYMENT_METHOD_FILTER_STATUS_NEW = "new";
        public const string PAYMENT_METHOD_FILTER_STATUS_LINKED = "linked";

        /// <summary>
        /// Payment method paging has the same four fields as orders and items, with both page sizes
        /// read from the PaymentMethodPageSize setting.
        /// </summary>
        protected long PaymentMethodMaxPage = 0;
        protected long PaymentMethodTotalCount = 0;
        protected long PaymentMethodPageSize = Properties.Settings.Default.PaymentMethodPageSize;
        protected long NewPaymentMethodPageSize = Properties.Settings.Default.PaymentMethodPageSize;
        protected bool PaymentMethodTaskBreak = false;

        /// <summary>
        /// The queue has no break flag, unlike orders, items, payment methods and shipments.
        /// </summary>
        protected long QueueMaxPage = 0;
        /// <summary>
        /// Queue paging starts like the others, with max page and total at zero and both page sizes
        /// read from QueuePageSize.
        /// </summary>
        protected long QueueTotalCount = 0;
        protected long QueuePageSize = Properties.Settings.Default.QueuePageSize;
        protected long NewQueuePageSize = Properties.Settings.Default.QueuePageSize;

        /// <summary>
        /// Both queue members are readonly, so they can only be set in a constructor. The wait
        /// handles and the worker thread therefore cannot be replaced later, only signalled or
        /// stopped.
        /// </summary>
        private readonly System.Threading.WaitHandle[] QueueWaitHandles;

        /// <summary>
        /// Thread.Start can be called only once; a second call throws ThreadStateException, and
        /// because this field is readonly a finished thread cannot be swapped for a new one. A new
        /// Thread is a foreground thread unless IsBackground is set, and a foreground thread keeps
        /// the process alive after the window closes until it returns.
        /// </summary>
        private readonly System.Threading.Thread QueueThread;

        public const string SHIPMENT_FILTER_STATUS_NEW = "new";
        public const string SHIPMENT_FILTER_STATUS_LINKED = "linked";

        protected long ShipmentMaxPage = 0;
        protected long ShipmentTotalCount = 0;
        protected long ShipmentPageSize = Properties.Settings.Default.ShipmentPageSize;
        protected long NewShipmentPageSize = Properties.Settings.Default.ShipmentPageSize;
        /// <summary>
        /// Like the other break flags, ShipmentTaskBreak starts false. Once set to true it stays
        /// true until reassigned, so a later run that checks it would stop at its first check
        /// unless the flag is cleared beforehand.
        /// </summary>
        protected bool ShipmentTaskBreak = false;

        /// <summary>
        /// The next two flags start true so that the first load of these tabs can be told apart
        /// from later user changes. This keeps control events raised while the saved values are
        /// filled in from acting as edits.
        /// </summary>
        private bool SynchronizationTabPageInitialization = true;

        /// <summary>
        /// This starts at the time the form is built, so a log file last written earlier than that
        /// does not register as changed until it is written again.
        /// </summary>
        private DateTime LogPathLastModified = DateTime.Now;

        /// <summary>
        /// LogTabPageInitialization starts true, like SynchronizationTabPageInitialization. Both
        /// stay true until assigned false, so any handler that tests them ignores control events
        /// until then.
        /// </summary>
        private bool LogTabPageInitialization = true;

        /// <summary>
        /// Task paging starts with max page and total at zero, so a page label built from these
        /// before the first fetch reads as empty.
        /// </summary>
        protected long TaskMaxPage = 0;
        protected long TaskTotalCount = 0;
        /// <summary>
        /// As with the other lists, the current and the pending task page sizes both come from the
        /// saved setting. The task list has no break flag.
        /// </summary>
        protected long TaskPageSize = Properties.Settings.Default.TaskPageSize;
        /// <summary>
        /// Initializers run in textual order, so this is the last field set before the constructor
        /// body runs. It reads the same TaskPageSize setting as the field above, in a separate
        /// read.
        /// </summary>
        protected long NewTaskPageSize = Properties.Settings.Default.TaskPageSize;
    }
}
