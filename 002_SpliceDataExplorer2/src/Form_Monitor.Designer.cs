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
            this.pictureBox_Monitor = new System.Windows.Forms.PictureBox();
            this.pictureBox_Monitor2 = new System.Windows.Forms.PictureBox();
            this.button1_Right_Display = new System.Windows.Forms.Button();
            this.button1_Left = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // pictureBox_Monitor
            // 
            this.pictureBox_Monitor.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_Monitor.Name = "pictureBox_Monitor";
            // 
            // pictureBox_Monitor2
            // 
            this.pictureBox_Monitor2.Location = new System.Drawing.Point(0, 30);
            this.pictureBox_Monitor2.Name = "pictureBox_Monitor2";
            // 
            // button1_Right_Display
            // 
            this.button1_Right_Display.Location = new System.Drawing.Point(0, 60);
            this.button1_Right_Display.Name = "button1_Right_Display";
            // 
            // button1_Left
            // 
            this.button1_Left.Location = new System.Drawing.Point(0, 90);
            this.button1_Left.Name = "button1_Left";
            // 
            // Form_Monitor
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.pictureBox_Monitor);
            this.Controls.Add(this.pictureBox_Monitor2);
            this.Controls.Add(this.button1_Right_Display);
            this.Controls.Add(this.button1_Left);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_Monitor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.PictureBox pictureBox_Monitor;
        public System.Windows.Forms.PictureBox pictureBox_Monitor2;
        public System.Windows.Forms.Button button1_Right_Display;
        public System.Windows.Forms.Button button1_Left;
    }
}
