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
            this.Column_Sel = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column_Bak = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pictureBox_XS = new System.Windows.Forms.PictureBox();
            this.pictureBox_YS = new System.Windows.Forms.PictureBox();
            this.pictureBox_XE = new System.Windows.Forms.PictureBox();
            this.pictureBox_YE = new System.Windows.Forms.PictureBox();
            this.button_up = new System.Windows.Forms.Button();
            this.button_down = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.button_csv = new System.Windows.Forms.Button();
            this.button_img = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_XS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_YS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_XE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_YE)).BeginInit();
            this.SuspendLayout();
            // 
            // button_up
            // 
            this.button_up.Location = new System.Drawing.Point(5, 5);
            this.button_up.Name = "button_up";
            this.button_up.Size = new System.Drawing.Size(75, 25);
            this.button_up.TabIndex = 0;
            this.button_up.Text = "< 100";
            this.button_up.Visible = false;
            this.button_up.Click += new System.EventHandler(this.button_up_Click);
            // 
            // button_down
            // 
            this.button_down.Location = new System.Drawing.Point(85, 5);
            this.button_down.Name = "button_down";
            this.button_down.Size = new System.Drawing.Size(75, 25);
            this.button_down.TabIndex = 1;
            this.button_down.Text = "100 >";
            this.button_down.Visible = false;
            this.button_down.Click += new System.EventHandler(this.button_down_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(180, 10);
            this.label1.Name = "label1";
            this.label1.Text = "From";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(220, 7);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(110, 19);
            this.dateTimePicker1.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(340, 10);
            this.label2.Name = "label2";
            this.label2.Text = "To";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new System.Drawing.Point(365, 7);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(110, 19);
            this.dateTimePicker2.TabIndex = 3;
            // 
            // button_csv
            // 
            this.button_csv.Location = new System.Drawing.Point(485, 5);
            this.button_csv.Name = "button_csv";
            this.button_csv.Size = new System.Drawing.Size(100, 25);
            this.button_csv.TabIndex = 4;
            this.button_csv.Text = "Save CSV";
            this.button_csv.Click += new System.EventHandler(this.button_csv_Click);
            // 
            // button_img
            // 
            this.button_img.Location = new System.Drawing.Point(590, 5);
            this.button_img.Name = "button_img";
            this.button_img.Size = new System.Drawing.Size(100, 25);
            this.button_img.TabIndex = 5;
            this.button_img.Text = "Save Images";
            this.button_img.Click += new System.EventHandler(this.button_img_Click);
            // 
            // dataGridView3
            // 
            this.dataGridView3.AllowUserToAddRows = false;
            this.dataGridView3.AllowUserToDeleteRows = false;
            this.dataGridView3.AllowUserToResizeRows = false;
            this.dataGridView3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Column_Sel, this.Column_Bak });
            this.dataGridView3.Location = new System.Drawing.Point(5, 35);
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.RowHeadersVisible = false;
            this.dataGridView3.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView3.Size = new System.Drawing.Size(45, 390);
            this.dataGridView3.TabIndex = 6;
            this.dataGridView3.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridView3_CurrentCellDirtyStateChanged);
            this.dataGridView3.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridView3_Scroll);
            // 
            // Column_Sel
            // 
            this.Column_Sel.FalseValue = 0;
            this.Column_Sel.HeaderText = "Save";
            this.Column_Sel.Name = "Column_Sel";
            this.Column_Sel.TrueValue = 1;
            this.Column_Sel.Width = 42;
            // 
            // Column_Bak
            // 
            this.Column_Bak.HeaderText = "";
            this.Column_Bak.Name = "Column_Bak";
            this.Column_Bak.Visible = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Location = new System.Drawing.Point(50, 35);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 60;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(945, 390);
            this.dataGridView1.TabIndex = 7;
            this.dataGridView1.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_RowEnter);
            this.dataGridView1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridView1_Scroll);
            // 
            // pictureBox_XS
            // 
            this.pictureBox_XS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox_XS.BackColor = System.Drawing.Color.Black;
            this.pictureBox_XS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_XS.Location = new System.Drawing.Point(5, 435);
            this.pictureBox_XS.Name = "pictureBox_XS";
            this.pictureBox_XS.Size = new System.Drawing.Size(240, 180);
            this.pictureBox_XS.TabStop = false;
            // 
            // pictureBox_YS
            // 
            this.pictureBox_YS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox_YS.BackColor = System.Drawing.Color.Black;
            this.pictureBox_YS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_YS.Location = new System.Drawing.Point(250, 435);
            this.pictureBox_YS.Name = "pictureBox_YS";
            this.pictureBox_YS.Size = new System.Drawing.Size(240, 180);
            this.pictureBox_YS.TabStop = false;
            // 
            // pictureBox_XE
            // 
            this.pictureBox_XE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox_XE.BackColor = System.Drawing.Color.Black;
            this.pictureBox_XE.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_XE.Location = new System.Drawing.Point(495, 435);
            this.pictureBox_XE.Name = "pictureBox_XE";
            this.pictureBox_XE.Size = new System.Drawing.Size(240, 180);
            this.pictureBox_XE.TabStop = false;
            // 
            // pictureBox_YE
            // 
            this.pictureBox_YE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox_YE.BackColor = System.Drawing.Color.Black;
            this.pictureBox_YE.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_YE.Location = new System.Drawing.Point(740, 435);
            this.pictureBox_YE.Name = "pictureBox_YE";
            this.pictureBox_YE.Size = new System.Drawing.Size(240, 180);
            this.pictureBox_YE.TabStop = false;
            // 
            // Form_Info_Splice2
            // 
            this.ClientSize = new System.Drawing.Size(1018, 636);
            this.Controls.Add(this.button_up);
            this.Controls.Add(this.button_down);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.button_csv);
            this.Controls.Add(this.button_img);
            this.Controls.Add(this.dataGridView3);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.pictureBox_XS);
            this.Controls.Add(this.pictureBox_YS);
            this.Controls.Add(this.pictureBox_XE);
            this.Controls.Add(this.pictureBox_YE);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_Info_Splice2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.Form_Info_Splice2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_XS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_YS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_XE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_YE)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.DataGridView dataGridView1;
        public System.Windows.Forms.DataGridView dataGridView3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column_Sel;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Bak;
        public System.Windows.Forms.PictureBox pictureBox_XS;
        public System.Windows.Forms.PictureBox pictureBox_YS;
        public System.Windows.Forms.PictureBox pictureBox_XE;
        public System.Windows.Forms.PictureBox pictureBox_YE;
        public System.Windows.Forms.Button button_up;
        public System.Windows.Forms.Button button_down;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.Button button_csv;
        private System.Windows.Forms.Button button_img;
    }
}
