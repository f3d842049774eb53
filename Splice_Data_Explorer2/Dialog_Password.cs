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

        private void button_OK_Click(object sender, EventArgs e)
        {
            string id = textBox_Id.Text.Trim();
            if (id == "") return;
            Form_Main main = (Form_Main)Application.OpenForms["Form_Main"];
            label_Msg.Text = "";
            Cursor = Cursors.WaitCursor;
            bool ok = main.ComWeb_Init_Cipher(id);
            Cursor = Cursors.Default;
            if (!ok)
            {
                //Master: 共有されていないID / Client: サーバーに届かない
                label_Msg.Text = (main.com_Web_sflag() == 2) ? Properties.Resources.String15 : "The server could not be reached.";
                return;
            }
            strId = id;
            DialogResult = DialogResult.OK;
        }
    }
}
