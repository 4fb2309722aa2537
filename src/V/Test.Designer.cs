namespace LorveLio.V
{
    partial class Test
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblBlack2 = new System.Windows.Forms.Label();
            this.lblBlack4 = new System.Windows.Forms.Label();
            this.lblBlack3 = new System.Windows.Forms.Label();
            this.lblBlack1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblBlack2
            // 
            this.lblBlack2.BackColor = System.Drawing.Color.Red;
            this.lblBlack2.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBlack2.ForeColor = System.Drawing.Color.White;
            this.lblBlack2.Location = new System.Drawing.Point(391, 13);
            this.lblBlack2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBlack2.Name = "lblBlack2";
            this.lblBlack2.Size = new System.Drawing.Size(5, 520);
            this.lblBlack2.TabIndex = 348;
            this.lblBlack2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBlack2.Visible = false;
            // 
            // lblBlack4
            // 
            this.lblBlack4.BackColor = System.Drawing.Color.Red;
            this.lblBlack4.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBlack4.ForeColor = System.Drawing.Color.White;
            this.lblBlack4.Location = new System.Drawing.Point(54, 13);
            this.lblBlack4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBlack4.Name = "lblBlack4";
            this.lblBlack4.Size = new System.Drawing.Size(5, 520);
            this.lblBlack4.TabIndex = 347;
            this.lblBlack4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBlack4.Visible = false;
            // 
            // lblBlack3
            // 
            this.lblBlack3.BackColor = System.Drawing.Color.Red;
            this.lblBlack3.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBlack3.ForeColor = System.Drawing.Color.White;
            this.lblBlack3.Location = new System.Drawing.Point(58, 528);
            this.lblBlack3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBlack3.Name = "lblBlack3";
            this.lblBlack3.Size = new System.Drawing.Size(330, 5);
            this.lblBlack3.TabIndex = 349;
            this.lblBlack3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBlack3.Visible = false;
            // 
            // lblBlack1
            // 
            this.lblBlack1.BackColor = System.Drawing.Color.Red;
            this.lblBlack1.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBlack1.ForeColor = System.Drawing.Color.White;
            this.lblBlack1.Location = new System.Drawing.Point(58, 13);
            this.lblBlack1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBlack1.Name = "lblBlack1";
            this.lblBlack1.Size = new System.Drawing.Size(330, 5);
            this.lblBlack1.TabIndex = 350;
            this.lblBlack1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(575, 149);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 351;
            this.button1.Text = "hiện";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(575, 192);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 352;
            this.button2.Text = "ẩn";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // Test
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 710);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.lblBlack2);
            this.Controls.Add(this.lblBlack4);
            this.Controls.Add(this.lblBlack3);
            this.Controls.Add(this.lblBlack1);
            this.Name = "Test";
            this.Text = "Test";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblBlack2;
        private System.Windows.Forms.Label lblBlack4;
        private System.Windows.Forms.Label lblBlack3;
        private System.Windows.Forms.Label lblBlack1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
    }
}
