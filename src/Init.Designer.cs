namespace LorveLio
{
    partial class Init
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtControllerSN = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numReader1 = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.numReader2 = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.numBarrier1 = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.numBarrier2 = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.chkChangeKey = new System.Windows.Forms.CheckBox();
            this.btnLuu = new System.Windows.Forms.Button();
            this.btnThoat = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numReader1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReader2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBarrier1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBarrier2)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Text = "Serial bộ điều khiển";
            // 
            // txtControllerSN
            // 
            this.txtControllerSN.Location = new System.Drawing.Point(180, 15);
            this.txtControllerSN.Name = "txtControllerSN";
            this.txtControllerSN.Size = new System.Drawing.Size(200, 23);
            this.txtControllerSN.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 52);
            this.label2.Name = "label2";
            this.label2.Text = "IP bộ điều khiển";
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(180, 49);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(200, 23);
            this.txtIP.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 86);
            this.label3.Name = "label3";
            this.label3.Text = "Cổng (Port)";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(180, 83);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(200, 23);
            this.txtPort.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 120);
            this.label4.Name = "label4";
            this.label4.Text = "Đầu đọc 1";
            // 
            // numReader1
            // 
            this.numReader1.Location = new System.Drawing.Point(180, 117);
            this.numReader1.Name = "numReader1";
            this.numReader1.Size = new System.Drawing.Size(80, 23);
            this.numReader1.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 154);
            this.label5.Name = "label5";
            this.label5.Text = "Đầu đọc 2";
            // 
            // numReader2
            // 
            this.numReader2.Location = new System.Drawing.Point(180, 151);
            this.numReader2.Name = "numReader2";
            this.numReader2.Size = new System.Drawing.Size(80, 23);
            this.numReader2.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 188);
            this.label6.Name = "label6";
            this.label6.Text = "Barrier 1";
            // 
            // numBarrier1
            // 
            this.numBarrier1.Location = new System.Drawing.Point(180, 185);
            this.numBarrier1.Name = "numBarrier1";
            this.numBarrier1.Size = new System.Drawing.Size(80, 23);
            this.numBarrier1.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 222);
            this.label7.Name = "label7";
            this.label7.Text = "Barrier 2";
            // 
            // numBarrier2
            // 
            this.numBarrier2.Location = new System.Drawing.Point(180, 219);
            this.numBarrier2.Name = "numBarrier2";
            this.numBarrier2.Size = new System.Drawing.Size(80, 23);
            this.numBarrier2.TabIndex = 6;
            // 
            // chkChangeKey
            // 
            this.chkChangeKey.AutoSize = true;
            this.chkChangeKey.Location = new System.Drawing.Point(180, 253);
            this.chkChangeKey.Name = "chkChangeKey";
            this.chkChangeKey.TabIndex = 7;
            this.chkChangeKey.Text = "Đổi KEY thẻ";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 290);
            this.label8.Name = "label8";
            this.label8.Text = "KEY thẻ";
            // 
            // txtKey
            // 
            this.txtKey.Location = new System.Drawing.Point(180, 287);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(200, 23);
            this.txtKey.TabIndex = 8;
            // 
            // btnLuu
            // 
            this.btnLuu.Location = new System.Drawing.Point(180, 327);
            this.btnLuu.Name = "btnLuu";
            this.btnLuu.Size = new System.Drawing.Size(100, 29);
            this.btnLuu.TabIndex = 9;
            this.btnLuu.Text = "Lưu";
            this.btnLuu.Click += new System.EventHandler(this.btnLuu_Click);
            // 
            // btnThoat
            // 
            this.btnThoat.Location = new System.Drawing.Point(290, 327);
            this.btnThoat.Name = "btnThoat";
            this.btnThoat.Size = new System.Drawing.Size(100, 29);
            this.btnThoat.TabIndex = 10;
            this.btnThoat.Text = "Thoát";
            this.btnThoat.Click += new System.EventHandler(this.btnThoat_Click);
            // 
            // Init
            // 
            this.AcceptButton = this.btnLuu;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnThoat;
            this.ClientSize = new System.Drawing.Size(400, 368);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtControllerSN);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtIP);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numReader1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numReader2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.numBarrier1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.numBarrier2);
            this.Controls.Add(this.chkChangeKey);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.btnLuu);
            this.Controls.Add(this.btnThoat);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Init";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cấu hình thiết bị";
            ((System.ComponentModel.ISupportInitialize)(this.numReader1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReader2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBarrier1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBarrier2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtControllerSN;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numReader1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numReader2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numBarrier1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numBarrier2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.CheckBox chkChangeKey;
        private System.Windows.Forms.Button btnLuu;
        private System.Windows.Forms.Button btnThoat;
    }
}
