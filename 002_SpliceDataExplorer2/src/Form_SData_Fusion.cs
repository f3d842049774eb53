using System;
using System.Windows.Forms;

namespace Splice_Data_Explorer2
{
    public partial class Form_SData_Fusion : Form
    {
        public Form_SData_Fusion()
        {
            InitializeComponent();
        }

        public void com_data_set(string s_data)
        {
        }

        public void com_pm_flg()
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
