using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WG3000_COMM;
using WG3000_COMM.Core;
using DevComponents.Editors;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Net.NetworkInformation;

namespace LorveLio
{
    partial class SignIn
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
            this.components = new System.ComponentModel.Container();
            this.groupNX = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.lbid = new System.Windows.Forms.Label();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.lblStatus = new DevComponents.DotNetBar.LabelX();
            this.txtUserName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timerUpdateDoorInfo = new System.Windows.Forms.Timer(this.components);
            this.groupNX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupNX
            // 
            this.groupNX.BackColor = System.Drawing.Color.Navy;
            this.groupNX.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2000;
            this.groupNX.Controls.Add(this.dataGridView1);
            this.groupNX.Controls.Add(this.lbid);
            this.groupNX.Controls.Add(this.buttonX1);
            this.groupNX.Controls.Add(this.lblStatus);
            this.groupNX.Controls.Add(this.txtUserName);
            this.groupNX.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupNX.Location = new System.Drawing.Point(1, 2);
            this.groupNX.Margin = new System.Windows.Forms.Padding(2);
            this.groupNX.Name = "groupNX";
            this.groupNX.Size = new System.Drawing.Size(491, 197);
            // 
            // 
            // 
            this.groupNX.Style.BackColor = System.Drawing.Color.AliceBlue;
            this.groupNX.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupNX.Style.BackColorGradientAngle = 45;
            this.groupNX.Style.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Radial;
            this.groupNX.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupNX.Style.BorderBottomWidth = 1;
            this.groupNX.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupNX.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupNX.Style.BorderLeftWidth = 1;
            this.groupNX.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupNX.Style.BorderRightWidth = 1;
            this.groupNX.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupNX.Style.BorderTopWidth = 1;
            this.groupNX.Style.CornerDiameter = 4;
            this.groupNX.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupNX.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupNX.Style.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.groupNX.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupNX.TabIndex = 11;
            this.groupNX.Text = "Đăng nhập bằng thẻ";
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(8, 147);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(11, 11);
            this.dataGridView1.TabIndex = 15;
            // 
            // lbid
            // 
            this.lbid.AutoSize = true;
            this.lbid.Location = new System.Drawing.Point(371, 108);
            this.lbid.Name = "lbid";
            this.lbid.Size = new System.Drawing.Size(59, 22);
            this.lbid.TabIndex = 14;
            this.lbid.Text = "label1";
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            this.buttonX1.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonX1.ForeColor = System.Drawing.Color.Black;
            this.buttonX1.Location = new System.Drawing.Point(175, 92);
            this.buttonX1.Margin = new System.Windows.Forms.Padding(2);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(140, 30);
            this.buttonX1.TabIndex = 13;
            this.buttonX1.Text = "Thoát";
            this.buttonX1.Click += new System.EventHandler(this.btnThoat_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblStatus.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblStatus.BackgroundStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(195)))), ((int)(((byte)(255)))));
            this.lblStatus.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStatus.Location = new System.Drawing.Point(-3, 136);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(2);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.SingleLineColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblStatus.Size = new System.Drawing.Size(491, 29);
            this.lblStatus.TabIndex = 12;
            this.lblStatus.Text = "Trạng thái";
            this.lblStatus.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // txtUserName
            // 
            // 
            // 
            // 
            this.txtUserName.Border.Class = "TextBoxBorder";
            this.txtUserName.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUserName.Location = new System.Drawing.Point(91, 37);
            this.txtUserName.Margin = new System.Windows.Forms.Padding(2);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(316, 29);
            this.txtUserName.TabIndex = 0;
            this.txtUserName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtUserName_KeyUp);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timerUpdateDoorInfo
            // 
            this.timerUpdateDoorInfo.Tick += new System.EventHandler(this.timerUpdateDoorInfo_Tick_1);
            // 
            // SignIn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(492, 199);
            this.ControlBox = false;
            this.Controls.Add(this.groupNX);
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SignIn";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Đăng nhập bằng thẻ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SignIn_FormClosing);
            this.groupNX.ResumeLayout(false);
            this.groupNX.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.GroupPanel groupNX;
        private DevComponents.DotNetBar.Controls.TextBoxX txtUserName;
        private DevComponents.DotNetBar.LabelX lblStatus;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lbid;
        private System.Windows.Forms.Timer timerUpdateDoorInfo;
        private DataGridView dataGridView1;
    }
}
