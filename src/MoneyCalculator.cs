using System;
using System.Windows.Forms;
using LorveLio.C.Controller;

namespace LorveLio
{
    /// <summary>
    /// Prices a stay without a monthly ticket: vehicle type, time in and time out through
    /// MoneyProcess.GetCost.
    /// </summary>
    public partial class MoneyCalculator : Form
    {
        public MoneyCalculator()
        {
            InitializeComponent();
            cbLoaiXe.DataSource = PartProcess.getPart();
            cbLoaiXe.DisplayMember = "name";
            cbLoaiXe.ValueMember = "id";
        }

        private void btnTinh_Click(object sender, EventArgs e)
        {
            if (cbLoaiXe.SelectedValue == null)
                return;
            Car car = new Car();
            car.IdPart = cbLoaiXe.SelectedValue.ToString();
            car.TimeStart = dtVao.Value;
            car.TimeEnd = dtRa.Value;
            car.ticketMonth.isTicketmoth = false;
            lblTien.Text = MoneyProcess.GetCost(car).ToString("#,##0");
        }
    }
}
