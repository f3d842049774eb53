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
    }
}
