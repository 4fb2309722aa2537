namespace LorveLio
{
    partial class MoneyCalculator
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
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbLoaiXe = new System.Windows.Forms.ComboBox();
            this.dtVao = new System.Windows.Forms.DateTimePicker();
            this.dtRa = new System.Windows.Forms.DateTimePicker();
            this.btnTinh = new System.Windows.Forms.Button();
            this.lblTien = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Loại xe";
            // 
            // cbLoaiXe
            // 
            this.cbLoaiXe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLoaiXe.Location = new System.Drawing.Point(130, 12);
            this.cbLoaiXe.Name = "cbLoaiXe";
            this.cbLoaiXe.Size = new System.Drawing.Size(220, 28);
            this.cbLoaiXe.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 53);
            this.label2.Name = "label2";
            this.label2.Text = "Giờ vào";
            // 
            // dtVao
            // 
            this.dtVao.CustomFormat = "dd/MM/yyyy HH:mm";
            this.dtVao.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtVao.Location = new System.Drawing.Point(130, 50);
            this.dtVao.Name = "dtVao";
            this.dtVao.Size = new System.Drawing.Size(220, 26);
            this.dtVao.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 91);
            this.label3.Name = "label3";
            this.label3.Text = "Giờ ra";
            // 
            // dtRa
            // 
            this.dtRa.CustomFormat = "dd/MM/yyyy HH:mm";
            this.dtRa.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtRa.Location = new System.Drawing.Point(130, 88);
            this.dtRa.Name = "dtRa";
            this.dtRa.Size = new System.Drawing.Size(220, 26);
            this.dtRa.TabIndex = 2;
            // 
            // btnTinh
            // 
            this.btnTinh.Location = new System.Drawing.Point(130, 126);
            this.btnTinh.Name = "btnTinh";
            this.btnTinh.Size = new System.Drawing.Size(100, 32);
            this.btnTinh.TabIndex = 3;
            this.btnTinh.Text = "Tính tiền";
            this.btnTinh.Click += new System.EventHandler(this.btnTinh_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 175);
            this.label4.Name = "label4";
            this.label4.Text = "TIỀN";
            // 
            // lblTien
            // 
            this.lblTien.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTien.ForeColor = System.Drawing.Color.Red;
            this.lblTien.Location = new System.Drawing.Point(126, 166);
            this.lblTien.Name = "lblTien";
            this.lblTien.Size = new System.Drawing.Size(224, 36);
            this.lblTien.Text = "0";
            // 
            // MoneyCalculator
            // 
            this.AcceptButton = this.btnTinh;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(365, 215);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbLoaiXe);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtVao);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtRa);
            this.Controls.Add(this.btnTinh);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblTien);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MoneyCalculator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tính tiền";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbLoaiXe;
        private System.Windows.Forms.DateTimePicker dtVao;
        private System.Windows.Forms.DateTimePicker dtRa;
        private System.Windows.Forms.Button btnTinh;
        private System.Windows.Forms.Label lblTien;
    }
}
