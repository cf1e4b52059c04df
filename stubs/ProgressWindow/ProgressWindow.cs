// Stand-in for the vsCommonUI ProgressWindow: a modal status dialog that a worker thread updates (SetText) and closes (End); Cancel asks the worker to stop.
using System;
using System.Windows.Forms;

namespace vsCommonUI
{
    public partial class ProgressWindow : Form, IProgressCallback
    {
        readonly object sync = new object();
        bool shown, ended;

        public ProgressWindow()
        {
            InitializeComponent();
        }

        public bool IsAborting { get; private set; }

        public void SetText(string text)
        {
            if (InvokeRequired) { BeginInvoke((MethodInvoker)delegate { labelStatus.Text = text; }); return; }
            labelStatus.Text = text;
        }

        public void End()
        {
            // End may come before ShowDialog has shown the form: OnShown then closes it
            lock (sync)
            {
                ended = true;
                if (!shown) return;
            }
            BeginInvoke((MethodInvoker)Close);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            lock (sync)
            {
                shown = true;
                if (ended) BeginInvoke((MethodInvoker)Close);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (ended) return;
            // the window stays until the worker calls End
            e.Cancel = true;
            buttonCancel_Click(this, EventArgs.Empty);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            IsAborting = true;
            buttonCancel.Enabled = false;
            labelStatus.Text = "Cancelling...";
        }
    }
}
