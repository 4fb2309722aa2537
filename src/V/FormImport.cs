/*
 * Loads the sheet named sheet1 of a chosen Excel workbook into a grid through OLE DB, then inserts
 * the grid rows into the database. Rows go into SmartCard when the form was opened with import
 * type 1 and into ticketmonth otherwise, while a progress bar advances and failed rows are listed
 * in one message. The constructor fixes the staff user and the import type, and the type also
 * picks which template workbook the template button copies out. The upload button must fill the
 * grid before IMPORT has any rows to work on.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LorveLio.C.Controller;
using LorveLio.M;

using System.IO;

using System.Data.OleDb;
using DevComponents.DotNetBar.Controls;
using DataTable = System.Data.DataTable;
namespace LorveLio.V
{
    public partial class FormImport : Form
    {
        /// <summary>
        /// Staff user whose NameUser is written into ticketmonth rows.
        /// </summary>
        UserCar nhanvien;
        /// <summary>
        /// 1 selects the smart card import and the chip template; any other value selects the
        /// ticketmonth path and its template.
        /// </summary>
        int loai;
        
        public FormImport(UserCar nv,int im)
        {
            InitializeComponent();
            nhanvien = nv;
            loai = im;
        }
       
        private void btn_open_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.Filter = "XML Files (*.xml; *.xls; *.xlsx; *.xlsm; *.xlsb) |*.xml; *.xls; *.xlsx; *.xlsm; *.xlsb";
                openFileDialog1.FilterIndex = 3;
                openFileDialog1.Multiselect = false;
                openFileDialog1.Title = "Open Text File-R13";
                openFileDialog1.InitialDirectory = "Desktop";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string path = openFileDialog1.FileName;
                    string filename = Path.GetFileNameWithoutExtension(openFileDialog1.FileName);
                    DataTable dataTable = new DataTable();
                    string connString = string.Empty;
                    string wsheet = filename;
                    FileInfo exInfo = new FileInfo(path);
                    if (!exInfo.Exists)
                    {
                        throw new Exception("Error, file doesn't exists!");
                    }
                    string extension = exInfo.Extension;


                    // rd1 reads older .xls files through the Jet 4.0 provider; rd2 and no
                    // selection both use the ACE 12.0 provider. HDR=Yes takes the first sheet row
                    // as column names, and IMEX=1 reads mixed-type columns as text.
                    if (rd1.Checked)
                    {
                        connString =
                            "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+path+";Extended Properties='Excel 8.0;HDR=Yes;IMEX=1;'";
                    }
                    else if (rd2.Checked)
                    {
                        connString =
                            "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + ";Extended Properties='Excel 12.0;HDR=Yes;IMEX=1;'";

                    }
                    else
                    {
                        connString =
                            "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + ";Extended Properties='Excel 12.0;HDR=Yes;IMEX=1;'";
                    }

                    OleDbConnection conn = new System.Data.OleDb.OleDbConnection(connString);

                    conn.Open();
                    // Only a sheet named sheet1 is read, whatever the file is called.
                    OleDbCommand objCmd = new OleDbCommand("SELECT * FROM [sheet1$]", conn);
                    OleDbDataAdapter da = new System.Data.OleDb.OleDbDataAdapter(objCmd);

                    DataTable dt = new DataTable();
                    da.Fill(dt);
                    
                    // Binding the filled table is the only hand-off to the import:
                    // btn_Import_Click reads cells straight from GridImport by column position.
                    GridImport.DataSource = dt;
                    
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        delegate void SetTextCallback(string text);
        /// <summary>
        /// When called off the UI thread, it re-enters itself through Invoke, so the label is
        /// always set on the thread that created it.
        /// </summary>
        private void SetlblPer(string text)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.lblper.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetlblPer);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.lblper.Text = text;
            }
        }

        /// <summary>
        /// Same quote doubling as BlockProcess.SqlText: every ' becomes '' and null becomes empty.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void btn_Import_Click(object sender, EventArgs e)
        {
            
            string insertQuery;
            string thongBao = "";
            string nhanvien = this.nhanvien.NameUser;
            int sodong = 0;

            // Both branches collect failures in thongBao and show them in one message after the
            // loop.
            if (loai == 1)
            {
                try
                {
                    //now import to database 
                    for (int i = 0; i < GridImport.Rows.Count; i++)
                    {
                        sodong += 1;

                        // sodong counts rows from 1, so the first three grid rows (indexes 0 to 2,
                        // below the header row that OLE DB already consumed) are skipped and the
                        // import starts at index 3.
                        if (sodong >= 4)
                        {
                            var biensocu = GridImport.Rows[i].Cells[0].Value.ToString();
                            var chipnew = GridImport.Rows[i].Cells[1].Value.ToString();
                            var mota = GridImport.Rows[i].Cells[2].Value.ToString();
                            var sd = "True";
                          

                            var ngaylap = "getdate()";
                            // The single & evaluates both sides, so CheckID runs even on an empty
                            // chip. Rows failing either test are skipped and not added to
                            // thongBao.
                            if (chipnew != "" & SmartCardProcess.CheckID(chipnew))
                            {
                                // Left-pads the chip to eight characters, e.g. 1234 becomes
                                // 00001234; longer values are left as they are.
                                while (chipnew.Length < 8)
                                {
                                    chipnew = "0" + chipnew;
                                }
                                insertQuery = "insert into SmartCard values('" + SqlText(biensocu) + "','" + SqlText(chipnew) + "','" + sd + "','" + SqlText(mota) + "'," + ngaylap + ",newid())";
                                //nếu thực thi lỗi 
                                int n = UsingSql.Proccess(UsingSql.insertQuery("smartcard", insertQuery));
                                // A count of 0 or -1 from Proccess marks the row as failed, and
                                // the row is recorded by its cell 0 value, separated by spaces.
                                if (n == 0 || n == -1)
                                {
                                    thongBao += biensocu.ToString() + " ";
                                }
                               
                            }
                           
                        }
                        // The percentage is integer division over all grid rows, e.g. with 200
                        // rows, i = 50 gives 25. It is skipped at i = 0, and the bar resets to 0
                        // on the last row.
                        if(i!=0)
                        {
                            var phanTram = i *100 / GridImport.Rows.Count;
                            probar.Value = phanTram;
                        }
                        if (GridImport.Rows.Count  - i  == 1)
                        {
                            probar.Value = 0;
                        }

                    }
                    if (thongBao == "")
                    {
                        MessageBox.Show("Import Thành Công!");
                    }
                    else
                    {
                        MessageBox.Show("STT lỗi :" + thongBao);
                    }
                }
                catch
                {
                    // Any exception inside the loop ends it here, so rows after the failing one
                    // are not imported.
                    MessageBox.Show("Lỗi!");
                    probar.Visible = true;
                }
            }
            else //nếu là vé tháng
            {
                try
                {
                    //now import to database 
                    for (int i = 0; i < GridImport.Rows.Count; i++)
                    {
                        sodong += 1;

                        if (sodong >= 4)
                        {
                            // A failing row is caught here so the remaining rows still import,
                            // and its grid index is added to the error list.
                            try
                            {
                                // The value returned by TicketMonthProcess.getMaxRowIDTicketMonth
                                // is fetched again for each row and written as the row's first
                                // column.
                                var somax = TicketMonthProcess.getMaxRowIDTicketMonth();
                                var somaxz = GridImport.Rows[i].Cells[0].Value.ToString();
                                var chipmax = GridImport.Rows[i].Cells[1].Value.ToString();
                                // As above, both sides of & are evaluated. A rejected or empty
                                // chip is reported by its cell 0 value, while insert failures and
                                // exceptions are reported by grid index, so the message can mix
                                // both kinds.
                                if (chipmax != "" & TicketMonthProcess.CheckID(chipmax))
                                {
                                    while (chipmax.Length < 8)
                                    {
                                        chipmax = "0" + chipmax;
                                    }

                                    // With no column list, values follow ticketmonth's column
                                    // order: the id from above, cell 0, the padded chip,
                                    // getDate(), cells 2 and 11, then cells 3, 4 and 5 to 10 with
                                    // empty strings between, then the staff name, the chip again
                                    // and getDate(). Cells 3, 4, 5 and 9 use N'' literals to keep
                                    // Unicode text.
                                    insertQuery = "insert into ticketmonth values ('" + somax.ToString() + "','" + SqlText(GridImport.Rows[i].Cells[0].Value.ToString()) + "','" + SqlText(chipmax) + "',getDate(),'" + SqlText(GridImport.Rows[i].Cells[2].Value.ToString()) + "','" + SqlText(GridImport.Rows[i].Cells[11].Value.ToString()) + "','',N'" + SqlText(GridImport.Rows[i].Cells[3].Value.ToString()) + "','',N'" + SqlText(GridImport.Rows[i].Cells[4].Value.ToString()) + "','','',N'" + SqlText(GridImport.Rows[i].Cells[5].Value.ToString()) + "','" + SqlText(GridImport.Rows[i].Cells[6].Value.ToString()) + "','" + SqlText(GridImport.Rows[i].Cells[7].Value.ToString()) + "','" + SqlText(GridImport.Rows[i].Cells[8].Value.ToString()) + "',N'" + SqlText(GridImport.Rows[i].Cells[9].Value.ToString()) + "','" + SqlText(GridImport.Rows[i].Cells[10].Value.ToString()) + "','','','" + SqlText(nhanvien) + "','" + SqlText(chipmax) + "',getDate())";

                                    // Only a return of exactly 0 counts as failure here, while the
                                    // smart card branch also counts -1.
                                    if (UsingSql.Proccess(UsingSql.insertQuery("ticketmonth", insertQuery)) == 0)// thực thi truy vấn
                                    {
                                        thongBao += i.ToString() + ",";

                                    }
                                    // Progress is updated only for rows whose chip passed the
                                    // check, using the same integer percentage as the smart card
                                    // branch.
                                    if(i!=0)
                                    {
                                        var phanTram = i *100 / GridImport.Rows.Count;
                                        probar.Value = phanTram;
                                    }
                                    if (GridImport.Rows.Count  - i  == 1)
                                    {
                                        probar.Value = 0;
                                    }
                                   
                                }
                                else
                                {
                                    thongBao += somaxz + ",";

                                }
                            }
                            catch
                            {
                                thongBao += i.ToString() + ",";
                            }

                        }
                    }
                    if (thongBao == "")
                    {
                        MessageBox.Show("Import Thành Công!");
                    }
                    else
                    {
                        MessageBox.Show("STT lỗi :" + thongBao);
                    }
                }
                catch
                {
                    MessageBox.Show("Lỗi!");
                    probar.Visible = true;
                }
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        private void btn_FIleVT_Click(object sender, EventArgs e)
        {
            // Copies a template workbook from the File folder under the startup path to a location
            // the user picks: type 1 copies filethechip.xlsx, and any other type copies
            // filevt.xlsx.
            if (loai == 1)
            {
                try
                {
                    var path1 = System.Windows.Forms.Application.StartupPath + @"\File";

                    this.saveFileDialog1.FileName = "Mẩu import thẻ chip.xlsx";
                    saveFileDialog1.Filter = "Excel 2007 files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
                    saveFileDialog1.FilterIndex = 1;
                    saveFileDialog1.RestoreDirectory = true;
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        var path = saveFileDialog1.FileName;
                        // SaveFileDialog.FileName is already a full path, and Path.Combine returns
                        // its second argument when that argument is rooted, so the copy lands
                        // exactly at the chosen file; true overwrites an existing file.
                        System.IO.File.Copy(Path.Combine(path1, @"filethechip.xlsx"), Path.Combine(path, this.saveFileDialog1.FileName), true);
                  
                        MessageBox.Show("Tải thành công!");

                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
            else
            {
                try
                {
                    var path1 = System.Windows.Forms.Application.StartupPath + @"\File";

                    this.saveFileDialog1.FileName = "Mẩu import vé tháng.xlsx";
                    saveFileDialog1.Filter = "Excel 2007 files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
                    saveFileDialog1.FilterIndex = 1;
                    saveFileDialog1.RestoreDirectory = true;
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        var path = saveFileDialog1.FileName;
                        System.IO.File.Copy(Path.Combine(path1, @"filevt.xlsx"), Path.Combine(path, this.saveFileDialog1.FileName), true);
                        
                        MessageBox.Show("Tải thành công!");

                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
            

        }

        /// <summary>
        /// Counter behind button2, which the designer hides; each click adds one and shows the new
        /// value through SetlblPer.
        /// </summary>
        int m = 1;
        private void button2_Click(object sender, EventArgs e)
        {
            m++;
            SetlblPer(m.ToString());
        }

        private void button1_Click(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Reorders slash-separated parts a/b/c into c-b-a followed by 00:00:00. Fewer than three
        /// parts throws IndexOutOfRangeException, and the parts are neither padded nor checked.
        /// </summary>
        private string XulyTime(string timengu)
        {
            String time = "";
            String[] timelist = timengu.Split('/');
            time = timelist[2] + "-" + timelist[1] + "-" + timelist[0] + " 00:00:00";
            return time;
        }
    }
}
