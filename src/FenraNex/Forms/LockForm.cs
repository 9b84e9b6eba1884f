/*
 * Shows a lock dialog over the main window. Show stores the owner, sets the message, keeps only
 * the requested buttons, lays them out and shows the form without blocking. Each button either
 * calls a handler on the main window or opens the order address. PreventExit is shared between
 * Close(bool) and the FormClosing handler, and MainForm must be set by Show before any button or
 * close handler runs.
 */
namespace FenraNex.Forms
{
    using BravolioCoreLinker.Utilities;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Non-modal lock dialog owned by the main window. Any user close quits the application unless
    /// Close(true) is used.
    /// </summary>
    public class LockForm : Form
    {
        private MainForm MainForm;
        /// <summary>
        /// Set only through Close(bool), reset by Show and read by LockForm_FormClosing.
        /// </summary>
        private bool PreventExit;
        private IContainer components;
        private Panel ButtonsPanel;
        public Label MessageLabel;
        /// <summary>
        /// The optional buttons stay public because ShowButtons finds them with GetField, which
        /// without binding flags sees only public fields.
        /// </summary>
        public Button LicenceRenewButton;
        public Button SystemConfigureButton;
        public Button LicenceKeyButton;
        public Button ApplicationUpdateButton;
        /// <summary>
        /// Private, so GetField cannot find it and it cannot be named in the buttons list.
        /// </summary>
        private Button ExitButton;
        public Button LicenceOrderButton;
        private Label label1;
        private ImageList imageList1;

        public LockForm()
        {
            Logger.Debug(GetType().Name, "Przygotowywanie formularza blokady aplikacji");
            InitializeComponent();
        }

        /// <summary>
        /// buttons is a comma-separated list of public button field names, in left-to-right display
        /// order.
        /// </summary>
        public void Show(MainForm mainForm, string message, string buttons)
        {
            Logger.Info(GetType().Name, "Blokada aplikacji: " + message);

            // Reset on every show so an earlier Close(true) does not carry over.
            PreventExit = false;
            MainForm = mainForm;
            MessageLabel.Text = message;
            ShowButtons(buttons);

            // Centered after showing, so the width ShowButtons set is used.
            Show(mainForm);
            CenterToParent();
        }

        /// <summary>
        /// Form.Close() called from code also reports UserClosing, so this flag is the only way to
        /// close without ending the program.
        /// </summary>
        public void Close(bool preventExit)
        {
            PreventExit = preventExit;
            Close();
        }

        private void ShowButtons(string buttons)
        {
            // Exit is never removed. As the only child left, it comes first in the walk below and
            // anchors the row.
            foreach (var name in "ApplicationUpdateButton,SystemConfigureButton,LicenceRenewButton,LicenceOrderButton,LicenceKeyButton"
                .Split(','))
            {
                // The list names all five public buttons, so every Show starts from a row holding
                // only Exit.
                ButtonsPanel.Controls.Remove((Button)GetType().GetField(name).GetValue(this));
            }

            // Names must match public fields exactly; an empty or unknown name makes GetField
            // return null and throws. Adding in reverse puts the last listed button next to Exit.
            foreach (var name in buttons.Split(',').Reverse())
            {
                ButtonsPanel.Controls.Add((Button)GetType().GetField(name).GetValue(this));
            }

            // -1 marks unset. The walk follows collection order, with Exit first and then the
            // buttons in the order they were added.
            int x = -1;
            int leftmostX = -1;

            foreach (Button button in ButtonsPanel.Controls)
            {
                if (x == -1)
                {
                    // Exit keeps its designer position and is the right end of the row.
                    x = button.Location.X;
                }
                else
                {
                    // Each button goes 8px left of the previous one. Example: Exit at 456, then
                    // LicenceKey (179 wide) at 269, then LicenceRenew (167 wide) at 94.
                    x = x - 8 - button.Width;
                    button.Location = new Point(x, button.Location.Y);
                }

                // Holds the smallest X seen. Each x is smaller than the last, so this ends as the
                // last button's X.
                if (leftmostX == -1)
                {
                    leftmostX = button.Location.X;
                }
                else if (leftmostX > button.Location.X)
                {
                    leftmostX = button.Location.X;
                }
            }

            // Shrinks the form so the leftmost button sits 15px from the edge, matching the panel
            // padding. In the example, Width drops by 79; a negative leftmostX widens the form.
            Width -= leftmostX - 15;
        }

        private void LockForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close, including Close(true).
            MainForm.MainTabControl.Enabled = true;
        }

        private void ExitButton_Click(object sender, EventArgs e)
        {
            // LockForm is owned by the main window, so it closes with it, with reason
            // FormOwnerClosing rather than UserClosing, and the handler below does not call this
            // again.
            MainForm.Close();
        }

        private void LockForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The title-bar close acts like the Exit button.
            if (!PreventExit && e.CloseReason == CloseReason.UserClosing)
            {
                // The event arguments are null here, which is harmless because ExitButton_Click
                // does not read them.
                ExitButton_Click(sender, null);
            }
        }

        private void ApplicationUpdateButton_Click(object sender, EventArgs e)
        {
            // The dialog's buttons pass themselves as sender to the main window's handlers.
            MainForm.AboutUpdateButton_Click(sender, e);
        }

        private void SystemConfigureButton_Click(object sender, EventArgs e)
        {
            // Click arrives on the UI thread, so Invoke runs the method at once and returns when
            // it finishes.
            Invoke(new Action(MainForm.SystemListView_ConfigureFirst));
        }

        private void LicenceRenewButton_Click(object sender, EventArgs e)
        {
            MainForm.LicenceRenewButton_Click(sender, e);
        }

        private void LicenceKeyButton_Click(object sender, EventArgs e)
        {
            MainForm.LicenceLoadButton_Click(sender, e);
        }

        private void LicenceOrderButton_Click(object sender, EventArgs e)
        {
            try
            {
                // A failure to open the address is only logged, and the dialog stays open.
                Process.Start(App.URL_ORDER);
            }
            catch (Exception ex)
            {
                Logger.Error(GetType().Name, ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The negative X values of the optional buttons are replaced by ShowButtons for any button
        /// that is shown.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ButtonsPanel = new Panel();
            LicenceOrderButton = new Button();
            ExitButton = new Button();
            ApplicationUpdateButton = new Button();
            LicenceKeyButton = new Button();
            LicenceRenewButton = new Button();
            SystemConfigureButton = new Button();
            MessageLabel = new Label();
            label1 = new Label();
            imageList1 = new ImageList(components);
            ButtonsPanel.SuspendLayout();
            SuspendLayout();

            ButtonsPanel.AutoSize = true;
            ButtonsPanel.Controls.Add(LicenceOrderButton);
            ButtonsPanel.Controls.Add(ExitButton);
            ButtonsPanel.Controls.Add(ApplicationUpdateButton);
            ButtonsPanel.Controls.Add(LicenceKeyButton);
            ButtonsPanel.Controls.Add(LicenceRenewButton);
            ButtonsPanel.Controls.Add(SystemConfigureButton);
            ButtonsPanel.Dock = DockStyle.Bottom;
            ButtonsPanel.Location = new Point(0, 141);
            ButtonsPanel.Name = "ButtonsPanel";
            ButtonsPanel.Padding = new Padding(15);
            ButtonsPanel.Size = new Size(589, 59);
            ButtonsPanel.TabIndex = 0;

            LicenceOrderButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            LicenceOrderButton.Location = new Point(110, 18);
            LicenceOrderButton.Name = "LicenceOrderButton";
            LicenceOrderButton.Size = new Size(155, 23);
            LicenceOrderButton.TabIndex = 5;
            LicenceOrderButton.Text = "Zamów nową licencję";
            LicenceOrderButton.UseVisualStyleBackColor = true;
            LicenceOrderButton.Click += new EventHandler(LicenceOrderButton_Click);

            ExitButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ExitButton.Location = new Point(456, 18);
            ExitButton.Name = "ExitButton";
            ExitButton.Size = new Size(121, 23);
            ExitButton.TabIndex = 4;
            ExitButton.Text = "Zakończ program";
            ExitButton.UseVisualStyleBackColor = true;
            ExitButton.Click += new EventHandler(ExitButton_Click);

            ApplicationUpdateButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ApplicationUpdateButton.Location = new Point(-412, 18);
            ApplicationUpdateButton.Name = "ApplicationUpdateButton";
            ApplicationUpdateButton.Size = new Size(114, 23);
            ApplicationUpdateButton.TabIndex = 3;
            ApplicationUpdateButton.Text = "Aktualizuj program";
            ApplicationUpdateButton.UseVisualStyleBackColor = true;
            ApplicationUpdateButton.Click += new EventHandler(ApplicationUpdateButton_Click);

            LicenceKeyButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            LicenceKeyButton.Location = new Point(271, 18);
            LicenceKeyButton.Name = "LicenceKeyButton";
            LicenceKeyButton.Size = new Size(179, 23);
            LicenceKeyButton.TabIndex = 2;
            LicenceKeyButton.Text = "Wprowadź klucz nowej licencji";
            LicenceKeyButton.UseVisualStyleBackColor = true;
            LicenceKeyButton.Click += new EventHandler(LicenceKeyButton_Click);

            LicenceRenewButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            LicenceRenewButton.Location = new Point(-63, 18);
            LicenceRenewButton.Name = "LicenceRenewButton";
            LicenceRenewButton.Size = new Size(167, 23);
            LicenceRenewButton.TabIndex = 1;
            LicenceRenewButton.Text = "Przedłuż/rozszerz licencję";
            LicenceRenewButton.UseVisualStyleBackColor = true;
            LicenceRenewButton.Click += new EventHandler(LicenceRenewButton_Click);

            SystemConfigureButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            SystemConfigureButton.Location = new Point(-292, 18);
            SystemConfigureButton.Name = "SystemConfigureButton";
            SystemConfigureButton.Size = new Size(223, 23);
            SystemConfigureButton.TabIndex = 0;
            SystemConfigureButton.Text = "Zmień konfigurację systemu księgowego";
            SystemConfigureButton.UseVisualStyleBackColor = true;
            SystemConfigureButton.Click += new EventHandler(SystemConfigureButton_Click);

            MessageLabel.Dock = DockStyle.Fill;
            MessageLabel.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
            MessageLabel.Location = new Point(93, 0);
            MessageLabel.Name = "MessageLabel";
            MessageLabel.Padding = new Padding(15);
            MessageLabel.Size = new Size(496, 141);
            MessageLabel.TabIndex = 1;

            label1.Dock = DockStyle.Left;
            label1.Image = Resources.alert;
            label1.ImageAlign = ContentAlignment.TopLeft;
            label1.Location = new Point(0, 0);
            label1.Name = "label1";
            label1.Padding = new Padding(15, 15, 0, 0);
            label1.Size = new Size(93, 141);
            label1.TabIndex = 2;

            imageList1.ColorDepth = ColorDepth.Depth8Bit;
            imageList1.ImageSize = new Size(16, 16);
            imageList1.TransparentColor = Color.Transparent;

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(589, 200);
            Controls.Add(MessageLabel);
            Controls.Add(label1);
            Controls.Add(ButtonsPanel);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LockForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Aplikacja zablokowana";
            FormClosing += new FormClosingEventHandler(LockForm_FormClosing);
            FormClosed += new FormClosedEventHandler(LockForm_FormClosed);
            ButtonsPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
