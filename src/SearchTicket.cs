/*
 * Searches vehicle entries and exits between two picked days and shows the photos of the selected
 * row. btnTim_Click sends the same day range and the three text boxes to two CarProcess queries,
 * joins the two result tables and binds them to the grid. Selecting a row then loads its two entry
 * photos and two exit photos through SaveDb.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LorveLio
{
    /// <summary>
    /// Ticket search: cars in and out by card number, plate or card code over a date range, from
    /// car and setbackupdb, with the photos of the selected row.
    /// </summary>
    public partial class SearchTicket : Form
    {
        private UserCar nhanvien;

        public SearchTicket(UserCar nv)
        {
            InitializeComponent();
            nhanvien = nv;
        }

        private void btnTim_Click(object sender, EventArgs e)
        {
            // The pickers' time of day is dropped so that whole days are covered: the same day in
            // both pickers gives 00:00:00 to 23:59:59 of that day.
            string timestart = dtTuNgay.Value.ToString("yyyy-MM-dd 00:00:00");
            string timeend = dtDenNgay.Value.ToString("yyyy-MM-dd 23:59:59");
            DataTable tb = CarProcess.getXeVaoRa(timestart, timeend, "", "", txtStt.Text, txtBienSo.Text, txtMaVach.Text);
            DataTable tb2 = CarProcess.getXeVaoRa2(timestart, timeend, "", "", txtStt.Text, txtBienSo.Text, txtMaVach.Text);
            // Merge appends the rows of tb2 to tb. If one query gives null, the grid shows the
            // other table alone, and if both give null the grid is emptied.
            if (tb != null && tb2 != null)
                tb.Merge(tb2);
            GridView.DataSource = tb ?? tb2;
        }

        private void GridView_SelectionChanged(object sender, EventArgs e)
        {
            // Rebinding the grid can raise this event with no row selected.
            if (GridView.SelectedRows.Count == 0)
                return;
            DataRow dr = (GridView.SelectedRows[0].DataBoundItem as DataRowView).Row;
            Car cr = new Car();
            cr.TimeStart = (DateTime)dr["TimeStart"];
            // A car that is still in has an empty TimeEnd, and casting that DBNull to DateTime
            // would throw, so the cast is skipped.
            if (dr["TimeEnd"].ToString() != "")
                cr.TimeEnd = (DateTime)dr["TimeEnd"];
            // Entry photos are looked up by the entry day and exit photos by the exit day, each as
            // a yyyy-MM-dd text.
            pic1.Image = (Image)SaveDb.ShowImage("XeVao", cr.TimeStart.ToString("yyyy-MM-dd"), dr["Images"].ToString());
            pic2.Image = (Image)SaveDb.ShowImage("XeVao", cr.TimeStart.ToString("yyyy-MM-dd"), dr["Images2"].ToString());
            pic3.Image = (Image)SaveDb.ShowImage("XeRa", cr.TimeEnd.ToString("yyyy-MM-dd"), dr["Images3"].ToString());
            pic4.Image = (Image)SaveDb.ShowImage("XeRa", cr.TimeEnd.ToString("yyyy-MM-dd"), dr["Images4"].ToString());
        }
    }
}
