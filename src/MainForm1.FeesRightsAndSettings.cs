/*
 * Handles events on the main form's admin tabs: correcting a parked car's fee, editing account
 * access rights in a tree, loading and saving connection settings, searching, locking and
 * unlocking monthly cards, setting the holiday pricing formula, deleting smart cards, and browsing
 * the system log. Most handlers follow the same path. They query a Process class, bind the
 * returned DataTable to a grid whose designer columns are kept, and read the selected row back
 * through its DataRowView. Excel exports start a new thread that calls SetVisible(true), passes an
 * already loaded table to ExcelController, then calls SetVisible(false). Access rights travel as
 * one string. It holds a two-character account id followed by the concatenated tags of the checked
 * tree nodes. The combo box, the tree and the save handler all read and write that string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using LorveLio.C.Controller;

namespace LorveLio
{
	public partial class MainForm1 : Form
	{

		/// <summary>
		/// Chỉnh sửa thông tin tiền vé tháng 06/03/2023
		/// </summary>
		private void btQLTienThu_Click(object sender, EventArgs e)
		{
			// Reads the ticket id and date range from the search controls and shows the rows
			// CarProcess.getCarOut returns for them.
			string ticketId = XRTim.Text;
			DateTime tuNgay = XRTuNgay.Value;
			DateTime denNgay = XRDenNgay.Value;
			DataTable tb = CarProcess.getCarOut(ticketId, tuNgay, denNgay);
			// With auto-generation off, only the columns defined in the designer are shown, mapped
			// by their data property names.
			GridViewR.AutoGenerateColumns = false;
			GridViewR.DataSource = tb;
		}

		/// <summary>
		/// Asks for Yes/No confirmation, then sends the first selected row's ticket id, plate
		/// digits and entry time to CarProcess.updateCostCar, along with the typed price, the note
		/// and the logged-in user's name.
		/// </summary>
		private void btCapNhat_Click(object sender, EventArgs e)
		{

			//1 kiểm tra thông tin dòng chọn
			if (GridViewR.SelectedRows.Count > 0)
			{
				if (MessageBox.Show(this, "Bạn có muốn cập nhật tiền thu ? \n(Lưu ý chỉ cập nhật được 1 lần duy nhất)", "Thông báo", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
					return;
				DataGridViewRow row = GridViewR.SelectedRows[0];
				DataRow r = (row.DataBoundItem as DataRowView).Row;
				string ticketid = r["id"].ToString();
				string digit = r["digit"].ToString();
				DateTime timeIn;
				// If timeStart does not parse, TryParse leaves timeIn at DateTime.MinValue, and
				// the update still goes ahead with that value.
				DateTime.TryParse(r["timeStart"].ToString(), out timeIn);

				DataRow drInsert = CarProcess.updateCostCar(ticketid, digit, timeIn, XRGia.Text, XRNote.Text, nhanvien.NameUser);

				// A null result leaves the grid unchanged and shows no message.
				if (drInsert != null)
				{
					// Cells are addressed by position: 4 cost, 5 costbefore, 6 note, 7 account.
					// Reordering the grid's columns would write these values into the wrong cells.
					row.Cells[6].Value = drInsert["note"].ToString();
					row.Cells[4].Value = drInsert["cost"].ToString();
					row.Cells[5].Value = drInsert["costbefore"].ToString();
					row.Cells[7].Value = drInsert["account"].ToString();
					MessageBox.Show(this, "Cập nhật thành công");
				}
			}
		}
		//Danh sách chỉnh sửa giá tiển 06/06/2023
		private void btDSCapNhat_Click(object sender, EventArgs e)
		{
			// Runs the export of price-changed cars for the selected date range on its own thread,
			// so the click handler returns at once.
			Thread thread = new Thread(pbtDSCapNhat);
			thread.Start();
		}

		private void pbtDSCapNhat()
		{
			// SetVisible(false) runs only after the export call returns.
			SetVisible(true);
			ExcelController.Excel_DSXeDieuChinhGia(CarProcess.getListCarChangeCost(XRTuNgay.Value,XRDenNgay.Value));
			SetVisible(false);
		}

		/// <summary>
		/// Loads the admin accounts into the account combo box. Each item's value is the string the
		/// rights tree is built from: two id characters followed by permission tags, for example
		/// "01;6;12".
		/// </summary>
		private void tabPhanQuyenTruyCap_Click(object sender, EventArgs e)
		{
			//lấy danh sách tài khoản quản trị viên - 13/07/2023
			function = FunctionalProcess.getFunctionalAdmins();
			// When no list comes back, the combo box keeps its previous binding.
			if (function != null)
			{
				cbTaiKhoan.DataSource = function;
				cbTaiKhoan.DisplayMember = "name";
				cbTaiKhoan.ValueMember = "id";
			}
		}


		/// <summary>
		/// Click vào tree
		/// </summary>
		private void treeViewSec_AfterCheck(object sender, TreeViewEventArgs e)
		{
			//13/07/2023
			//nếu null thì thôi
			if (e.Node == null)
				return;
			//check cấp 0
			if (e.Node.Tag.ToString().Length == 2)
			{
				// Setting a child's Checked raises AfterCheck again. Detaching first stops each
				// child from re-running this handler and recomputing the parent while it loops.
				treeViewSec.AfterCheck -= new TreeViewEventHandler(treeViewSec_AfterCheck);
				// A top-level node, whose tag is 2 characters long, passes its checked state down
				// to every child.
				foreach (TreeNode n in e.Node.Nodes)
				{
					if (e.Node.Checked)
						n.Checked = true;
					else n.Checked = false;
				}
				treeViewSec.AfterCheck += new TreeViewEventHandler(treeViewSec_AfterCheck);
			}
			else if (e.Node.Tag.ToString().Length == 3)
			{
				//check cấp 1
				TreeNode n = e.Node.Parent;
				// For a child node, whose tag is 3 characters long, count starts at the number of
				// siblings and drops once per checked sibling. With 3 siblings and 2 checked,
				// count is 1, so the parent is unchecked. It is checked only when count reaches 0.
				int count = n.Nodes.Count;
				//check xem được check hay ko
				foreach (TreeNode c in n.Nodes)
				{
					if (c.Checked)
						count--;
				}
				treeViewSec.AfterCheck -= new TreeViewEventHandler(treeViewSec_AfterCheck);
				if (count == 0)
					n.Checked = true;
				else n.Checked = false;
				treeViewSec.AfterCheck += new TreeViewEventHandler(treeViewSec_AfterCheck);
			}
		}


		/// <summary>
		/// Click vào quản trị chọn tài khoản - 13/07/2023
		/// </summary>
		private void cbTaiKhoan_SelectedValueChanged(object sender, EventArgs e)
		{
			// Checks each top-level node and each child whose tag appears anywhere inside the
			// selected value. For "01;6;12", the nodes tagged ";6" and ";12" are checked and all
			// others are cleared.
			if (cbTaiKhoan.SelectedValue != null)
			{
				// Any exception, such as a node without a Tag, is swallowed. The nodes after that
				// point keep their previous state.
				try
				{
					string sec = cbTaiKhoan.SelectedValue.ToString();
					foreach (TreeNode n in treeViewSec.Nodes)
					{
						if (sec.Contains(n.Tag.ToString()))
							n.Checked = true;
						else n.Checked = false;
						if (n.Nodes.Count > 0)
						{
							foreach (TreeNode c in n.Nodes)
								if (sec.Contains(c.Tag.ToString()))
									c.Checked = true;
								else c.Checked = false;
						}
					}
				}
				catch { }
			}
		}

		/// <summary>
		/// Fill thông tin thẻ tháng - 13/07/2023
		/// </summary>
		private void gridViewMatThe_SelectionChanged(object sender, EventArgs e)
		{
			// Copies the stt and id of the first selected card row into the two text boxes.
			if (gridViewMatThe.SelectedRows.Count > 0)
			{
				DataGridViewRow row = gridViewMatThe.SelectedRows[0];
				if (row != null)
				{
					DataRow r = (row.DataBoundItem as DataRowView).Row;
					tbSTTVT.Text = r["stt"].ToString();
					tbMTVT.Text = r["id"].ToString();
				}
			}
		}


		/// <summary>
		/// Lưu thông tin phân quyền - 13/07/2023
		/// </summary>
		private void btLuuSec_Click(object sender, EventArgs e)
		{
			// Builds the rights string from the tree and saves it. Any exception is swallowed
			// without a message.
			try
			{
				string sec = "";
				string id = "";
				// The id is the first two characters of the selected value. With no selection, or
				// a value shorter than 2, id stays "" and updateSec is still called with it.
				if (cbTaiKhoan.SelectedValue != null && cbTaiKhoan.SelectedValue.ToString().Length >= 2)
					id = cbTaiKhoan.SelectedValue.ToString().Substring(0, 2);
				// Top-level tags count only for ";6" and ";7". Other top-level nodes contribute
				// only through their checked children, in tree order. If ";6" is checked along
				// with children ";12" and ";15", sec becomes ";6;12;15".
				foreach (TreeNode n in treeViewSec.Nodes)
				{
					if (n.Tag.ToString() == ";6")
						if (n.Checked)
							sec += n.Tag.ToString();
					if (n.Tag.ToString() == ";7")
						if (n.Checked)
							sec += n.Tag.ToString();
					//nếu cha được check
					foreach (TreeNode c in n.Nodes)
						if (c.Checked)
							sec += c.Tag.ToString();
				}
				if (FunctionalProcess.updateSec(id, sec))
				{
					// Reloads the account list and reselects id + sec. The match works only if the
					// stored value is exactly the id followed by the saved tags.
					tabPhanQuyenTruyCap_Click(sender, e);
					cbTaiKhoan.SelectedValue = id + sec;
					MessageBox.Show(this, "Cập nhật thành công");
				}
			}
			catch { }
		}

		/// <summary>
		/// Lấy giá trị cấu hình kết nối
		/// </summary>
		private void tabCauHinhKetNoi_Click(object sender, EventArgs e)
		{
			// Copies every field of the loaded server config into its text box. btLuuKN_Click
			// reads the same boxes back.
			tbKNIP1.Text = MyServerConfig.serverConfigObj.ServerAdd.ToString();
			tbKNIP2.Text = MyServerConfig.serverConfigObj.ServerAdd2.ToString();
			tbKNImg.Text = MyServerConfig.serverConfigObj.FolderName.ToString();
			tbKNRFID1.Text = MyServerConfig.serverConfigObj.RFID1.ToString();
			tbKNRFID2.Text = MyServerConfig.serverConfigObj.RFID2.ToString();
			tbKNLED1.Text = MyServerConfig.serverConfigObj.LED1.ToString();
			tbKNLED2.Text = MyServerConfig.serverConfigObj.LED2.ToString();
			tbKNCam1.Text = MyServerConfig.serverConfigObj.Camera1.ToString();
			tbKNCam2.Text = MyServerConfig.serverConfigObj.Camera2.ToString();
			tbKNPortParie.Text = MyServerConfig.serverConfigObj.PORTPARIE.ToString();
			tbKNParie1.Text = MyServerConfig.serverConfigObj.VALUEPARIE1.ToString();
			tbKNParie2.Text = MyServerConfig.serverConfigObj.VALUEPARIE2.ToString();
			tbKNFolderRoot.Text = MyServerConfig.serverConfigObj.FolderRoot.ToString();
			tbKNFolderUSB.Text = MyServerConfig.serverConfigObj.FolderUSB.ToString();
			tbKNIO.Text = MyServerConfig.serverConfigObj.InOut.ToString();
			tbKNANPR.Text = MyServerConfig.serverConfigObj.ANPR.ToString();
		}

		/// <summary>
		/// cấu hình kết nối - 13/07/2023
		/// </summary>
		private void btLuuKN_Click(object sender, EventArgs e)
		{
			// Builds a new config object from the text boxes and saves it through
			// MyServerConfig.SaveServerConfig.
			ServerConfigObj _ServerConfig = new ServerConfigObj();
			// The form shows no ticket type or version, so they are saved as loaded.
			_ServerConfig.TicketType = MyServerConfig.serverConfigObj.TicketType;
			_ServerConfig.Version = MyServerConfig.serverConfigObj.Version;
			_ServerConfig.ServerAdd = tbKNIP1.Text;
			_ServerConfig.ServerAdd2 = tbKNIP2.Text;
			_ServerConfig.FolderName = tbKNImg.Text;
			// Convert.ToInt32 and int.Parse throw FormatException on non-numeric text. This
			// handler has no catch, so an invalid box stops it before anything is saved.
			_ServerConfig.RFID1 = Convert.ToInt32(tbKNRFID1.Text);
			_ServerConfig.RFID2 = Convert.ToInt32(tbKNRFID2.Text);
			_ServerConfig.LED1 = Convert.ToInt32(tbKNLED1.Text);
			_ServerConfig.LED2 = Convert.ToInt32(tbKNLED2.Text);
			_ServerConfig.Camera1 = int.Parse(tbKNCam1.Text);
			_ServerConfig.Camera2 = int.Parse(tbKNCam2.Text);
			_ServerConfig.PORTPARIE = int.Parse(tbKNPortParie.Text);
			_ServerConfig.VALUEPARIE1 = tbKNParie1.Text;
			_ServerConfig.VALUEPARIE2 = tbKNParie2.Text;
			_ServerConfig.FolderRoot = tbKNFolderRoot.Text;
			_ServerConfig.FolderUSB = tbKNFolderUSB.Text;
			_ServerConfig.InOut = tbKNIO.Text;
			_ServerConfig.ANPR = int.Parse(tbKNANPR.Text);
			// A message appears only when the save succeeds.
			if (MyServerConfig.SaveServerConfig(_ServerConfig))
				MessageBox.Show("Lưu thành công ");
		}

		/// <summary>
		/// Xuất excel tình trạng giao hạn - 15/10/2024
		/// </summary>
		private void btExcelTTGH_Click(object sender, EventArgs e)
		{
			// Exports the extension-status table on a separate thread.
			Thread thread = new Thread(pbtXualExcelttGH);
			thread.Start();
		}
		private void pbtXualExcelttGH()
		{
			SetVisible(true);
			// If tblDSGiahan_Hethan was never loaded, nothing is exported, but SetVisible is still
			// toggled on and off.
			if (tblDSGiahan_Hethan != null)
			{
				string tieuDe = "EXCEL CHI TIẾT TÌNH HÌNH GIA HẠN VÉ THÁNG";
				ExcelController.Excel_ThongKeGiaHan(tieuDe, tblDSGiahan_Hethan);
			}
			SetVisible(false);
		}

		/// <summary>
		/// Tìm kiếm thẻ trong danh sách thẻ
		/// </summary>
		private void textBox1_TextChanged(object sender, EventArgs e)
		{
			// An empty search restores the status filter, so rows with a status other than 0–3
			// stay hidden. A grid bound to a DataTable shows its DefaultView, so the RowFilter
			// applies.
			if (textBoxTimVT.Text == "")
			{
				if (tbDSMatthe == null)
					return;
				/*No sorting or anything, only what matters filter*/
				tbDSMatthe.DefaultView.RowFilter = "status in (0,1,2,3)";
				gridViewMatThe.AutoGenerateColumns = false;
				gridViewMatThe.DataSource = tbDSMatthe.DefaultView.Table;
			}
			else
			{
				try
				{
					int value = 0;
					// Single quotes are doubled so that text typed into the box cannot break the
					// filter's string literals.
					string text = textBoxTimVT.Text.Replace("'", "''");
					// Non-numeric text matches id exactly and matches address, customer name or
					// plate digits as substrings. Numeric text also matches stt exactly. For
					// example, "12" matches stt '12' and any address containing "12".
					if (!int.TryParse(textBoxTimVT.Text, out value))
						tbDSMatthe.DefaultView.RowFilter = "id= '" + text + "'  or address like '%" + text + "%' or tenkh like '%" + text + "%' or digit like '%" + text + "%'";/*No sorting or anything, only what matters filter*/
					else
						tbDSMatthe.DefaultView.RowFilter = "id= '" + text + "' or stt='" + text + "' or address like '%" + text + "%' or tenkh like '%" + text + "%' or digit like '%" + text + "%'";
					// The assigned filter replaces the status filter, so matches of any status are
					// shown. A null table or an invalid expression throws in this branch, and the
					// empty catch leaves the previous filter in place.
					gridViewMatThe.AutoGenerateColumns = false;
					gridViewMatThe.DataSource = tbDSMatthe.DefaultView.Table;
				}
				catch { }
			}
		}


		//Hàm dùng để chỉnh màu theo tình trạng của thẻ
		private void gridViewMatThe_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// Header cells arrive with RowIndex -1 and are skipped.
			if (e.RowIndex == -1)
				return;
			if (this.gridViewMatThe == null || e.Value == null)
				return;
			// Colours the whole row from its status cell: red for 3, blue for every other value.
			if (gridViewMatThe.Columns[e.ColumnIndex].Name == "status" && e.Value != null)
				if (e.Value.ToString() == "3")
					gridViewMatThe.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Red;
				else gridViewMatThe.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Blue;
		}

		/// <summary>
		/// Tìm kiếm thẻ trong danh sách thẻ
		/// </summary>
		private void buttonTimVT_Click(object sender, EventArgs e)
		{
			// Replaces the card table. textBox1_TextChanged filters whichever table is assigned
			// here.
			tbDSMatthe = TicketMonthProcess.getDSMatThe(textBoxTimVT.Text);
			gridViewMatThe.DataSource = tbDSMatthe;

		}

		private void sluotlt_ValueChanged(object sender, EventArgs e)
		{
			// Mirrors the numeric control's value into the chukyl text box.
			chukyl.Text = sluotlt.Value.ToString();
		}

		private void groupPanel2_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// A right-click opens a .jpg picker. SuaHinh becomes true only when a file loads. A left
		/// click, a cancelled dialog or a load error all fall through and set it to false.
		/// </summary>
		private void tbCSVT_Images_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				try
				{
					OpenFileDialog openFileDialog = new OpenFileDialog();
					openFileDialog.Filter = "Các tập tin *.jpg|*.jpg";

					if (openFileDialog.ShowDialog() == DialogResult.OK)
					{
						tbCSVT_Images.Image = new Bitmap(openFileDialog.FileName);
						if (this.tbCSVT_Images.Image != null)
						{
							SuaHinh = true;
						}
						return;
					}
				}
				catch { }
			}
			SuaHinh = false;

		}

		/// <summary>
		/// Unlike tbCSVT_Images_MouseClick, this sets ThemHinh after any right-click that leaves an
		/// image in the box, even if the dialog was cancelled. It never resets the flag to false.
		/// </summary>
		private void ptTVT_HinhAnh_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				try
				{
					OpenFileDialog openFileDialog = new OpenFileDialog();
					openFileDialog.Filter = "Các tập tin *.jpg|*.jpg";

					if (openFileDialog.ShowDialog() == DialogResult.OK)
					{
						ptTVT_HinhAnh.Image = new Bitmap(openFileDialog.FileName);
					}
				}
				catch { }
				if (this.ptTVT_HinhAnh.Image != null)
				{
					ThemHinh = true;
				}
			}
		}

		/// <summary>
		/// Enables the group_3 panel for editing. buttonX5_Click disables it again.
		/// </summary>
		private void btChinhSuaTT3_Click(object sender, EventArgs e)
		{
			group_3.Enabled = true;

		}

		private void buttonX5_Click(object sender, EventArgs e)
		{
			group_3.Enabled = false;

		}


		/// <summary>
		/// Saves the holiday pricing formula (ID "3") for the selected vehicle type. Before saving,
		/// it logs each changed field, then mirrors the saved row into the local tbGiaTriTien
		/// table.
		/// </summary>
		private void thCapNhat_Click(object sender, EventArgs e)
		{

			//2 ngày lễ tết
			ComputerProcess c = new ComputerProcess();
			c.computer.ID = "3";
			c.computer.IdPart = thcomLoaiXe.SelectedValue.ToString();
			c.computer.Normal1 = thTien1dem.Text;
			c.computer.Normal2 = thTien2.Text;
			c.computer.Normal3 = thTien3.Text;
			// If both options are checked, thDon1 takes precedence and the value is "1".
			if (thDon1.Checked)
				c.computer.IsCongDon = "1";
			else if (thDon2.Checked)
				c.computer.IsCongDon = "2";
			else
				c.computer.IsCongDon = "0";
			c.computer.PhuThuCost = stlluot.Value.ToString();
			c.computer.HourBegin = Gio1dem.Value.ToString();
			c.computer.HourEnd = thGio2.Value.ToString();
			c.computer.PhuThuBD = thBDD.Value.ToString();
			c.computer.PhuThuKT = thKTD.Value.ToString();
			c.computer.Night = Gio1ngay.Value.ToString();
			c.computer.UnitTicketLimit = thTien1ngay.Text;
			c.computer.MoneyTicketLimit = "0";

			// bắt sự kiện thay đổi gía tiền cho log hệ thống - 12/07/2025
			Computer _computer = ComputerProcess.getComputer("3", c.computer.IdPart);
			// With no stored formula, an empty Computer is compared, so every field that differs
			// from its defaults is logged as a change.
			if (_computer == null)
			{
				_computer = new Computer();
			}
			Log log = new Log();
			log.loaiThaoTac = "Chỉnh sửa giá tiền gửi xe";
			log.may = System.Environment.MachineName;
			log.nguoiXuLy = nhanvien.NameUser;
			log.ngayXuLy = DateTime.Now;
			log.thongTin = "Công thức tính tiền tổng hợp";
			log.thongTin += "\n   -Loại xe " + thcomLoaiXe.Text;
			// Each comparison below is a string comparison, so any textual difference counts. Each
			// difference adds one "old -> new" line to the log entry.
			bool isChange = false;

			if (c.computer.PhuThuBD != _computer.PhuThuBD)
			{
				log.thongTin += "\n   -Giờ bắt đầu đêm: " + _computer.PhuThuBD.ToString() + " -> " + c.computer.PhuThuBD.ToString();
				isChange = true;
			}

			if (c.computer.PhuThuKT != _computer.PhuThuKT)
			{
				log.thongTin += "\n   -Giờ kết thúc đêm:" + _computer.PhuThuKT.ToString() + " -> " + c.computer.PhuThuKT.ToString();
				isChange = true;
			}

			if (c.computer.HourBegin != _computer.HourBegin)
			{
				log.thongTin += "\n   -Mốc 1:" + _computer.HourBegin.ToString() + " -> " + c.computer.HourBegin.ToString();
				isChange = true;
			}

			if (c.computer.Normal1 != _computer.Normal1)
			{
				log.thongTin += "\n   -Gía mốc 1:" + _computer.Normal1.ToString() + " -> " + c.computer.Normal1.ToString();
				isChange = true;
			}

			if (c.computer.HourEnd != _computer.HourEnd)
			{
				log.thongTin += "\n   -Mốc 2:" + _computer.HourEnd.ToString() + " -> " + c.computer.HourEnd.ToString();
				isChange = true;
			}

			if (c.computer.Normal2 != _computer.Normal2)
			{
				log.thongTin += "\n   -Giá mốc 2:" + _computer.Normal2.ToString() + " -> " + c.computer.Normal2.ToString();
				isChange = true;
			}

			if (c.computer.PhuThuCost != _computer.PhuThuCost)
			{
				log.thongTin += "\n   -Chu kỳ:" + _computer.PhuThuCost.ToString() + " -> " + c.computer.PhuThuCost.ToString();
				isChange = true;
			}

			if (c.computer.Normal3 != _computer.Normal3)
			{
				log.thongTin += "\n   -Giá chu kỳ:" + _computer.Normal3.ToString() + " -> " + c.computer.Normal3.ToString();
				isChange = true;
			}

			if (c.computer.IsCongDon != _computer.IsCongDon)
			{
				log.thongTin += "\n   -Cộng dồn:" + _computer.IsCongDon.ToString() + " -> " + c.computer.IsCongDon.ToString();
				isChange = true;
			}

			if (c.computer.Night != _computer.Night)
			{
				log.thongTin += "\n   -Gía đêm:" + _computer.Night.ToString() + " -> " + c.computer.Night.ToString();
				isChange = true;
			}

			if (c.computer.UnitTicketLimit != _computer.UnitTicketLimit)
			{
				log.thongTin += "\n   -Chu kỳ vé tháng:" + _computer.UnitTicketLimit.ToString() + " -> " + c.computer.UnitTicketLimit.ToString();
				isChange = true;
			}

			if (c.computer.MoneyTicketLimit != _computer.MoneyTicketLimit)
			{
				log.thongTin += "\n   -Tiền thu vé tháng:" + _computer.MoneyTicketLimit.ToString() + " -> " + c.computer.MoneyTicketLimit.ToString();
				isChange = true;
			}
			if (isChange)
			{
				// The log entry is written before accessData runs, so it is recorded whether or
				// not the save then succeeds.
				LogProcess.insertLog(log);
			}

			ComputerProcess.computerStatus result = c.accessData();


			// A failed add or update returns without any message.
			if (result == ComputerProcess.computerStatus.themthatbai || result == ComputerProcess.computerStatus.updatethatbai)
				return;

			//1 thêm dòng vào bảng tam
			if (result == ComputerProcess.computerStatus.themthanhcong)
			{
				// On a successful add, the returned row is imported into the local price table.
				if (c.rowacess != null)
					tbGiaTriTien.ImportRow(c.rowacess);
			}
			//sửa thông tin dòng trong bảng tam
			else if (result == ComputerProcess.computerStatus.updatethanhcong)
			{
				// If the vehicle type does not parse as an integer, id stays 0 and the filter
				// looks for idpart '0'.
				int id = 0;
				try
				{
					id = int.Parse(thcomLoaiXe.SelectedValue.ToString());
				}
				catch { }
				// Finds the cached row for ID 3 and this vehicle type, removes the first match and
				// imports the updated row. If nothing matches, the local table is left unchanged.
				// The RowFilter also stays set on the table's default view afterwards.
				tbGiaTriTien.DefaultView.RowFilter = "id = 3 and idpart = '" + id.ToString() + "'";
				if (tbGiaTriTien.DefaultView.Count > 0)
				{
					//lấy dòng thứ 1
					try
					{
						DataRow x;
						x = tbGiaTriTien.DefaultView[0].Row;
						if (x != null)
							
							tbGiaTriTien.Rows.Remove(x);
						
						//thêm dòng mới
						tbGiaTriTien.ImportRow(c.rowacess);
					}
					catch { }
				}
			}
			MessageBox.Show(this, "Đã cập nhật");
		
		}

		private void stlluot_ValueChanged(object sender, EventArgs e)
		{
			// Mirrors the numeric control's value into the thluot text box.
			thluot.Text = stlluot.Value.ToString();
		}

		//Bấm vào Logo chọn để tải hình lên
		private void qlLogo_MouseClick(object sender, MouseEventArgs e)
		{
			// A right-click loads a .jpg into the logo box. It sets the same ThemHinh flag as
			// ptTVT_HinhAnh_MouseClick.
			if (e.Button == MouseButtons.Right)
			{
				try
				{
					OpenFileDialog openFileDialog = new OpenFileDialog();
					openFileDialog.Filter = "Các tập tin *.jpg|*.jpg";

					if (openFileDialog.ShowDialog() == DialogResult.OK)
					{
						qlLogo.Image = new Bitmap(openFileDialog.FileName);
						if (this.qlLogo.Image != null)
						{
							ThemHinh = true;
						}
					}
				}
				catch { }
			}
		}

		/// <summary>
		///Mở khóa thẻ tháng để có thể sử dụng lại
		/// - modify: 2023/03/27
		/// </summary>
		private void toolStripMenuItem2_Click(object sender, EventArgs e)
		{
			// Unlocks the monthly card in the first selected row, identified by its rowid, and
			// records the current user as the one who did it.
			if (this.gridViewQLTT.SelectedRows.Count > 0)
			{
				DataGridViewRow row = gridViewQLTT.SelectedRows[0];
				if (row != null)
				{
					DataRow r = (row.DataBoundItem as DataRowView).Row;
					// Only success shows a message.
					if (TicketMonthProcess.unLockTicket(r["rowid"].ToString(), nhanvien.NameUser))
					{
						MessageBox.Show("Mở khóa thẻ thành công");

					}
				}
			}
		}

		/// <summary>
		/// Lấy các thẻ ra danh sách để xóa- ngày 2023/07/13
		/// </summary>
		private void btImportDSXe_KeyDown(object sender, KeyEventArgs e)
		{
			// Only the Delete key, followed by OK in the confirmation, continues. The card id
			// comes from the tb_timKiemTheChipMa search box, not from the selected grid row.
			if (e.KeyCode != Keys.Delete)
				return;
			if (MessageBox.Show(this, "Bạn có muốn xóa thẻ xe này ?", "Cảnh báo", System.Windows.Forms.MessageBoxButtons.OKCancel) != DialogResult.OK)
				return;
			SmartCardProcess s = new SmartCardProcess();
			s.smartCard.Id = tb_timKiemTheChipMa.Text;
			// The card's details are read before deletion so the log can still record its stt,
			// code and usage.
			SmartCardM scObj = SmartCardProcess.getSmartCardbyId(s.smartCard.Id);
			// If tbDSThe has no row with that id, indexing [0] throws before any delete is
			// attempted.
			DataRow deleteRow = tbDSThe.Select("id='" + s.smartCard.Id.Replace("'", "''") + "'")[0];
			if (SmartCardProcess.forceDeleteCard(s.smartCard.Id))
			{
				// After a successful delete, the grid row and the table row are removed, the grid
				// is rebound, and the totals grid is reloaded from the database.
				if (btImportDSXe.SelectedRows.Count > 0)
					btImportDSXe.Rows.Remove(btImportDSXe.SelectedRows[0]);
				tbDSThe.Rows.Remove(deleteRow);
				//bind lại dataset
				btImportDSXe.AutoGenerateColumns = false;
				btImportDSXe.DataSource = tbDSThe;
				//đồng bộ lại bảng tổng
				tbDSTongThe = SmartCardProcess.getTotalSmartCard();
				gridViewDSTongThe.AutoGenerateColumns = false;
				gridViewDSTongThe.DataSource = tbDSTongThe;
				Log log = new Log();
				log.loaiThaoTac = "Xóa thông tin thẻ ";
				log.may = System.Environment.MachineName;
				log.nguoiXuLy = nhanvien.NameUser;
				log.ngayXuLy = DateTime.Now;
				log.thongTin = "Xóa thẻ : " + s.smartCard.Id;
				log.thongTin += "\n   -STT : " + scObj.Identify.ToString();
				log.thongTin += "\n   -Mã thẻ : " + scObj.Id.ToString();
				log.thongTin += "\n   -Loại thẻ : " + cbLoaiXeTim.Text;
				log.thongTin += "\n   -Sủ dụng : " + scObj.Using.ToString();
				LogProcess.insertLog(log);
			}
		}

		/// <summary>
		/// Tìm kiếm khóa thẻ tháng - 13/09/2023
		/// </summary>
		private void btTimKH_Click(object sender, EventArgs e)
		{
			// Searches monthly cards for the lock tab. tblKH is kept so pbtXualExcelttKH can
			// export the same result.
			string Tim = tbTimKH.Text;
			gridKH.AutoGenerateColumns = false;
			tblKH = TicketMonthProcess.getticketKH(Tim);
			SetgridViewKH(tblKH);
		}

		private void btKichHoat_Click(object sender, EventArgs e)
		{
			// Collects the rowid of each row whose first cell is ticked. A null cell, or one
			// reading "false" in any case, is skipped. The list goes to kichhoatVe with the user's
			// name, even when it is empty, and the search then runs again to refresh the grid.
			if (gridKH.DataSource != null && gridKH.Rows.Count != 0)
			{
				List<string> Listid = new List<string>();
				foreach (DataGridViewRow r in gridKH.Rows)
				{
					if (r.Cells[0].Value == null || r.Cells[0].Value.ToString().ToLower() == "false")
						continue;
					DataRow dr = (r.DataBoundItem as DataRowView).Row;
					string id = dr["rowid"].ToString();
					Listid.Add(id);
				}
				TicketMonthProcess.kichhoatVe(Listid, nhanvien.NameUser);
				btTimKH_Click(sender, e);
			}
		}

		//Định dạng cho tình trạng khóa thẻ-Hàm CellFormatting
		private void gridKH_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// Rows whose status reads "Đã khóa" are red and all others blue. The three date
			// columns are reformatted by ShortFormDateFormat.
			if (gridKH.Columns[e.ColumnIndex].Name == "gridKHStatus" && e.Value != null)
				if (e.Value.ToString() == "Đã khóa")
					gridKH.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Red;
				else gridKH.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Blue;
			if (gridKH.Columns[e.ColumnIndex].Name == "gridKHDateStart" ||
					gridKH.Columns[e.ColumnIndex].Name == "gridKHDateTC" || gridKH.Columns[e.ColumnIndex].Name == "gridKHDateEnd")

			{
				ShortFormDateFormat(e);
			}
		}

		// Bôi đen dòng và tích vào bàng d - 18/10/2023
		private void gridKH_KeyDown(object sender, KeyEventArgs e)
		{
			// Space toggles the first-column checkbox of every selected row. A null cell, or one
			// reading exactly "False", becomes true, and anything else becomes false.
			if (e.KeyData == Keys.Space)
			{
				if (gridKH.SelectedRows.Count > 0)
				{
					DataGridViewSelectedRowCollection r = gridKH.SelectedRows;
					foreach (DataGridViewRow item in r)
					{
						if (item.Cells[0].Value == null || item.Cells[0].Value.ToString() == "False")
							item.Cells[0].Value = true;
						else item.Cells[0].Value = false;
					}
				}
			}
		}

		/// <summary>
		/// Xuất excel khóa thẻ - 13/09/2023
		/// </summary>
		private void tbXuatExcelKH_Click(object sender, EventArgs e)
		{
			// Exports the card-lock table on a separate thread.
			Thread thread = new Thread(pbtXualExcelttKH);
			thread.Start();
		}
		private void pbtXualExcelttKH()
		{
			SetVisible(true);
			// If no search has run, tblKH is null and nothing is exported.
			if (tblKH != null)
			{
				string tieuDe = "EXCEL CHI TIẾT TÌNH HÌNH KHÓA THẺ THÁNG";
				ExcelController.Excel_ThongKeKhoaThe(tieuDe, tblKH);
			}
			SetVisible(false);
		}

		/// <summary>
		/// Lịch sử Log - 30/05/2024
		/// </summary>
		private void tabNhatKyHeThong_Click(object sender, EventArgs e)
		{
			// Presets the log range to the last 30 days up to now and loads the operation types.
			// Each type serves as both the display text and the value.
			datiNKbd.Value = DateTime.Now.AddDays(-30);
			datiNKkt.Value = DateTime.Now;
			cbNKThaoTac.DataSource = LogProcess.getLoaiThaoTac();
			cbNKThaoTac.DisplayMember = "loaithaotac";
			cbNKThaoTac.ValueMember = "loaithaotac";
		}

		private void butoNKXem_Click(object sender, EventArgs e)
		{
			dagrNK.AutoGenerateColumns = false;
			// Counts the matching log entries within the date range first. Below 10000, the grid
			// is filled directly. At 10000 or more, a warning is shown before any load.
			if (LogProcess.countgetNhatKy(tbNKTim.Text, cbNKThaoTac.Text, datiNKbd.Value, datiNKkt.Value) >= 10000)
			{
				if (MessageBox.Show(this, "Lượt truy vấn quá lớn, bạn có thể thêm tùy chọn để tìm hoặc giảm khoảng thời gian !", "Cảnh báo", System.Windows.Forms.MessageBoxButtons.OKCancel) == DialogResult.Cancel)
					dagrNK.DataSource = LogProcess.getNhatKy(tbNKTim.Text, cbNKThaoTac.Text, datiNKbd.Value, datiNKkt.Value);
			}
			else
				dagrNK.DataSource = LogProcess.getNhatKy(tbNKTim.Text, cbNKThaoTac.Text, datiNKbd.Value, datiNKkt.Value);
		}

		/// <summary>
		/// Works like butoNKXem_Click, but filters only by search text and operation type, with no
		/// date range.
		/// </summary>
		private void butoNKXemTc_Click(object sender, EventArgs e)
		{
			dagrNK.AutoGenerateColumns = false;
			if (LogProcess.countGetNhatKyAll(tbNKTim.Text, cbNKThaoTac.Text) >= 10000)
			{
				if (MessageBox.Show(this, "Lượt truy vấn quá lớn, bạn có thể thêm tùy chọn để tìm hoặc giảm khoảng thời gian !", "Cảnh báo", System.Windows.Forms.MessageBoxButtons.OKCancel) == DialogResult.Cancel)
					dagrNK.DataSource = LogProcess.getNhatKyAll(tbNKTim.Text, cbNKThaoTac.Text);
			}
			else
				dagrNK.DataSource = LogProcess.getNhatKyAll(tbNKTim.Text, cbNKThaoTac.Text);
		}
	}
}
