namespace FenraNex
{
    partial class MainForm
    {
        /// <summary>
        /// The licence, about and tasks tabs, the timers and tray icons, and the window itself.
        /// </summary>
        private void InitializeLicenceAboutTaskTabsAndWindow()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer1.Location = new System.Drawing.Point(3, 3);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(this.LicenceCouriersNumberLabel);
            splitContainer1.Panel1.Controls.Add(this.LicenceCouriersNumberLabelLabel);
            splitContainer1.Panel1.Controls.Add(this.LicenceNumberOfApplicationInstancesLabel);
            splitContainer1.Panel1.Controls.Add(this.LicenceNumberOfApplicationInstancesLabelLabel);
            splitContainer1.Panel1.Controls.Add(this.LicenceNumberOfMonthsInHistoryLabel);
            splitContainer1.Panel1.Controls.Add(this.LicenceNumberOfMonthsInHistoryLabelLabel);
            splitContainer1.Panel1.Controls.Add(this.LicenceNumberOfOrdersPerMonthLabel);
            splitContainer1.Panel1.Controls.Add(this.LicenceNumberOfOrdersPerMonthLabelLabel);
            splitContainer1.Panel1.Controls.Add(this.LicenceAllegroItemsNumberLabel);
            splitContainer1.Panel1.Controls.Add(this.LicenceAllegroItemsNumberLabelLabel);
            splitContainer1.Panel1.Controls.Add(this.LicenceAllegroAccountsNumberLabel);
            splitContainer1.Panel1.Controls.Add(this.LicenceAllegroAccountsNumberLabelLabel);
            splitContainer1.Panel1.Controls.Add(this.LicenceValidityLabel);
            splitContainer1.Panel1.Controls.Add(this.LicenceValidityLabelLabel);
            splitContainer1.Panel1.Controls.Add(this.LicenceIdLabel);
            splitContainer1.Panel1.Controls.Add(this.panel2);
            splitContainer1.Panel1.Controls.Add(this.LicenceIdLabelLabel);
            splitContainer1.Panel1.Controls.Add(this.label18);
            splitContainer1.Panel1.Controls.Add(this.LicenceCompanyEmailLabel);
            splitContainer1.Panel1.Controls.Add(this.LicenceCompanyVatIdLabel);
            splitContainer1.Panel1.Controls.Add(this.LicenceCompanyNameLabel);
            splitContainer1.Panel1.Controls.Add(this.label19);
            splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(15);
            splitContainer1.Panel1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(MainForm_PreviewKeyDown);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(this.LicenceTermsTextBox);
            splitContainer1.Panel2.Controls.Add(this.label17);
            splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(15);
            splitContainer1.Panel2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(MainForm_PreviewKeyDown);
            splitContainer1.Size = new System.Drawing.Size(1224, 655);
            splitContainer1.SplitterDistance = 352;
            splitContainer1.SplitterWidth = 6;
            splitContainer1.TabIndex = 1;
            splitContainer1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(MainForm_PreviewKeyDown);
            // 
            // LicenceCouriersNumberLabel
            // 
            this.LicenceCouriersNumberLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.LicenceCouriersNumberLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LicenceCouriersNumberLabel.Location = new System.Drawing.Point(15, 375);
            this.LicenceCouriersNumberLabel.Name = "LicenceCouriersNumberLabel";
            this.LicenceCouriersNumberLabel.Size = new System.Drawing.Size(322, 20);
            this.LicenceCouriersNumberLabel.TabIndex = 20;
            // 
            // LicenceCouriersNumberLabelLabel
            // 
            this.LicenceCouriersNumberLabelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.LicenceCouriersNumberLabelLabel.Location = new System.Drawing.Point(15, 360);
            this.LicenceCouriersNumberLabelLabel.Name = "LicenceCouriersNumberLabelLabel";
            this.LicenceCouriersNumberLabelLabel.Size = new System.Drawing.Size(322, 15);
            this.LicenceCouriersNumberLabelLabel.TabIndex = 19;
            this.LicenceCouriersNumberLabelLabel.Text = "Maks. liczba obsługiwanych kurierów:";
            // 
            // LicenceNumberOfApplicationInstancesLabel
            // 
            this.LicenceNumberOfApplicationInstancesLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.LicenceNumberOfApplicationInstancesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LicenceNumberOfApplicationInstancesLabel.Location = new System.Drawing.Point(15, 340);
            this.LicenceNumberOfApplicationInstancesLabel.Name = "LicenceNumberOfApplicationInstancesLabel";
            this.LicenceNumberOfApplicationInstancesLabel.Size = new System.Drawing.Size(322, 20);
            this.LicenceNumberOfApplicationInstancesLabel.TabIndex = 18;
            // 
            // LicenceNumberOfApplicationInstancesLabelLabel
            // 
            this.LicenceNumberOfApplicationInstancesLabelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.LicenceNumberOfApplicationInstancesLabelLabel.Location = new System.Drawing.Point(15, 325);
            this.LicenceNumberOfApplicationInstancesLabelLabel.Name = "LicenceNumberOfApplicationInstancesLabelLabel";
            this.LicenceNumberOfApplicationInstancesLabelLabel.Size = new System.Drawing.Size(322, 15);
            this.LicenceNumberOfApplicationInstancesLabelLabel.TabIndex = 2;
            this.LicenceNumberOfApplicationInstancesLabelLabel.Text = "Liczba jednocześnie uruchomionych aplikacji:";
            // 
            // LicenceNumberOfMonthsInHistoryLabel
            // 
            this.LicenceNumberOfMonthsInHistoryLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.LicenceNumberOfMonthsInHistoryLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LicenceNumberOfMonthsInHistoryLabel.Location = new System.Drawing.Point(15, 305);
            this.LicenceNumberOfMonthsInHistoryLabel.Name = "LicenceNumberOfMonthsInHistoryLabel";
            this.LicenceNumberOfMonthsInHistoryLabel.Size = new System.Drawing.Size(322, 20);
            this.LicenceNumberOfMonthsInHistoryLabel.TabIndex = 17;
            // 
            // LicenceNumberOfMonthsInHistoryLabelLabel
            // 
            this.LicenceNumberOfMonthsInHistoryLabelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.LicenceNumberOfMonthsInHistoryLabelLabel.Location = new System.Drawing.Point(15, 290);
            this.LicenceNumberOfMonthsInHistoryLabelLabel.Name = "LicenceNumberOfMonthsInHistoryLabelLabel";
            this.LicenceNumberOfMonthsInHistoryLabelLabel.Size = new System.Drawing.Size(322, 15);
            this.LicenceNumberOfMonthsInHistoryLabelLabel.TabIndex = 2;
            this.LicenceNumberOfMonthsInHistoryLabelLabel.Text = "Historia zamówień:";
            // 
            // LicenceNumberOfOrdersPerMonthLabel
            // 
            this.LicenceNumberOfOrdersPerMonthLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.LicenceNumberOfOrdersPerMonthLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LicenceNumberOfOrdersPerMonthLabel.Location = new System.Drawing.Point(15, 270);
            this.LicenceNumberOfOrdersPerMonthLabel.Name = "LicenceNumberOfOrdersPerMonthLabel";
            this.LicenceNumberOfOrdersPerMonthLabel.Size = new System.Drawing.Size(322, 20);
            this.LicenceNumberOfOrdersPerMonthLabel.TabIndex = 16;
            // 
            // LicenceNumberOfOrdersPerMonthLabelLabel
            // 
            this.LicenceNumberOfOrdersPerMonthLabelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.LicenceNumberOfOrdersPerMonthLabelLabel.Location = new System.Drawing.Point(15, 255);
            this.LicenceNumberOfOrdersPerMonthLabelLabel.Name = "LicenceNumberOfOrdersPerMonthLabelLabel";
            this.LicenceNumberOfOrdersPerMonthLabelLabel.Size = new System.Drawing.Size(322, 15);
            this.LicenceNumberOfOrdersPerMonthLabelLabel.TabIndex = 2;
            this.LicenceNumberOfOrdersPerMonthLabelLabel.Text = "Maks. liczba eksportowanych zamówień:";
            // 
            // LicenceAllegroItemsNumberLabel
            // 
            this.LicenceAllegroItemsNumberLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.LicenceAllegroItemsNumberLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LicenceAllegroItemsNumberLabel.Location = new System.Drawing.Point(15, 235);
            this.LicenceAllegroItemsNumberLabel.Name = "LicenceAllegroItemsNumberLabel";
            this.LicenceAllegroItemsNumberLabel.Size = new System.Drawing.Size(322, 20);
            this.LicenceAllegroItemsNumberLabel.TabIndex = 15;
            // 
            // LicenceAllegroItemsNumberLabelLabel
            // 
            this.LicenceAllegroItemsNumberLabelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.LicenceAllegroItemsNumberLabelLabel.Location = new System.Drawing.Point(15, 220);
            this.LicenceAllegroItemsNumberLabelLabel.Name = "LicenceAllegroItemsNumberLabelLabel";
            this.LicenceAllegroItemsNumberLabelLabel.Size = new System.Drawing.Size(322, 15);
            this.LicenceAllegroItemsNumberLabelLabel.TabIndex = 2;
            this.LicenceAllegroItemsNumberLabelLabel.Text = "Maks. liczba obsługiwanych aukcji Allegro.pl:";
            // 
            // LicenceAllegroAccountsNumberLabel
            // 
            this.LicenceAllegroAccountsNumberLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.LicenceAllegroAccountsNumberLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LicenceAllegroAccountsNumberLabel.Location = new System.Drawing.Point(15, 200);
            this.LicenceAllegroAccountsNumberLabel.Name = "LicenceAllegroAccountsNumberLabel";
            this.LicenceAllegroAccountsNumberLabel.Size = new System.Drawing.Size(322, 20);
            this.LicenceAllegroAccountsNumberLabel.TabIndex = 14;
            // 
            // LicenceAllegroAccountsNumberLabelLabel
            // 
            this.LicenceAllegroAccountsNumberLabelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.LicenceAllegroAccountsNumberLabelLabel.Location = new System.Drawing.Point(15, 185);
            this.LicenceAllegroAccountsNumberLabelLabel.Name = "LicenceAllegroAccountsNumberLabelLabel";
            this.LicenceAllegroAccountsNumberLabelLabel.Size = new System.Drawing.Size(322, 15);
            this.LicenceAllegroAccountsNumberLabelLabel.TabIndex = 2;
            this.LicenceAllegroAccountsNumberLabelLabel.Text = "Maks. liczba obsługiwanych kont Allegro.pl:";
            // 
            // LicenceValidityLabel
            // 
            this.LicenceValidityLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.LicenceValidityLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LicenceValidityLabel.Location = new System.Drawing.Point(15, 165);
            this.LicenceValidityLabel.Name = "LicenceValidityLabel";
            this.LicenceValidityLabel.Size = new System.Drawing.Size(322, 20);
            this.LicenceValidityLabel.TabIndex = 13;
            // 
            // LicenceValidityLabelLabel
            // 
            this.LicenceValidityLabelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.LicenceValidityLabelLabel.Location = new System.Drawing.Point(15, 150);
            this.LicenceValidityLabelLabel.Name = "LicenceValidityLabelLabel";
            this.LicenceValidityLabelLabel.Size = new System.Drawing.Size(322, 15);
            this.LicenceValidityLabelLabel.TabIndex = 2;
            this.LicenceValidityLabelLabel.Text = "Data ważności:";
            // 
            // LicenceIdLabel
            // 
            this.LicenceIdLabel.AutoEllipsis = true;
            this.LicenceIdLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.LicenceIdLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LicenceIdLabel.Location = new System.Drawing.Point(15, 130);
            this.LicenceIdLabel.Name = "LicenceIdLabel";
            this.LicenceIdLabel.Size = new System.Drawing.Size(322, 20);
            this.LicenceIdLabel.TabIndex = 12;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.LicenceLoadButton);
            this.panel2.Controls.Add(this.LicenceRenewButton);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(15, 590);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(322, 50);
            this.panel2.TabIndex = 2;
            // 
            // LicenceLoadButton
            // 
            this.LicenceLoadButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.LicenceLoadButton.Location = new System.Drawing.Point(0, 26);
            this.LicenceLoadButton.Name = "LicenceLoadButton";
            this.LicenceLoadButton.Size = new System.Drawing.Size(322, 24);
            this.LicenceLoadButton.TabIndex = 2;
            this.LicenceLoadButton.Text = "Wprowadź klucz licencji";
            this.LicenceLoadButton.UseVisualStyleBackColor = true;
            this.LicenceLoadButton.Click += new System.EventHandler(this.LicenceLoadButton_Click);
            // 
            // LicenceRenewButton
            // 
            this.LicenceRenewButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.LicenceRenewButton.Image = global::FenraNex.Resources.external_link;
            this.LicenceRenewButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LicenceRenewButton.Location = new System.Drawing.Point(0, 0);
            this.LicenceRenewButton.Name = "LicenceRenewButton";
            this.LicenceRenewButton.Size = new System.Drawing.Size(322, 24);
            this.LicenceRenewButton.TabIndex = 2;
            this.LicenceRenewButton.Text = "Przedłuż / rozszerz licencję";
            this.LicenceRenewButton.UseVisualStyleBackColor = true;
            this.LicenceRenewButton.Click += new System.EventHandler(this.LicenceRenewButton_Click);
            // 
            // LicenceIdLabelLabel
            // 
            this.LicenceIdLabelLabel.AutoEllipsis = true;
            this.LicenceIdLabelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.LicenceIdLabelLabel.Location = new System.Drawing.Point(15, 115);
            this.LicenceIdLabelLabel.Name = "LicenceIdLabelLabel";
            this.LicenceIdLabelLabel.Size = new System.Drawing.Size(322, 15);
            this.LicenceIdLabelLabel.TabIndex = 2;
            this.LicenceIdLabelLabel.Text = "Klucz licencji:";
            // 
            // label18
            // 
            this.label18.Dock = System.Windows.Forms.DockStyle.Top;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label18.Location = new System.Drawing.Point(15, 80);
            this.label18.Name = "label18";
            this.label18.Padding = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.label18.Size = new System.Drawing.Size(322, 35);
            this.label18.TabIndex = 2;
            this.label18.Text = "Parametry licencji:";
            // 
            // LicenceCompanyEmailLabel
            // 
            this.LicenceCompanyEmailLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.LicenceCompanyEmailLabel.Location = new System.Drawing.Point(15, 65);
            this.LicenceCompanyEmailLabel.Name = "LicenceCompanyEmailLabel";
            this.LicenceCompanyEmailLabel.Size = new System.Drawing.Size(322, 15);
            this.LicenceCompanyEmailLabel.TabIndex = 2;
            this.LicenceCompanyEmailLabel.Text = "...";
            // 
            // LicenceCompanyVatIdLabel
            // 
            this.LicenceCompanyVatIdLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.LicenceCompanyVatIdLabel.Location = new System.Drawing.Point(15, 50);
            this.LicenceCompanyVatIdLabel.Name = "LicenceCompanyVatIdLabel";
            this.LicenceCompanyVatIdLabel.Size = new System.Drawing.Size(322, 15);
            this.LicenceCompanyVatIdLabel.TabIndex = 2;
            this.LicenceCompanyVatIdLabel.Text = "...";
            // 
            // LicenceCompanyNameLabel
            // 
            this.LicenceCompanyNameLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.LicenceCompanyNameLabel.Location = new System.Drawing.Point(15, 35);
            this.LicenceCompanyNameLabel.Name = "LicenceCompanyNameLabel";
            this.LicenceCompanyNameLabel.Size = new System.Drawing.Size(322, 15);
            this.LicenceCompanyNameLabel.TabIndex = 11;
            this.LicenceCompanyNameLabel.Text = "...";
            // 
            // label19
            // 
            this.label19.Dock = System.Windows.Forms.DockStyle.Top;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label19.Location = new System.Drawing.Point(15, 15);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(322, 20);
            this.label19.TabIndex = 10;
            this.label19.Text = "Licencja udzielona dla:";
            // 
            // LicenceTermsTextBox
            // 
            this.LicenceTermsTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.LicenceTermsTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LicenceTermsTextBox.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LicenceTermsTextBox.Location = new System.Drawing.Point(15, 35);
            this.LicenceTermsTextBox.Multiline = true;
            this.LicenceTermsTextBox.Name = "LicenceTermsTextBox";
            this.LicenceTermsTextBox.ReadOnly = true;
            this.LicenceTermsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.LicenceTermsTextBox.Size = new System.Drawing.Size(836, 605);
            this.LicenceTermsTextBox.TabIndex = 1;
            this.LicenceTermsTextBox.TabStop = false;
            this.LicenceTermsTextBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.MainForm_PreviewKeyDown);
            // 
            // label17
            // 
            this.label17.Dock = System.Windows.Forms.DockStyle.Top;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label17.Location = new System.Drawing.Point(15, 15);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(836, 20);
            this.label17.TabIndex = 0;
            this.label17.Text = "Warunki licencji:";
            // 
            // AboutTabPage
            // 
            this.AboutTabPage.Controls.Add(this.panel1);
            this.AboutTabPage.Controls.Add(this.panel4);
            this.AboutTabPage.Location = new System.Drawing.Point(4, 22);
            this.AboutTabPage.Name = "AboutTabPage";
            this.AboutTabPage.Padding = new System.Windows.Forms.Padding(15);
            this.AboutTabPage.Size = new System.Drawing.Size(1230, 661);
            this.AboutTabPage.TabIndex = 5;
            this.AboutTabPage.Text = "O programie...";
            this.AboutTabPage.ToolTipText = "O programie... (Ctrl+F10)";
            this.AboutTabPage.UseVisualStyleBackColor = true;
            this.AboutTabPage.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.MainForm_PreviewKeyDown);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.AboutChangelogTextBox);
            this.panel1.Controls.Add(this.AboutChangelogLabel);
            this.panel1.Controls.Add(this.AboutCopyrightLabel);
            this.panel1.Controls.Add(this.AboutProgramNameLabel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(281, 15);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.panel1.Size = new System.Drawing.Size(934, 631);
            this.panel1.TabIndex = 32;
            // 
            // AboutChangelogTextBox
            // 
            this.AboutChangelogTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.AboutChangelogTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AboutChangelogTextBox.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.AboutChangelogTextBox.Location = new System.Drawing.Point(15, 77);
            this.AboutChangelogTextBox.Multiline = true;
            this.AboutChangelogTextBox.Name = "AboutChangelogTextBox";
            this.AboutChangelogTextBox.ReadOnly = true;
            this.AboutChangelogTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.AboutChangelogTextBox.Size = new System.Drawing.Size(919, 554);
            this.AboutChangelogTextBox.TabIndex = 29;
            // 
            // AboutChangelogLabel
            // 
            this.AboutChangelogLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.AboutChangelogLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.AboutChangelogLabel.Location = new System.Drawing.Point(15, 52);
            this.AboutChangelogLabel.Name = "AboutChangelogLabel";
            this.AboutChangelogLabel.Size = new System.Drawing.Size(919, 25);
            this.AboutChangelogLabel.TabIndex = 30;
            this.AboutChangelogLabel.Text = "Rejestr zmian:";
            this.AboutChangelogLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AboutCopyrightLabel
            // 
            this.AboutCopyrightLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.AboutCopyrightLabel.Location = new System.Drawing.Point(15, 29);
            this.AboutCopyrightLabel.Name = "AboutCopyrightLabel";
            this.AboutCopyrightLabel.Size = new System.Drawing.Size(919, 23);
            this.AboutCopyrightLabel.TabIndex = 25;
            this.AboutCopyrightLabel.Text = "(c) 2017 - 2018 Copyright BRAVOLIO Jan Kowalski";
            // 
            // AboutProgramNameLabel
            // 
            this.AboutProgramNameLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.AboutProgramNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.AboutProgramNameLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.AboutProgramNameLabel.Location = new System.Drawing.Point(15, 0);
            this.AboutProgramNameLabel.Name = "AboutProgramNameLabel";
            this.AboutProgramNameLabel.Size = new System.Drawing.Size(919, 29);
            this.AboutProgramNameLabel.TabIndex = 24;
            this.AboutProgramNameLabel.Text = "FenraNex 1.0";
            this.AboutProgramNameLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel3);
            this.panel4.Controls.Add(this.AboutLogoBox);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(15, 15);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(266, 631);
            this.panel4.TabIndex = 33;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.AboutReportIssueButton);
            this.panel3.Controls.Add(this.AboutNewVersionLabel);
            this.panel3.Controls.Add(this.AboutOpenWebsiteButton);
            this.panel3.Controls.Add(this.AboutUpdateButton);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 77);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(15);
            this.panel3.Size = new System.Drawing.Size(266, 554);
            this.panel3.TabIndex = 32;
            // 
            // AboutReportIssueButton
            // 
            this.AboutReportIssueButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.AboutReportIssueButton.Location = new System.Drawing.Point(15, 38);
            this.AboutReportIssueButton.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.AboutReportIssueButton.Name = "AboutReportIssueButton";
            this.AboutReportIssueButton.Size = new System.Drawing.Size(236, 23);
            this.AboutReportIssueButton.TabIndex = 26;
            this.AboutReportIssueButton.Text = "Zgłoś błąd";
            this.AboutReportIssueButton.UseVisualStyleBackColor = true;
            this.AboutReportIssueButton.Click += new System.EventHandler(this.AboutReportIssueButton_Click);
            // 
            // AboutNewVersionLabel
            // 
            this.AboutNewVersionLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.AboutNewVersionLabel.Location = new System.Drawing.Point(15, 480);
            this.AboutNewVersionLabel.Name = "AboutNewVersionLabel";
            this.AboutNewVersionLabel.Size = new System.Drawing.Size(236, 36);
            this.AboutNewVersionLabel.TabIndex = 31;
            // 
            // AboutOpenWebsiteButton
            // 
            this.AboutOpenWebsiteButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.AboutOpenWebsiteButton.Image = global::FenraNex.Resources.external_link;
            this.AboutOpenWebsiteButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.AboutOpenWebsiteButton.Location = new System.Drawing.Point(15, 15);
            this.AboutOpenWebsiteButton.Name = "AboutOpenWebsiteButton";
            this.AboutOpenWebsiteButton.Size = new System.Drawing.Size(236, 23);
            this.AboutOpenWebsiteButton.TabIndex = 27;
            this.AboutOpenWebsiteButton.Text = "Otwórz stronę programu";
            this.AboutOpenWebsiteButton.UseVisualStyleBackColor = true;
            this.AboutOpenWebsiteButton.Click += new System.EventHandler(this.AboutOpenWebsiteButton_Click);
            // 
            // AboutUpdateButton
            // 
            this.AboutUpdateButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.AboutUpdateButton.Location = new System.Drawing.Point(15, 516);
            this.AboutUpdateButton.Name = "AboutUpdateButton";
            this.AboutUpdateButton.Size = new System.Drawing.Size(236, 23);
            this.AboutUpdateButton.TabIndex = 28;
            this.AboutUpdateButton.Text = "Aktualizuj  program";
            this.AboutUpdateButton.UseVisualStyleBackColor = true;
            this.AboutUpdateButton.Visible = false;
            this.AboutUpdateButton.Click += new System.EventHandler(this.AboutUpdateButton_Click);
            // 
            // AboutLogoBox
            // 
            this.AboutLogoBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.AboutLogoBox.Image = global::FenraNex.Resources.logo1;
            this.AboutLogoBox.Location = new System.Drawing.Point(0, 0);
            this.AboutLogoBox.Name = "AboutLogoBox";
            this.AboutLogoBox.Size = new System.Drawing.Size(266, 77);
            this.AboutLogoBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.AboutLogoBox.TabIndex = 23;
            this.AboutLogoBox.TabStop = false;
            // 
            // TaskTabPage
            // 
            this.TaskTabPage.Controls.Add(this.TaskListView);
            this.TaskTabPage.Controls.Add(this.TaskPaginationToolStrip);
            this.TaskTabPage.Location = new System.Drawing.Point(4, 22);
            this.TaskTabPage.Name = "TaskTabPage";
            this.TaskTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.TaskTabPage.Size = new System.Drawing.Size(1230, 661);
            this.TaskTabPage.TabIndex = 13;
            this.TaskTabPage.Text = "Zadania";
            this.TaskTabPage.UseVisualStyleBackColor = true;
            // 
            // TaskListView
            // 
            this.TaskListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader33,
            this.columnHeader34,
            this.columnHeader35,
            this.columnHeader38,
            this.columnHeader36,
            this.columnHeader37});
            this.TaskListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TaskListView.HideSelection = false;
            this.TaskListView.Location = new System.Drawing.Point(3, 3);
            this.TaskListView.Name = "TaskListView";
            this.TaskListView.Size = new System.Drawing.Size(1224, 630);
            this.TaskListView.TabIndex = 0;
            this.TaskListView.UseCompatibleStateImageBehavior = false;
            this.TaskListView.View = System.Windows.Forms.View.Details;
            this.TaskListView.SizeChanged += new System.EventHandler(this.TaskListView_SizeChanged);
            this.TaskListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TaskListView_KeyDown);
            // 
            // columnHeader33
            // 
            this.columnHeader33.Text = "Data dodania";
            this.columnHeader33.Width = 120;
            // 
            // columnHeader34
            // 
            this.columnHeader34.Text = "Data przetworzenia";
            this.columnHeader34.Width = 120;
            // 
            // columnHeader35
            // 
            this.columnHeader35.Text = "Czas wykonania";
            this.columnHeader35.Width = 100;
            // 
            // columnHeader38
            // 
            this.columnHeader38.Text = "Nazwa";
            this.columnHeader38.Width = 200;
            // 
            // columnHeader36
            // 
            this.columnHeader36.Text = "Status";
            this.columnHeader36.Width = 100;
            // 
            // columnHeader37
            // 
            this.columnHeader37.Text = "Komunikat";
            this.columnHeader37.Width = 400;
            // 
            // TaskPaginationToolStrip
            // 
            this.TaskPaginationToolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TaskPaginationToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TaskPaginationToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.TaskPaginationToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TaskRefreshButton,
            this.toolStripSeparator22,
            this.TaskFirstPageButton,
            this.TaskPrevPageButton,
            this.TaskPaginationLabel,
            this.TaskNextPageButton,
            this.TaskLastPageButton});
            this.TaskPaginationToolStrip.Location = new System.Drawing.Point(3, 633);
            this.TaskPaginationToolStrip.Name = "TaskPaginationToolStrip";
            this.TaskPaginationToolStrip.Size = new System.Drawing.Size(1224, 25);
            this.TaskPaginationToolStrip.TabIndex = 3;
            this.TaskPaginationToolStrip.TabStop = true;
            this.TaskPaginationToolStrip.Text = "toolStrip7";
            // 
            // TaskRefreshButton
            // 
            this.TaskRefreshButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TaskRefreshButton.Image = global::FenraNex.Resources.refresh;
            this.TaskRefreshButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TaskRefreshButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TaskRefreshButton.Name = "TaskRefreshButton";
            this.TaskRefreshButton.Size = new System.Drawing.Size(23, 22);
            this.TaskRefreshButton.Text = "Odśwież (F5)";
            this.TaskRefreshButton.Click += new System.EventHandler(this.TaskRefreshButton_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(6, 25);
            // 
            // TaskFirstPageButton
            // 
            this.TaskFirstPageButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TaskFirstPageButton.Image = global::FenraNex.Resources.first;
            this.TaskFirstPageButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TaskFirstPageButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TaskFirstPageButton.Name = "TaskFirstPageButton";
            this.TaskFirstPageButton.Size = new System.Drawing.Size(23, 22);
            this.TaskFirstPageButton.Text = "Pierwsza strona (Home)";
            this.TaskFirstPageButton.Click += new System.EventHandler(this.TaskFirstPageButton_Click);
            // 
            // TaskPrevPageButton
            // 
            this.TaskPrevPageButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TaskPrevPageButton.Image = global::FenraNex.Resources.previous2;
            this.TaskPrevPageButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TaskPrevPageButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TaskPrevPageButton.Name = "TaskPrevPageButton";
            this.TaskPrevPageButton.Size = new System.Drawing.Size(23, 22);
            this.TaskPrevPageButton.Text = "Poprzednia strona (PageUp)";
            this.TaskPrevPageButton.Click += new System.EventHandler(this.TaskPrevPageButton_Click);
            // 
            // TaskPaginationLabel
            // 
            this.TaskPaginationLabel.Name = "TaskPaginationLabel";
            this.TaskPaginationLabel.Size = new System.Drawing.Size(16, 22);
            this.TaskPaginationLabel.Text = "...";
            // 
            // TaskNextPageButton
            // 
            this.TaskNextPageButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TaskNextPageButton.Image = global::FenraNex.Resources.next2;
            this.TaskNextPageButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TaskNextPageButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TaskNextPageButton.Name = "TaskNextPageButton";
            this.TaskNextPageButton.Size = new System.Drawing.Size(23, 22);
            this.TaskNextPageButton.Text = "Następna strona (PageDown)";
            this.TaskNextPageButton.Click += new System.EventHandler(this.TaskNextPageButton_Click);
            // 
            // TaskLastPageButton
            // 
            this.TaskLastPageButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TaskLastPageButton.Image = global::FenraNex.Resources.last;
            this.TaskLastPageButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TaskLastPageButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TaskLastPageButton.Name = "TaskLastPageButton";
            this.TaskLastPageButton.Size = new System.Drawing.Size(23, 22);
            this.TaskLastPageButton.Text = "Ostatnia strona (End)";
            this.TaskLastPageButton.Click += new System.EventHandler(this.TaskLastPageButton_Click);
            // 
            // InstanceRegisterTimer
            // 
            this.InstanceRegisterTimer.Enabled = true;
            this.InstanceRegisterTimer.Interval = 60000;
            this.InstanceRegisterTimer.Tick += new System.EventHandler(this.InstanceRegisterTimer_Tick);
            // 
            // PaymentMethodSearchTimeout
            // 
            this.PaymentMethodSearchTimeout.Interval = 1000;
            this.PaymentMethodSearchTimeout.Tick += new System.EventHandler(this.PaymentMethodSearchTimeout_Tick);
            // 
            // ShipmentSearchTimeout
            // 
            this.ShipmentSearchTimeout.Interval = 1000;
            this.ShipmentSearchTimeout.Tick += new System.EventHandler(this.ShipmentSearchTimeout_Tick);
            // 
            // ItemSearchTimeout
            // 
            this.ItemSearchTimeout.Interval = 1000;
            this.ItemSearchTimeout.Tick += new System.EventHandler(this.ItemSearchTimeout_Tick);
            // 
            // ItemTabPageResizeTimeout
            // 
            this.ItemTabPageResizeTimeout.Interval = 500;
            this.ItemTabPageResizeTimeout.Tick += new System.EventHandler(this.ItemTabPageResizeTimeout_Tick);
            // 
            // FormTabPageResizeTimeout
            // 
            this.FormTabPageResizeTimeout.Interval = 500;
            this.FormTabPageResizeTimeout.Tick += new System.EventHandler(this.FormTabPageResizeTimeout_Tick);
            // 
            // FormSearchTimeout
            // 
            this.FormSearchTimeout.Interval = 1000;
            this.FormSearchTimeout.Tick += new System.EventHandler(this.FormSearchTimeout_Tick);
            // 
            // LogRefreshTimer
            // 
            this.LogRefreshTimer.Enabled = true;
            this.LogRefreshTimer.Interval = 5000;
            this.LogRefreshTimer.Tick += new System.EventHandler(this.LogRefreshTimer_Tick);
            // 
            // ShipmentTabPageResizeTimeout
            // 
            this.ShipmentTabPageResizeTimeout.Interval = 500;
            this.ShipmentTabPageResizeTimeout.Tick += new System.EventHandler(this.ShipmentTabPageResizeTimeout_Tick);
            // 
            // PaymentMethodTabPageResizeTimeout
            // 
            this.PaymentMethodTabPageResizeTimeout.Interval = 500;
            this.PaymentMethodTabPageResizeTimeout.Tick += new System.EventHandler(this.PaymentMethodTabPageResizeTimeout_Tick);
            // 
            // SynchronizationTimer
            // 
            this.SynchronizationTimer.Interval = 60000;
            this.SynchronizationTimer.Tick += new System.EventHandler(this.SynchronizationTimer_Tick);
            // 
            // NotifyIcon
            // 
            this.NotifyIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.NotifyIcon.BalloonTipTitle = "Powiadomienie";
            this.NotifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("NotifyIcon.Icon")));
            this.NotifyIcon.Text = "FenraNex";
            this.NotifyIcon.BalloonTipClosed += new System.EventHandler(this.NotifyIcon_BalloonTipClosed);
            this.NotifyIcon.Click += new System.EventHandler(this.NotifyIcon_Click);
            // 
            // ReminderTimer
            // 
            this.ReminderTimer.Interval = 3600000;
            this.ReminderTimer.Tick += new System.EventHandler(this.ReminderTimer_Tick);
            // 
            // ReminderIcon
            // 
            this.ReminderIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
            this.ReminderIcon.BalloonTipTitle = "Przypominacz";
            this.ReminderIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("ReminderIcon.Icon")));
            this.ReminderIcon.Text = "FenraNex";
            // 
            // LicenceNotifyIcon
            // 
            this.LicenceNotifyIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.LicenceNotifyIcon.BalloonTipTitle = "Licencja";
            this.LicenceNotifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("LicenceNotifyIcon.Icon")));
            this.LicenceNotifyIcon.Text = "FenraNex";
            this.LicenceNotifyIcon.BalloonTipClosed += new System.EventHandler(this.LicenceNotifyIcon_BalloonTipClosed);
            // 
            // LicenceRestrictionTimer
            // 
            this.LicenceRestrictionTimer.Enabled = true;
            this.LicenceRestrictionTimer.Interval = 10000;
            this.LicenceRestrictionTimer.Tick += new System.EventHandler(this.LicenceRestrictionTimer_Tick);
            // 
            // SynchronizeLinkingTimer
            // 
            this.SynchronizeLinkingTimer.Enabled = true;
            this.SynchronizeLinkingTimer.Interval = 60000;
            this.SynchronizeLinkingTimer.Tick += new System.EventHandler(this.SynchronizeLinkingTimer_Tick);
            // 
            // SynchronizationStocksTimer
            // 
            this.SynchronizationStocksTimer.Interval = 60000;
            this.SynchronizationStocksTimer.Tick += new System.EventHandler(this.SynchronizationStocksTimer_Tick);
            // 
            // QueueRefreshTimer
            // 
            this.QueueRefreshTimer.Interval = 5000;
            this.QueueRefreshTimer.Tick += new System.EventHandler(this.QueueRefreshTimer_Tick);
            // 
            // QueueTabPageResizeTimeout
            // 
            this.QueueTabPageResizeTimeout.Interval = 500;
            this.QueueTabPageResizeTimeout.Tick += new System.EventHandler(this.QueueTabPageResizeTimeout_Tick);
            // 
            // TaskTabPageResizeTimeout
            // 
            this.TaskTabPageResizeTimeout.Interval = 500;
            this.TaskTabPageResizeTimeout.Tick += new System.EventHandler(this.TaskTabPageResizeTimeout_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1238, 709);
            this.Controls.Add(this.MainTabControl);
            this.Controls.Add(this.StatusStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FenraNex";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.MainForm_PreviewKeyDown);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.StatusStrip.ResumeLayout(false);
            this.StatusStrip.PerformLayout();
            this.MainTabControl.ResumeLayout(false);
            this.FormTabPage.ResumeLayout(false);
            this.FormSplitContainer.Panel1.ResumeLayout(false);
            this.FormSplitContainer.Panel1.PerformLayout();
            this.FormSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FormSplitContainer)).EndInit();
            this.FormSplitContainer.ResumeLayout(false);
            this.FormListViewContextMenuStrip.ResumeLayout(false);
            this.FormPaginationToolStrip.ResumeLayout(false);
            this.FormPaginationToolStrip.PerformLayout();
            this.FormTopToolStrip.ResumeLayout(false);
            this.FormTopToolStrip.PerformLayout();
            this.FormTabControl.ResumeLayout(false);
            this.FormDetailsTabPage.ResumeLayout(false);
            this.FormDetailsTabPage.PerformLayout();
            this.FormDetailsToolStrip.ResumeLayout(false);
            this.FormDetailsToolStrip.PerformLayout();
            this.FormItemsTabPage.ResumeLayout(false);
            this.FormShipmentTabPage.ResumeLayout(false);
            this.FormShipmentTabPage.PerformLayout();
            this.ItemTabPage.ResumeLayout(false);
            this.ItemTabPage.PerformLayout();
            this.ItemPaginationToolStrip.ResumeLayout(false);
            this.ItemPaginationToolStrip.PerformLayout();
            this.ItemTopToolStrip.ResumeLayout(false);
            this.ItemTopToolStrip.PerformLayout();
            this.ShipmentTabPage.ResumeLayout(false);
            this.ShipmentTabPage.PerformLayout();
            this.ShipmentPaginationToolStrip.ResumeLayout(false);
            this.ShipmentPaginationToolStrip.PerformLayout();
            this.ShipmentTopToolStrip.ResumeLayout(false);
            this.ShipmentTopToolStrip.PerformLayout();
            this.PaymentMethodTabPage.ResumeLayout(false);
            this.PaymentMethodTabPage.PerformLayout();
            this.PaymentMethodPaginationToolStrip.ResumeLayout(false);
            this.PaymentMethodPaginationToolStrip.PerformLayout();
            this.PaymentMethodTopToolStrip.ResumeLayout(false);
            this.PaymentMethodTopToolStrip.PerformLayout();
            this.AccountTabPage.ResumeLayout(false);
            this.AccountTabPage.PerformLayout();
            this.AccountPaginationToolStrip.ResumeLayout(false);
            this.AccountPaginationToolStrip.PerformLayout();
            this.AccountTopToolStrip.ResumeLayout(false);
            this.AccountTopToolStrip.PerformLayout();
            this.SystemTabPage.ResumeLayout(false);
            this.SystemTabPage.PerformLayout();
            this.SystemPaginationToolStrip.ResumeLayout(false);
            this.SystemPaginationToolStrip.PerformLayout();
            this.SystemTopToolStrip.ResumeLayout(false);
            this.SystemTopToolStrip.PerformLayout();
            this.CourierTabPage.ResumeLayout(false);
            this.CourierTabPage.PerformLayout();
            this.CourierPaginationToolStrip.ResumeLayout(false);
            this.CourierPaginationToolStrip.PerformLayout();
            this.CourierTopToolStrip.ResumeLayout(false);
            this.CourierTopToolStrip.PerformLayout();
            this.SynchronizationTabPage.ResumeLayout(false);
            this.SynchronizationTabPage.PerformLayout();
            this.QueueTabPage.ResumeLayout(false);
            this.QueueTabPage.PerformLayout();
            this.QueuePaginationToolStrip.ResumeLayout(false);
            this.QueuePaginationToolStrip.PerformLayout();
            this.QueueTopToolStrip.ResumeLayout(false);
            this.QueueTopToolStrip.PerformLayout();
            this.LogTabPage.ResumeLayout(false);
            this.LogTabPage.PerformLayout();
            this.LogTopPanel.ResumeLayout(false);
            this.LicenceTabPage.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.AboutTabPage.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AboutLogoBox)).EndInit();
            this.TaskTabPage.ResumeLayout(false);
            this.TaskTabPage.PerformLayout();
            this.TaskPaginationToolStrip.ResumeLayout(false);
            this.TaskPaginationToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
