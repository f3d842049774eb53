namespace Splice_Data_Explorer2
{
    partial class Form_SData_Heater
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
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.Column_P1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_P2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_P3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_P4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_P5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_P6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_All = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3});
            this.dataGridView1.Location = new System.Drawing.Point(3, 35);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 50;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(440, 562);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Name";
            this.Column1.Name = "Column1";
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 140;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Name";
            this.Column2.Name = "Column2";
            this.Column2.Visible = false;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Info";
            this.Column3.Name = "Column3";
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_P1,
            this.Column_P2,
            this.Column_P3,
            this.Column_P4,
            this.Column_P5,
            this.Column_P6});
            this.dataGridView2.Location = new System.Drawing.Point(446, 35);
            this.dataGridView2.MultiSelect = false;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.Size = new System.Drawing.Size(351, 562);
            this.dataGridView2.TabIndex = 2;
            this.dataGridView2.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView2_CellFormatting);
            this.dataGridView2.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellValueChanged);
            // 
            // Column_P1
            // 
            this.Column_P1.HeaderText = "Parameter";
            this.Column_P1.Name = "Column_P1";
            this.Column_P1.ReadOnly = true;
            this.Column_P1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_P1.Width = 130;
            // 
            // Column_P2
            // 
            this.Column_P2.HeaderText = "Value";
            this.Column_P2.Name = "Column_P2";
            this.Column_P2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_P2.Width = 60;
            // 
            // Column_P3
            // 
            this.Column_P3.HeaderText = "Unit";
            this.Column_P3.Name = "Column_P3";
            this.Column_P3.ReadOnly = true;
            this.Column_P3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_P3.Width = 50;
            // 
            // Column_P4
            // 
            this.Column_P4.HeaderText = "Decimals";
            this.Column_P4.Name = "Column_P4";
            this.Column_P4.ReadOnly = true;
            this.Column_P4.Visible = false;
            // 
            // Column_P5
            // 
            this.Column_P5.HeaderText = "Min";
            this.Column_P5.Name = "Column_P5";
            this.Column_P5.ReadOnly = true;
            this.Column_P5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_P5.Width = 50;
            // 
            // Column_P6
            // 
            this.Column_P6.HeaderText = "Max";
            this.Column_P6.Name = "Column_P6";
            this.Column_P6.ReadOnly = true;
            this.Column_P6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_P6.Width = 50;
            // 
            // button_All
            // 
            this.button_All.Location = new System.Drawing.Point(3, 3);
            this.button_All.Name = "button_All";
            this.button_All.Size = new System.Drawing.Size(90, 28);
            this.button_All.TabIndex = 0;
            this.button_All.Text = "Read all";
            this.button_All.UseVisualStyleBackColor = true;
            this.button_All.Click += new System.EventHandler(this.button_All_Click);
            // 
            // Form_SData_Heater
            // 
            this.ClientSize = new System.Drawing.Size(1018, 636);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.button_All);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_SData_Heater";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.DataGridView dataGridView1;
        public System.Windows.Forms.DataGridView dataGridView2;
        public System.Windows.Forms.Button button_All;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_P1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_P2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_P3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_P4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_P5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_P6;
    }
}
