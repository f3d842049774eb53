namespace Splice_Data_Explorer2
{
    partial class Form_Monitor
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox_Monitor = new Splice_Data_Explorer2.MonitorBox();
            this.pictureBox_Monitor2 = new Splice_Data_Explorer2.MonitorBox();
            this.button_POWER = new System.Windows.Forms.Button();
            this.button_HEAT = new System.Windows.Forms.Button();
            this.button_ESC = new System.Windows.Forms.Button();
            this.button_UP = new System.Windows.Forms.Button();
            this.button_DOWN = new System.Windows.Forms.Button();
            this.button_ENTER = new System.Windows.Forms.Button();
            this.button_MENU = new System.Windows.Forms.Button();
            this.button_START = new System.Windows.Forms.Button();
            this.button1_Left = new System.Windows.Forms.Button();
            this.button1_Right_Display = new System.Windows.Forms.Button();
            this.button_Full = new System.Windows.Forms.Button();
            this.button_Save = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Monitor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Monitor2)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox_Monitor
            // 
            this.pictureBox_Monitor.BackColor = System.Drawing.Color.Black;
            this.pictureBox_Monitor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_Monitor.Location = new System.Drawing.Point(10, 10);
            this.pictureBox_Monitor.Name = "pictureBox_Monitor";
            this.pictureBox_Monitor.Size = new System.Drawing.Size(640, 480);
            this.pictureBox_Monitor.TabStop = false;
            this.pictureBox_Monitor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox_Monitor_MouseClick);
            // 
            // pictureBox_Monitor2
            // 
            this.pictureBox_Monitor2.BackColor = System.Drawing.Color.Black;
            this.pictureBox_Monitor2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_Monitor2.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_Monitor2.Name = "pictureBox_Monitor2";
            this.pictureBox_Monitor2.Size = new System.Drawing.Size(800, 600);
            this.pictureBox_Monitor2.TabStop = false;
            this.pictureBox_Monitor2.Visible = false;
            this.pictureBox_Monitor2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox_Monitor_MouseClick);
            // 
            // button_POWER
            // 
            this.button_POWER.Location = new System.Drawing.Point(680, 10);
            this.button_POWER.Name = "button_POWER";
            this.button_POWER.Size = new System.Drawing.Size(110, 40);
            this.button_POWER.TabIndex = 0;
            this.button_POWER.Tag = "POWER";
            this.button_POWER.Text = "POWER";
            this.button_POWER.UseVisualStyleBackColor = true;
            this.button_POWER.Click += new System.EventHandler(this.button1_Click);
            // 
            // button_HEAT
            // 
            this.button_HEAT.Location = new System.Drawing.Point(680, 55);
            this.button_HEAT.Name = "button_HEAT";
            this.button_HEAT.Size = new System.Drawing.Size(110, 40);
            this.button_HEAT.TabIndex = 1;
            this.button_HEAT.Tag = "HEAT";
            this.button_HEAT.Text = "HEAT";
            this.button_HEAT.UseVisualStyleBackColor = true;
            this.button_HEAT.Click += new System.EventHandler(this.button1_Click);
            // 
            // button_ESC
            // 
            this.button_ESC.Location = new System.Drawing.Point(680, 100);
            this.button_ESC.Name = "button_ESC";
            this.button_ESC.Size = new System.Drawing.Size(110, 40);
            this.button_ESC.TabIndex = 2;
            this.button_ESC.Tag = "ESC";
            this.button_ESC.Text = "ESC";
            this.button_ESC.UseVisualStyleBackColor = true;
            this.button_ESC.Click += new System.EventHandler(this.button1_Click);
            // 
            // button_UP
            // 
            this.button_UP.Location = new System.Drawing.Point(680, 145);
            this.button_UP.Name = "button_UP";
            this.button_UP.Size = new System.Drawing.Size(110, 40);
            this.button_UP.TabIndex = 3;
            this.button_UP.Tag = "UP";
            this.button_UP.Text = "UP";
            this.button_UP.UseVisualStyleBackColor = true;
            this.button_UP.Click += new System.EventHandler(this.button1_Click);
            // 
            // button_DOWN
            // 
            this.button_DOWN.Location = new System.Drawing.Point(680, 190);
            this.button_DOWN.Name = "button_DOWN";
            this.button_DOWN.Size = new System.Drawing.Size(110, 40);
            this.button_DOWN.TabIndex = 4;
            this.button_DOWN.Tag = "DOWN";
            this.button_DOWN.Text = "DOWN";
            this.button_DOWN.UseVisualStyleBackColor = true;
            this.button_DOWN.Click += new System.EventHandler(this.button1_Click);
            // 
            // button_ENTER
            // 
            this.button_ENTER.Location = new System.Drawing.Point(680, 235);
            this.button_ENTER.Name = "button_ENTER";
            this.button_ENTER.Size = new System.Drawing.Size(110, 40);
            this.button_ENTER.TabIndex = 5;
            this.button_ENTER.Tag = "ENTER";
            this.button_ENTER.Text = "ENTER";
            this.button_ENTER.UseVisualStyleBackColor = true;
            this.button_ENTER.Click += new System.EventHandler(this.button1_Click);
            // 
            // button_MENU
            // 
            this.button_MENU.Location = new System.Drawing.Point(680, 280);
            this.button_MENU.Name = "button_MENU";
            this.button_MENU.Size = new System.Drawing.Size(110, 40);
            this.button_MENU.TabIndex = 6;
            this.button_MENU.Tag = "MENU";
            this.button_MENU.Text = "MENU";
            this.button_MENU.UseVisualStyleBackColor = true;
            this.button_MENU.Click += new System.EventHandler(this.button1_Click);
            // 
            // button_START
            // 
            this.button_START.Location = new System.Drawing.Point(680, 325);
            this.button_START.Name = "button_START";
            this.button_START.Size = new System.Drawing.Size(110, 40);
            this.button_START.TabIndex = 7;
            this.button_START.Tag = "START";
            this.button_START.Text = "START";
            this.button_START.UseVisualStyleBackColor = true;
            this.button_START.Click += new System.EventHandler(this.button1_Click);
            // 
            // button1_Left
            // 
            this.button1_Left.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button1_Left.Location = new System.Drawing.Point(680, 370);
            this.button1_Left.Name = "button1_Left";
            this.button1_Left.Size = new System.Drawing.Size(110, 40);
            this.button1_Left.TabIndex = 8;
            this.button1_Left.Tag = "LEFT";
            this.button1_Left.Text = "LEFT";
            this.button1_Left.UseVisualStyleBackColor = true;
            this.button1_Left.Visible = false;
            this.button1_Left.Click += new System.EventHandler(this.button1_Click);
            // 
            // button1_Right_Display
            // 
            this.button1_Right_Display.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button1_Right_Display.Location = new System.Drawing.Point(680, 415);
            this.button1_Right_Display.Name = "button1_Right_Display";
            this.button1_Right_Display.Size = new System.Drawing.Size(110, 40);
            this.button1_Right_Display.TabIndex = 9;
            this.button1_Right_Display.Tag = "RIGHT";
            this.button1_Right_Display.Text = "RIGHT/DISP";
            this.button1_Right_Display.UseVisualStyleBackColor = true;
            this.button1_Right_Display.Visible = false;
            this.button1_Right_Display.Click += new System.EventHandler(this.button1_Click);
            // 
            // button_Full
            // 
            this.button_Full.Location = new System.Drawing.Point(680, 460);
            this.button_Full.Name = "button_Full";
            this.button_Full.Size = new System.Drawing.Size(110, 40);
            this.button_Full.TabIndex = 10;
            this.button_Full.Text = "FULL";
            this.button_Full.UseVisualStyleBackColor = true;
            this.button_Full.Click += new System.EventHandler(this.button_Full_Click);
            // 
            // button_Save
            // 
            this.button_Save.Location = new System.Drawing.Point(680, 505);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new System.Drawing.Size(110, 40);
            this.button_Save.TabIndex = 11;
            this.button_Save.Text = "SAVE";
            this.button_Save.UseVisualStyleBackColor = true;
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // Form_Monitor
            // 
            this.ClientSize = new System.Drawing.Size(1018, 636);
            this.Controls.Add(this.pictureBox_Monitor2);
            this.Controls.Add(this.pictureBox_Monitor);
            this.Controls.Add(this.button_POWER);
            this.Controls.Add(this.button_HEAT);
            this.Controls.Add(this.button_ESC);
            this.Controls.Add(this.button_UP);
            this.Controls.Add(this.button_DOWN);
            this.Controls.Add(this.button_ENTER);
            this.Controls.Add(this.button_MENU);
            this.Controls.Add(this.button_START);
            this.Controls.Add(this.button1_Left);
            this.Controls.Add(this.button1_Right_Display);
            this.Controls.Add(this.button_Full);
            this.Controls.Add(this.button_Save);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_Monitor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.Form_Monitor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Monitor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Monitor2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public Splice_Data_Explorer2.MonitorBox pictureBox_Monitor;
        public Splice_Data_Explorer2.MonitorBox pictureBox_Monitor2;
        private System.Windows.Forms.Button button_POWER;
        private System.Windows.Forms.Button button_HEAT;
        private System.Windows.Forms.Button button_ESC;
        private System.Windows.Forms.Button button_UP;
        private System.Windows.Forms.Button button_DOWN;
        private System.Windows.Forms.Button button_ENTER;
        private System.Windows.Forms.Button button_MENU;
        private System.Windows.Forms.Button button_START;
        public System.Windows.Forms.Button button1_Left;
        public System.Windows.Forms.Button button1_Right_Display;
        private System.Windows.Forms.Button button_Full;
        private System.Windows.Forms.Button button_Save;
    }
}
