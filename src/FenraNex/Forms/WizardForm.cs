/*
 * Shows a fixed dialog listing six setup stages with a status marker for each, based on whether
 * the local database already holds accounts, an accounting system, shipments, payment methods,
 * items and forms. After construction the caller runs Initialize. It first has CalculateStep set
 * the shared Step field by counting table rows and test-opening the accounting connector, then has
 * UpdateStepLabel draw the markers and show or hide controls from Step. Next and Close carry
 * DialogResult OK and Cancel, so when the form is shown modally either button ends the dialog with
 * that result.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BravolioCoreLinker.BillingSystem;
using BravolioCoreLinker.Database;
using BravolioCoreLinker.Utilities;

namespace FenraNex.Forms
{
	public class WizardForm : Form
	{
		private IContainer components;

		private Label Step1Label;

		private Label Step3Label;

		private Label Step5Label;

		private Label Step2Label;

		private Label Step6Label;

		private Button CloseButton;

		private Button NextButton;

		private Label Step4Label;

		public CheckBox HideCheckBox;

		/// <summary>
		/// Ranges from 1 to 7: values 1 to 6 name the current stage and 7 means all six are done.
		/// It is public, so a caller may also set it before calling UpdateStepLabel.
		/// </summary>
		public int Step = 1;

		private Label label1;

		private Label label2;

		private Label label3;

		private Label label4;

		private Label label5;

		public WizardForm()
		{
			Logger.Debug(GetType().Name, "Przygotowywanie formularza kreatora konfiguracji");
			InitializeComponent();
		}

		/// <summary>
		/// The constructor does not compute Step, so call this before showing the form.
		/// </summary>
		public void Initialize()
		{
			CalculateStep();
			UpdateStepLabel();
		}

		private void NextButton_Click(object sender, EventArgs e)
		{
		}

		public void UpdateStepLabel()
		{
			// Below Step a stage is pending, at Step it is current, above it done. With Step 3,
			// stages 1–2 show [OK], 3 shows [->], 4–6 show [  ].
			Step1Label.Text = Step < 1 ? "[  ]" : Step == 1 ? "[->]" : "[OK]";
			// Text is rebuilt from Tag, so repeated calls never stack prefixes.
			Step1Label.Text += " " + Step1Label.Tag?.ToString();
			Step2Label.Text = Step < 2 ? "[  ]" : Step == 2 ? "[->]" : "[OK]";
			Step2Label.Text += " " + Step2Label.Tag?.ToString();
			Step3Label.Text = Step < 3 ? "[  ]" : Step == 3 ? "[->]" : "[OK]";
			Step3Label.Text += " " + Step3Label.Tag?.ToString();
			Step4Label.Text = Step < 4 ? "[  ]" : Step == 4 ? "[->]" : "[OK]";
			Step4Label.Text += " " + Step4Label.Tag?.ToString();
			Step5Label.Text = Step < 5 ? "[  ]" : Step == 5 ? "[->]" : "[OK]";
			Step5Label.Text += " " + Step5Label.Tag?.ToString();
			Step6Label.Text = Step < 6 ? "[  ]" : Step == 6 ? "[->]" : "[OK]";
			Step6Label.Text += " " + Step6Label.Tag?.ToString();
			// Next is hidden only when Step is 7 or more, that is, once every stage is done.
			NextButton.Visible = Step < 7;
			// The checkbox is shown only while config key h reads No.
			HideCheckBox.Visible = Config.ReadValue("h", "No", true) == "No";
		}

		/// <summary>
		/// Step becomes the first stage whose table is empty, checked in wizard order, so an
		/// earlier gap stops the scan even if later tables have rows. Step 7 means every stage is
		/// done.
		/// </summary>
		private void CalculateStep()
		{
			Database database = DatabaseFactory.GetInstance();
			// Reset first so a repeated call recomputes from stage 1 instead of keeping an earlier
			// result.
			Step = 1;
			if (database.GetTable("account").CountAll() <= 0)
			{
				Logger.Info(GetType().Name, "Kreator konfiguracji: " + Step);
				return;
			}
			Step = 2;
			if (database.GetTable("invoice_system").CountAll() <= 0)
			{
				Logger.Info(GetType().Name, "Kreator konfiguracji: " + Step);
				return;
			}
			try
			{
				// Opening and closing the connector checks that the saved accounting system is
				// reachable. Any exception keeps Step at 2, so that stage stays current, and is
				// logged as an error.
				InvoiceSystemConnector connector = InvoiceSystemConnectorFactory.GetConnector(database);
				connector.Open();
				connector.Close();
			}
			catch (Exception ex)
			{
				Logger.Error(GetType().Name, ex);
				return;
			}
			Step = 3;
			if (database.GetTable("shipment").CountAll() <= 0)
			{
				Logger.Info(GetType().Name, "Kreator konfiguracji: " + Step);
				return;
			}
			Step = 4;
			if (database.GetTable("payment_method").CountAll() <= 0)
			{
				Logger.Info(GetType().Name, "Kreator konfiguracji: " + Step);
				return;
			}
			Step = 5;
			if (database.GetTable("item").CountAll() <= 0)
			{
				Logger.Info(GetType().Name, "Kreator konfiguracji: " + Step);
				return;
			}
			Step = 6;
			if (database.GetTable("form").CountAll() <= 0)
			{
				Logger.Info(GetType().Name, "Kreator konfiguracji: " + Step);
			}
			else
			{
				// Reached only when all six checks pass, including the connector test.
				Step = 7;
				Logger.Info(GetType().Name, "Kreator konfiguracji: " + Step);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so the null check is what lets Dispose
			// reach the base call.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each stage label's Tag holds its bare title, which UpdateStepLabel appends after the
		/// marker. With Dock Top the control added last sits highest, so adding the labels in
		/// reverse puts Step1Label at the top and label5 at the bottom.
		/// </summary>
		private void InitializeComponent()
		{
			Step1Label = new System.Windows.Forms.Label();
			Step3Label = new System.Windows.Forms.Label();
			Step5Label = new System.Windows.Forms.Label();
			Step2Label = new System.Windows.Forms.Label();
			Step6Label = new System.Windows.Forms.Label();
			CloseButton = new System.Windows.Forms.Button();
			NextButton = new System.Windows.Forms.Button();
			Step4Label = new System.Windows.Forms.Label();
			HideCheckBox = new System.Windows.Forms.CheckBox();
			label1 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			label5 = new System.Windows.Forms.Label();
			SuspendLayout();
			Step1Label.Dock = System.Windows.Forms.DockStyle.Top;
			Step1Label.Font = new System.Drawing.Font("Consolas", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			Step1Label.Location = new System.Drawing.Point(15, 15);
			Step1Label.Name = "Step1Label";
			Step1Label.Size = new System.Drawing.Size(451, 23);
			Step1Label.TabIndex = 0;
			Step1Label.Tag = "Konfiguracja kont Allegro.pl";
			Step1Label.Text = "[  ] Konfiguracja kont Allegro.pl";
			Step1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			Step3Label.Dock = System.Windows.Forms.DockStyle.Top;
			Step3Label.Font = new System.Drawing.Font("Consolas", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			Step3Label.Location = new System.Drawing.Point(15, 61);
			Step3Label.Name = "Step3Label";
			Step3Label.Size = new System.Drawing.Size(451, 23);
			Step3Label.TabIndex = 1;
			Step3Label.Tag = "Pobranie sposobów dostawy";
			Step3Label.Text = "[  ] Pobranie sposobów dostawy";
			Step3Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			Step5Label.Dock = System.Windows.Forms.DockStyle.Top;
			Step5Label.Font = new System.Drawing.Font("Consolas", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			Step5Label.Location = new System.Drawing.Point(15, 107);
			Step5Label.Name = "Step5Label";
			Step5Label.Size = new System.Drawing.Size(451, 23);
			Step5Label.TabIndex = 2;
			Step5Label.Tag = "Pobranie listy aukcji";
			Step5Label.Text = "[  ] Pobranie listy aukcji";
			Step5Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			Step2Label.Dock = System.Windows.Forms.DockStyle.Top;
			Step2Label.Font = new System.Drawing.Font("Consolas", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			Step2Label.Location = new System.Drawing.Point(15, 38);
			Step2Label.Name = "Step2Label";
			Step2Label.Size = new System.Drawing.Size(451, 23);
			Step2Label.TabIndex = 3;
			Step2Label.Tag = "Konfiguracja systemu księgowego";
			Step2Label.Text = "[  ] Konfiguracja systemu księgowego";
			Step2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			Step6Label.Dock = System.Windows.Forms.DockStyle.Top;
			Step6Label.Font = new System.Drawing.Font("Consolas", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			Step6Label.Location = new System.Drawing.Point(15, 130);
			Step6Label.Name = "Step6Label";
			Step6Label.Size = new System.Drawing.Size(451, 23);
			Step6Label.TabIndex = 4;
			Step6Label.Tag = "Pierwsze pobranie zamówień";
			Step6Label.Text = "[  ] Pierwsze pobranie zamówień";
			Step6Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			CloseButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			CloseButton.Location = new System.Drawing.Point(388, 281);
			CloseButton.Name = "CloseButton";
			CloseButton.Size = new System.Drawing.Size(75, 23);
			CloseButton.TabIndex = 5;
			CloseButton.Text = "Zamknij";
			CloseButton.UseVisualStyleBackColor = true;
			NextButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			NextButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			NextButton.Location = new System.Drawing.Point(307, 281);
			NextButton.Name = "NextButton";
			NextButton.Size = new System.Drawing.Size(75, 23);
			NextButton.TabIndex = 6;
			NextButton.Text = "Dalej";
			NextButton.UseVisualStyleBackColor = true;
			NextButton.Click += new System.EventHandler(NextButton_Click);
			Step4Label.Dock = System.Windows.Forms.DockStyle.Top;
			Step4Label.Font = new System.Drawing.Font("Consolas", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			Step4Label.Location = new System.Drawing.Point(15, 84);
			Step4Label.Name = "Step4Label";
			Step4Label.Size = new System.Drawing.Size(451, 23);
			Step4Label.TabIndex = 7;
			Step4Label.Tag = "Pobranie form płatności";
			Step4Label.Text = "[  ] Pobranie form płatności";
			Step4Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			HideCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			HideCheckBox.AutoSize = true;
			HideCheckBox.Location = new System.Drawing.Point(18, 285);
			HideCheckBox.Name = "HideCheckBox";
			HideCheckBox.Size = new System.Drawing.Size(115, 17);
			HideCheckBox.TabIndex = 8;
			HideCheckBox.Text = "Nie pokazuj więcej";
			HideCheckBox.UseVisualStyleBackColor = true;
			label1.Dock = System.Windows.Forms.DockStyle.Top;
			label1.Font = new System.Drawing.Font("Consolas", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			label1.Location = new System.Drawing.Point(15, 176);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(451, 23);
			label1.TabIndex = 9;
			label1.Tag = "Konfiguracja systemu księgowego";
			label1.Text = "Kroki do wykonania po zakończeniu kreatora:";
			label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			label2.Dock = System.Windows.Forms.DockStyle.Top;
			label2.Font = new System.Drawing.Font("Consolas", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			label2.Location = new System.Drawing.Point(15, 199);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(451, 23);
			label2.TabIndex = 10;
			label2.Tag = "Konfiguracja systemu księgowego";
			label2.Text = "[  ] Powiązanie sposobów dostawy z produktami w systemie księgowym";
			label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			label3.Dock = System.Windows.Forms.DockStyle.Top;
			label3.Font = new System.Drawing.Font("Consolas", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			label3.Location = new System.Drawing.Point(15, 153);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(451, 23);
			label3.TabIndex = 11;
			label3.Tag = "Konfiguracja systemu księgowego";
			label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			label4.Dock = System.Windows.Forms.DockStyle.Top;
			label4.Font = new System.Drawing.Font("Consolas", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			label4.Location = new System.Drawing.Point(15, 222);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(451, 23);
			label4.TabIndex = 12;
			label4.Tag = "Konfiguracja systemu księgowego";
			label4.Text = "[  ] Powiązanie form płatności z formami płatności w systemie księgowym";
			label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			label5.Dock = System.Windows.Forms.DockStyle.Top;
			label5.Font = new System.Drawing.Font("Consolas", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			label5.Location = new System.Drawing.Point(15, 245);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(451, 23);
			label5.TabIndex = 13;
			label5.Tag = "Konfiguracja systemu księgowego";
			label5.Text = "[  ] Powiązanie aukcji z produkatmi w systemie księgowym";
			label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			AcceptButton = NextButton;
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			CancelButton = CloseButton;
			ClientSize = new System.Drawing.Size(481, 322);
			Controls.Add(label5);
			Controls.Add(label4);
			Controls.Add(label2);
			Controls.Add(label1);
			Controls.Add(label3);
			Controls.Add(HideCheckBox);
			Controls.Add(NextButton);
			Controls.Add(CloseButton);
			Controls.Add(Step6Label);
			Controls.Add(Step5Label);
			Controls.Add(Step4Label);
			Controls.Add(Step3Label);
			Controls.Add(Step2Label);
			Controls.Add(Step1Label);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			Name = "WizardForm";
			Padding = new System.Windows.Forms.Padding(15);
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "Kreator konfiguracji...";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
