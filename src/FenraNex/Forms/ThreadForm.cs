/*
 * Shows a small modal progress dialog while a caller-supplied worker runs on its own thread. Run
 * starts the worker once the dialog is shown. The worker can call UpdateLabel, UpdateProgressBar,
 * ShowMessage and Stop, and each of these hands its work to the UI thread when called from another
 * thread. When the user tries to close the window, the close is refused, but StopRequest is set
 * for the worker to poll. The dialog closes only after Stop sets the OK result.
 */
namespace FenraNex.Forms
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public class ThreadForm : Form
    {
        private Thread thread;
        public bool StopRequest;
        private IContainer components;
        public ProgressBar ProgressBar;
        public Label Label;

        public ThreadForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The worker starts once the dialog shows and receives this form as its argument, to report
        /// progress and poll StopRequest. ShowDialog returns once the worker calls Stop, and Join
        /// then waits for the worker to end.
        /// </summary>
        public void Run(ParameterizedThreadStart pts)
        {
            thread = new Thread(pts);
            // Starting the worker in Shown rather than before ShowDialog means the window handle
            // already exists when the worker makes its first Invoke.
            Shown += (s, e) => thread.Start(this);
            ShowDialog();
            thread.Join();
        }

        public void Stop()
        {
            if (InvokeRequired)
            {
                Invoke(new System.Action(Stop));
            }
            else
            {
                // Setting DialogResult on a modal form closes it, so ShowDialog in Run returns.
                // The closing handler then sees OK and lets the close go ahead.
                DialogResult = DialogResult.OK;
            }
        }

        public void UpdateLabel(string text)
        {
            if (InvokeRequired)
            {
                Invoke(new System.Action<string>(UpdateLabel), text);
            }
            else
            {
                Label.Text = text;
            }
        }

        public void UpdateProgressBar(int value)
        {
            if (InvokeRequired)
            {
                Invoke(new System.Action<int>(UpdateProgressBar), value);
            }
            else
            {
                // Assigning a value outside Minimum..Maximum throws. Those bounds are left at
                // their defaults of 0 to 100 here.
                ProgressBar.Value = value;
            }
        }

        private void ThreadForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close from the title bar is cancelled unless Stop has already run. StopRequest
            // still tells the worker to wind down and call Stop.
            if (DialogResult != DialogResult.OK)
            {
                e.Cancel = true;
            }

            StopRequest = true;
        }

        public void ShowMessage(string message)
        {
            if (InvokeRequired)
            {
                // BeginInvoke is used so the worker does not block while the message box waits for
                // the user.
                BeginInvoke(new System.Action<string>(ShowMessage), message);
            }
            else
            {
                MessageBox.Show(this, message, "System księgowy", MessageBoxButtons.OK, MessageBoxIcon.Error);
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

        private void InitializeComponent()
        {
            ProgressBar = new ProgressBar();
            Label = new Label();
            SuspendLayout();

            ProgressBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ProgressBar.Location = new Point(12, 57);
            ProgressBar.Name = "ProgressBar";
            ProgressBar.Size = new Size(342, 17);
            ProgressBar.Step = 1;
            ProgressBar.Style = ProgressBarStyle.Continuous;
            ProgressBar.TabIndex = 0;

            Label.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Label.Location = new Point(12, 9);
            Label.Name = "Label";
            Label.Size = new Size(342, 45);
            Label.TabIndex = 1;
            Label.Text = "...";
            Label.TextAlign = ContentAlignment.MiddleCenter;

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Window;
            ClientSize = new Size(366, 86);
            Controls.Add(Label);
            Controls.Add(ProgressBar);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ThreadForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "FenraNex";
            FormClosing += new FormClosingEventHandler(ThreadForm_FormClosing);
            ResumeLayout(false);
        }
    }
}
