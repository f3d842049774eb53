using System;
using System.Windows.Forms;

namespace Splice_Data_Explorer2
{
    public partial class Form_WiFi : Form
    {
        public string strIP;

        public Form_WiFi()
        {
            InitializeComponent();
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            strIP = textBox_IP.Text.Trim();
            Close();
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
