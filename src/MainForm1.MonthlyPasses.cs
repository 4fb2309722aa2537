/*
 * Creates, edits, searches, deletes, charges and renews monthly ticket records, shows their change
 * log, and loads and saves the basic settings record. The form's controls supply the values. These
 * go to static calls on TicketMonthProcess, TicketLogProcess, SetCardProcess, BlackBoxProcess and
 * SaveDb, or to a TicketMonthProcess instance when adding a ticket. The results go into the shared
 * DataTable tblDSVeThang or are bound straight to a grid. The acting user comes from
 * nhanvien.NameUser. The ThemHinh and SuaHinh flags mark whether a picture was added or changed.
 * Both renewal handlers end by calling btTimHH_Click so the renewal grid is queried again with the
 * same filters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;

using System.Management;
using Microsoft.Win32;
using LorveLio.C.Controller;



namespace LorveLio
{
	public partial class MainForm1 : Form 
	{
		/// <summary>
		/// Returns 0 when the edit fields are invalid, nothing is selected or nothing differs. It
		/// returns 1 when one row is selected and any field, or the picture (SuaHinh), differs from
		/// it. It returns 4 when several rows are selected and the note differs from the first
		/// selected row's note.
		/// </summary>
		private int checkChinhSuaVeThang()
		{
			// These two checks run before the selection is looked at, so an empty bien so or a
			// start after the end gives 0 even when fields were changed.
			if(tbCSVT_BS.Text == "") return 0; // bien so
			if(tbCSVT_NDK.Value > tbCSVT_NHH.Value) return 0; // ngay dang ky > ht
			
			if(gridViewQLTT.SelectedRows.Count == 0) return 0; 
			
			DataGridViewRow rowPart = gridViewQLTT.SelectedRows[0];
			DataRow row = null;
			// The grid is expected to be bound to a DataTable, so each bound item is a DataRowView
			// whose Row holds the stored values.
			if(rowPart != null)	row = (rowPart.DataBoundItem as DataRowView).Row;
			if(row != null)
			{
				if(gridViewQLTT.SelectedRows.Count == 1)
				{
					if(tbCSVT_STT.Text != row["stt"].ToString()) return 1; // STT
					if(tbCSVT_BS.Text != row["digit"].ToString()) return 1; // bien so
					if(tbCSVT_TKH.Text != row["tenkh"].ToString()) return 1; // ho ten
					if(tbCSVT_CMND.Text != row["CMND"].ToString()) return 1; // CMND
					if(tbCSVT_Congty.Text != row["company"].ToString()) return 1; // Cong TY
					if(tbCSVT_Email.Text != row["email"].ToString()) return 1; // Email
					if(tbCSVT_DC.Text != row["address"].ToString()) return 1; // dia chi
					if(tbCSVT_NH.Text != row["carkind"].ToString()) return 1; // nhan hieu
					// The combo's SelectedValue is compared with the stored idpart, not with the
					// text shown in the combo.
					if(tbCSVT_LX.SelectedValue.ToString() != row["idpart"].ToString()) return 1; // loai xe
					// Both dates are formatted with the same fixed time, so only the day counts: a
					// control at 08:30 and a stored value at midnight on the same day compare
					// equal.
					if(tbCSVT_NDK.Value.ToString("yyyy-MM-dd 00:00:00") != ((DateTime)row["dateStart"]).ToString("yyyy-MM-dd 00:00:00")) return 1; // ngay dang ky
					if(tbCSVT_NHH.Value.ToString("yyyy-MM-dd 23:59:59") != ((DateTime)row["dateEnd"]).ToString("yyyy-MM-dd 23:59:59")) return 1; // ngay het hang
					if(tbCSVT_PDX.Text != row["amount"].ToString()) return 1; // phi de xe
					if(SuaHinh) return 1; // hinh anh
				}
				else if(gridViewQLTT.SelectedRows.Count > 1)
				{
					// With several rows selected, only the note is compared, and only against the
					// first selected row.
					if(tbCSVT_GC.Text != row["note"].ToString()) return 4; // ghi chu
				}
			}
     		return 0;
		}
		
		private void btnVeThangThem_Click(object sender, EventArgs e)
		{
			// checkThemVeThang decides whether the required add fields are filled.
			if(!checkThemVeThang()) 
			{
				MessageBox.Show(this,"Vui lòng điền đủ thông tin");
				return;
			}
			
			// lay thong tin kiem tra ton tai
			TicketMonthProcess proc = new TicketMonthProcess();
			proc.ticketMonth.Stt = tbTVT_STT.Text;					// so thu tu
			proc.ticketMonth.Id = tbTVT_MT.Text;					// ma the
			proc.ticketMonth.Digit = tbTVT_BS.Text;					// bien so
			proc.ticketMonth.TenKH = tbTVT_TKH.Text;				// ten nguoi dang ky
			proc.ticketMonth.CMND = tbTVT_CMND.Text;				// CMND
			proc.ticketMonth.Company = tbTVT_Congty.Text;			// company
			proc.ticketMonth.Email = tbTVT_Email.Text;				// email
			
			proc.ticketMonth.Address = tbTVT_DC.Text;				// dia chi
			proc.ticketMonth.CarKind = tbTVT_NH.Text;				// nhan hieu
			proc.ticketMonth.Amount = tbTVT_PDX.Text;				// phi de xe
			proc.ticketMonth.IdPart = tbTVT_LX.SelectedValue.ToString();			// loai xe
			proc.ticketMonth.DateStart = tbTVT_NDK.Value;  // ngay dang ky
			proc.ticketMonth.DateEnd = tbTVT_NHH.Value; // ngay hethan			
			// The picture key is the ticket id, so the stored image is looked up later by that id.
			proc.ticketMonth.Images = proc.ticketMonth.Id;
			
			// Start must be strictly before end; equal values are rejected too.
			if(proc.ticketMonth.DateStart >= proc.ticketMonth.DateEnd)
			{
				MessageBox.Show(this,"Thời gian BD lớn hơn thời gian KT");
				return;
			}
					
			proc.ticketMonth.Note = tbTVT_GC.Text;				// ghi chuy
			proc.ticketMonth.Account = nhanvien.NameUser;		// nguoi dang ky
			
			// True means the ticket id is not yet used; false gives the duplicate-id message.
			if(proc.checkMaVeThang() == true)
			{
				if(ThemHinh)
				{
					proc.ticketMonth.Images = proc.ticketMonth.Id;
					if(ptTVT_HinhAnh.Image !=null)
					{
						// The image is cloned so the saved bitmap does not share the picture box's
						// image.
						Bitmap imgTemp = (Bitmap)ptTVT_HinhAnh.Image.Clone();
						SaveDb.SaveTictketImages("HinhVeThang", proc.ticketMonth.Images, imgTemp);
					}
				}
				// Gives the inserted row, or null when the insert fails.
				DataRow newData = proc.insertVeThang();
				if( newData != null)
				{
					// ImportRow copies the returned row into the shared table that feeds
					// gridViewQLTT.
					tblDSVeThang.ImportRow(newData);
					gridViewQLTT.AutoGenerateColumns = false;
					resetVeThang();
					
					gridViewQLTT.DataSource = tblDSVeThang;
					// Scrolls to the last row so the new ticket is in view.
					if(gridViewQLTT.Rows.Count > 1)
						gridViewQLTT.FirstDisplayedScrollingRowIndex = gridViewQLTT.RowCount - 1;
									
					
				}
				else MessageBox.Show(this,"Thêm thất bại");
			}else MessageBox.Show(this,"Mã thẻ tháng đã tồn tại");
			
		}
		
		/// <summary>
		/// Clears the identity and contact fields and the picture. The fee, type, dates and note
		/// keep their values for the next entry. updateInfo then runs.
		/// </summary>
		private void resetVeThang()
		{
			tbTVT_STT.Text = ""; 
			tbTVT_MT.Text = ""; 
			tbTVT_BS.Text = ""; 
			tbTVT_TKH.Text = ""; 			 
			tbTVT_DC.Text = "";  		
			tbTVT_NH.Text = ""; 
			tbTVT_CMND.Text = "";
			tbTVT_Congty.Text = ""; 
			tbTVT_Email.Text = "";
			ptTVT_HinhAnh.Image = null;	
         	updateInfo();
		}
		
		private void tabTaoVeThang_Click(object sender, EventArgs e)
		{
			resetVeThang();
			// A new ticket defaults to a period of one month from now.
			tbTVT_NDK.Value = DateTime.Now;
			tbTVT_NHH.Value = DateTime.Now.AddMonths(1);
		}
		
		private void btnVeThangHuy_Click(object sender, EventArgs e)
		{
			resetVeThang();
		}
		private void tbCSVT_TIM_TextChanged(object sender, EventArgs e)
		{			
			// An empty search restores the filter showing status 0, 1 and 2.
			if(tbCSVT_TIM.Text == "")
			{
				tblDSVeThang.DefaultView.RowFilter = "status in (0,1,2)";
				gridViewQLTT.AutoGenerateColumns = false;
				// Binding a DataTable shows its DefaultView, so the RowFilter set above applies to
				// the grid.
				gridViewQLTT.DataSource = tblDSVeThang.DefaultView.Table;
				return;
			}
			try
			{
				int id = 0;
				// Doubling apostrophes keeps the keyword inside the quoted literals of the filter
				// expression.
				string keyword = tbCSVT_TIM.Text.Replace("'", "''");
				
				// Only numeric input also matches stt exactly: "12" matches stt 12 as well as
				// partial text, "ab" only the text columns. A non-empty search replaces the status
				// filter, so rows of any status can match.
				if(!int.TryParse(tbCSVT_TIM.Text,out id))
					tblDSVeThang.DefaultView.RowFilter = "id= '"+keyword +"'  or company like '%"+keyword +"%'  or address like '%"+keyword +"%' or tenkh like '%"+keyword +"%'  or digit like '%"+keyword +"%'  or note like '%"+keyword +"%'";
				else
					tblDSVeThang.DefaultView.RowFilter = "id= '"+keyword +"'   or company like '%"+keyword +"%'  or stt='"+keyword +"' or address like '%"+keyword +"%' or tenkh like '%"+keyword +"%'   or digit like '%"+keyword +"%'  or note like '%"+keyword +"%'";
  
				gridViewQLTT.AutoGenerateColumns = false;
				gridViewQLTT.DataSource = tblDSVeThang.DefaultView.Table;
			}
			catch
			{
				
			}
		}
		
		private void toolStripMenuItem1_Click(object sender, EventArgs e)
		{
			deleteVeThang();		
		}
		private void gridViewQLTT_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Delete)
			{
     			deleteVeThang();
			}
		}
		/// <summary>
		/// Asks for confirmation and deletes only the first selected row. The row leaves
		/// tblDSVeThang only after deleteTicketList reports success.
		/// </summary>
		private void deleteVeThang()
		{
			if(gridViewQLTT.SelectedRows.Count > 0)
			{
				var drs = MessageBox.Show(this, "Bạn có muốn xóa ?", "Cảnh báo",MessageBoxButtons.YesNo);
				if(drs == DialogResult.Yes)
				{
					DataGridViewRow rowPart = gridViewQLTT.SelectedRows[0];
					if(rowPart != null)	
					{
						DataRow row = (rowPart.DataBoundItem as DataRowView).Row;
						string rowid = row["id"].ToString();
						// Passes the row's database key (rowid), its ticket id and the acting
						// user.
						if(TicketMonthProcess.deleteTicketList(row["rowid"].ToString(), rowid,nhanvien.NameUser))
						{
							tblDSVeThang.Rows.Remove(row);
							gridViewQLTT.AutoGenerateColumns = false;
							gridViewQLTT.DataSource = tblDSVeThang.DefaultView.Table;
						}
					}
				}
			}
		}
		private void gridViewQLTT_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				gridViewQLTTStrip.Show(gridViewQLTT, e.X, e.Y);
			}
		}

		/// <summary>
		/// Records a payment for the first selected row. If tbCSVTDaThu holds "0" or a non-integer,
		/// the row's amount is charged; otherwise the typed value is used.
		/// </summary>
		private void thanhToanToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try{
				if(gridViewQLTT.SelectedRows.Count == 0) return;
			DataGridViewRow rowPart = gridViewQLTT.SelectedRows[0];
				if(rowPart != null)
				{
				if(MessageBox.Show(this,"Bạn có muốn thanh toán ?","Thông báo",MessageBoxButtons.YesNo) == DialogResult.No)
						return;
					
					DataRow row = (rowPart.DataBoundItem as DataRowView).Row;
					
					int cost = 0;
					string value = "0";
				if(tbCSVTDaThu.Text == "0" || !int.TryParse(tbCSVTDaThu.Text, out cost))
						value = row["amount"].ToString();
					else
						value = tbCSVTDaThu.Text;
						
					int check = 0;
					// A chargesAmount above 0 means the row was already paid, so confirmation is
					// asked again.
					int.TryParse(row["chargesAmount"].ToString(),out check);
					if(check > 0)
						if(MessageBox.Show(this,"Vé đã thanh toán, bạn có muốn tiếp tục ?","Thông báo",MessageBoxButtons.YesNo) == DialogResult.No)
							return;
							
					if(TicketMonthProcess.updateAmount(row["rowid"].ToString(), value,nhanvien.NameUser))
					{
						// The new total adds the charge to the previous total: with amount 300000
						// and nothing typed, the first charge gives 300000 and a second gives
						// 600000.
						row["ChargesAmount"] = int.Parse(value) + check;
						gridViewQLTT.AutoGenerateColumns = false;
						tbCSVTDaThu.Text = value.ToString();
						gridViewQLTT.DataSource = tblDSVeThang.DefaultView.Table;
					}
				
				}
			}catch{}
		}

		private void huyThanhToanToolStripMenuItem_Click(object sender, EventArgs e)
		{
			
		}

		private void gridViewQLTT_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
				
		}

		
		

		private void tabTraCuuVeThang_Click(object sender, EventArgs e)
		{
			comNgayBDDT.Value = DateTime.Now;
			comNgayHetHanDT.Value = DateTime.Now.AddMonths(1);
		}
		
		/// <summary>
		/// Colours the whole row red when the status text equals the expired label and blue
		/// otherwise. It also shortens the two date columns.
		/// </summary>
		private void gridViewDT_CellFormatting( object sender, DataGridViewCellFormattingEventArgs e)
		{
			if(gridViewDT.Columns[e.ColumnIndex].Name == "gridViewDTStatus" && e.Value != null)
			{
    			
				if(e.Value.ToString()=="Hết hạn")
				{
					gridViewDT.Rows[e.RowIndex].DefaultCellStyle.ForeColor =	Color.Red;
				}
				else
					gridViewDT.Rows[e.RowIndex].DefaultCellStyle.ForeColor =	Color.Blue;
			}
			
			if(gridViewDT.Columns[e.ColumnIndex].Name == "gridDTDateStart" || gridViewDT.Columns[e.ColumnIndex].Name == "gridDTDateEnd")
			{
				ShortFormDateFormat(e);
			}
		}
		
		/// <summary>
		/// Parses the cell text with the current culture and shows day, month and two-digit year.
		/// Text that does not parse keeps its value, with FormattingApplied false.
		/// </summary>
		static void ShortFormDateFormat(DataGridViewCellFormattingEventArgs formatting)
		{
    		if(formatting.Value != null)
    		{
        		try
        		{
            		DateTime date = DateTime.Parse(formatting.Value.ToString());
            		string day = date.ToString("dd/MM/yy");
            		formatting.Value = day;
            		formatting.FormattingApplied = true;
        		}
        		catch(FormatException)
        		{
            		formatting.FormattingApplied = false;
        		}
    		}
    		
		}

		/// <summary>
		/// A non-integer entry in textBoxHH is sent as -1. The result replaces tblDSGiahan_Hethan
		/// and is shown through SetgridViewDT.
		/// </summary>
		private void btTimHH_Click(object sender, EventArgs e)
		{
			int k = -1;
			if(!int.TryParse(textBoxHH.Text,out k))
				k = -1;
			string s = txtMaTheDT.Text;
			gridViewDT.AutoGenerateColumns = false;
			tblDSGiahan_Hethan = TicketMonthProcess.getticketHH(s,k);
			SetgridViewDT(tblDSGiahan_Hethan);
			
		}

		private void gridViewDT_KeyDown(object sender, KeyEventArgs e)
		{
			// Space flips the checkbox in column 0 of every selected row; a null or "False" cell
			// becomes true.
			if(e.KeyData == Keys.Space)
			{
				if(gridViewDT.SelectedRows.Count > 0)
				{
					DataGridViewSelectedRowCollection rs = gridViewDT.SelectedRows;
					foreach(DataGridViewRow x in rs)
					{
						if(x.Cells[0].Value == null ||x.Cells[0].Value.ToString() == "False")
							x.Cells[0].Value = true;
						else
							x.Cells[0].Value =false;
					}
				}
			}
		}

		/// <summary>
		/// Renews to the chosen start and end dates. The rows renewed are those whose column-0
		/// checkbox is set.
		/// </summary>
		private void btGiaHanTheoNgay(object sender, EventArgs e)
		{
			if(gridViewDT.DataSource == null ||gridViewDT.Rows.Count == 0) return;
			
			var rs = MessageBox.Show("Gia hạn "+ gridViewDT.SelectedRows.Count +" dòng đã chọn" ,"Thông báo",MessageBoxButtons.YesNo);
			if(rs == DialogResult.No) return;
			
			
			List<string> listid = new List<string>();
			string strid = "";
			foreach(DataGridViewRow row in gridViewDT.Rows)
			{
				// Unchecked or never-touched rows are skipped; the database key rowid of each
				// checked row is collected.
				if(row.Cells[0].Value == null ||row.Cells[0].Value.ToString().ToLower() =="false")
				{
					continue;
				}
				DataRow r = (row.DataBoundItem as DataRowView).Row;
				string rowid = r["rowid"].ToString();
				listid.Add(rowid);
				strid+=rowid+",";
			}
			strid +="-1";
			TicketMonthProcess.giahanVe(listid, comNgayBDDT.Value, comNgayHetHanDT.Value, nhanvien.NameUser);
			// Runs the search again so renewed tickets show their new status and dates.
			btTimHH_Click(sender, e);
		}
		
		/// <summary>
		/// Same row collection as btGiaHanTheoNgay, but renews by the month count typed in
		/// tbAddMonth.
		/// </summary>
		private void btGiaHanDonThang_Click(object sender, EventArgs e)
		{
			if(gridViewDT.DataSource == null ||gridViewDT.Rows.Count == 0) return;
			
			var rs = MessageBox.Show("Gia hạn "+ gridViewDT.SelectedRows.Count +" dòng đã chọn" ,"Thông báo",MessageBoxButtons.YesNo);
			if(rs == DialogResult.No) return;
			
			
			List<string> listid = new List<string>();
			string strid = "";
			foreach(DataGridViewRow row in gridViewDT.Rows)
			{
				if(row.Cells[0].Value == null ||row.Cells[0].Value.ToString().ToLower() =="false")
				{
					continue;
				}
				DataRow r = (row.DataBoundItem as DataRowView).Row;
				string rowid = r["rowid"].ToString();
				listid.Add(rowid);
				strid+=rowid+",";
			}
			strid +="-1";
			
			TicketMonthProcess.giahanVe(listid,tbAddMonth.Text, nhanvien.NameUser);
			btTimHH_Click(sender, e);
		}
		
		
		//       THẺ THÁNG HỦY

		private void btCapNhatVT_Click(object sender, EventArgs e)
		{
			// Reissues a cancelled ticket with the new STT and ticket id typed in. It passes the
			// old rowid and old id with the new values. On success it updates the grid cells and
			// sets Status to 1. Failure means the new card is already used.
			if(gridViewMatThe.SelectedRows.Count > 0)
			{
    			DataGridViewRow matheDel = gridViewMatThe.SelectedRows[0];
    			DataRow row = (matheDel.DataBoundItem as DataRowView).Row;
    			
				var drs = MessageBox.Show(this, "Bạn có muốn thiết lập lại vé tháng đã hủy này ?", "Cảnh báo",MessageBoxButtons.YesNo);
				if(drs == DialogResult.No) return;
				if(TicketMonthProcess.updateLostTicket(row["rowid"].ToString(), tbSTTVT.Text, row["id"].ToString(), tbMTVT.Text, nhanvien.NameUser))
				{
      				
					DataGridViewRow rowed = gridViewMatThe.SelectedRows[0];
					
    				rowed.Cells["STTMT"].Value = tbSTTVT.Text;
    				rowed.Cells["IDMT"].Value = tbMTVT.Text;
    				matheDel.Cells["Status"].Value = 1;
    			}
				else MessageBox.Show("Thẻ đã được dùng cho xe khác.\nVui lòng chọn thẻ khác");
			}
		}

		private void tabtaoVT_Click(object sender, EventArgs e)
		{
			// Loads the management view through loadriQuanlyVeThang.
			loadriQuanlyVeThang(sender, e);
		}

		
		#region Nhật Ký Vé Tháng
		private void tabNhatKyVeThang_Click(object sender, EventArgs e)
		{
			// The log period defaults to the last month up to now.
			NK_NgayBD.Value = DateTime.Now.AddMonths(-1);
			NK_NgayKT.Value = DateTime.Now;
			
			cb_LoaiThaoTac.DataSource = TicketLogProcess.getLoaiXuLy();
			// The lookup results expose their single column as "Column1".
			cb_LoaiThaoTac.DisplayMember = "Column1";
			
			cb_loaiXe.DataSource = TicketLogProcess.getLoaiXe();
			cb_loaiXe.DisplayMember="Column1";

		}

		private void btXemNhatKy_Click(object sender, EventArgs e)
		{
			gvHeThong_XemThongTin.AutoGenerateColumns = false;
			// The count is taken first with the same filters to guard against large loads.
			int totalTicket = TicketLogProcess.countgetNhatKy(txtTimKiemNK.Text, cb_LoaiThaoTac.Text, cb_loaiXe.Text, NK_NgayBD.Value, NK_NgayKT.Value);
			// At 10000 or more a warning appears. Choosing OK leaves the grid unchanged, and
			// choosing Cancel loads the result anyway.
			if(totalTicket >=10000)
			{
				var rs = MessageBox.Show(this, "Lượt truy vấn quá lớn, bạn có thể thêm tùy chọn để tìm hoặc giảm khoảng thời gian !","Cảnh báo",MessageBoxButtons.OKCancel);
				if(rs == DialogResult.Cancel)
				{
					gvHeThong_XemThongTin.DataSource = TicketLogProcess.getNhatKy(txtTimKiemNK.Text, cb_LoaiThaoTac.Text, cb_loaiXe.Text, NK_NgayBD.Value, NK_NgayKT.Value);
				}
				
			}
			else
			gvHeThong_XemThongTin.DataSource = TicketLogProcess.getNhatKy(txtTimKiemNK.Text, cb_LoaiThaoTac.Text, cb_loaiXe.Text, NK_NgayBD.Value, NK_NgayKT.Value);			
		}
		
		private void btXemNhatKyAll_Click(object sender, EventArgs e)
		{
			gvHeThong_XemThongTin.AutoGenerateColumns = false;
			// Same guard as btXemNhatKy_Click, but over all dates.
			int totalTicket = TicketLogProcess.countGetNhatKyAll(txtTimKiemNK.Text, cb_LoaiThaoTac.Text, cb_loaiXe.Text);
			if(totalTicket >=10000)
			{
				var rs = MessageBox.Show(this, "Lượt truy vấn quá lớn, bạn có thể thêm tùy chọn để tìm hoặc giảm khoảng thời gian !","Cảnh báo",MessageBoxButtons.OKCancel);
				if(rs == DialogResult.Cancel)
				{
					gvHeThong_XemThongTin.DataSource = TicketLogProcess.getNhatKyAll(txtTimKiemNK.Text, cb_LoaiThaoTac.Text, cb_loaiXe.Text);
				}
				
			}
			else
			gvHeThong_XemThongTin.DataSource = TicketLogProcess.getNhatKyAll(txtTimKiemNK.Text, cb_LoaiThaoTac.Text, cb_loaiXe.Text);			
		}

		/// <summary>
		/// Fills the detail boxes from the first selected log row.
		/// </summary>
		private void gvHeThong_XemThongTin_SelectionChanged(object sender, EventArgs e)
		{
			if(gvHeThong_XemThongTin.SelectedRows.Count > 0)
			{
				DataGridViewRow dgvdata = gvHeThong_XemThongTin.SelectedRows[0];
				DataRow row = (dgvdata.DataBoundItem as DataRowView).Row;
				
				txtLoaiXL.Text = row["processtype"].ToString();
    			txtNgayXL.Text = row["dateprocess"].ToString();
    			txtNguoiXuLy.Text = row["account"].ToString();
    			
    			txtMTNK.Text = row["id"].ToString();
    			txtBSNK.Text = row["digit"].ToString();
    			txtTenNK.Text = row["tenkh"].ToString();
    			txtCmndNK.Text = row["CMND"].ToString();
    			txtEmailNK.Text = row["email"].ToString();
    			
    			txtCanHoNK.Text = row["address"].ToString();
    			txtLoaiXeNK.Text = row["idpart"].ToString();
    			txtHXNK.Text = row["carkind"].ToString();
    			txtNgayBDNK.Text = row["datestart"].ToString();
    			txtNgayKTNK.Text = row["dateend"].ToString();
    			txtGhiChuNK.Text = row["note"].ToString();
    			
    			// The picture is loaded by its stored key from "HinhVeThang"; an empty key, a null
    			// result or any error clears it.
    			if(row["Images"].ToString() != "")
    			try
    			{
    				Bitmap dd = SaveDb.ShowTictketImages("HinhVeThang", row["Images"].ToString());
    				if(dd !=null)
						PicImages.Image = dd;
					else PicImages.Image = null;
    			}
    			catch
    			{
    				PicImages.Image = null;
					
    			}
				else PicImages.Image = null;
				
				
				
				
				
			}
		}

		#endregion
		
		/// <summary>
		/// Loads the settings record into the controls, then fills the black box grid. Nothing
		/// changes if no record is returned.
		/// </summary>
		private void tabCauHinhCoBan_Click(object sender, EventArgs e)
		{
			SetCard card = SetCardProcess.getSetCard();
			if(card != null)
			{
				lblTitle.Text = card.Title;
				// Kind "0", "1" and "2" pick a radio button; any other value picks radioButton1,
				// matching the "3" btLuu_Click writes.
				switch(card.Kind)
				{
					case "0": rbtn_Free.Checked = true;
						break;
					case "1": rbtn_EvleVan.Checked = true;
						break;
					case "2": rbtn_Normal.Checked = true;
						break;
					default: radioButton1.Checked = true;
						break;
				}
				
				// The mapping is inverted: a stored false checks cbCanhBaoHH, mirroring
				// btLuu_Click, which writes "False" when it is checked.
				switch(card.IsGetMoneyTicket)
				{
					case "False": case "false": case "0": 	cbCanhBaoHH.Checked = true;
						break;
					default: cbCanhBaoHH.Checked = false;
						break;
				}
					
				switch(card.IsEmSaveLostTicket)
				{
					case "False": case "false": case "0": cbNVLuuMatThe.Checked = false;
						break;
					default :  cbNVLuuMatThe.Checked = true;
						break;
				}
					
				switch(card.IsSeeReport)
				{
					case "False": case "false": case "0": 	cbNVTKDoanhThu.Checked = false; gbGioiHanBCDthu.Enabled = false;
						break;
					default:  cbNVTKDoanhThu.Checked = true; gbGioiHanBCDthu.Enabled = true;
						break;
				}
				int day = 0;
				// A value above 1 turns the limit on: "7" checks rGioiHanBC and shows 7, while
				// "1", "0" or non-numeric text selects rkGioiHanBC.
				if(int.TryParse(card.NumberOfDay, out day ))
				{
					if(day > 1)
					{
						rGioiHanBC.Checked = true;
						tbSoNgayGH.Text = day.ToString();
					}
					else rkGioiHanBC.Checked = true;
				}
				else rkGioiHanBC.Checked = true;
				
				int lostMoney = 0;
				// Unparsable numbers show as 0 here and in the fields below.
				int.TryParse(card.LostCard,out lostMoney);
				tbTienMatThe.Text = lostMoney.ToString();
				
				int totalSpace = 0;
				int.TryParse(card.TotalSpace,out totalSpace);
				tbTotalSpace.Text = totalSpace.ToString();
				
				int ticketSpace = 0;
				int.TryParse(card.TicketSpace,out ticketSpace);
				tbTicketSpace.Text = ticketSpace.ToString();
				
				int limit = 0;
				int.TryParse(card.TicketLimit,out limit);
				tbLimit.Text = limit.ToString();
				
				int nightlimit = 0;
				int.TryParse(card.NightLitmit,out nightlimit);
				tbNightLimit.Text = nightlimit.ToString();
				
				
				string titleReport = "";
				titleReport = card.TitleReport;
				tbTitleReport.Text = titleReport.ToString();
				
				
				
				string logo = card.Logo;
				
				try
				{
					if(logo.ToString() != "")
						qlLogo.Image = (Bitmap)SaveDb.ShowTictketImages("HinhLogo",logo).Clone();
					else
						qlLogo.Image = null;
				}
				catch
				{
					qlLogo.Image = null;
				}
				gridHopDen.DataSource = BlackBoxProcess.getBlackBox();
				
			}
			
		}
		
		private void gbGioiHanBCDthu_Enter(object sender, EventArgs e)
		{
			
		}
		
		private void cbNVTKDoanhThu_CheckedChanged(object sender, EventArgs e)
		{
			// Report limits can be edited only while the report permission is checked.
			if(cbNVTKDoanhThu.Checked)
     		gbGioiHanBCDthu.Enabled = true;
			else gbGioiHanBCDthu.Enabled = false;
		}

		/// <summary>
		/// Builds a settings record from the controls, the reverse of tabCauHinhCoBan_Click, and
		/// saves it with the acting user.
		/// </summary>
		private void btLuu_Click(object sender, EventArgs e)
		{
			SetCard card = new SetCard();
			
			card.Title = lblTitle.Text;
			// When none of the three buttons is checked, Kind is "3".
			if(rbtn_Free.Checked)
    			card.Kind = "0";
			else if(rbtn_EvleVan.Checked)
    			card.Kind = "1";
			else if(rbtn_Normal.Checked)
    			card.Kind = "2";
			else
    			card.Kind = "3";
	
			if(cbCanhBaoHH.Checked)
    			card.IsGetMoneyTicket ="False";
   			else
    			card.IsGetMoneyTicket ="True";
			if(cbNVLuuMatThe.Checked)
    			card.IsEmSaveLostTicket = "True";
			else card.IsEmSaveLostTicket = "False";
    		
			
			if(cbNVTKDoanhThu.Checked)
    			card.IsSeeReport = "True";
			else
    			card.IsSeeReport = "False";
				
				
				int numday = 0;
			// A day limit is kept only when it parses, rkGioiHanBC is off and it is above 1.
			// Entering 1 stores "0" and clears the box.
			if(int.TryParse(tbSoNgayGH.Text, out numday) && !rkGioiHanBC.Checked)
			{	
				if(numday > 1)
    				card.NumberOfDay = numday.ToString();
    			else
    				card.NumberOfDay = "0";
    				
			}
			else card.NumberOfDay = "0";

			if(card.NumberOfDay == "0")
    			tbSoNgayGH.Text = "";
    		
			// Unparsable numbers are saved as "0" here and in the fields below.
			int lostCard = 0;
			int.TryParse(tbTienMatThe.Text, out lostCard);
			card.LostCard = lostCard.ToString();
			
			int totalSpace = 0;
			int.TryParse(tbTotalSpace.Text, out totalSpace);
			card.TotalSpace = totalSpace.ToString();
			
			int ticketSpace = 0;
			int.TryParse(tbTicketSpace.Text, out ticketSpace);
			card.TicketSpace = ticketSpace.ToString();
			
			int ticketlimit = 0;
			int.TryParse(tbLimit.Text, out ticketlimit);
			card.TicketLimit = ticketlimit.ToString();
			
			int nightlimit = 0;
			int.TryParse(tbNightLimit.Text, out nightlimit);
			card.NightLitmit = nightlimit.ToString();
			
			string titleRp = tbTitleReport.Text;
			card.TitleReport = titleRp;

			// With a logo present, its key is always "Logo", and the image is written only when
			// ThemHinh is set. Without one, Logo is left unset.
			if(qlLogo.Image != null)
			{
				card.Logo = "Logo";
				
				if(ThemHinh)
					if(qlLogo.Image !=null)
					{
						Bitmap imgTemp = (Bitmap)qlLogo.Image.Clone();
						SaveDb.SaveTictketImages("HinhLogo", card.Logo, imgTemp);
					}
			}
    		
			
			
			if(SetCardProcess.updateSetCard(card,nhanvien))
    			this.Invoke((MethodInvoker)delegate{
			             
    			                                       MessageBox.Show("Cập nhật thành công");
    			
    			});
		}
	}
}
