namespace Splice_Data_Explorer2
{
    partial class Form_Update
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
            this.label_Name = new System.Windows.Forms.Label();
            this.label_F_Ver = new System.Windows.Forms.Label();
            this.label_N_Ver = new System.Windows.Forms.Label();
            this.label_Status = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.but_Update = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_Name
            // 
            this.label_Name.Location = new System.Drawing.Point(0, 0);
            this.label_Name.Name = "label_Name";
            // 
            // label_F_Ver
            // 
            this.label_F_Ver.Location = new System.Drawing.Point(0, 30);
            this.label_F_Ver.Name = "label_F_Ver";
            // 
            // label_N_Ver
            // 
            this.label_N_Ver.Location = new System.Drawing.Point(0, 60);
            this.label_N_Ver.Name = "label_N_Ver";
            // 
            // label_Status
            // 
            this.label_Status.Location = new System.Drawing.Point(0, 90);
            this.label_Status.Name = "label_Status";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(0, 120);
            this.progressBar1.Name = "progressBar1";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(0, 150);
            this.textBox2.Name = "textBox2";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(0, 180);
            this.textBox3.Name = "textBox3";
            // 
            // but_Update
            // 
            this.but_Update.Location = new System.Drawing.Point(0, 210);
            this.but_Update.Name = "but_Update";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(0, 240);
            this.button3.Name = "button3";
            // 
            // Form_Update
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.label_Name);
            this.Controls.Add(this.label_F_Ver);
            this.Controls.Add(this.label_N_Ver);
            this.Controls.Add(this.label_Status);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.but_Update);
            this.Controls.Add(this.button3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_Update";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Label label_Name;
        public System.Windows.Forms.Label label_F_Ver;
        public System.Windows.Forms.Label label_N_Ver;
        public System.Windows.Forms.Label label_Status;
        public System.Windows.Forms.ProgressBar progressBar1;
        public System.Windows.Forms.TextBox textBox2;
        public System.Windows.Forms.TextBox textBox3;
        public System.Windows.Forms.Button but_Update;
        public System.Windows.Forms.Button button3;
    }
}
