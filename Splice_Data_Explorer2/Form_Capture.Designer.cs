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
            this.Column_Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox_X = new System.Windows.Forms.PictureBox();
            this.pictureBox_Y = new System.Windows.Forms.PictureBox();
            this.button_Save = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Date});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(220, 600);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_RowEnter);
            // 
            // Column_Date
            // 
            this.Column_Date.HeaderText = "Date";
            this.Column_Date.Name = "Column_Date";
            this.Column_Date.Width = 150;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBox_X);
            this.panel1.Controls.Add(this.pictureBox_Y);
            this.panel1.Controls.Add(this.button_Save);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // pictureBox_X
            // 
            this.pictureBox_X.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_X.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_X.Location = new System.Drawing.Point(10, 40);
            this.pictureBox_X.Name = "pictureBox_X";
            this.pictureBox_X.Size = new System.Drawing.Size(256, 192);
            // 
            // pictureBox_Y
            // 
            this.pictureBox_Y.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_Y.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_Y.Location = new System.Drawing.Point(276, 40);
            this.pictureBox_Y.Name = "pictureBox_Y";
            this.pictureBox_Y.Size = new System.Drawing.Size(256, 192);
            // 
            // button_Save
            // 
            this.button_Save.Location = new System.Drawing.Point(10, 8);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new System.Drawing.Size(115, 24);
            this.button_Save.TabIndex = 1;
            this.button_Save.Text = "Save Images...";
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // Form_Capture
            // 
            this.ClientSize = new System.Drawing.Size(1018, 636);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_Capture";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Capture";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Date;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.PictureBox pictureBox_X;
        public System.Windows.Forms.PictureBox pictureBox_Y;
        public System.Windows.Forms.Button button_Save;
    }
}
