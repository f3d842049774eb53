using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Splice_Data_Explorer2
{
    public partial class Dialog_Progress : Form
    {
        public Dialog_Progress(string caption, DoWorkEventHandler doWork, object argument)
        {
            InitializeComponent();
        }
    }
}
