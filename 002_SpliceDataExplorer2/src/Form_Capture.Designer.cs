namespace Splice_Data_Explorer2
{
    partial class Form_Capture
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
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.pictureBox_X = new System.Windows.Forms.PictureBox();
            this.pictureBox_Y = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            // 
            // pictureBox_X
            // 
            this.pictureBox_X.Location = new System.Drawing.Point(0, 30);
            this.pictureBox_X.Name = "pictureBox_X";
            // 
            // pictureBox_Y
            // 
            this.pictureBox_Y.Location = new System.Drawing.Point(0, 60);
            this.pictureBox_Y.Name = "pictureBox_Y";
            // 
            // Form_Capture
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.pictureBox_X);
            this.Controls.Add(this.pictureBox_Y);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_Capture";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.DataGridView dataGridView1;
        public System.Windows.Forms.PictureBox pictureBox_X;
        public System.Windows.Forms.PictureBox pictureBox_Y;
    }
}
