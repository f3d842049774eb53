using System;
using System.Windows.Forms;

namespace Splice_Data_Explorer2
{
    public partial class Form_Info_Arc : Form
    {
        public Form_Info_Arc()
        {
            InitializeComponent();
        }

        public void com_data_set()
        {
        }
    }
}
