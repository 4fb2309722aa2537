/*
 * Shows up to six monthly-ticket plates from a DataView as check boxes of which at most one stays
 * checked, and records the user's choice in static fields. The constructor stores the view and
 * resets the statics. Load fills, places and marks the boxes according to the row count, then
 * checks the first one so a choice exists from the start. Each box's CheckedChanged handler
 * unchecks the others and writes SoXe (the box text) and idx (the row index). The Y, N and exit
 * actions close the form after setting status to 1, 0 or -1; because the three fields are static,
 * they stay readable through the class after Close.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LorveLio
{
    public partial class _TicketMonth : Form
    {
        /// <summary>
        /// Result code set on close: 1 after a confirmed choice in btnN_Click, 0 from btnV_Click or
        /// from the resets in the constructor and Load, and -1 from picThoat_Click.
        /// </summary>
        public static int status = 0;
        /// <summary>
        /// Upper-cased, trimmed Digit text of the box checked last. Any box turning unchecked
        /// empties it, which is why each handler unchecks the other boxes before assigning it.
        /// </summary>
        public static string SoXe = "";
        /// <summary>
        /// Row of dvVeThang behind the chosen box, or -1. Unchecking a box does not reset it, so
        /// btnN_Click also tests SoXe before accepting a choice.
        /// </summary>
        public static  int idx = -1;
        /// <summary>
        /// Rows that Load reads through the columns Digit and DateEnd. Load replaces this field
        /// with an empty view once the boxes are filled.
        /// </summary>
        public DataView dvVeThang;
        public _TicketMonth()
        {
            InitializeComponent();
        }
        /// <summary>
        /// TopMost keeps this dialog above other windows. The statics are reset here because they
        /// outlive any earlier instance of the form.
        /// </summary>
        public _TicketMonth(DataView pVeThang)
        {
            InitializeComponent();
            TopMost = true;
            dvVeThang = pVeThang;
            idx = -1;
            SoXe = "";
            status = 0;
        }

        /// <summary>
        /// Hides all six boxes, so Load shows only as many boxes as there are rows.
        /// </summary>
        void hide_data()
        {
            chSoXe1.Visible = false;
            chSoXe2.Visible = false;
            chSoXe3.Visible = false;
            chSoXe4.Visible = false;
            chSoXe5.Visible = false;
            chSoXe6.Visible = false;
        }

        /// <summary>
        /// Unchecks all six boxes. Each uncheck that changes a box's state runs that box's handler,
        /// which empties SoXe.
        /// </summary>
        void check_data()
        {
            chSoXe1.Checked = false;
            chSoXe2.Checked = false;
            chSoXe3.Checked = false;
            chSoXe4.Checked = false;
            chSoXe5.Checked = false;
            chSoXe6.Checked = false;
        }
        /// <summary>
        /// Copies plate text into the boxes from the first rows of dvVeThang, chosen by row count,
        /// and centres them. It flags expired tickets and grows the form when there are more than
        /// three rows. Finally it checks a box so that SoXe and idx start filled.
        /// </summary>
        private void _TicketMonth_Load(object sender, EventArgs e)
        {
            // The statics are reset after these two calls because the unchecks in check_data can
            // run the handlers and change SoXe.
            hide_data();
            check_data();
            SoXe = "";
            status = 0;
            idx = -1;
            // With one row, the middle box chSoXe2 holds the plate, so it keeps its designer Y of
            // 92 rather than the top slot.
            if (dvVeThang.Count == 1)
            {
                DateTime dEnd = (DateTime)dvVeThang[0]["DateEnd"];
                chSoXe2.Text = dvVeThang[0]["Digit"].ToString().ToUpper().Trim();
                // Centres horizontally using integer division: a form 395 wide and a box 35 wide
                // give 197 - 17 = 180.
                chSoXe2.Location = new System.Drawing.Point(this.Width / 2 - chSoXe2.Width / 2, chSoXe2.Location.Y);
                // A ticket whose DateEnd is earlier than the current local time counts as expired.
                // Its box turns pink, and its red label is moved 30 pixels below the box and
                // shown.
                if (dEnd < DateTime.Now)
                {
                    chSoXe2.BackColor = System.Drawing.Color.Pink;
                    label2.Location = new System.Drawing.Point(chSoXe2.Location.X, chSoXe2.Location.Y + 30);
                    label2.Visible = true;
                }
                // Checking fires chSoXe2_CheckedChanged, which unchecks the other boxes and sets
                // SoXe and idx.
                chSoXe2.Checked = true;
                chSoXe2.Visible = true;
                // This must come after Checked = true. That assignment fires chSoXe2's handler,
                // which may set idx to 1, and here it is set to 0 for the only row.
                SoXe = chSoXe2.Text;
                idx = 0;
            }
            else if (dvVeThang.Count == 2)
            {
                // Two rows use boxes 1 and 2, in row order.
                chSoXe1.Text = dvVeThang[0]["Digit"].ToString().ToUpper().Trim();
                chSoXe2.Text = dvVeThang[1]["Digit"].ToString().ToUpper().Trim();
                // Both boxes move down 25 pixels from their designer Y values of 44 and 92, to 69
                // and 117. Box 2 takes the centred X of box 1.
                chSoXe1.Location = new System.Drawing.Point(this.Width / 2 - chSoXe1.Width / 2, chSoXe1.Location.Y + 25);
                chSoXe2.Location = new System.Drawing.Point(chSoXe1.Location.X, chSoXe2.Location.Y + 25);
                DateTime dEnd = (DateTime)dvVeThang[0]["DateEnd"];
                if (dEnd < DateTime.Now)
                {
                    chSoXe1.BackColor = System.Drawing.Color.Pink;
                    label1.Location = new System.Drawing.Point(chSoXe1.Location.X, chSoXe1.Location.Y + 30);
                    label1.Visible = true;
                }
                DateTime dEnd1 = (DateTime)dvVeThang[1]["DateEnd"];
                if (dEnd1 < DateTime.Now)
                {
                    chSoXe2.BackColor = System.Drawing.Color.Pink;
                    label2.Location = new System.Drawing.Point(chSoXe2.Location.X, chSoXe2.Location.Y + 30);
                    label2.Visible = true;
                }
                chSoXe1.Visible = true;
                chSoXe2.Visible = true;

                // This runs chSoXe1_CheckedChanged, which sets SoXe to row 0's plate and idx to 0.
                chSoXe1.Checked = true;

            }
            else if (dvVeThang.Count == 3)
            {
                // Three rows keep the designer Y values of 44, 92 and 146, all at the centred X of
                // box 1.
                chSoXe1.Text = dvVeThang[0]["Digit"].ToString().ToUpper().Trim();
                chSoXe2.Text = dvVeThang[1]["Digit"].ToString().ToUpper().Trim();
                chSoXe3.Text = dvVeThang[2]["Digit"].ToString().ToUpper().Trim();
                chSoXe1.Location = new System.Drawing.Point(this.Width / 2 - chSoXe1.Width / 2, chSoXe1.Location.Y);
                chSoXe2.Location = new System.Drawing.Point(chSoXe1.Location.X, chSoXe2.Location.Y);
                chSoXe3.Location = new System.Drawing.Point(chSoXe1.Location.X, chSoXe3.Location.Y);
                DateTime dEnd = (DateTime)dvVeThang[0]["DateEnd"];
                if (dEnd < DateTime.Now)
                {
                    chSoXe1.BackColor = System.Drawing.Color.Pink;
                    label1.Location = new System.Drawing.Point(chSoXe1.Location.X, chSoXe1.Location.Y + 30);
                    label1.Visible = true;
                }
                DateTime dEnd1 = (DateTime)dvVeThang[1]["DateEnd"];
                if (dEnd1 < DateTime.Now)
                {
                    chSoXe2.BackColor = System.Drawing.Color.Pink;
                    label2.Location = new System.Drawing.Point(chSoXe2.Location.X, chSoXe2.Location.Y + 30);
                    label2.Visible = true;
                }
                DateTime dEnd2 = (DateTime)dvVeThang[2]["DateEnd"];
                if (dEnd2 < DateTime.Now)
                {
                    chSoXe3.BackColor = System.Drawing.Color.Pink;
                    label3.Location = new System.Drawing.Point(chSoXe3.Location.X, chSoXe3.Location.Y + 30);
                    label3.Visible = true;
                }
                chSoXe1.Visible = true;
                chSoXe2.Visible = true;
                chSoXe3.Visible = true;
                chSoXe1.Checked = true;
            }
            else if (dvVeThang.Count == 4)
            {
                chSoXe1.Text = dvVeThang[0]["Digit"].ToString().ToUpper().Trim();
                chSoXe2.Text = dvVeThang[1]["Digit"].ToString().ToUpper().Trim();
                chSoXe3.Text = dvVeThang[2]["Digit"].ToString().ToUpper().Trim();
                chSoXe4.Text = dvVeThang[3]["Digit"].ToString().ToUpper().Trim();
                chSoXe1.Location = new System.Drawing.Point(this.Width / 2 - chSoXe1.Width / 2, chSoXe1.Location.Y);
                chSoXe2.Location = new System.Drawing.Point(chSoXe1.Location.X, chSoXe2.Location.Y);
                chSoXe3.Location = new System.Drawing.Point(chSoXe1.Location.X, chSoXe3.Location.Y);
                // Box 4 leaves the right column and goes below box 3 at 146 + 54 = 200, the same
                // 54-pixel step as from box 2 to box 3.
                chSoXe4.Location = new System.Drawing.Point(chSoXe1.Location.X, chSoXe3.Location.Y + 54);
                DateTime dEnd = (DateTime)dvVeThang[0]["DateEnd"];
                if (dEnd < DateTime.Now)
                {
                    chSoXe1.BackColor = System.Drawing.Color.Pink;
                    label1.Location = new System.Drawing.Point(chSoXe1.Location.X, chSoXe1.Location.Y + 30);
                    label1.Visible = true;
                }
                DateTime dEnd1 = (DateTime)dvVeThang[1]["DateEnd"];
                if (dEnd1 < DateTime.Now)
                {
                    chSoXe2.BackColor = System.Drawing.Color.Pink;
                    label2.Location = new System.Drawing.Point(chSoXe2.Location.X, chSoXe2.Location.Y + 30);
                    label2.Visible = true;
                }
                DateTime dEnd2 = (DateTime)dvVeThang[2]["DateEnd"];
                if (dEnd2 < DateTime.Now)
                {
                    chSoXe3.BackColor = System.Drawing.Color.Pink;
                    label3.Location = new System.Drawing.Point(chSoXe3.Location.X, chSoXe3.Location.Y + 30);
                    label3.Visible = true;
                }
                DateTime dEnd3 = (DateTime)dvVeThang[3]["DateEnd"];
                if (dEnd3 < DateTime.Now)
                {
                    chSoXe4.BackColor = System.Drawing.Color.Pink;
                    label4.Location = new System.Drawing.Point(chSoXe4.Location.X, chSoXe4.Location.Y + 30);
                    label4.Visible = true;
                }
                // The buttons and the form height grow by the same 54 pixels: the buttons go from
                // Y 217 to 271, and a form 300 high becomes 354.
                btnN.Location = new System.Drawing.Point(btnN.Location.X, btnN.Location.Y + 54);
                btnV.Location = new System.Drawing.Point(btnV.Location.X, btnV.Location.Y + 54);
                this.Size = new System.Drawing.Size(this.Width, this.Height + 54);
                chSoXe1.Visible = true;
                chSoXe2.Visible = true;
                chSoXe3.Visible = true;
                chSoXe4.Visible = true;
                chSoXe1.Checked = true;
            }
            else if (dvVeThang.Count == 5)
            {
                chSoXe1.Text = dvVeThang[0]["Digit"].ToString().ToUpper().Trim();
                chSoXe2.Text = dvVeThang[1]["Digit"].ToString().ToUpper().Trim();
                chSoXe3.Text = dvVeThang[2]["Digit"].ToString().ToUpper().Trim();
                chSoXe4.Text = dvVeThang[3]["Digit"].ToString().ToUpper().Trim();
                chSoXe5.Text = dvVeThang[4]["Digit"].ToString().ToUpper().Trim();
                chSoXe1.Location = new System.Drawing.Point(this.Width / 2 - chSoXe1.Width / 2, chSoXe1.Location.Y);
                chSoXe2.Location = new System.Drawing.Point(chSoXe1.Location.X, chSoXe2.Location.Y);
                chSoXe3.Location = new System.Drawing.Point(chSoXe1.Location.X, chSoXe3.Location.Y);
                chSoXe4.Location = new System.Drawing.Point(chSoXe1.Location.X, chSoXe3.Location.Y + 54);
                // Boxes 4 and 5 stack at 200 and 254, one 54-pixel step apart.
                chSoXe5.Location = new System.Drawing.Point(chSoXe1.Location.X, chSoXe3.Location.Y + 108);
                DateTime dEnd = (DateTime)dvVeThang[0]["DateEnd"];
                if (dEnd < DateTime.Now)
                {
                    chSoXe1.BackColor = System.Drawing.Color.Pink;
                    label1.Location = new System.Drawing.Point(chSoXe1.Location.X, chSoXe1.Location.Y + 30);
                    label1.Visible = true;
                }
                DateTime dEnd1 = (DateTime)dvVeThang[1]["DateEnd"];
                if (dEnd1 < DateTime.Now)
                {
                    chSoXe2.BackColor = System.Drawing.Color.Pink;
                    label2.Location = new System.Drawing.Point(chSoXe2.Location.X, chSoXe2.Location.Y + 30);
                    label2.Visible = true;
                }
                DateTime dEnd2 = (DateTime)dvVeThang[2]["DateEnd"];
                if (dEnd2 < DateTime.Now)
                {
                    chSoXe3.BackColor = System.Drawing.Color.Pink;
                    label3.Location = new System.Drawing.Point(chSoXe3.Location.X, chSoXe3.Location.Y + 30);
                    label3.Visible = true;
                }
                DateTime dEnd3 = (DateTime)dvVeThang[3]["DateEnd"];
                if (dEnd3 < DateTime.Now)
                {
                    chSoXe4.BackColor = System.Drawing.Color.Pink;
                    label4.Location = new System.Drawing.Point(chSoXe4.Location.X, chSoXe4.Location.Y + 30);
                    label4.Visible = true;
                }
                DateTime dEnd4 = (DateTime)dvVeThang[4]["DateEnd"];
                if (dEnd4 < DateTime.Now)
                {
                    chSoXe5.BackColor = System.Drawing.Color.Pink;
                    label5.Location = new System.Drawing.Point(chSoXe5.Location.X, chSoXe5.Location.Y + 30);
                    label5.Visible = true;
                }
                // Two added rows of 54 pixels each give 108, so the buttons move to Y 325.
                btnN.Location = new System.Drawing.Point(btnN.Location.X, btnN.Location.Y + 108);
                btnV.Location = new System.Drawing.Point(btnV.Location.X, btnV.Location.Y + 108);
                this.Size = new System.Drawing.Size(this.Width, this.Height + 108);
                chSoXe1.Visible = true;
                chSoXe2.Visible = true;
                chSoXe3.Visible = true;
                chSoXe4.Visible = true;
                chSoXe5.Visible = true;
                chSoXe1.Checked = true;

            }
            else
            {

                // Any count other than 1 to 5 lands here, and the code reads rows 0 through 5.
                // With more than six rows, only the first six get boxes and can be chosen.
                chSoXe1.Text = dvVeThang[0]["Digit"].ToString().ToUpper().Trim();
                chSoXe2.Text = dvVeThang[1]["Digit"].ToString().ToUpper().Trim();
                chSoXe3.Text = dvVeThang[2]["Digit"].ToString().ToUpper().Trim();
                chSoXe4.Text = dvVeThang[3]["Digit"].ToString().ToUpper().Trim();
                chSoXe5.Text = dvVeThang[4]["Digit"].ToString().ToUpper().Trim();
                chSoXe6.Text = dvVeThang[5]["Digit"].ToString().ToUpper().Trim();
                chSoXe1.Location = new System.Drawing.Point(this.Width / 2 - chSoXe1.Width / 2, chSoXe1.Location.Y);
                chSoXe2.Location = new System.Drawing.Point(chSoXe1.Location.X, chSoXe2.Location.Y);
                chSoXe3.Location = new System.Drawing.Point(chSoXe1.Location.X, chSoXe3.Location.Y);
                chSoXe4.Location = new System.Drawing.Point(chSoXe1.Location.X, chSoXe3.Location.Y + 54);
                chSoXe5.Location = new System.Drawing.Point(chSoXe1.Location.X, chSoXe3.Location.Y + 108);
                // Box 6 sits at 146 + 162 = 308, the third step below box 3.
                chSoXe6.Location = new System.Drawing.Point(chSoXe1.Location.X, chSoXe3.Location.Y + 162);

                DateTime dEnd = (DateTime)dvVeThang[0]["DateEnd"];
                if (dEnd < DateTime.Now)
                {
                    chSoXe1.BackColor = System.Drawing.Color.Pink;
                    label1.Location = new System.Drawing.Point(chSoXe1.Location.X, chSoXe1.Location.Y + 30);
                    label1.Visible = true;
                }
                DateTime dEnd1 = (DateTime)dvVeThang[1]["DateEnd"];
                if (dEnd1 < DateTime.Now)
                {
                    chSoXe2.BackColor = System.Drawing.Color.Pink;
                    label2.Location = new System.Drawing.Point(chSoXe2.Location.X, chSoXe2.Location.Y + 30);
                    label2.Visible = true;
                }
                DateTime dEnd2 = (DateTime)dvVeThang[2]["DateEnd"];
                if (dEnd2 < DateTime.Now)
                {
                    chSoXe3.BackColor = System.Drawing.Color.Pink;
                    label3.Location = new System.Drawing.Point(chSoXe3.Location.X, chSoXe3.Location.Y + 30);
                    label3.Visible = true;
                }
                DateTime dEnd3 = (DateTime)dvVeThang[3]["DateEnd"];
                if (dEnd3 < DateTime.Now)
                {
                    chSoXe4.BackColor = System.Drawing.Color.Pink;
                    label4.Location = new System.Drawing.Point(chSoXe4.Location.X, chSoXe4.Location.Y + 30);
                    label4.Visible = true;
                }
                DateTime dEnd4 = (DateTime)dvVeThang[4]["DateEnd"];
                if (dEnd4 < DateTime.Now)
                {
                    chSoXe5.BackColor = System.Drawing.Color.Pink;
                    label5.Location = new System.Drawing.Point(chSoXe5.Location.X, chSoXe5.Location.Y + 30);
                    label5.Visible = true;
                }
                DateTime dEnd5 = (DateTime)dvVeThang[5]["DateEnd"];
                if (dEnd5 < DateTime.Now)
                {
                    chSoXe6.BackColor = System.Drawing.Color.Pink;
                    label6.Location = new System.Drawing.Point(chSoXe6.Location.X, chSoXe6.Location.Y + 30);
                    label6.Visible = true;
                }
                // Three extra rows add 162 pixels: the buttons move to Y 379, and a form 300 high
                // becomes 462.
                btnN.Location = new System.Drawing.Point(btnN.Location.X, btnN.Location.Y + 162);
                btnV.Location = new System.Drawing.Point(btnV.Location.X, btnV.Location.Y + 162);
                this.Size = new System.Drawing.Size(this.Width, this.Height + 162);
                chSoXe1.Visible = true;
                chSoXe2.Visible = true;
                chSoXe3.Visible = true;
                chSoXe4.Visible = true;
                chSoXe5.Visible = true;
                chSoXe6.Visible = true;
                chSoXe1.Checked = true;

            }
            // The field now points at a new empty view. The DataView passed to the constructor is
            // not altered, and the boxes keep the text already copied from it.
            dvVeThang = new DataView();
        }

        /// <summary>
        /// Confirms the chosen plate; this button shows Y. A choice needs both a non-empty SoXe and
        /// an idx other than -1. Otherwise both are reset, a message is shown, and the form stays
        /// open with status unchanged.
        /// </summary>
        private void btnN_Click(object sender, EventArgs e)
        {
            if (SoXe == "" || idx== -1)
            {
                idx = -1;
                SoXe = "";
                MessageBox.Show("Bạn chưa xác nhận vé tháng");
                return;
            }
            status = 1;
            Close();
        }

        /// <summary>
        /// Declines; this button shows N. It sets status to 0 and idx to -1 before closing, while
        /// SoXe keeps whatever it held.
        /// </summary>
        private void btnV_Click(object sender, EventArgs e)
        {
            status = 0;
            idx = -1;
            Close();
        }

        /// <summary>
        /// Wired to the form, both buttons and all six boxes, so these keys act whichever of them
        /// has focus. KeyData includes modifiers, so Shift+Y gives Keys.Y | Keys.Shift and matches
        /// none of these cases.
        /// </summary>
        private void _TicketMonth_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Y) btnN_Click(sender, e);
            else if (e.KeyData == Keys.N) btnV_Click(sender, e);
            else if (e.KeyData == Keys.Escape) picThoat_Click(sender, e);
        }

        /// <summary>
        /// The six handlers keep at most one box checked. A box turning checked first unchecks the
        /// rest, since each box that flips runs its own handler and clears SoXe; only then does it
        /// write its own text and index. Box 1 shows row 0 in every layout that uses it.
        /// </summary>
        private void chSoXe1_CheckedChanged(object sender, EventArgs e)
        {
            if (chSoXe1.Checked == true)
            {
                chSoXe2.Checked = false;
                chSoXe3.Checked = false;
                chSoXe4.Checked = false;
                chSoXe5.Checked = false;
                chSoXe6.Checked = false;
                SoXe = chSoXe1.Text;
                idx = 0;
            }
            else SoXe = "";
        }

        private void chSoXe2_CheckedChanged(object sender, EventArgs e)
        {
            if (chSoXe2.Checked == true)
            {
                chSoXe1.Checked = false;
                chSoXe3.Checked = false;
                chSoXe4.Checked = false;
                chSoXe5.Checked = false;
                chSoXe6.Checked = false;
                SoXe = chSoXe2.Text;
                // A lone plate sits in this box while box 1 stays hidden; it is then row 0.
                idx = chSoXe1.Visible ? 1 : 0;
            }
            else SoXe = "";
        }

        private void chSoXe3_CheckedChanged(object sender, EventArgs e)
        {
            if (chSoXe3.Checked == true)
            {
                chSoXe1.Checked = false;
                chSoXe2.Checked = false;
                chSoXe4.Checked = false;
                chSoXe5.Checked = false;
                chSoXe6.Checked = false;
                SoXe = chSoXe3.Text;
                // Boxes 3 to 6 are shown only with three or more rows, where box k holds row k -
                // 1, so these handlers use fixed indexes 2 to 5.
                idx = 2;
            }
            else SoXe = "";
        }

        private void chSoXe4_CheckedChanged(object sender, EventArgs e)
        {
            if (chSoXe4.Checked == true)
            {
                chSoXe1.Checked = false;
                chSoXe2.Checked = false;
                chSoXe3.Checked = false;
                chSoXe5.Checked = false;
                chSoXe6.Checked = false;
                SoXe = chSoXe4.Text;
                idx = 3;
            }
            else SoXe = "";
        }

        private void chSoXe5_CheckedChanged(object sender, EventArgs e)
        {
            if (chSoXe5.Checked == true)
            {
                chSoXe1.Checked = false;
                chSoXe2.Checked = false;
                chSoXe3.Checked = false;
                chSoXe4.Checked = false;
                chSoXe6.Checked = false;
                SoXe = chSoXe5.Text;
                idx = 4;
            }
            else SoXe = "";
        }

        private void chSoXe6_CheckedChanged(object sender, EventArgs e)
        {
            if (chSoXe6.Checked == true)
            {
                chSoXe1.Checked = false;
                chSoXe2.Checked = false;
                chSoXe3.Checked = false;
                chSoXe4.Checked = false;
                chSoXe5.Checked = false;
                SoXe = chSoXe6.Text;
                idx = 5;
            }
            else SoXe = "";
        }

        /// <summary>
        /// Exits with no choice by setting status and idx to -1; the Escape key reaches this
        /// through the key handler. The picture box has TabStop off, so the mouse reaches it by
        /// clicking.
        /// </summary>
        private void picThoat_Click(object sender, EventArgs e)
        {
            status = -1;
            idx = -1;
            Close();
        }
    }
}
