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
            this.button_End = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // richTextBox_Msg
            // 
            this.richTextBox_Msg.Location = new System.Drawing.Point(0, 0);
            this.richTextBox_Msg.Name = "richTextBox_Msg";
            // 
            // button_End
            // 
            this.button_End.Location = new System.Drawing.Point(0, 30);
            this.button_End.Name = "button_End";
            // 
            // Dialog_Chat
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.richTextBox_Msg);
            this.Controls.Add(this.button_End);
            this.Name = "Dialog_Chat";
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.RichTextBox richTextBox_Msg;
        public System.Windows.Forms.Button button_End;
    }
}
