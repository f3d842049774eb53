using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Splice_Data_Explorer2
{
    // The splicer's live screen (set by Form_Main), its keys, touch and full screen.
    public partial class Form_Monitor : Form
    {
        //スプライサの画面サイズ
        private const int SCR_W = 320;
        private const int SCR_H = 240;

        public Form_Monitor()
        {
            InitializeComponent();
        }

        private void Form_Monitor_Load(object sender, EventArgs e)
        {
            DrawChange();
            //最後に開くモニタを最前面に（Mono では他の子画面が前に残ることがある）
            BeginInvoke(new MethodInvoker(BringToFront));
        }

        //キー: TagのキーをForm_Mainへ
        private void button1_Click(object sender, EventArgs e)
        {
            Form_Main main = (Form_Main)MdiParent;
            main.ComUsb_send((string)((Button)sender).Tag);
        }

        //タッチ: スプライサ画面のピクセル位置を送ります
        private void pictureBox_Monitor_MouseClick(object sender, MouseEventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            float s = Math.Min((float)pb.Width / SCR_W, (float)pb.Height / SCR_H);
            int x = (int)((e.X - (pb.Width - SCR_W * s) / 2) / s);
            int y = (int)((e.Y - (pb.Height - SCR_H * s) / 2) / s);
            if (x < 0 || y < 0 || x >= SCR_W || y >= SCR_H) return;
            Form_Main main = (Form_Main)MdiParent;
            main.ComUsb_TC_Command_set(x + " " + y);
        }

        //全画面
        private void button_Full_Click(object sender, EventArgs e)
        {
            pictureBox_Monitor2.Visible = true;
            pictureBox_Monitor2.BringToFront();
            Form_Main main = (Form_Main)MdiParent;
            main.item_chg(1);
        }

        //画面の保存
        private void button_Save_Click(object sender, EventArgs e)
        {
            if (pictureBox_Monitor.BackgroundImage == null) return;
            Form_Main main = (Form_Main)MdiParent;
            byte[] buf = new byte[820000];
            main.ComUsb_Monitor_Image_Copy(buf);
            using (Image img = main.ComUsb_Image(buf))
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "Bitmap (*.bmp)|*.bmp";
                sfd.FileName = DateTime.Now.ToString("yyyyMMddHHmmss") + ".bmp";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    img.Save(sfd.FileName, ImageFormat.Bmp);
                }
                sfd.Dispose();
            }
        }

        //画面の大きさに合わせて配置します(縦横比はそのまま、MDIの見える範囲に)
        public void DrawChange()
        {
            Button[] btns = { button_POWER, button_HEAT, button_ESC, button_UP, button_DOWN, button_ENTER, button_MENU,
                              button_START, button1_Left, button1_Right_Display, button_Full, button_Save };
            int cw = ClientSize.Width;
            int ch = ClientSize.Height;
            if (Parent != null)
            {
                cw = Math.Min(cw, Parent.ClientSize.Width - Left);
                ch = Math.Min(ch, Parent.ClientSize.Height - Top);
            }
            int bw = 110;
            int bh = Math.Min(40, (ch - 10) / btns.Length - 5);
            int left = cw - bw - 10;
            for (int i = 0; i < btns.Length; i++)
            {
                btns[i].SetBounds(left, 10 + i * (bh + 5), bw, bh);
            }
            int w = left - 20;
            int h = ch - 20;
            if (w < 1 || h < 1) return;
            float s = Math.Min((float)w / SCR_W, (float)h / SCR_H);
            pictureBox_Monitor.SetBounds(10 + (w - (int)(SCR_W * s)) / 2, 10 + (h - (int)(SCR_H * s)) / 2, (int)(SCR_W * s), (int)(SCR_H * s));
            pictureBox_Monitor2.SetBounds(0, 0, cw, ch);
        }

        //全画面を終了します
        public void FULL_chg()
        {
            pictureBox_Monitor2.Visible = false;
        }
    }

    //Form_Mainの受信スレッドから設定される画面を、UIスレッドで設定します(MonoのGDI+はスレッドをまたぐと落ちます)
    public class MonitorBox : PictureBox
    {
        public override Image BackgroundImage
        {
            get { return base.BackgroundImage; }
            set
            {
                if (InvokeRequired)
                {
                    BeginInvoke(new Action(() => base.BackgroundImage = value));
                }
                else
                {
                    base.BackgroundImage = value;
                }
            }
        }
    }
}
