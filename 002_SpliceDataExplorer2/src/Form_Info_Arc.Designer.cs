namespace Splice_Data_Explorer2
{
    partial class Form_Info_Arc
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
            this.pictureBox_XS = new System.Windows.Forms.PictureBox();
            this.pictureBox_YS = new System.Windows.Forms.PictureBox();
            this.pictureBox_XE = new System.Windows.Forms.PictureBox();
            this.pictureBox_YE = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            // 
            // pictureBox_XS
            // 
            this.pictureBox_XS.Location = new System.Drawing.Point(0, 30);
            this.pictureBox_XS.Name = "pictureBox_XS";
            // 
            // pictureBox_YS
            // 
            this.pictureBox_YS.Location = new System.Drawing.Point(0, 60);
            this.pictureBox_YS.Name = "pictureBox_YS";
            // 
            // pictureBox_XE
            // 
            this.pictureBox_XE.Location = new System.Drawing.Point(0, 90);
            this.pictureBox_XE.Name = "pictureBox_XE";
            // 
            // pictureBox_YE
            // 
            this.pictureBox_YE.Location = new System.Drawing.Point(0, 120);
            this.pictureBox_YE.Name = "pictureBox_YE";
            // 
            // Form_Info_Arc
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.pictureBox_XS);
            this.Controls.Add(this.pictureBox_YS);
            this.Controls.Add(this.pictureBox_XE);
            this.Controls.Add(this.pictureBox_YE);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_Info_Arc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.DataGridView dataGridView1;
        public System.Windows.Forms.PictureBox pictureBox_XS;
        public System.Windows.Forms.PictureBox pictureBox_YS;
        public System.Windows.Forms.PictureBox pictureBox_XE;
        public System.Windows.Forms.PictureBox pictureBox_YE;
    }
}
