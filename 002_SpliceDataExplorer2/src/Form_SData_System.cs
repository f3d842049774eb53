using System;
using System.Windows.Forms;

namespace Splice_Data_Explorer2
{
    public partial class Form_SData_System : Form
    {
        public Form_SData_System()
        {
            InitializeComponent();
        }

        public void com_data_set()
        {
        }
    }
}
