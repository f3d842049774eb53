namespace Splice_Data_Explorer2
{
    partial class Form_Info_Splice2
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
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.pictureBox_XS = new System.Windows.Forms.PictureBox();
            this.pictureBox_YS = new System.Windows.Forms.PictureBox();
            this.pictureBox_XE = new System.Windows.Forms.PictureBox();
            this.pictureBox_YE = new System.Windows.Forms.PictureBox();
            this.button_up = new System.Windows.Forms.Button();
            this.button_down = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            // 
            // dataGridView3
            // 
            this.dataGridView3.Location = new System.Drawing.Point(0, 30);
            this.dataGridView3.Name = "dataGridView3";
            // 
            // pictureBox_XS
            // 
            this.pictureBox_XS.Location = new System.Drawing.Point(0, 60);
            this.pictureBox_XS.Name = "pictureBox_XS";
            // 
            // pictureBox_YS
            // 
            this.pictureBox_YS.Location = new System.Drawing.Point(0, 90);
            this.pictureBox_YS.Name = "pictureBox_YS";
            // 
            // pictureBox_XE
            // 
            this.pictureBox_XE.Location = new System.Drawing.Point(0, 120);
            this.pictureBox_XE.Name = "pictureBox_XE";
            // 
            // pictureBox_YE
            // 
            this.pictureBox_YE.Location = new System.Drawing.Point(0, 150);
            this.pictureBox_YE.Name = "pictureBox_YE";
            // 
            // button_up
            // 
            this.button_up.Location = new System.Drawing.Point(0, 180);
            this.button_up.Name = "button_up";
            // 
            // button_down
            // 
            this.button_down.Location = new System.Drawing.Point(0, 210);
            this.button_down.Name = "button_down";
            // 
            // Form_Info_Splice2
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.dataGridView3);
            this.Controls.Add(this.pictureBox_XS);
            this.Controls.Add(this.pictureBox_YS);
            this.Controls.Add(this.pictureBox_XE);
            this.Controls.Add(this.pictureBox_YE);
            this.Controls.Add(this.button_up);
            this.Controls.Add(this.button_down);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_Info_Splice2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.DataGridView dataGridView1;
        public System.Windows.Forms.DataGridView dataGridView3;
        public System.Windows.Forms.PictureBox pictureBox_XS;
        public System.Windows.Forms.PictureBox pictureBox_YS;
        public System.Windows.Forms.PictureBox pictureBox_XE;
        public System.Windows.Forms.PictureBox pictureBox_YE;
        public System.Windows.Forms.Button button_up;
        public System.Windows.Forms.Button button_down;
    }
}
