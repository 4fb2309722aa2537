namespace LorveLio.V
{
    partial class FormImport
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btn_open = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.GridImport = new System.Windows.Forms.DataGridView();
            this.btn_Import = new System.Windows.Forms.Button();
            this.lblper = new System.Windows.Forms.Label();
            this.probar = new System.Windows.Forms.ProgressBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btn_FIleVT = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.rd1 = new System.Windows.Forms.RadioButton();
            this.rd2 = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.GridImport)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_open
            // 
            this.btn_open.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_open.Location = new System.Drawing.Point(824, 22);
            this.btn_open.Name = "btn_open";
            this.btn_open.Size = new System.Drawing.Size(135, 34);
            this.btn_open.TabIndex = 2;
            this.btn_open.Text = "UpLoad File";
            this.btn_open.UseVisualStyleBackColor = true;
            this.btn_open.Click += new System.EventHandler(this.btn_open_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // GridImport
            // 
            this.GridImport.AllowUserToAddRows = false;
            this.GridImport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridImport.Location = new System.Drawing.Point(35, 80);
            this.GridImport.Name = "GridImport";
            this.GridImport.Size = new System.Drawing.Size(924, 393);
            this.GridImport.TabIndex = 3;
            // 
            // btn_Import
            // 
            this.btn_Import.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Import.Location = new System.Drawing.Point(445, 495);
            this.btn_Import.Name = "btn_Import";
            this.btn_Import.Size = new System.Drawing.Size(123, 52);
            this.btn_Import.TabIndex = 4;
            this.btn_Import.Text = "IMPORT";
            this.btn_Import.UseVisualStyleBackColor = true;
            this.btn_Import.Click += new System.EventHandler(this.btn_Import_Click);
            // 
            // lblper
            // 
            this.lblper.AutoSize = true;
            this.lblper.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblper.Location = new System.Drawing.Point(699, 476);
            this.lblper.Name = "lblper";
            this.lblper.Size = new System.Drawing.Size(40, 24);
            this.lblper.TabIndex = 5;
            this.lblper.Text = "100";
            // 
            // probar
            // 
            this.probar.Location = new System.Drawing.Point(287, 475);
            this.probar.Name = "probar";
            this.probar.Size = new System.Drawing.Size(406, 10);
            this.probar.Step = 1;
            this.probar.TabIndex = 6;
            // 
            // timer1
            // 
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btn_FIleVT
            // 
            this.btn_FIleVT.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_FIleVT.Location = new System.Drawing.Point(35, 22);
            this.btn_FIleVT.Name = "btn_FIleVT";
            this.btn_FIleVT.Size = new System.Drawing.Size(153, 34);
            this.btn_FIleVT.TabIndex = 7;
            this.btn_FIleVT.Text = "Tải mẩu import";
            this.btn_FIleVT.UseVisualStyleBackColor = true;
            this.btn_FIleVT.Click += new System.EventHandler(this.btn_FIleVT_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(35, 495);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 8;
            this.button1.Text = "IMPORT";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(35, 524);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 9;
            this.button2.Text = "IMPORT";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // rd1
            // 
            this.rd1.AutoSize = true;
            this.rd1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rd1.Location = new System.Drawing.Point(368, 22);
            this.rd1.Name = "rd1";
            this.rd1.Size = new System.Drawing.Size(108, 29);
            this.rd1.TabIndex = 10;
            this.rd1.TabStop = true;
            this.rd1.Text = "Excel 1";
            this.rd1.UseVisualStyleBackColor = true;
            // 
            // rd2
            // 
            this.rd2.AutoSize = true;
            this.rd2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rd2.Location = new System.Drawing.Point(510, 22);
            this.rd2.Name = "rd2";
            this.rd2.Size = new System.Drawing.Size(108, 29);
            this.rd2.TabIndex = 11;
            this.rd2.TabStop = true;
            this.rd2.Text = "Excel 2";
            this.rd2.UseVisualStyleBackColor = true;
            // 
            // FormImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 561);
            this.Controls.Add(this.rd2);
            this.Controls.Add(this.rd1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btn_FIleVT);
            this.Controls.Add(this.probar);
            this.Controls.Add(this.lblper);
            this.Controls.Add(this.btn_Import);
            this.Controls.Add(this.GridImport);
            this.Controls.Add(this.btn_open);
            this.Name = "FormImport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormImport";
            ((System.ComponentModel.ISupportInitialize)(this.GridImport)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btn_open;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.DataGridView GridImport;
        private System.Windows.Forms.Button btn_Import;
        private System.Windows.Forms.Label lblper;
        private System.Windows.Forms.ProgressBar probar;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btn_FIleVT;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.RadioButton rd1;
        private System.Windows.Forms.RadioButton rd2;
    }
}
