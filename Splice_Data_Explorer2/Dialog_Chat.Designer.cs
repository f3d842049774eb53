namespace Splice_Data_Explorer2
{
    partial class Dialog_Chat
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
            this.richTextBox_Msg = new System.Windows.Forms.RichTextBox();
            this.textBox_Msg = new System.Windows.Forms.TextBox();
            this.button_Send = new System.Windows.Forms.Button();
            this.button_End = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // richTextBox_Msg
            // 
            this.richTextBox_Msg.Location = new System.Drawing.Point(12, 12);
            this.richTextBox_Msg.Name = "richTextBox_Msg";
            this.richTextBox_Msg.ReadOnly = true;
            this.richTextBox_Msg.BackColor = System.Drawing.Color.White;
            this.richTextBox_Msg.Size = new System.Drawing.Size(360, 200);
            this.richTextBox_Msg.TabStop = false;
            // 
            // textBox_Msg
            // 
            this.textBox_Msg.Location = new System.Drawing.Point(12, 222);
            this.textBox_Msg.Name = "textBox_Msg";
            this.textBox_Msg.Size = new System.Drawing.Size(279, 19);
            this.textBox_Msg.TabIndex = 0;
            // 
            // button_Send
            // 
            this.button_Send.Location = new System.Drawing.Point(297, 220);
            this.button_Send.Name = "button_Send";
            this.button_Send.Size = new System.Drawing.Size(75, 23);
            this.button_Send.TabIndex = 1;
            this.button_Send.Text = "Send";
            this.button_Send.Click += new System.EventHandler(this.button_Send_Click);
            // 
            // button_End
            // 
            this.button_End.Location = new System.Drawing.Point(297, 252);
            this.button_End.Name = "button_End";
            this.button_End.Size = new System.Drawing.Size(75, 23);
            this.button_End.TabIndex = 2;
            this.button_End.Text = "End";
            this.button_End.Click += new System.EventHandler(this.button_End_Click);
            // 
            // Dialog_Chat
            // 
            this.AcceptButton = this.button_Send;
            this.ClientSize = new System.Drawing.Size(384, 287);
            this.Controls.Add(this.richTextBox_Msg);
            this.Controls.Add(this.textBox_Msg);
            this.Controls.Add(this.button_Send);
            this.Controls.Add(this.button_End);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_Chat";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Chat";
            this.VisibleChanged += new System.EventHandler(this.Dialog_Chat_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Dialog_Chat_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.RichTextBox richTextBox_Msg;
        public System.Windows.Forms.TextBox textBox_Msg;
        public System.Windows.Forms.Button button_Send;
        public System.Windows.Forms.Button button_End;
    }
}
