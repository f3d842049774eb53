using System;
using System.IO;
using System.IO.Ports;
using System.Management;  //追加分
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Splice_Data_Explorer2
{
    partial class Form_Main
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch
            {
            }
        }
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Main));
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button6 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.wiFiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.button_Dummy = new System.Windows.Forms.Button();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 115200;
            this.serialPort1.ReadBufferSize = 261190;
            this.serialPort1.WriteBufferSize = 261190;
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            this.toolStripStatusLabel1.Spring = true;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.button6);
            this.panel1.Controls.Add(this.button8);
            this.panel1.Controls.Add(this.button7);
            this.panel1.Controls.Add(this.button5);
            this.panel1.Controls.Add(this.button4);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Name = "panel1";
            // 
            // button6
            // 
            this.button6.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.button6, "button6");
            this.button6.Name = "button6";
            this.button6.UseVisualStyleBackColor = false;
            this.button6.Click += new System.EventHandler(this.button1_Click);
            this.button6.MouseEnter += new System.EventHandler(this.button1_MouseEnter);
            // 
            // button8
            // 
            this.button8.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.button8, "button8");
            this.button8.Name = "button8";
            this.button8.UseVisualStyleBackColor = false;
            this.button8.Click += new System.EventHandler(this.button1_Click);
            this.button8.MouseEnter += new System.EventHandler(this.button1_MouseEnter);
            // 
            // button7
            // 
            this.button7.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.button7, "button7");
            this.button7.Name = "button7";
            this.button7.UseVisualStyleBackColor = false;
            this.button7.Click += new System.EventHandler(this.button1_Click);
            this.button7.MouseEnter += new System.EventHandler(this.button1_MouseEnter);
            // 
            // button5
            // 
            this.button5.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.button5, "button5");
            this.button5.Name = "button5";
            this.button5.UseVisualStyleBackColor = false;
            this.button5.Click += new System.EventHandler(this.button1_Click);
            this.button5.MouseEnter += new System.EventHandler(this.button1_MouseEnter);
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.button4, "button4");
            this.button4.Name = "button4";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new System.EventHandler(this.button1_Click);
            this.button4.MouseEnter += new System.EventHandler(this.button1_MouseEnter);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.button3, "button3");
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button1_Click);
            this.button3.MouseEnter += new System.EventHandler(this.button1_MouseEnter);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button1_Click);
            this.button2.MouseEnter += new System.EventHandler(this.button1_MouseEnter);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button1.MouseEnter += new System.EventHandler(this.button1_MouseEnter);
            // 
            // wiFiToolStripMenuItem
            // 
            this.wiFiToolStripMenuItem.Name = "wiFiToolStripMenuItem";
            resources.ApplyResources(this.wiFiToolStripMenuItem, "wiFiToolStripMenuItem");
            // 
            // button_Dummy
            // 
            this.button_Dummy.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.button_Dummy, "button_Dummy");
            this.button_Dummy.Name = "button_Dummy";
            this.button_Dummy.UseVisualStyleBackColor = false;
            // 
            // Form_Main
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_Dummy);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.IsMdiContainer = true;
            this.Name = "Form_Main";
            this.Load += new System.EventHandler(this.Form_Load);
            this.SizeChanged += new System.EventHandler(this.Form_Main_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.Resize += new System.EventHandler(this.Form_Resize);
            this.ResizeEnd += new System.EventHandler(this.Form_ResizeEnd);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        protected internal System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripMenuItem wiFiToolStripMenuItem;
        private System.Windows.Forms.Button button_Dummy;

        ManagementClass mcW32SerPort = new ManagementClass("Win32_SerialPort");
        private const int pd_max = 820000;
        private byte[] data = new byte[pd_max];
        private byte[] data_p = new byte[pd_max];
        private byte[] p_data = new byte[pd_max];
        private byte[] data_f = new byte[pd_max];
        private byte[] data_t = new byte[pd_max];
        private int counter = -1;
        private int s_port = 2016;  //2016
        private Form_Monitor form_m = new Form_Monitor();
        private Form_Info_Splice form_s = new Form_Info_Splice();
        private Form_Info_Error form_e = new Form_Info_Error();
        private Form_Info_Arc form_a = new Form_Info_Arc();
        private Form_Capture form_c = new Form_Capture();
        private Form_SData_Fusion form_f = new Form_SData_Fusion();
        private Form_SData_Heater form_h = new Form_SData_Heater();
        private Form_SData_System form_t = new Form_SData_System();
        private Form_Update form_u = new Form_Update();
        //20181118
        private Form_Info_Splice2 form_s2 = new Form_Info_Splice2();
        private Dialog_Chat dia_chat = new Dialog_Chat();

        private ToolStripSplitButton item_back = new ToolStripSplitButton();
        //20181128
        private ToolStripSplitButton item_wifi = new ToolStripSplitButton();
        private ToolStripSplitButton item_remote = new ToolStripSplitButton();
        private ToolStripSplitButton item_flip = new ToolStripSplitButton();
        private ToolStripSplitButton item_chat = new ToolStripSplitButton();
        private int splice_len = 1;
        private string web_Id = "";
        //202001
        private string Work_dir = Path.GetTempPath();
        //202003
        private SDE2_tcp.sde2_tcp tcpSv = new SDE2_tcp.sde2_tcp();
        //202001
        private int filter_index = 1;
        //202005
        private string no_Model = "";
        private string no_Version = "";
        private string no_Serial = "000000";
        //202006
        private int[] len_check = new int[10];
        private int[] len_no = new int[10];
        //202007
        private string set_name = "";
        private string day_start = "";
        private string day_end = "";
        //202008
        private bool bw_flg = true;
        //splice_format
        private string[] Splice_Name_S124 = { "No.", "Before Images", "After Images", "Arc Count", "Date", "Temperature[deg.C]", "Pressure[hPa]", "Program Name", "Left Fiber", "Right Fiber", "Arc Power", "Arc Comp.", "Model" , "Serial",""};
        private string Splice_S124 = "Fiber No.,Estimated Loss[dB],Left Angle[deg],Right Angle[deg],Axis Offset[um],Gap[um],Splice Result";
        //web_data
        private string WEB_D_DIR = Path.Combine(Path.GetTempPath(), "web_dir");
        private string WEB_D_CSV = "";
        private string WEB_D_CSV1 = "";
        private string WEB_D_X1 = "";
        private string WEB_D_Y1 = "";
        private string WEB_D_X2 = "";
        private string WEB_D_Y2 = "";
        //202011
        private byte[] data1 = new byte[pd_max];
        private byte[] data2 = new byte[pd_max];
        private byte[] data3 = new byte[pd_max];
        private byte[] data4 = new byte[pd_max];
        //20210409
        private string bak_q_com = "";
    }
}
