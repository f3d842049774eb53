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
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_S = new System.Windows.Forms.Label();
            this.label_E = new System.Windows.Forms.Label();
            this.pictureBox_XS = new System.Windows.Forms.PictureBox();
            this.pictureBox_YS = new System.Windows.Forms.PictureBox();
            this.pictureBox_XE = new System.Windows.Forms.PictureBox();
            this.pictureBox_YE = new System.Windows.Forms.PictureBox();
            this.button_Save = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_RowEnter);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label_S);
            this.panel1.Controls.Add(this.label_E);
            this.panel1.Controls.Add(this.pictureBox_XS);
            this.panel1.Controls.Add(this.pictureBox_YS);
            this.panel1.Controls.Add(this.pictureBox_XE);
            this.panel1.Controls.Add(this.pictureBox_YE);
            this.panel1.Controls.Add(this.button_Save);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 175);
            // 
            // label_S
            // 
            this.label_S.AutoSize = true;
            this.label_S.Location = new System.Drawing.Point(6, 6);
            this.label_S.Name = "label_S";
            this.label_S.Text = "Before (X / Y)";
            // 
            // label_E
            // 
            this.label_E.AutoSize = true;
            this.label_E.Location = new System.Drawing.Point(402, 6);
            this.label_E.Name = "label_E";
            this.label_E.Text = "After (X / Y)";
            // 
            // pictureBox_XS
            // 
            this.pictureBox_XS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_XS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_XS.Location = new System.Drawing.Point(6, 24);
            this.pictureBox_XS.Name = "pictureBox_XS";
            this.pictureBox_XS.Size = new System.Drawing.Size(192, 144);
            // 
            // pictureBox_YS
            // 
            this.pictureBox_YS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_YS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_YS.Location = new System.Drawing.Point(202, 24);
            this.pictureBox_YS.Name = "pictureBox_YS";
            this.pictureBox_YS.Size = new System.Drawing.Size(192, 144);
            // 
            // pictureBox_XE
            // 
            this.pictureBox_XE.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_XE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_XE.Location = new System.Drawing.Point(402, 24);
            this.pictureBox_XE.Name = "pictureBox_XE";
            this.pictureBox_XE.Size = new System.Drawing.Size(192, 144);
            // 
            // pictureBox_YE
            // 
            this.pictureBox_YE.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_YE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_YE.Location = new System.Drawing.Point(598, 24);
            this.pictureBox_YE.Name = "pictureBox_YE";
            this.pictureBox_YE.Size = new System.Drawing.Size(192, 144);
            // 
            // button_Save
            // 
            this.button_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Save.Location = new System.Drawing.Point(680, 0);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new System.Drawing.Size(115, 22);
            this.button_Save.TabIndex = 1;
            this.button_Save.Text = "Save Images...";
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // Form_Info_Arc
            // 
            this.ClientSize = new System.Drawing.Size(1018, 636);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_Info_Arc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Arc Check";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_S;
        private System.Windows.Forms.Label label_E;
        public System.Windows.Forms.PictureBox pictureBox_XS;
        public System.Windows.Forms.PictureBox pictureBox_YS;
        public System.Windows.Forms.PictureBox pictureBox_XE;
        public System.Windows.Forms.PictureBox pictureBox_YE;
        public System.Windows.Forms.Button button_Save;
    }
}
