using System;
using System.Windows.Forms;

namespace Splice_Data_Explorer2
{
    public partial class Dialog_Password : Form
    {
        public string strId;

        public Dialog_Password()
        {
            InitializeComponent();
        }
    }
}
