/*
 * Manages a form's vehicle types, smart cards, revenue reports and parking price formulas.
 * buttonX1_Click loads the shared tables tbLoaiXe, tbDSThe and tbDSTongThe. The search, selection
 * and export handlers then filter and read those tables, so it has to run before them. The card
 * create and save handlers swap the changed row into tbDSThe and reload the totals from the data
 * layer. Export work runs on worker threads and shows the picture boxes through SetVisible, which
 * moves itself onto the UI thread. Both price handlers compare the stored formula with the form
 * values, log any differences, save through accessData and then sync tbGiaTriTien.
 */
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using LorveLio.C.Controller;

namespace LorveLio
{
	public partial class MainForm1 : Form
	{
		/// <summary>
		/// Only clears the code and name inputs for a new vehicle type. Nothing is saved or
		/// reloaded here.
		/// </summary>
		private void buttonX27_Click(object sender, EventArgs e)
		{
			i_TaoLoaiXe_Kyhieu.Text = "";
			i_TaoLoaiXe_Ten.Text = "";
		}

		/// <summary>
		/// All deletion logic, including what gets deleted and how it is confirmed, lives in
		/// deleteLoaiXe.
		/// </summary>
		private void btnXoaLoaiXe_Click(object sender, EventArgs e)
		{
			deleteLoaiXe();
		}

		private void tabTaoThe_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Inserts a card as soon as the code box holds exactly 8 characters, with no save button.
		/// Any other length, including the empty text set after a successful insert, returns at
		/// once.
		/// </summary>
		private void txtTheChip_MaThe_TextChanged(object sender, EventArgs e)
		{
			if (txtTheChip_MaThe.Text.Length != 8)
			{
				return;
			}
			// Any exception in this block ends in the same message box. This covers a non-numeric
			// STT, no selected type (SelectedValue null) and a failure inside InsertSmartCard.
			try
			{
				SmartCardProcess smartCardProcess = new SmartCardProcess();
				smartCardProcess.smartCard.Id = txtTheChip_MaThe.Text;
				smartCardProcess.smartCard.Identify = int.Parse(tbTaoTheChip_STT.Text);
				smartCardProcess.smartCard.Type = int.Parse(cbLoaiXeThem.SelectedValue.ToString());
				smartCardProcess.smartCard.Using = cbTaoTheChipUsing.Checked;
				SmartCardStatus smartCardStatus = smartCardProcess.InsertSmartCard();
				// A duplicate code only shows the marker. The inputs are kept so the user can
				// correct the code.
				if (smartCardStatus == SmartCardStatus.trungmathe)
				{
					lbdatontaithe.Text = "(*) đã tồn tại";
				}
                else if (smartCardStatus == SmartCardStatus.thanhcong)
                {
                    lbdatontaithe.Text = "";
                    // Moves the sequence number forward for the next card: after inserting STT 41
                    // the box shows 42. Clearing the code box fires this handler again with length
                    // 0, which returns.
                    this.tbTaoTheChip_STT.Text = (int.Parse(this.tbTaoTheChip_STT.Text) + 1).ToString();
                    this.txtTheChip_MaThe.Text = "";
                    // Re-reads the stored row instead of building one from the form, so tbDSThe
                    // gets every column the source supplies, such as typename, which
                    // btTimTheChipLuu_Click reads later.
                    DataRow smartCardRow = SmartCardProcess.getSmartCardRow(smartCardProcess.smartCard.Id);
                    if (smartCardRow != null)
                    {
                        this.tbDSThe.ImportRow(smartCardRow);
                    }
                    // Setting DataSource again refreshes the card grid. The totals table is
                    // fetched again rather than adjusted in memory.
                    this.btImportDSXe.AutoGenerateColumns = false;
                    this.btImportDSXe.DataSource = this.tbDSThe;
                    this.tbDSTongThe = SmartCardProcess.getTotalSmartCard();
                    this.gridViewDSTongThe.AutoGenerateColumns = false;
                    this.gridViewDSTongThe.DataSource = this.tbDSTongThe;
                    // The log records the machine, the operator name, the time and the new card's
                    // fields. It is written only on the success path.
                    Log log = new Log();
                    log.loaiThaoTac = "Tạo mới thẻ ";
                    log.may = Environment.MachineName;
                    log.nguoiXuLy = nhanvien.NameUser;
                    log.ngayXuLy = DateTime.Now;
                    log.thongTin = "Tạo mới thẻ";
                    log.thongTin = log.thongTin + "\n   -STT : " + smartCardProcess.smartCard.Identify.ToString();
                    log.thongTin = log.thongTin + "\n   -Mã thẻ : " + smartCardProcess.smartCard.Id;
                    log.thongTin = log.thongTin + "\n   -Loại thẻ : " + this.cbLoaiXeThem.Text;
                    log.thongTin = log.thongTin + "\n   -Sủ dụng : " + smartCardProcess.smartCard.Using.ToString();
                    LogProcess.insertLog(log);
                }
                else
                {
                    // Any status other than duplicate or success ends here.
                    lbdatontaithe.Text = "Lỗi xử lý";
                }
            }
            catch
			{
				MessageBox.Show(this, "Vui lòng kiểm tra thông tin");
			}
		}

		/// <summary>
		/// Loads every table the card screens use. The type table feeds the grid and both combos,
		/// getMaxSmartCard gives the next STT, tbDSThe gets the full card list and tbDSTongThe gets
		/// the totals.
		/// </summary>
		private void buttonX1_Click(object sender, EventArgs e)
		{
			tbLoaiXe = PartProcess.getPart();
			gridLoaiXe.AutoGenerateColumns = false;
			gridLoaiXe.DataSource = tbLoaiXe;
			// Both combos share the same DataTable instance. The id ValueMember is what the create
			// and save handlers parse as the card type.
			cbLoaiXeThem.DataSource = tbLoaiXe;
			cbLoaiXeThem.ValueMember = "id";
			cbLoaiXeThem.DisplayMember = "name";
			cbLoaiXeTim.DataSource = tbLoaiXe;
			cbLoaiXeTim.ValueMember = "id";
			cbLoaiXeTim.DisplayMember = "name";
			// Whatever getMaxSmartCard returns is shown as-is and becomes the STT of the next card
			// created.
			tbTaoTheChip_STT.Text = SmartCardProcess.getMaxSmartCard().ToString();
			txtTheChip_MaThe.Text = "";
			tbDSThe = SmartCardProcess.getSmartCard();
			btImportDSXe.AutoGenerateColumns = false;
			btImportDSXe.DataSource = tbDSThe;
			tbDSTongThe = SmartCardProcess.getTotalSmartCard();
			gridViewDSTongThe.AutoGenerateColumns = false;
			gridViewDSTongThe.DataSource = tbDSTongThe;
		}

		/// <summary>
		/// Each totals row acts as a filter on the card list. Type -3 shows cards with using 0 or
		/// 1, -2 shows unused only and -1 shows used only. Any other row matches both its type and
		/// its using value: a row with type 4 and using 1 gives "type = 4 and using = 1".
		/// </summary>
		private void gridViewDSTongThe_SelectionChanged(object sender, EventArgs e)
		{
			if (gridViewDSTongThe.SelectedRows.Count == 0)
			{
				return;
			}
			DataGridViewRow dataGridViewRow = gridViewDSTongThe.SelectedRows[0];
			DataRow row = (dataGridViewRow.DataBoundItem as DataRowView).Row;
			string type = row["type"].ToString();
			string usingValue = row["using"].ToString();
			if (type == "-3")
			{
				tbDSThe.DefaultView.RowFilter = "using = 0 or using = 1";
				// ToTable copies the filtered view into a new table, so the grid shows a snapshot.
				// The filter stays on tbDSThe.DefaultView, so ExcelExport later exports this same
				// subset.
				btImportDSXe.DataSource = tbDSThe.DefaultView.ToTable();
			}
			else if (type == "-2")
			{
				tbDSThe.DefaultView.RowFilter = "using = 0";
				btImportDSXe.DataSource = tbDSThe.DefaultView.ToTable();
			}
			else if (type == "-1")
			{
				tbDSThe.DefaultView.RowFilter = "using = 1";
				btImportDSXe.DataSource = tbDSThe.DefaultView.ToTable();
			}
			else
			{
				tbDSThe.DefaultView.RowFilter = "type = " + type + " and using = " + usingValue;
				btImportDSXe.DataSource = tbDSThe.DefaultView.ToTable();
			}
			// Scrolls to the last row so the end of the list is visible. With zero or one row
			// there is nothing to scroll.
			if (btImportDSXe.Rows.Count > 1)
			{
				btImportDSXe.FirstDisplayedScrollingRowIndex = btImportDSXe.Rows.Count - 1;
			}
		}

		/// <summary>
		/// Text of 1 to 7 characters is matched against the STT (identify). Exactly 8 characters is
		/// matched against the card code. Empty text or more than 8 characters shows every card
		/// with using 0 or 1.
		/// </summary>
		private void tb_timKiemTheChip_TextChanged(object sender, EventArgs e)
		{
			if (tb_timKiemTheChip.Text.Length < 8 && tb_timKiemTheChip.Text.Length > 0)
			{
				// Non-numeric text builds an expression such as "identify = ab", which the filter
				// rejects. The catch then returns and leaves the previous filter and grid
				// unchanged.
				try
				{
					tbDSThe.DefaultView.RowFilter = "identify = " + tb_timKiemTheChip.Text;
					btImportDSXe.DataSource = tbDSThe.DefaultView.ToTable();
					return;
				}
				catch
				{
					return;
				}
			}
			if (tb_timKiemTheChip.Text.Length == 8)
			{
				// Doubling single quotes keeps a code that contains ' inside the string literal of
				// the filter expression.
				tbDSThe.DefaultView.RowFilter = "id = '" + tb_timKiemTheChip.Text.Replace("'", "''") + "'";
				btImportDSXe.DataSource = tbDSThe.DefaultView.ToTable();
				return;
			}
			tbDSThe.DefaultView.RowFilter = "using = 0 or using = 1";
			btImportDSXe.DataSource = tbDSThe.DefaultView.ToTable();
		}

		/// <summary>
		/// Copies the selected card's fields into the edit controls. With no selection the controls
		/// keep their old values.
		/// </summary>
		private void gridViewTheChipTim_SelectionChanged(object sender, EventArgs e)
		{
			if (btImportDSXe.SelectedRows.Count == 0)
			{
				return;
			}
			BindingTheChip();
		}

		/// <summary>
		/// The caller guarantees that at least one row is selected. bool.Parse accepts only "True"
		/// or "False" in any case, so the Using column has to render that way or parsing throws.
		/// </summary>
		private void BindingTheChip()
		{
			DataGridViewRow dataGridViewRow = btImportDSXe.SelectedRows[0];
			DataRow row = (dataGridViewRow.DataBoundItem as DataRowView).Row;
			tbTimTheChipSTT.Text = row["identify"].ToString();
			tb_timKiemTheChipMa.Text = row["id"].ToString();
			cbLoaiXeTim.SelectedValue = row["type"].ToString();
			cbTimTheChipUsing.Checked = bool.Parse(row["Using"].ToString());
		}

		/// <summary>
		/// Saves the edits to the selected card. value is the old code, read from cell index 1, so
		/// this depends on the grid's column order.
		/// </summary>
		private void btTimTheChipLuu_Click(object sender, EventArgs e)
		{
			if (btImportDSXe.SelectedRows.Count == 0)
			{
				return;
			}
			DataGridViewRow dataGridViewRow = btImportDSXe.SelectedRows[0];
			string value = dataGridViewRow.Cells[1].Value.ToString();
			// The stored record is fetched before the update so the log can show old -> new
			// values.
			SmartCardM smartCardbyId = SmartCardProcess.getSmartCardbyId(value);
			// Finds the in-memory row by the old code so it can be replaced once the update
			// succeeds.
			DataRow dataRow = tbDSThe.Select("id='" + value + "'")[0];
			if (dataRow == null)
			{
				return;
			}
			try
			{
				SmartCardProcess smartCardProcess = new SmartCardProcess();
				// The code may be changed here. UpdateSmartCard gets the old code separately to
				// locate the record.
				smartCardProcess.smartCard.Id = tb_timKiemTheChipMa.Text;
				smartCardProcess.smartCard.Identify = int.Parse(tbTimTheChipSTT.Text);
				smartCardProcess.smartCard.Type = int.Parse(cbLoaiXeTim.SelectedValue.ToString());
				smartCardProcess.smartCard.Using = cbTimTheChipUsing.Checked;
				SmartCardStatus smartCardStatus = smartCardProcess.UpdateSmartCard(smartCardProcess.smartCard, value);
				SmartCardProcess.getSmartCard(value);
				if (smartCardStatus == SmartCardStatus.thanhcong)
				{
					// The old type name is captured before the row is removed. The new name is
					// taken from the combo's display text.
					string oldTypeName = dataRow["typename"].ToString();
					// The fresh row is looked up by the new code, so a renamed card reappears
					// under its new code.
					tbDSThe.Rows.Remove(dataRow);
					dataRow = SmartCardProcess.getSmartCardRow(smartCardProcess.smartCard.Id);
					tbDSThe.ImportRow(dataRow);
					btImportDSXe.AutoGenerateColumns = false;
					btImportDSXe.DataSource = tbDSThe;
					tbDSTongThe = SmartCardProcess.getTotalSmartCard();
					gridViewDSTongThe.AutoGenerateColumns = false;
					gridViewDSTongThe.DataSource = tbDSTongThe;
					Log log = new Log();
					log.loaiThaoTac = "Cập nhật danh sách thẻ ";
					log.may = Environment.MachineName;
					log.nguoiXuLy = nhanvien.NameUser;
					log.ngayXuLy = DateTime.Now;
					log.thongTin = "Chỉnh sửa thông tin thẻ : " + value;
					// flag makes the log entry depend on at least one field changing. If only
					// Using goes from False to True, the log holds one line ending "False ->
					// True". A save with no differences writes no log.
					bool flag = false;
					if (smartCardProcess.smartCard.Identify != smartCardbyId.Identify)
					{
						log.thongTin = log.thongTin + "\n   -STT : " + smartCardbyId.Identify.ToString() + " -> " + smartCardProcess.smartCard.Identify.ToString();
						flag = true;
					}
					if (smartCardProcess.smartCard.Id != smartCardbyId.Id)
					{
						log.thongTin = string.Concat(new string[]
						{
							log.thongTin, 
							"\n   -Mã thẻ : ", 
							smartCardbyId.Id.ToString(), 
							" -> ", 
							smartCardProcess.smartCard.Id.ToString()
						});
						flag = true;
					}
					if (smartCardProcess.smartCard.Type != smartCardbyId.Type)
					{
						log.thongTin = string.Concat(new string[]
						{
							log.thongTin, 
							"\n   -Loại thẻ : ", 
							oldTypeName, 
							" -> ", 
							cbLoaiXeTim.Text
						});
						flag = true;
					}
					if (smartCardProcess.smartCard.Using != smartCardbyId.Using)
					{
						log.thongTin = string.Concat(new string[]
						{
							log.thongTin, 
							"\n   -Sủ dụng : ", 
							smartCardbyId.Using.ToString(), 
							" -> ", 
							smartCardProcess.smartCard.Using.ToString()
						});
						flag = true;
					}
					if (flag)
					{
						LogProcess.insertLog(log);
					}
				}
				else
				{
					// Every non-success status is shown as the duplicate-code marker.
					lbltrungmathetim.Text = "(*) trùng mã thẻ";
				}
			}
			catch
			{
				MessageBox.Show(this, "Vui lòng kiểm tra thông tin");
			}
		}

		/// <summary>
		/// Shows or hides the eight picture boxes used as indicators around long work. Called from
		/// a worker thread, it calls itself again through Invoke, which blocks until the UI thread
		/// has applied the change. On the UI thread it sets them directly.
		/// </summary>
		private void SetVisible(bool visible)
		{
			if (pictureBox8.InvokeRequired || pictureBox2.InvokeRequired || pictureBox1.InvokeRequired || pictureBox4.InvokeRequired || pictureBox10.InvokeRequired || pictureBox5.InvokeRequired || pictureBox7.InvokeRequired || pictureBox6.InvokeRequired)
			{
				MainForm1.SetPictureVisible method = new MainForm1.SetPictureVisible(SetVisible);
				Invoke(method, new object[]
				{
					visible
				});
				return;
			}
			pictureBox8.Visible = visible;
			pictureBox2.Visible = visible;
			pictureBox1.Visible = visible;
			pictureBox4.Visible = visible;
			pictureBox10.Visible = visible;
			pictureBox5.Visible = visible;
			pictureBox7.Visible = visible;
			pictureBox6.Visible = visible;
		}

		/// <summary>
		/// Uses the same Invoke pattern to set gridViewQLTT's data source from any thread.
		/// </summary>
		private void SetGridViewQLTT(DataTable table)
		{
			if (gridViewQLTT.InvokeRequired)
			{
				MainForm1.SetDataSource method = new MainForm1.SetDataSource(SetGridViewQLTT);
				Invoke(method, new object[]
				{
					table
				});
				return;
			}
			gridViewQLTT.DataSource = table;
		}

		/// <summary>
		/// Same marshalling pattern, for gridViewDT.
		/// </summary>
		private void SetgridViewDT(DataTable table)
		{
			if (gridViewDT.InvokeRequired)
			{
				MainForm1.SetDataSource method = new MainForm1.SetDataSource(SetgridViewDT);
				Invoke(method, new object[]
				{
					table
				});
				return;
			}
			gridViewDT.DataSource = table;
		}

		/// <summary>
		/// Same marshalling pattern, for gridKH.
		/// </summary>
		private void SetgridViewKH(DataTable table)
		{
			if (gridKH.InvokeRequired)
			{
				MainForm1.SetDataSource method = new MainForm1.SetDataSource(SetgridViewKH);
				Invoke(method, new object[]
				{
					table
				});
				return;
			}
			gridKH.DataSource = table;
		}

		/// <summary>
		/// Same marshalling pattern, for gridKHT.
		/// </summary>
		private void SetgridViewKHT(DataTable table)
		{
			if (gridKHT.InvokeRequired)
			{
				MainForm1.SetDataSource method = new MainForm1.SetDataSource(SetgridViewKHT);
				Invoke(method, new object[]
				{
					table
				});
				return;
			}
			gridKHT.DataSource = table;
		}

		/// <summary>
		/// Runs on the worker thread started by btDanhSachExcelThe_Click. It exports the totals
		/// together with tbDSThe as currently filtered, so the file matches the last filter applied
		/// in the card grid.
		/// </summary>
		private void ExcelExport()
		{
			SetVisible(true);
			ExcelController.Excel_ThongTinTheXe(tbDSTongThe, tbDSThe.DefaultView.ToTable());
			SetVisible(false);
		}

		private void btDanhSachExcelThe_Click(object sender, EventArgs e)
		{
			Thread thread = new Thread(new ThreadStart(ExcelExport));
			thread.Start();
		}

		/// <summary>
		/// Each time the create tab is clicked, reloads the types into the add combo, clears the
		/// duplicate marker, fetches a fresh STT and empties the code box. Emptying the box
		/// triggers the code handler, which returns.
		/// </summary>
		private void tabTaoThe_Click_1(object sender, EventArgs e)
		{
			DataTable dataTable = null;
			if (dataTable == null)
			{
				dataTable = PartProcess.getPart();
			}
			cbLoaiXeThem.DataSource = dataTable;
			cbLoaiXeThem.ValueMember = "id";
			cbLoaiXeThem.DisplayMember = "name";
			lbdatontaithe.Text = "";
			tbTaoTheChip_STT.Text = SmartCardProcess.getMaxSmartCard().ToString();
			txtTheChip_MaThe.Text = "";
		}

		/// <summary>
		/// The worker thread is set to a single-threaded apartment before it starts. Windows Forms
		/// requires this for COM-based components and dialogs used on that thread.
		/// </summary>
		private void btExportDSThe_Click(object sender, EventArgs e)
		{
			Thread thread = new Thread(new ThreadStart(pExportDSThe));
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
		}

		/// <summary>
		/// The import runs on the UI thread, so the file dialog is modal to this form and
		/// SetVisible takes its direct path.
		/// </summary>
		private void ImportDSThe_Click(object sender, EventArgs e)
		{
			pImportDSThe();
		}

		private void pImportDSThe()
		{
			SetVisible(true);
			try
			{
				OpenFileDialog openFileDialog = new OpenFileDialog();
				// Offers two file types, .xls and .xlsx.
				openFileDialog.Filter = "Excel 2003 (*.xls)|*.xls| Excel 2007 (*.xlsx)|*.xlsx";
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					DataTable dataTable = ExcelController.ReadExcel(openFileDialog.FileName, openFileDialog.SafeFileName);
					bool flag = false;
					// A null or empty sheet skips the import. flag stays false and no completion
					// message appears.
					if (dataTable != null && dataTable.Rows.Count > 0)
					{
						flag = SmartCardProcess.importExcel(dataTable);
					}
					if (flag)
					{
						MessageBox.Show(this, "Import File Excel đã hoàn thành.");
					}
				}
				// The log entry is written after the dialog whether or not a file was chosen or
				// imported, as long as nothing threw.
				Log log = new Log();
				log.loaiThaoTac = "Import danh sách thẻ ";
				log.may = Environment.MachineName;
				log.nguoiXuLy = nhanvien.NameUser;
				log.ngayXuLy = DateTime.Now;
				log.thongTin = "Import danh sách thẻ : ";
				LogProcess.insertLog(log);
			}
			catch (Exception)
			{
			}
			// Hides the indicators after the try, so they are hidden even when an exception was
			// swallowed.
			SetVisible(false);
		}

		/// <summary>
		/// Fetches the export table from the data layer and hands it to ExcelController, with the
		/// indicators shown for the duration.
		/// </summary>
		private void pExportDSThe()
		{
			SetVisible(true);
			ExcelController.ExportDSThe(SmartCardProcess.getSmartCardExport());
			SetVisible(false);
		}

		/// <summary>
		/// Builds the time window and the shift filter fragments, stores getCa's result in the
		/// getca field and binds the report. Any exception is swallowed and the grid keeps its old
		/// data.
		/// </summary>
		private void btDoDoanhThu_Click(object sender, EventArgs e)
		{
			try
			{
				string timeStart = getTimeStart();
				string timeEnd = getTimeEnd();
				string idIn = getIdIn();
				this.getca = getCa();
				string idOut = getIdOut();
				gridViewThongKe.AutoGenerateColumns = false;
				gridViewThongKe.DataSource = CarProcess.getReportTotal(timeStart, timeEnd, idIn, idOut);
			}
			catch
			{
			}
		}

		/// <summary>
		/// In single-day mode (ra1NGAY) the window starts at NGAYDO's date and GIODO's time.
		/// Otherwise it starts at NGAYBD and GIOBD. Seconds are forced to 00, so a time of 07:30:45
		/// becomes "07:30:00" after the yyyy-MM-dd date.
		/// </summary>
		private string getTimeStart()
		{
			string result = "";
			DateTime minValue = DateTime.MinValue;
			string str = "00:00:00";
			if (ra1NGAY.Checked)
			{
				minValue = NGAYDO.Value;
				str = GIODO.Value.ToString("HH:mm:00");
			}
			else
			{
				minValue = NGAYBD.Value;
				str = GIOBD.Value.ToString("HH:mm:00");
			}
			result = minValue.ToString("yyyy-MM-dd") + " " + str;
			return result;
		}

		/// <summary>
		/// In single-day mode the end is the same clock time one day later, giving a 24-hour
		/// window: 07:30 on day D to 07:30 on day D+1. Otherwise the end is NGAYKT and GIOKT.
		/// </summary>
		private string getTimeEnd()
		{
			string result = "";
			DateTime minValue = DateTime.MinValue;
			string str = "00:00:00";
			if (ra1NGAY.Checked)
			{
				minValue = NGAYDO.Value.AddDays(1.0);
				str = GIODO.Value.ToString("HH:mm:00");
			}
			else
			{
				minValue = NGAYKT.Value;
				str = GIOKT.Value.ToString("HH:mm:00");
			}
			result = minValue.ToString("yyyy-MM-dd") + " " + str;
			return result;
		}

		/// <summary>
		/// Returns an empty string when the combo reads "tất cả", compared case-insensitively.
		/// Otherwise it returns " and idin = '&lt;text&gt;'" with quotes doubled. The leading " and
		/// " means it is appended to an existing condition.
		/// </summary>
		private string getIdIn()
		{
			string result = "";
			if (cb_chonca.Text.ToLower() == "tất cả")
			{
				result = "";
			}
			else
			{
				result = " and idin = '" + cb_chonca.Text.Replace("'", "''") + "'";
			}
			return result;
		}

		/// <summary>
		/// Same rule as getIdIn, applied to the idout column.
		/// </summary>
		private string getIdOut()
		{
			string result = "";
			if (cb_chonca.Text.ToLower() == "tất cả")
			{
				result = "";
			}
			else
			{
				result = " and idout = '" + cb_chonca.Text.Replace("'", "''") + "'";
			}
			return result;
		}

		/// <summary>
		/// Fetches the dataset of cars currently present and opens it in Excel. This runs on the UI
		/// thread without the indicators.
		/// </summary>
		private void btXemXeTon_Click(object sender, EventArgs e)
		{
			DataSet carExist = CarProcess.getCarExist();
			ExcelController.Excel_ThongTinXeTon(carExist);
		}

		/// <summary>
		/// The edit and cancel buttons only toggle Enabled on the group box. Nothing is loaded or
		/// saved.
		/// </summary>
		private void bt_ChinhSuaTT1_Click(object sender, EventArgs e)
		{
			groupBoxLoaiXe.Enabled = true;
		}

		/// <summary>
		/// Only disables the group. No values are saved here.
		/// </summary>
		private void btnCapNhatGioDem_Click(object sender, EventArgs e)
		{
			groupBoxLoaiXe.Enabled = false;
		}

		/// <summary>
		/// Saves price formula "1" for the selected vehicle type from the numeric inputs, turned
		/// into strings. The stored record for the same formula and type is loaded so that every
		/// changed field can be logged as old -&gt; new.
		/// </summary>
		private void btnCapNhatGia_Click(object sender, EventArgs e)
		{
			ComputerProcess computerProcess = new ComputerProcess();
			computerProcess.computer.ID = "1";
			computerProcess.computer.IdPart = cbxLoaiXe.SelectedValue.ToString();
			computerProcess.computer.Normal1 = inputGiaThuong.Value.ToString();
			computerProcess.computer.Normal2 = inputGiaDem.Value.ToString();
			computerProcess.computer.Normal3 = inputNgayDem.Value.ToString();
			computerProcess.computer.HourBegin = inputTGDBD.Value.ToString();
			computerProcess.computer.HourEnd = inputTGDKT.Value.ToString();
			computerProcess.computer.PhuThuBD = inputPhuThuBD.Value.ToString();
			computerProcess.computer.PhuThuKT = inputPhuThuKT.Value.ToString();
			computerProcess.computer.PhuThuCost = inputPhuThuCost.Value.ToString();
			// Formula 1 always saves "0" here. Only formula 2 lets the user choose a value.
			computerProcess.computer.IsCongDon = "0";
			computerProcess.computer.UnitTicketLimit = sChukyCV.Value.ToString();
			computerProcess.computer.MoneyTicketLimit = inputGiaVTCV.Value.ToString();
			Computer computer = ComputerProcess.getComputer("1", computerProcess.computer.IdPart);
			// With no stored record, a new Computer holds the old side of every comparison, so
			// each field that differs from its default is logged.
			if (computer == null)
			{
				computer = new Computer();
			}
			Log log = new Log();
			log.loaiThaoTac = "Chỉnh sửa giá tiền gửi xe";
			log.may = Environment.MachineName;
			log.nguoiXuLy = nhanvien.NameUser;
			log.ngayXuLy = DateTime.Now;
			log.thongTin = "Công thức tính tiền công văn";
			log.thongTin = log.thongTin + "\n   -Loại xe " + cbxLoaiXe.Text;
			bool flag = false;
			// The comparisons are string equality, so a value counts as changed whenever its text
			// differs from the stored text.
			if (computerProcess.computer.HourBegin != computer.HourBegin)
			{
				log.thongTin = string.Concat(new string[]
				{
					log.thongTin, 
					"\n   -Giờ bắt đầu đêm: ", 
					computer.HourBegin.ToString(), 
					" -> ", 
					computerProcess.computer.HourBegin.ToString()
				});
				flag = true;
			}
			if (computerProcess.computer.HourEnd != computer.HourEnd)
			{
				log.thongTin = string.Concat(new string[]
				{
					log.thongTin, 
					"\n   -Giờ kết thúc đêm:", 
					computer.HourEnd.ToString(), 
					" -> ", 
					computerProcess.computer.HourEnd.ToString()
				});
				flag = true;
			}
			if (computerProcess.computer.Night != computer.Night)
			{
				log.thongTin = string.Concat(new string[]
				{
					log.thongTin, 
					"\n   -Khoảng giao ngày + đêm:", 
					computer.Night.ToString(), 
					" -> ", 
					computerProcess.computer.Night.ToString()
				});
				flag = true;
			}
			if (computerProcess.computer.Normal1 != computer.Normal1)
			{
				log.thongTin = string.Concat(new string[]
				{
					log.thongTin, 
					"\n   -Gía ngày:", 
					computer.Normal1.ToString(), 
					" -> ", 
					computerProcess.computer.Normal1.ToString()
				});
				flag = true;
			}
			if (computerProcess.computer.Normal2 != computer.Normal2)
			{
				log.thongTin = string.Concat(new string[]
				{
					log.thongTin, 
					"\n   -Gía đêm:", 
					computer.Normal2.ToString(), 
					" -> ", 
					computerProcess.computer.Normal2.ToString()
				});
				flag = true;
			}
			if (computerProcess.computer.Normal3 != computer.Normal3)
			{
				log.thongTin = string.Concat(new string[]
				{
					log.thongTin, 
					"\n   -Giá ngày + đêm:", 
					computer.Normal3.ToString(), 
					" -> ", 
					computerProcess.computer.Normal3.ToString()
				});
				flag = true;
			}
			if (computerProcess.computer.PhuThuBD != computer.PhuThuBD)
			{
				log.thongTin = string.Concat(new string[]
				{
					log.thongTin, 
					"\n   -Bắt đầu phụ thu:", 
					computer.PhuThuBD.ToString(), 
					" -> ", 
					computerProcess.computer.PhuThuBD.ToString()
				});
				flag = true;
			}
			if (computerProcess.computer.PhuThuKT != computer.PhuThuKT)
			{
				log.thongTin = string.Concat(new string[]
				{
					log.thongTin, 
					"\n   -Kết thúc phụ thu:", 
					computer.PhuThuKT.ToString(), 
					" -> ", 
					computerProcess.computer.PhuThuKT.ToString()
				});
				flag = true;
			}
			if (computerProcess.computer.PhuThuCost != computer.PhuThuCost)
			{
				log.thongTin = string.Concat(new string[]
				{
					log.thongTin, 
					"\n   -Gía phụ thu:", 
					computer.PhuThuCost.ToString(), 
					" -> ", 
					computerProcess.computer.PhuThuCost.ToString()
				});
				flag = true;
			}
			if (computerProcess.computer.UnitTicketLimit != computer.UnitTicketLimit)
			{
				log.thongTin = string.Concat(new string[]
				{
					log.thongTin, 
					"\n   -Chu kỳ vé tháng:", 
					computer.UnitTicketLimit.ToString(), 
					" -> ", 
					computerProcess.computer.UnitTicketLimit.ToString()
				});
				flag = true;
			}
			if (computerProcess.computer.MoneyTicketLimit != computer.MoneyTicketLimit)
			{
				log.thongTin = string.Concat(new string[]
				{
					log.thongTin, 
					"\n   -Tiền thu vé tháng:", 
					computer.MoneyTicketLimit.ToString(), 
					" -> ", 
					computerProcess.computer.MoneyTicketLimit.ToString()
				});
				flag = true;
			}
			// The log is inserted before accessData runs, so it records the requested change
			// independent of the save result.
			if (flag)
			{
				LogProcess.insertLog(log);
			}
			ComputerProcess.computerStatus computerStatus = computerProcess.accessData();
			// A failed add or update returns without any message.
			if (computerStatus == ComputerProcess.computerStatus.themthatbai || computerStatus == ComputerProcess.computerStatus.updatethatbai)
			{
				return;
			}
			// After an add, the row returned in rowacess is appended to tbGiaTriTien when it is
			// not null.
			if (computerStatus == ComputerProcess.computerStatus.themthanhcong)
			{
				if (computerProcess.rowacess != null)
				{
					tbGiaTriTien.ImportRow(computerProcess.rowacess);
				}
			}
			else if (computerStatus == ComputerProcess.computerStatus.updatethanhcong)
			{
				int num;
				try
				{
					// A non-numeric type id falls back to 0 for the lookup below.
					num = int.Parse(cbxLoaiXe.SelectedValue.ToString());
				}
				catch
				{
					num = 0;
				}
				// Finds the cached row for formula 1 and this type. The filter stays on
				// tbGiaTriTien.DefaultView after this method returns.
				tbGiaTriTien.DefaultView.RowFilter = "id = 1 and idpart = '" + num.ToString() + "'";
				if (tbGiaTriTien.DefaultView.Count > 0)
				{
					try
					{
						DataRow dataRow = tbGiaTriTien.DefaultView[0].Row;
						if (dataRow != null)
						{
							tbGiaTriTien.Rows.Remove(dataRow);
						}
						// The row is replaced only when a cached row matched. If none matched, the
						// updated row is not added.
						tbGiaTriTien.ImportRow(computerProcess.rowacess);
					}
					catch
					{
					}
				}
			}
			// Shown after a successful add or update and after any status not handled above.
			MessageBox.Show(this, "Đã cập nhật");
		}

		private void btnHuy_Click(object sender, EventArgs e)
		{
			groupBoxLoaiXe.Enabled = false;
		}

		private void btChinhSuaTT2_Click(object sender, EventArgs e)
		{
			group_2.Enabled = true;
		}

		/// <summary>
		/// Saves price formula "2" for the selected type. Normal1 to Normal3 come from raw text
		/// boxes. HourBegin and HourEnd hold milestones 1 and 2, and PhuThuCost holds the cycle, as
		/// the log labels show.
		/// </summary>
		private void btnCapNhat_GiaTien_Click(object sender, EventArgs e)
		{
			ComputerProcess computerProcess = new ComputerProcess();
			computerProcess.computer.ID = "2";
			computerProcess.computer.IdPart = comLoaiXe_CapNhat.SelectedValue.ToString();
			computerProcess.computer.Normal1 = txtGio1.Text;
			computerProcess.computer.Normal2 = txtGio2.Text;
			computerProcess.computer.Normal3 = txtGio3.Text;
			// cbDonmoc1 takes precedence and gives "1", otherwise cbDonmoc2 gives "2", otherwise
			// "0".
			if (cbDonmoc1.Checked)
			{
				computerProcess.computer.IsCongDon = "1";
			}
			else if (cbDonmoc2.Checked)
			{
				computerProcess.computer.IsCongDon = "2";
			}
			else
			{
				computerProcess.computer.IsCongDon = "0";
			}
			computerProcess.computer.PhuThuCost = sluotlt.Value.ToString();
			computerProcess.computer.HourBegin = gio1.Value.ToString();
			computerProcess.computer.HourEnd = gio2.Value.ToString();
			computerProcess.computer.UnitTicketLimit = input_phutbehon.Value.ToString();
			computerProcess.computer.MoneyTicketLimit = input_tienbehon.Value.ToString();
			Computer computer = ComputerProcess.getComputer("2", computerProcess.computer.IdPart);
			if (computer == null)
			{
				computer = new Computer();
			}
			Log log = new Log();
			log.loaiThaoTac = "Chỉnh sửa giá tiền gửi xe";
			log.may = Environment.MachineName;
			log.nguoiXuLy = nhanvien.NameUser;
			log.ngayXuLy = DateTime.Now;
			log.thongTin = "Công thức tính tiền lũy tuyến";
			log.thongTin = log.thongTin + "\n   -Loại xe " + comLoaiXe_CapNhat.Text;
			bool flag = false;
			if (computerProcess.computer.HourBegin != computer.HourBegin)
			{
				log.thongTin = string.Concat(new string[]
				{
					log.thongTin, 
					"\n   -Mốc 1: ", 
					computer.HourBegin.ToString(), 
					" -> ", 
					computerProcess.computer.HourBegin.ToString()
				});
				flag = true;
			}
			if (computerProcess.computer.HourEnd != computer.HourEnd)
			{
				log.thongTin = string.Concat(new string[]
				{
					log.thongTin, 
					"\n   -Mốc 2:", 
					computer.HourEnd.ToString(), 
					" -> ", 
					computerProcess.computer.HourEnd.ToString()
				});
				flag = true;
			}
			if (computerProcess.computer.Normal1 != computer.Normal1)
			{
				log.thongTin = string.Concat(new string[]
				{
					log.thongTin, 
					"\n   -Tiền mốc 1:", 
					computer.Normal1.ToString(), 
					" -> ", 
					computerProcess.computer.Normal1.ToString()
				});
				flag = true;
			}
			if (computerProcess.computer.Normal2 != computer.Normal2)
			{
				log.thongTin = string.Concat(new string[]
				{
					log.thongTin, 
					"\n   -Tiền mốc 2:", 
					computer.Normal2.ToString(), 
					" -> ", 
					computerProcess.computer.Normal2.ToString()
				});
				flag = true;
			}
			if (computerProcess.computer.Normal3 != computer.Normal3)
			{
				log.thongTin = string.Concat(new string[]
				{
					log.thongTin, 
					"\n   -Giá chu kỳ:", 
					computer.Normal3.ToString(), 
					" -> ", 
					computerProcess.computer.Normal3.ToString()
				});
				flag = true;
			}
			if (computerProcess.computer.PhuThuCost != computer.PhuThuCost)
			{
				log.thongTin = string.Concat(new string[]
				{
					log.thongTin, 
					"\n   -Chu kỳ:", 
					computer.PhuThuCost.ToString(), 
					" -> ", 
					computerProcess.computer.PhuThuCost.ToString()
				});
				flag = true;
			}
			if (computerProcess.computer.IsCongDon != computer.IsCongDon)
			{
				log.thongTin = string.Concat(new string[]
				{
					log.thongTin, 
					"\n   -Cộng dồn:", 
					computer.IsCongDon.ToString(), 
					" -> ", 
					computerProcess.computer.IsCongDon.ToString()
				});
				flag = true;
			}
			if (computerProcess.computer.UnitTicketLimit != computer.UnitTicketLimit)
			{
				log.thongTin = string.Concat(new string[]
				{
					log.thongTin, 
					"\n   -Chu kỳ vé tháng:", 
					computer.UnitTicketLimit.ToString(), 
					" -> ", 
					computerProcess.computer.UnitTicketLimit.ToString()
				});
				flag = true;
			}
			if (computerProcess.computer.MoneyTicketLimit != computer.MoneyTicketLimit)
			{
				log.thongTin = string.Concat(new string[]
				{
					log.thongTin, 
					"\n   -Tiền thu vé tháng:", 
					computer.MoneyTicketLimit.ToString(), 
					" -> ", 
					computerProcess.computer.MoneyTicketLimit.ToString()
				});
				flag = true;
			}
			if (flag)
			{
				LogProcess.insertLog(log);
			}
			// After saving, tbGiaTriTien is synced the same way as for formula 1, but filtered on
			// id = 2.
			ComputerProcess.computerStatus computerStatus = computerProcess.accessData();
			if (computerStatus == ComputerProcess.computerStatus.themthatbai || computerStatus == ComputerProcess.computerStatus.updatethatbai)
			{
				return;
			}
			if (computerStatus == ComputerProcess.computerStatus.themthanhcong)
			{
				if (computerProcess.rowacess != null)
				{
					tbGiaTriTien.ImportRow(computerProcess.rowacess);
				}
			}
			else if (computerStatus == ComputerProcess.computerStatus.updatethanhcong)
			{
				int num;
				try
				{
					num = int.Parse(comLoaiXe_CapNhat.SelectedValue.ToString());
				}
				catch
				{
					num = 0;
				}
				// Formula 2 rows are keyed by id 2 and the idpart text, with 0 used when the type
				// id is not numeric.
				tbGiaTriTien.DefaultView.RowFilter = "id = 2 and idpart = '" + num.ToString() + "'";
				if (tbGiaTriTien.DefaultView.Count > 0)
				{
					try
					{
						DataRow dataRow = tbGiaTriTien.DefaultView[0].Row;
						if (dataRow != null)
						{
							tbGiaTriTien.Rows.Remove(dataRow);
						}
						tbGiaTriTien.ImportRow(computerProcess.rowacess);
					}
					catch
					{
					}
				}
			}
			MessageBox.Show(this, "Đã cập nhật");
		}

		private void btnHuy_GiaTien_Click(object sender, EventArgs e)
		{
			group_2.Enabled = false;
		}

		/// <summary>
		/// Changing a type combo reloads that formula's fields through its BindingCT method.
		/// </summary>
		private void cbxLoaiXe_SelectedValueChanged(object sender, EventArgs e)
		{
			BindingCT1();
		}

		private void comLoaiXe_CapNhat_SelectedValueChanged(object sender, EventArgs e)
		{
			BindingCT2();
		}

		private void thcomLoaiXe_SelectedValueChanged(object sender, EventArgs e)
		{
			BindingCT3();
		}
	}
}
