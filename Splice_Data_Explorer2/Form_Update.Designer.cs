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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label_Name = new System.Windows.Forms.Label();
            this.label_F_Ver = new System.Windows.Forms.Label();
            this.label_N_Ver = new System.Windows.Forms.Label();
            this.label_Status = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.but_Update = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Text = "Model";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 55);
            this.label2.Name = "label2";
            this.label2.Text = "Firmware";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 100);
            this.label3.Name = "label3";
            this.label3.Text = "Folder";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 135);
            this.label4.Name = "label4";
            this.label4.Text = "File";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 170);
            this.label5.Name = "label5";
            this.label5.Text = "File version";
            // 
            // label_Name
            // 
            this.label_Name.AutoSize = true;
            this.label_Name.Location = new System.Drawing.Point(130, 20);
            this.label_Name.Name = "label_Name";
            // 
            // label_F_Ver
            // 
            this.label_F_Ver.AutoSize = true;
            this.label_F_Ver.Location = new System.Drawing.Point(130, 55);
            this.label_F_Ver.Name = "label_F_Ver";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(130, 97);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(400, 19);
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(130, 132);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new System.Drawing.Size(400, 19);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(540, 130);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(40, 23);
            this.button2.Text = "...";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label_N_Ver
            // 
            this.label_N_Ver.AutoSize = true;
            this.label_N_Ver.Location = new System.Drawing.Point(130, 170);
            this.label_N_Ver.Name = "label_N_Ver";
            // 
            // but_Update
            // 
            this.but_Update.Enabled = false;
            this.but_Update.ForeColor = System.Drawing.Color.White;
            this.but_Update.Location = new System.Drawing.Point(130, 210);
            this.but_Update.Name = "but_Update";
            this.but_Update.Size = new System.Drawing.Size(120, 30);
            this.but_Update.Text = "Update";
            this.but_Update.Click += new System.EventHandler(this.but_Update_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(260, 210);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(120, 30);
            this.button3.Text = "Cancel";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(20, 260);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(560, 23);
            // 
            // label_Status
            // 
            this.label_Status.AutoSize = true;
            this.label_Status.Location = new System.Drawing.Point(20, 295);
            this.label_Status.Name = "label_Status";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "talveren|*.talveren";
            // 
            // Form_Update
            // 
            this.ClientSize = new System.Drawing.Size(1018, 636);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label_Name);
            this.Controls.Add(this.label_F_Ver);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label_N_Ver);
            this.Controls.Add(this.but_Update);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label_Status);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_Update";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label label_Name;
        public System.Windows.Forms.Label label_F_Ver;
        public System.Windows.Forms.Label label_N_Ver;
        public System.Windows.Forms.Label label_Status;
        public System.Windows.Forms.ProgressBar progressBar1;
        public System.Windows.Forms.TextBox textBox2;
        public System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Button button2;
        public System.Windows.Forms.Button but_Update;
        public System.Windows.Forms.Button button3;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
