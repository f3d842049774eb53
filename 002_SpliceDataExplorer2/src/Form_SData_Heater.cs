using System;
using System.Windows.Forms;

namespace Splice_Data_Explorer2
{
    public partial class Form_SData_Heater : Form
    {
        public Form_SData_Heater()
        {
            InitializeComponent();
        }

        public void com_data_set()
        {
        }

        public void com_CellEnter(int row_no)
        {
        }

        public void com_Redisplay_flag()
        {
        }
    }
}
