using System;
using System.Windows.Forms;

namespace Splice_Data_Explorer2
{
    public partial class Form_Capture : Form
    {
        public Form_Capture()
        {
            InitializeComponent();
        }

        public void com_data_set()
        {
        }
    }
}
