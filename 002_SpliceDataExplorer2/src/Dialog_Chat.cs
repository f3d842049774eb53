using System;
using System.Windows.Forms;

namespace Splice_Data_Explorer2
{
    public partial class Dialog_Chat : Form
    {
        public Dialog_Chat()
        {
            InitializeComponent();
        }
    }
}
