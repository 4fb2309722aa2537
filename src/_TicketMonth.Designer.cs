namespace LorveLio
{
    partial class _TicketMonth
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
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.btnN = new DevComponents.DotNetBar.ButtonX();
            this.btnV = new DevComponents.DotNetBar.ButtonX();
            this.chSoXe1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chSoXe2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chSoXe3 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chSoXe6 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chSoXe5 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chSoXe4 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.picThoat = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picThoat)).BeginInit();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.Location = new System.Drawing.Point(42, 6);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(230, 26);
            this.labelX1.TabIndex = 8;
            this.labelX1.Text = "XÁC NHẬN VÉ THÁNG";
            // 
            // btnN
            // 
            this.btnN.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnN.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnN.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnN.Location = new System.Drawing.Point(57, 217);
            this.btnN.Name = "btnN";
            this.btnN.Size = new System.Drawing.Size(75, 48);
            this.btnN.TabIndex = 6;
            this.btnN.Text = "Y";
            this.btnN.Click += new System.EventHandler(this.btnN_Click);
            this.btnN.KeyDown += new System.Windows.Forms.KeyEventHandler(this._TicketMonth_KeyDown);
            // 
            // btnV
            // 
            this.btnV.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnV.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnV.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnV.Location = new System.Drawing.Point(211, 217);
            this.btnV.Name = "btnV";
            this.btnV.Size = new System.Drawing.Size(75, 48);
            this.btnV.TabIndex = 7;
            this.btnV.Text = "N";
            this.btnV.Click += new System.EventHandler(this.btnV_Click);
            this.btnV.KeyDown += new System.Windows.Forms.KeyEventHandler(this._TicketMonth_KeyDown);
            // 
            // chSoXe1
            // 
            this.chSoXe1.AutoSize = true;
            this.chSoXe1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chSoXe1.Location = new System.Drawing.Point(19, 44);
            this.chSoXe1.Name = "chSoXe1";
            this.chSoXe1.Size = new System.Drawing.Size(35, 26);
            this.chSoXe1.TabIndex = 0;
            this.chSoXe1.Text = "1";
            this.chSoXe1.CheckedChanged += new System.EventHandler(this.chSoXe1_CheckedChanged);
            this.chSoXe1.KeyDown += new System.Windows.Forms.KeyEventHandler(this._TicketMonth_KeyDown);
            // 
            // chSoXe2
            // 
            this.chSoXe2.AutoSize = true;
            this.chSoXe2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chSoXe2.Location = new System.Drawing.Point(19, 92);
            this.chSoXe2.Name = "chSoXe2";
            this.chSoXe2.Size = new System.Drawing.Size(35, 26);
            this.chSoXe2.TabIndex = 1;
            this.chSoXe2.Text = "2";
            this.chSoXe2.CheckedChanged += new System.EventHandler(this.chSoXe2_CheckedChanged);
            this.chSoXe2.KeyDown += new System.Windows.Forms.KeyEventHandler(this._TicketMonth_KeyDown);
            // 
            // chSoXe3
            // 
            this.chSoXe3.AutoSize = true;
            this.chSoXe3.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chSoXe3.Location = new System.Drawing.Point(19, 146);
            this.chSoXe3.Name = "chSoXe3";
            this.chSoXe3.Size = new System.Drawing.Size(35, 26);
            this.chSoXe3.TabIndex = 2;
            this.chSoXe3.Text = "3";
            this.chSoXe3.CheckedChanged += new System.EventHandler(this.chSoXe3_CheckedChanged);
            this.chSoXe3.KeyDown += new System.Windows.Forms.KeyEventHandler(this._TicketMonth_KeyDown);
            // 
            // chSoXe6
            // 
            this.chSoXe6.AutoSize = true;
            this.chSoXe6.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chSoXe6.Location = new System.Drawing.Point(229, 146);
            this.chSoXe6.Name = "chSoXe6";
            this.chSoXe6.Size = new System.Drawing.Size(35, 26);
            this.chSoXe6.TabIndex = 5;
            this.chSoXe6.Text = "6";
            this.chSoXe6.CheckedChanged += new System.EventHandler(this.chSoXe6_CheckedChanged);
            this.chSoXe6.KeyDown += new System.Windows.Forms.KeyEventHandler(this._TicketMonth_KeyDown);
            // 
            // chSoXe5
            // 
            this.chSoXe5.AutoSize = true;
            this.chSoXe5.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chSoXe5.Location = new System.Drawing.Point(229, 92);
            this.chSoXe5.Name = "chSoXe5";
            this.chSoXe5.Size = new System.Drawing.Size(35, 26);
            this.chSoXe5.TabIndex = 4;
            this.chSoXe5.Text = "5";
            this.chSoXe5.CheckedChanged += new System.EventHandler(this.chSoXe5_CheckedChanged);
            this.chSoXe5.KeyDown += new System.Windows.Forms.KeyEventHandler(this._TicketMonth_KeyDown);
            // 
            // chSoXe4
            // 
            this.chSoXe4.AutoSize = true;
            this.chSoXe4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.chSoXe4.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chSoXe4.Location = new System.Drawing.Point(229, 44);
            this.chSoXe4.Name = "chSoXe4";
            this.chSoXe4.Size = new System.Drawing.Size(35, 26);
            this.chSoXe4.TabIndex = 3;
            this.chSoXe4.Text = "4";
            this.chSoXe4.CheckedChanged += new System.EventHandler(this.chSoXe4_CheckedChanged);
            this.chSoXe4.KeyDown += new System.Windows.Forms.KeyEventHandler(this._TicketMonth_KeyDown);
            // 
            // picThoat
            // 
            this.picThoat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picThoat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picThoat.Location = new System.Drawing.Point(352, 6);
            this.picThoat.Name = "picThoat";
            this.picThoat.Size = new System.Drawing.Size(32, 29);
            this.picThoat.TabIndex = 6;
            this.picThoat.TabStop = false;
            this.picThoat.Click += new System.EventHandler(this.picThoat_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(48, 73);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 16);
            this.label1.TabIndex = 9;
            this.label1.Text = "HẾT HẠN";
            this.label1.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(48, 121);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 16);
            this.label2.TabIndex = 10;
            this.label2.Text = "HẾT HẠN";
            this.label2.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(48, 175);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 16);
            this.label3.TabIndex = 11;
            this.label3.Text = "HẾT HẠN";
            this.label3.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(256, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 16);
            this.label4.TabIndex = 14;
            this.label4.Text = "HẾT HẠN";
            this.label4.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(256, 121);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 16);
            this.label5.TabIndex = 13;
            this.label5.Text = "HẾT HẠN";
            this.label5.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(256, 175);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(75, 16);
            this.label6.TabIndex = 12;
            this.label6.Text = "HẾT HẠN";
            this.label6.Visible = false;
            // 
            // _TicketMonth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(395, 300);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.picThoat);
            this.Controls.Add(this.chSoXe6);
            this.Controls.Add(this.chSoXe5);
            this.Controls.Add(this.chSoXe4);
            this.Controls.Add(this.chSoXe3);
            this.Controls.Add(this.chSoXe2);
            this.Controls.Add(this.chSoXe1);
            this.Controls.Add(this.btnV);
            this.Controls.Add(this.btnN);
            this.Controls.Add(this.labelX1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "_TicketMonth";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this._TicketMonth_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this._TicketMonth_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.picThoat)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonX btnN;
        private DevComponents.DotNetBar.ButtonX btnV;
        private DevComponents.DotNetBar.Controls.CheckBoxX chSoXe1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chSoXe2;
        private DevComponents.DotNetBar.Controls.CheckBoxX chSoXe3;
        private DevComponents.DotNetBar.Controls.CheckBoxX chSoXe6;
        private DevComponents.DotNetBar.Controls.CheckBoxX chSoXe5;
        private DevComponents.DotNetBar.Controls.CheckBoxX chSoXe4;
        private System.Windows.Forms.PictureBox picThoat;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
    }
}
