using System;
using System.Windows.Forms;

namespace Splice_Data_Explorer2
{
    public partial class Form_Monitor : Form
    {
        public Form_Monitor()
        {
            InitializeComponent();
        }

        public void DrawChange()
        {
        }

        public void FULL_chg()
        {
        }
    }
}
