using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;

//20181205
using System.Management;  //追加分

using SDE2_tcp;  //202001
using System.Drawing.Imaging;
using System.IO.Compression;

namespace Splice_Data_Explorer2
{
    public partial class Form_Main : Form
    {
        //202001
        //20181128
        public bool com_Web_flag(ref string Model_name)
        {
            Model_name = no_Model;
            return web_flg;
        }
        //20181210
        public int com_Web_sflag()
        {
            return web_s_flg;
        }
        //202002
        //20190117
        public void com_set_FilterIndex(int index_no)
        {
            filter_index = index_no;
        }
        //20190117
        public int com_get_FilterIndex()
        {
            return filter_index;
        }
    }
}
