using System;
using System.Windows.Forms;

namespace Splice_Data_Explorer2
{
    public partial class Form_Info_Splice : Form
    {
        public Form_Info_Splice()
        {
            InitializeComponent();
        }

        public void com_data_set()
        {
        }

        public void com_HeaderCell_No(int no)
        {
        }

        public void com_inflag(int flag)
        {
        }

        public void com_CellEnter(int row_no)
        {
        }
    }
}
