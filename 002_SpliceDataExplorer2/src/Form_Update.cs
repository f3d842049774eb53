using System;
using System.Windows.Forms;

namespace Splice_Data_Explorer2
{
    public partial class Form_Update : Form
    {
        public Form_Update()
        {
            InitializeComponent();
        }

        public void com_data_set()
        {
        }
    }
}
