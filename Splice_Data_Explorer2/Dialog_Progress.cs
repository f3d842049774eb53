using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Splice_Data_Explorer2
{
    public partial class Dialog_Progress : Form
    {
        private object argument;

        public Dialog_Progress(string caption, DoWorkEventHandler doWork, object argument)
        {
            InitializeComponent();
            Text = caption;
            this.argument = argument;
            backgroundWorker1.DoWork += doWork;
        }

        private void Dialog_Progress_Shown(object sender, EventArgs e)
        {
            backgroundWorker1.RunWorkerAsync(argument);
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.Value = Math.Max(progressBar1.Minimum, Math.Min(progressBar1.Maximum, e.ProgressPercentage));
            label_Status.Text = (string)e.UserState;
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, Text);
                DialogResult = DialogResult.Abort;
            }
            else
            {
                DialogResult = e.Cancelled ? DialogResult.Cancel : DialogResult.OK;
            }
            Close();
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            button_Cancel.Enabled = false;
            backgroundWorker1.CancelAsync();
        }

        private void Dialog_Progress_FormClosing(object sender, FormClosingEventArgs e)
        {
            //作業中は閉じない
            if (backgroundWorker1.IsBusy)
            {
                e.Cancel = true;
                backgroundWorker1.CancelAsync();
            }
        }
    }
}
