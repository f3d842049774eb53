namespace Splice_Data_Explorer2
{
    partial class Form_SData_System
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
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.Column_P1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_P2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_P3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_P4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_P5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_P6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_P7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_P1,
            this.Column_P2,
            this.Column_P3,
            this.Column_P4,
            this.Column_P5,
            this.Column_P6,
            this.Column_P7});
            this.dataGridView2.Location = new System.Drawing.Point(3, 3);
            this.dataGridView2.MultiSelect = false;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.Size = new System.Drawing.Size(400, 594);
            this.dataGridView2.TabIndex = 0;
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
            this.Column_P4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            // Column_P7
            // 
            this.Column_P7.HeaderText = "Read";
            this.Column_P7.Name = "Column_P7";
            this.Column_P7.ReadOnly = true;
            this.Column_P7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_P7.Visible = false;
            // 
            // Form_SData_System
            // 
            this.ClientSize = new System.Drawing.Size(1018, 636);
            this.Controls.Add(this.dataGridView2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_SData_System";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_P1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_P2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_P3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_P4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_P5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_P6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_P7;
    }
}
