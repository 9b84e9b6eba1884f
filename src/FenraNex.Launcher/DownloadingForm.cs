/*
 * A small fixed dialog shows a message and a 0–100 progress bar while a download runs on another
 * thread. UpdateProgressBar, SetMessage and InvokeClose all go through OnUiThread, which uses
 * BeginInvoke from other threads and runs the action directly when already on the window's thread.
 * The CloseRequested flag ties InvokeClose to InvokeShowDialog and the Shown handler, so a close
 * that arrives before or while the dialog opens still ends it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenraNex
{
    /// <summary>
    /// Shows the download's progress; its methods may be called from the download's thread.
    /// </summary>
    public class DownloadingForm : Form
    {
        private readonly Label MessageLabel = new Label();
        private readonly ProgressBar ProgressBar = new ProgressBar();
        private bool CloseRequested;

        public DownloadingForm(string message)
        {
            Text = "FenraNex";
            ClientSize = new Size(366, 86);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            MessageLabel.SetBounds(12, 9, 342, 40);
            MessageLabel.TextAlign = ContentAlignment.MiddleCenter;
            MessageLabel.Text = message;
            ProgressBar.SetBounds(12, 57, 342, 17);
            Controls.Add(MessageLabel);
            Controls.Add(ProgressBar);
            // A close asked for before the window showed closes it as soon as it shows.
            Shown += (s, e) => { if (CloseRequested) Close(); };
        }

        public void UpdateProgressBar(int value)
        {
            // Values are clamped because ProgressBar.Value throws outside its 0–100 range, e.g.
            // 130 shows as 100 and -5 as 0.
            OnUiThread(() => ProgressBar.Value = Math.Max(0, Math.Min(100, value)));
        }

        public void SetMessage(string message)
        {
            OnUiThread(() => MessageLabel.Text = message);
        }

        public void InvokeShowDialog()
        {
            // ShowDialog blocks until the form closes, and it is skipped when a close came first.
            if (!CloseRequested)
            {
                ShowDialog();
            }
        }

        public void InvokeClose()
        {
            // The flag is set before the marshalled Close, so the Shown handler still sees it when
            // OnUiThread drops the call.
            CloseRequested = true;
            OnUiThread(Close);
        }

        private void OnUiThread(Action action)
        {
            // Before the window has a handle, the action is dropped, so updates made then are
            // lost.
            if (!IsHandleCreated)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
