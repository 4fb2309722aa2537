namespace LorveLio
{
    partial class MainForm1
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Thông tin nhân sự");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Đo bảng chấm công");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Quản lý nhân sự", new System.Windows.Forms.TreeNode[] {
                        treeNode1,
                        treeNode2});
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Thống kê doanh thu");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Công thức tính tiền");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Quản lý doanh thu", new System.Windows.Forms.TreeNode[] {
                        treeNode4,
                        treeNode5});
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Quản lý thẻ xe");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Quản lý loại xe");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Kích hoạt kho thẻ");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Quản lý thẻ xe", new System.Windows.Forms.TreeNode[] {
                        treeNode7,
                        treeNode8,
                        treeNode9});
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Nhật ký vé tháng");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("Quản lý vé tháng");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("Gia hạn vé tháng");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("Mất thẻ tháng");
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("Khóa thẻ tháng");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("Quản lý vé tháng", new System.Windows.Forms.TreeNode[] {
                        treeNode11,
                        treeNode12,
                        treeNode13,
                        treeNode14,
                        treeNode15});
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("Cấu hình cơ bản");
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("Quản lý tiền thu");
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("Phân quyền truy cập");
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("Nhật ký hệ thống");
            System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("Quản lý hệ thống", new System.Windows.Forms.TreeNode[] {
                        treeNode17,
                        treeNode18,
                        treeNode19,
                        treeNode20});
            System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("Thiết lập ra vào");
            System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("Tra cứu ra vào");
            System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode("Tra cứu vé tháng ra vào");
            System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode("Xem hộp đen");
            System.Windows.Forms.TreeNode treeNode26 = new System.Windows.Forms.TreeNode("Quản lý xe vào ra", new System.Windows.Forms.TreeNode[] {
                        treeNode22,
                        treeNode23,
                        treeNode24,
                        treeNode25});
            this.components = new System.ComponentModel.Container();
            this.btnChangePassAdmin = new DevComponents.DotNetBar.ButtonX();
            this.ribbonControl1 = new DevComponents.DotNetBar.RibbonControl();
            this.ribbonPanel1 = new System.Windows.Forms.Panel();
            this.ribbonPanel2 = new System.Windows.Forms.Panel();
            this.ribbonPanel3 = new System.Windows.Forms.Panel();
            this.ribbonPanel4 = new System.Windows.Forms.Panel();
            this.ribbonPanel5 = new System.Windows.Forms.Panel();
            this.ribbonPanel6 = new System.Windows.Forms.Panel();
            this.riQuanLiNhanSu = new DevComponents.DotNetBar.RibbonTabItem();
            this.riQuanLyDoanhThu = new DevComponents.DotNetBar.RibbonTabItem();
            this.riQuanLyTheXe = new DevComponents.DotNetBar.RibbonTabItem();
            this.riQuanLyVeThang = new DevComponents.DotNetBar.RibbonTabItem();
            this.riQuanLyHeThong = new DevComponents.DotNetBar.RibbonTabItem();
            this.riQuanLyXeVaoRa = new DevComponents.DotNetBar.RibbonTabItem();
            this.lbid = new DevComponents.DotNetBar.LabelX();
            this.dataGridView1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.timerUpdateDoorInfo = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tabControNS = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new System.Windows.Forms.Panel();
            this.tabControlPanel2 = new System.Windows.Forms.Panel();
            this.tab_ThongTinNhanSu = new DevComponents.DotNetBar.TabItem();
            this.tab_DoBangChamCong = new DevComponents.DotNetBar.TabItem();
            this.GridViewHuman = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.GridViewHuman_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridViewHuman_account = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridViewHuman_Functional = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridViewHuman_nameuser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridViewHuman_pass = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridViewHuman_sex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel3 = new System.Windows.Forms.Panel();
            this.tabControlPanel4 = new System.Windows.Forms.Panel();
            this.tab_taoNhanVien = new DevComponents.DotNetBar.TabItem();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.i_TNV_MaThe = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.i_TNV_HoTen = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.i_TNV_TaiKhoan = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.i_TNV_MatKhau = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.i_TNV_ChucVu = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.i_TNV_GioiTinh = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btTaoNVThem = new DevComponents.DotNetBar.ButtonX();
            this.btTaoNVHuy = new DevComponents.DotNetBar.ButtonX();
            this.g_ChinhSuaNhanVien = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.i_CSNV_MaThe = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.i_CSNV_HoTen = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.i_CSNV_TaiKhoan = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.i_CSNV_MatKhau = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.i_CSNV_ChucVu = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.i_CSNV_GioiTinh = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btCSNVCapNhat = new DevComponents.DotNetBar.ButtonX();
            this.btCSNVHuy = new DevComponents.DotNetBar.ButtonX();
            this.raDayOne = new System.Windows.Forms.RadioButton();
            this.InputDayOnly = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.InputDayBegin = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.InputDayEnd = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.btDoChamcong = new DevComponents.DotNetBar.ButtonX();
            this.btXuatExcelChamCong = new DevComponents.DotNetBar.ButtonX();
            this.GridViewHumanKeeper = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.GridViewHumanKeeper_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridViewHumanKeeper_account = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridViewHumanKeeper_nameuser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvNhanSu_ChamCong = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.gvNhanSu_ChamCong_rownumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvNhanSu_ChamCong_NameUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvNhanSu_ChamCong_TimeStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvNhanSu_ChamCong_TimeEnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvNhanSu_ChamCong_computer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvNhanSu_ChamCong_totalMinute = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvNhanSu_ChamCong_totalHour = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.tabControlDT = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel5 = new System.Windows.Forms.Panel();
            this.tabControlPanel6 = new System.Windows.Forms.Panel();
            this.tabControlPanel7 = new System.Windows.Forms.Panel();
            this.tabControlPanel8 = new System.Windows.Forms.Panel();
            this.tab_TKeDoanhThu = new DevComponents.DotNetBar.TabItem();
            this.tab_CongThucTinhTienEvleVan = new DevComponents.DotNetBar.TabItem();
            this.tab_CongThucTinhTienThongThuong = new DevComponents.DotNetBar.TabItem();
            this.tab_CongThucTinhTienTongHop = new DevComponents.DotNetBar.TabItem();
            this.ra1NGAY = new System.Windows.Forms.RadioButton();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.NGAYDO = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.GIODO = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.NGAYBD = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.GIOBD = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.labelX19 = new DevComponents.DotNetBar.LabelX();
            this.NGAYKT = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.GIOKT = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.labelX20 = new DevComponents.DotNetBar.LabelX();
            this.cb_chonca = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbTatCa = new System.Windows.Forms.RadioButton();
            this.rbVeThang = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.btDoDoanhThu = new DevComponents.DotNetBar.ButtonX();
            this.ExcelTongQuat = new DevComponents.DotNetBar.ButtonX();
            this.btExcelChiTiet = new DevComponents.DotNetBar.ButtonX();
            this.btExcelThuTienThang = new DevComponents.DotNetBar.ButtonX();
            this.btTinhHinhGiaoCa = new DevComponents.DotNetBar.ButtonX();
            this.btXemXeTon = new DevComponents.DotNetBar.ButtonX();
            this.btChiTietVaoRa = new DevComponents.DotNetBar.ButtonX();
            this.gridViewThongKe = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.gridViewThongKe_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewThongKe_xevao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewThongKe_xera = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewThongKe_xeton = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewThongKe_xemt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewThongKe_tien = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewThongKe_tienmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelX21 = new DevComponents.DotNetBar.LabelX();
            this.cbxLoaiXe = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.bt_ChinhSuaTT1 = new DevComponents.DotNetBar.ButtonX();
            this.groupBoxLoaiXe = new System.Windows.Forms.GroupBox();
            this.labelX22 = new DevComponents.DotNetBar.LabelX();
            this.inputTGDBD = new DevComponents.Editors.IntegerInput();
            this.labelX23 = new DevComponents.DotNetBar.LabelX();
            this.inputTGDKT = new DevComponents.Editors.IntegerInput();
            this.labelX24 = new DevComponents.DotNetBar.LabelX();
            this.inputGiaThuong = new DevComponents.Editors.IntegerInput();
            this.labelX25 = new DevComponents.DotNetBar.LabelX();
            this.inputGiaDem = new DevComponents.Editors.IntegerInput();
            this.labelX26 = new DevComponents.DotNetBar.LabelX();
            this.inputNgayDem = new DevComponents.Editors.IntegerInput();
            this.labelX27 = new DevComponents.DotNetBar.LabelX();
            this.inputPhuThuBD = new DevComponents.Editors.IntegerInput();
            this.labelX28 = new DevComponents.DotNetBar.LabelX();
            this.inputPhuThuKT = new DevComponents.Editors.IntegerInput();
            this.labelX29 = new DevComponents.DotNetBar.LabelX();
            this.inputPhuThuCost = new DevComponents.Editors.IntegerInput();
            this.labelX30 = new DevComponents.DotNetBar.LabelX();
            this.inputGiaVTCV = new DevComponents.Editors.IntegerInput();
            this.labelX31 = new DevComponents.DotNetBar.LabelX();
            this.slLuot = new DevComponents.DotNetBar.Controls.Slider();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX32 = new DevComponents.DotNetBar.LabelX();
            this.sChukyCV = new DevComponents.DotNetBar.Controls.Slider();
            this.lbChuKyCV = new DevComponents.DotNetBar.LabelX();
            this.btnCapNhatGia = new DevComponents.DotNetBar.ButtonX();
            this.btnCapNhatGioDem = new DevComponents.DotNetBar.ButtonX();
            this.btnHuy = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX33 = new DevComponents.DotNetBar.LabelX();
            this.cbLoaiXeTicket = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX34 = new DevComponents.DotNetBar.LabelX();
            this.labelX35 = new DevComponents.DotNetBar.LabelX();
            this.labelX36 = new DevComponents.DotNetBar.LabelX();
            this.labelX37 = new DevComponents.DotNetBar.LabelX();
            this.labelX38 = new DevComponents.DotNetBar.LabelX();
            this.labelX39 = new DevComponents.DotNetBar.LabelX();
            this.labelX40 = new DevComponents.DotNetBar.LabelX();
            this.labelX41 = new DevComponents.DotNetBar.LabelX();
            this.inpBDTimFRNormal = new DevComponents.Editors.IntegerInput();
            this.inpKTTimFRNormal = new DevComponents.Editors.IntegerInput();
            this.inpBDTimeCostPhiNormal = new DevComponents.Editors.IntegerInput();
            this.inpKTTimeCostPhiNormal = new DevComponents.Editors.IntegerInput();
            this.CostPhiNormal = new DevComponents.Editors.IntegerInput();
            this.CostNightNormal = new DevComponents.Editors.IntegerInput();
            this.labelX42 = new DevComponents.DotNetBar.LabelX();
            this.inpBDTimFRSaturday = new DevComponents.Editors.IntegerInput();
            this.inpKTTimFRSaturday = new DevComponents.Editors.IntegerInput();
            this.inpBDTimeCostPhiSaturday = new DevComponents.Editors.IntegerInput();
            this.inpKTTimeCostPhiSaturday = new DevComponents.Editors.IntegerInput();
            this.CostPhiSaturday = new DevComponents.Editors.IntegerInput();
            this.CostNightSaturday = new DevComponents.Editors.IntegerInput();
            this.labelX43 = new DevComponents.DotNetBar.LabelX();
            this.inpBDTimFRSunday = new DevComponents.Editors.IntegerInput();
            this.inpKTTimFRSunday = new DevComponents.Editors.IntegerInput();
            this.inpBDTimeCostPhiSunday = new DevComponents.Editors.IntegerInput();
            this.inpKTTimeCostPhiSunday = new DevComponents.Editors.IntegerInput();
            this.CostPhiSunday = new DevComponents.Editors.IntegerInput();
            this.CostNightSunday = new DevComponents.Editors.IntegerInput();
            this.labelX44 = new DevComponents.DotNetBar.LabelX();
            this.inputGiaThuongVT = new DevComponents.Editors.IntegerInput();
            this.labelX45 = new DevComponents.DotNetBar.LabelX();
            this.ipCostT7 = new DevComponents.Editors.IntegerInput();
            this.labelX46 = new DevComponents.DotNetBar.LabelX();
            this.ipCostCN = new DevComponents.Editors.IntegerInput();
            this.labelX47 = new DevComponents.DotNetBar.LabelX();
            this.ipHourT7 = new DevComponents.Editors.IntegerInput();
            this.labelX48 = new DevComponents.DotNetBar.LabelX();
            this.ipHourCN = new DevComponents.Editors.IntegerInput();
            this.labelX49 = new DevComponents.DotNetBar.LabelX();
            this.sLuotVT = new DevComponents.DotNetBar.Controls.Slider();
            this.ckb24hTicket = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnCapNhatTicket = new DevComponents.DotNetBar.ButtonX();
            this.labelX50 = new DevComponents.DotNetBar.LabelX();
            this.comLoaiXe_CapNhat = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btChinhSuaTT2 = new DevComponents.DotNetBar.ButtonX();
            this.group_2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX51 = new DevComponents.DotNetBar.LabelX();
            this.gio1 = new DevComponents.Editors.IntegerInput();
            this.labelX52 = new DevComponents.DotNetBar.LabelX();
            this.txtGio1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX53 = new DevComponents.DotNetBar.LabelX();
            this.gio2 = new DevComponents.Editors.IntegerInput();
            this.labelX54 = new DevComponents.DotNetBar.LabelX();
            this.txtGio2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX55 = new DevComponents.DotNetBar.LabelX();
            this.txtGio3 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX56 = new DevComponents.DotNetBar.LabelX();
            this.input_phutbehon = new DevComponents.Editors.IntegerInput();
            this.labelX57 = new DevComponents.DotNetBar.LabelX();
            this.input_tienbehon = new DevComponents.Editors.IntegerInput();
            this.labelX58 = new DevComponents.DotNetBar.LabelX();
            this.sluotlt = new DevComponents.DotNetBar.Controls.Slider();
            this.chukyl = new DevComponents.DotNetBar.LabelX();
            this.labelX59 = new DevComponents.DotNetBar.LabelX();
            this.cbDonmoc = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbDonmoc1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbDonmoc2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnCapNhat_GiaTien = new DevComponents.DotNetBar.ButtonX();
            this.btnHuy_GiaTien = new DevComponents.DotNetBar.ButtonX();
            this.labelX60 = new DevComponents.DotNetBar.LabelX();
            this.thcomLoaiXe = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btChinhSuaTT3 = new DevComponents.DotNetBar.ButtonX();
            this.group_3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX61 = new DevComponents.DotNetBar.LabelX();
            this.thBDD = new DevComponents.Editors.IntegerInput();
            this.labelX62 = new DevComponents.DotNetBar.LabelX();
            this.thKTD = new DevComponents.Editors.IntegerInput();
            this.labelX63 = new DevComponents.DotNetBar.LabelX();
            this.Gio1dem = new DevComponents.Editors.IntegerInput();
            this.labelX64 = new DevComponents.DotNetBar.LabelX();
            this.thTien1dem = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX65 = new DevComponents.DotNetBar.LabelX();
            this.thGio2 = new DevComponents.Editors.IntegerInput();
            this.labelX66 = new DevComponents.DotNetBar.LabelX();
            this.thTien2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX67 = new DevComponents.DotNetBar.LabelX();
            this.thTien3 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX68 = new DevComponents.DotNetBar.LabelX();
            this.Gio1ngay = new DevComponents.Editors.IntegerInput();
            this.labelX69 = new DevComponents.DotNetBar.LabelX();
            this.thTien1ngay = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX70 = new DevComponents.DotNetBar.LabelX();
            this.stlluot = new DevComponents.DotNetBar.Controls.Slider();
            this.thluot = new DevComponents.DotNetBar.LabelX();
            this.labelX71 = new DevComponents.DotNetBar.LabelX();
            this.sLuotTH = new DevComponents.DotNetBar.Controls.Slider();
            this.labelX72 = new DevComponents.DotNetBar.LabelX();
            this.thDon = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.thDon1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.thDon2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.thCapNhat = new DevComponents.DotNetBar.ButtonX();
            this.buttonX5 = new DevComponents.DotNetBar.ButtonX();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.tabControlXe = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel9 = new System.Windows.Forms.Panel();
            this.tabControlPanel10 = new System.Windows.Forms.Panel();
            this.tabControlPanel11 = new System.Windows.Forms.Panel();
            this.tabQuanLyTheXe = new DevComponents.DotNetBar.TabItem();
            this.tab_QuanLyLoaiXe = new DevComponents.DotNetBar.TabItem();
            this.tab_KichHoatThe = new DevComponents.DotNetBar.TabItem();
            this.gridViewDSTongThe = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.gridViewDSTongThe_typename = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewDSTongThe_isusing = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewDSTongThe_total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl2 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel12 = new System.Windows.Forms.Panel();
            this.tabControlPanel13 = new System.Windows.Forms.Panel();
            this.tabTaoThe = new DevComponents.DotNetBar.TabItem();
            this.tabTimThe = new DevComponents.DotNetBar.TabItem();
            this.labelX73 = new DevComponents.DotNetBar.LabelX();
            this.tbTaoTheChip_STT = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX74 = new DevComponents.DotNetBar.LabelX();
            this.txtTheChip_MaThe = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX75 = new DevComponents.DotNetBar.LabelX();
            this.cbLoaiXeThem = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbTaoTheChipUsing = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lbdatontaithe = new DevComponents.DotNetBar.LabelX();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.labelX76 = new DevComponents.DotNetBar.LabelX();
            this.tb_timKiemTheChip = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX77 = new DevComponents.DotNetBar.LabelX();
            this.tbTimTheChipSTT = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX78 = new DevComponents.DotNetBar.LabelX();
            this.tb_timKiemTheChipMa = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX79 = new DevComponents.DotNetBar.LabelX();
            this.cbLoaiXeTim = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbTimTheChipUsing = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lbltrungmathetim = new DevComponents.DotNetBar.LabelX();
            this.btTimTheChipLuu = new DevComponents.DotNetBar.ButtonX();
            this.btDanhSachExcelThe = new DevComponents.DotNetBar.ButtonX();
            this.btExportDSThe = new DevComponents.DotNetBar.ButtonX();
            this.ImportDSThe = new DevComponents.DotNetBar.ButtonX();
            this.btImportDSXe = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.btImportDSXe_identify = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btImportDSXe_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btImportDSXe_typename = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btImportDSXe_isUsing = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridLoaiXe = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.gridLoaiXe_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridLoaiXe_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridLoaiXe_amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridLoaiXe_sign = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridLoaiXe_limit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl3 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel14 = new System.Windows.Forms.Panel();
            this.tabControlPanel15 = new System.Windows.Forms.Panel();
            this.tabItem3 = new DevComponents.DotNetBar.TabItem();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem();
            this.labelX80 = new DevComponents.DotNetBar.LabelX();
            this.i_TaoLoaiXe_Ma = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX81 = new DevComponents.DotNetBar.LabelX();
            this.i_TaoLoaiXe_Ten = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX82 = new DevComponents.DotNetBar.LabelX();
            this.i_TaoLoaiXe_Kyhieu = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX83 = new DevComponents.DotNetBar.LabelX();
            this.i_TaoLoaiXe_tien = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX84 = new DevComponents.DotNetBar.LabelX();
            this.i_TaoLoaiXe_Limit = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btThemLoaiXe = new DevComponents.DotNetBar.ButtonX();
            this.buttonX27 = new DevComponents.DotNetBar.ButtonX();
            this.g_QLLX_TimKiem = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX85 = new DevComponents.DotNetBar.LabelX();
            this.i_ChinhSuaLoaiXe_Ma = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX86 = new DevComponents.DotNetBar.LabelX();
            this.i_ChinhSuaLoaiXe_Ten = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX87 = new DevComponents.DotNetBar.LabelX();
            this.i_ChinhSuaLoaiXe_Kyhieu = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX88 = new DevComponents.DotNetBar.LabelX();
            this.i_ChinhSuaLoaiXe_tien = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX89 = new DevComponents.DotNetBar.LabelX();
            this.i_ChinhSuaLoaiXe_Limit = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.bChinhLoaiXe_Them = new DevComponents.DotNetBar.ButtonX();
            this.bChinhLoaiXe_Huy = new DevComponents.DotNetBar.ButtonX();
            this.labelX90 = new DevComponents.DotNetBar.LabelX();
            this.tbtimTheKH = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btTimTheKH = new DevComponents.DotNetBar.ButtonX();
            this.btKH = new DevComponents.DotNetBar.ButtonX();
            this.gridKHT = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.gridKHT_Chon = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.gridKHT_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridKHT_identify = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridKHT_loaithe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridTT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridKHT_songay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridNTC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.tabControlVT = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel16 = new System.Windows.Forms.Panel();
            this.tabControlPanel17 = new System.Windows.Forms.Panel();
            this.tabControlPanel18 = new System.Windows.Forms.Panel();
            this.tabControlPanel19 = new System.Windows.Forms.Panel();
            this.tabControlPanel20 = new System.Windows.Forms.Panel();
            this.tabtaoVT = new DevComponents.DotNetBar.TabItem();
            this.tabTraCuuVeThang = new DevComponents.DotNetBar.TabItem();
            this.tabMatTheThang = new DevComponents.DotNetBar.TabItem();
            this.tabKichHoatTheThang = new DevComponents.DotNetBar.TabItem();
            this.tabNhatKyVeThang = new DevComponents.DotNetBar.TabItem();
            this.labelX91 = new DevComponents.DotNetBar.LabelX();
            this.tbCSVT_TIM = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.ntImportVt = new DevComponents.DotNetBar.ButtonX();
            this.btExportVt = new DevComponents.DotNetBar.ButtonX();
            this.gridViewQLTT = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.gridViewQLTT_stt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewQLTT_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewQLTT_digit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewQLTT_tenkh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewQLTT_cmnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewQLTT_company = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewQLTT_email = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewQLTT_address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewQLTT_carkind = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewQLTT_partName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewQLTT_datestart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewQLTT_dateend = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewQLTT_amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewQLTT_chargesamount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewQLTT_note = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl4 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel21 = new System.Windows.Forms.Panel();
            this.tabControlPanel22 = new System.Windows.Forms.Panel();
            this.tabTaoVeThang = new DevComponents.DotNetBar.TabItem();
            this.tabTimVeThang = new DevComponents.DotNetBar.TabItem();
            this.labelX92 = new DevComponents.DotNetBar.LabelX();
            this.tbTVT_STT = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX93 = new DevComponents.DotNetBar.LabelX();
            this.tbTVT_MT = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX94 = new DevComponents.DotNetBar.LabelX();
            this.tbTVT_BS = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX95 = new DevComponents.DotNetBar.LabelX();
            this.tbTVT_TKH = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX96 = new DevComponents.DotNetBar.LabelX();
            this.tbTVT_CMND = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX97 = new DevComponents.DotNetBar.LabelX();
            this.tbTVT_Congty = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX98 = new DevComponents.DotNetBar.LabelX();
            this.tbTVT_Email = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX99 = new DevComponents.DotNetBar.LabelX();
            this.tbTVT_DC = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX100 = new DevComponents.DotNetBar.LabelX();
            this.tbTVT_NH = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX101 = new DevComponents.DotNetBar.LabelX();
            this.tbTVT_LX = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX102 = new DevComponents.DotNetBar.LabelX();
            this.tbTVT_PDX = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX103 = new DevComponents.DotNetBar.LabelX();
            this.tbTVT_NDK = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.labelX104 = new DevComponents.DotNetBar.LabelX();
            this.tbTVT_NHH = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.labelX105 = new DevComponents.DotNetBar.LabelX();
            this.tbTVT_GC = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.ptTVT_HinhAnh = new System.Windows.Forms.PictureBox();
            this.labelX106 = new DevComponents.DotNetBar.LabelX();
            this.btnVeThangThem = new DevComponents.DotNetBar.ButtonX();
            this.btnVeThangHuy = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX107 = new DevComponents.DotNetBar.LabelX();
            this.tbCSVT_STT = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX108 = new DevComponents.DotNetBar.LabelX();
            this.tbCSVT_BS = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX109 = new DevComponents.DotNetBar.LabelX();
            this.tbCSVT_TKH = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX110 = new DevComponents.DotNetBar.LabelX();
            this.tbCSVT_CMND = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX111 = new DevComponents.DotNetBar.LabelX();
            this.tbCSVT_Congty = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX112 = new DevComponents.DotNetBar.LabelX();
            this.tbCSVT_Email = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX113 = new DevComponents.DotNetBar.LabelX();
            this.tbCSVT_DC = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX114 = new DevComponents.DotNetBar.LabelX();
            this.tbCSVT_NH = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX115 = new DevComponents.DotNetBar.LabelX();
            this.tbCSVT_LX = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX116 = new DevComponents.DotNetBar.LabelX();
            this.tbCSVT_NDK = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.labelX117 = new DevComponents.DotNetBar.LabelX();
            this.tbCSVT_NHH = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.labelX118 = new DevComponents.DotNetBar.LabelX();
            this.tbCSVT_GC = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX119 = new DevComponents.DotNetBar.LabelX();
            this.tbCSVT_PDX = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX120 = new DevComponents.DotNetBar.LabelX();
            this.tbCSVTDaThu = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tbCSVT_Images = new System.Windows.Forms.PictureBox();
            this.btCSVT_GN = new DevComponents.DotNetBar.ButtonX();
            this.btCSVT_HUY = new DevComponents.DotNetBar.ButtonX();
            this.labelX121 = new DevComponents.DotNetBar.LabelX();
            this.txtMaTheDT = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX122 = new DevComponents.DotNetBar.LabelX();
            this.textBoxHH = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btTimHH = new DevComponents.DotNetBar.ButtonX();
            this.btExcelTTGH = new DevComponents.DotNetBar.ButtonX();
            this.labelX123 = new DevComponents.DotNetBar.LabelX();
            this.comNgayBDDT = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.labelX124 = new DevComponents.DotNetBar.LabelX();
            this.comNgayHetHanDT = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.btGiaHanNgay = new DevComponents.DotNetBar.ButtonX();
            this.labelX125 = new DevComponents.DotNetBar.LabelX();
            this.tbAddMonth = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btGiaHanDonThang = new DevComponents.DotNetBar.ButtonX();
            this.gridViewDT = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.gridViewDT_Chon = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.gridViewDT_stt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewDT_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewDT_digit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewDT_tenkh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewDT_company = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewDT_address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewDTStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewDT_songay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridDTDateStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridDTDateEnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewDT_amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewDT_note = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelX126 = new DevComponents.DotNetBar.LabelX();
            this.textBoxTimVT = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.buttonTimVT = new DevComponents.DotNetBar.ButtonX();
            this.labelX127 = new DevComponents.DotNetBar.LabelX();
            this.tbSTTVT = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX128 = new DevComponents.DotNetBar.LabelX();
            this.tbMTVT = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btCapNhatVT = new DevComponents.DotNetBar.ButtonX();
            this.gridViewMatThe = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.STTMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IDMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewMatThe_digit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewMatThe_tenkh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewMatThe_address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewMatThe_partName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewMatThe_dateStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewMatThe_dateEnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewMatThe_dateLost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewMatThe_note = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewMatThe_account = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelX129 = new DevComponents.DotNetBar.LabelX();
            this.tbTimKH = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btTimKH = new DevComponents.DotNetBar.ButtonX();
            this.btKichHoat = new DevComponents.DotNetBar.ButtonX();
            this.tbXuatExcelKH = new DevComponents.DotNetBar.ButtonX();
            this.gridKH = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.gridKH_Chon = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.gridKH_stt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridKH_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridKH_digit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridKH_tenkh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridKH_company = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridKHStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridKH_songay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridKHDateStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridKHDateTC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridKHDateEnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelX130 = new DevComponents.DotNetBar.LabelX();
            this.NK_NgayBD = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.labelX131 = new DevComponents.DotNetBar.LabelX();
            this.NK_NgayKT = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.labelX132 = new DevComponents.DotNetBar.LabelX();
            this.cb_LoaiThaoTac = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX133 = new DevComponents.DotNetBar.LabelX();
            this.cb_loaiXe = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX134 = new DevComponents.DotNetBar.LabelX();
            this.txtTimKiemNK = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btXemNhatKy = new DevComponents.DotNetBar.ButtonX();
            this.btXemNhatKyAll = new DevComponents.DotNetBar.ButtonX();
            this.btXualExcelNhatKy = new DevComponents.DotNetBar.ButtonX();
            this.gvHeThong_XemThongTin = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.gvHeThong_XemThongTin_identify = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvHeThong_XemThongTin_processtype = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvHeThong_XemThongTin_dateprocess = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvHeThong_XemThongTin_account = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvHeThong_XemThongTin_stt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvHeThong_XemThongTin_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvHeThong_XemThongTin_digit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvHeThong_XemThongTin_tenkh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvHeThong_XemThongTin_idpart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvHeThong_XemThongTin_datestart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvHeThong_XemThongTin_dateend = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvHeThong_XemThongTin_amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvHeThong_XemThongTin_note = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelX135 = new DevComponents.DotNetBar.LabelX();
            this.txtLoaiXL = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX136 = new DevComponents.DotNetBar.LabelX();
            this.txtNgayXL = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX137 = new DevComponents.DotNetBar.LabelX();
            this.txtNguoiXuLy = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX138 = new DevComponents.DotNetBar.LabelX();
            this.txtMTNK = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX139 = new DevComponents.DotNetBar.LabelX();
            this.txtBSNK = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX140 = new DevComponents.DotNetBar.LabelX();
            this.txtTenNK = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX141 = new DevComponents.DotNetBar.LabelX();
            this.txtCmndNK = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX142 = new DevComponents.DotNetBar.LabelX();
            this.txtEmailNK = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX143 = new DevComponents.DotNetBar.LabelX();
            this.txtCanHoNK = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX144 = new DevComponents.DotNetBar.LabelX();
            this.txtLoaiXeNK = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX145 = new DevComponents.DotNetBar.LabelX();
            this.txtHXNK = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX146 = new DevComponents.DotNetBar.LabelX();
            this.txtNgayBDNK = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX147 = new DevComponents.DotNetBar.LabelX();
            this.txtNgayKTNK = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX148 = new DevComponents.DotNetBar.LabelX();
            this.txtGhiChuNK = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.PicImages = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.tabControlHT = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel23 = new System.Windows.Forms.Panel();
            this.tabControlPanel24 = new System.Windows.Forms.Panel();
            this.tabControlPanel25 = new System.Windows.Forms.Panel();
            this.tabControlPanel26 = new System.Windows.Forms.Panel();
            this.tabControlPanel27 = new System.Windows.Forms.Panel();
            this.tabCauHinhCoBan = new DevComponents.DotNetBar.TabItem();
            this.tabCauHinhKetNoi = new DevComponents.DotNetBar.TabItem();
            this.tabQuanLyTienThu = new DevComponents.DotNetBar.TabItem();
            this.tabPhanQuyenTruyCap = new DevComponents.DotNetBar.TabItem();
            this.tabNhatKyHeThong = new DevComponents.DotNetBar.TabItem();
            this.labelX149 = new DevComponents.DotNetBar.LabelX();
            this.lblTitle = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbtn_Free = new System.Windows.Forms.RadioButton();
            this.rbtn_EvleVan = new System.Windows.Forms.RadioButton();
            this.rbtn_Normal = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.cbCanhBaoHH = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbNVLuuMatThe = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbNVTKDoanhThu = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.gbGioiHanBCDthu = new System.Windows.Forms.GroupBox();
            this.rkGioiHanBC = new System.Windows.Forms.RadioButton();
            this.rGioiHanBC = new System.Windows.Forms.RadioButton();
            this.labelX150 = new DevComponents.DotNetBar.LabelX();
            this.tbSoNgayGH = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX151 = new DevComponents.DotNetBar.LabelX();
            this.tbTienMatThe = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX152 = new DevComponents.DotNetBar.LabelX();
            this.tbTotalSpace = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX153 = new DevComponents.DotNetBar.LabelX();
            this.tbTicketSpace = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX154 = new DevComponents.DotNetBar.LabelX();
            this.tbLimit = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX155 = new DevComponents.DotNetBar.LabelX();
            this.tbNightLimit = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX156 = new DevComponents.DotNetBar.LabelX();
            this.tbTitleReport = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX157 = new DevComponents.DotNetBar.LabelX();
            this.qlLogo = new System.Windows.Forms.PictureBox();
            this.btLuu = new DevComponents.DotNetBar.ButtonX();
            this.labelX158 = new DevComponents.DotNetBar.LabelX();
            this.labelX159 = new DevComponents.DotNetBar.LabelX();
            this.tbTen = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX160 = new DevComponents.DotNetBar.LabelX();
            this.tbDuongDan = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btThem = new DevComponents.DotNetBar.ButtonX();
            this.gridHopDen = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.labelX161 = new DevComponents.DotNetBar.LabelX();
            this.tbKNIP1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX162 = new DevComponents.DotNetBar.LabelX();
            this.tbKNIP2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX163 = new DevComponents.DotNetBar.LabelX();
            this.tbKNImg = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX164 = new DevComponents.DotNetBar.LabelX();
            this.tbKNRFID1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX165 = new DevComponents.DotNetBar.LabelX();
            this.tbKNRFID2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX166 = new DevComponents.DotNetBar.LabelX();
            this.tbKNLED1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX167 = new DevComponents.DotNetBar.LabelX();
            this.tbKNLED2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX168 = new DevComponents.DotNetBar.LabelX();
            this.tbKNCam1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX169 = new DevComponents.DotNetBar.LabelX();
            this.tbKNCam2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX170 = new DevComponents.DotNetBar.LabelX();
            this.tbKNPortParie = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX171 = new DevComponents.DotNetBar.LabelX();
            this.tbKNParie1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX172 = new DevComponents.DotNetBar.LabelX();
            this.tbKNParie2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX173 = new DevComponents.DotNetBar.LabelX();
            this.tbKNFolderRoot = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX174 = new DevComponents.DotNetBar.LabelX();
            this.tbKNFolderUSB = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX175 = new DevComponents.DotNetBar.LabelX();
            this.tbKNIO = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX176 = new DevComponents.DotNetBar.LabelX();
            this.tbKNANPR = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btLuuKN = new DevComponents.DotNetBar.ButtonX();
            this.labelX177 = new DevComponents.DotNetBar.LabelX();
            this.XRTim = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX178 = new DevComponents.DotNetBar.LabelX();
            this.XRTuNgay = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.labelX179 = new DevComponents.DotNetBar.LabelX();
            this.XRDenNgay = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.btQLTienThu = new DevComponents.DotNetBar.ButtonX();
            this.btDSCapNhat = new DevComponents.DotNetBar.ButtonX();
            this.labelX180 = new DevComponents.DotNetBar.LabelX();
            this.XRGia = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX181 = new DevComponents.DotNetBar.LabelX();
            this.XRNote = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btCapNhat = new DevComponents.DotNetBar.ButtonX();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.GridViewR = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.GridViewR_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridViewR_digit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridViewR_timestart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridViewR_timeend = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridViewR_cost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridViewR_costbefore = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridViewR_note = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridViewR_account = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.matthetienthu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridViewR_dateupdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridViewR_computer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pic01 = new System.Windows.Forms.PictureBox();
            this.pic02 = new System.Windows.Forms.PictureBox();
            this.labelX182 = new DevComponents.DotNetBar.LabelX();
            this.cbTaiKhoan = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btLuuSec = new DevComponents.DotNetBar.ButtonX();
            this.treeViewSec = new System.Windows.Forms.TreeView();
            this.labelX183 = new DevComponents.DotNetBar.LabelX();
            this.datiNKbd = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.labelX184 = new DevComponents.DotNetBar.LabelX();
            this.datiNKkt = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.labelX185 = new DevComponents.DotNetBar.LabelX();
            this.cbNKThaoTac = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX186 = new DevComponents.DotNetBar.LabelX();
            this.tbNKTim = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.butoNKXem = new DevComponents.DotNetBar.ButtonX();
            this.butoNKXemTc = new DevComponents.DotNetBar.ButtonX();
            this.butoNKExcel = new DevComponents.DotNetBar.ButtonX();
            this.dagrNK = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dagrNK_identify = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dagrNK_LoaiThaoTac = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dagrNK_NguoiXuLy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dagrNK_NgayXuly = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dagrNK_May = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelX187 = new DevComponents.DotNetBar.LabelX();
            this.labeNKLoaiXL = new DevComponents.DotNetBar.LabelX();
            this.labelX188 = new DevComponents.DotNetBar.LabelX();
            this.labeNKNXl = new DevComponents.DotNetBar.LabelX();
            this.labelX189 = new DevComponents.DotNetBar.LabelX();
            this.labeNKNgay = new DevComponents.DotNetBar.LabelX();
            this.labelX190 = new DevComponents.DotNetBar.LabelX();
            this.labeNKMay = new DevComponents.DotNetBar.LabelX();
            this.labelX191 = new DevComponents.DotNetBar.LabelX();
            this.riteNKND = new System.Windows.Forms.RichTextBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.tabControlTC = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel28 = new System.Windows.Forms.Panel();
            this.tabControlPanel29 = new System.Windows.Forms.Panel();
            this.tabControlPanel30 = new System.Windows.Forms.Panel();
            this.tabControlPanel31 = new System.Windows.Forms.Panel();
            this.tabThietLapRaVao = new DevComponents.DotNetBar.TabItem();
            this.tabTraCuuRaVao = new DevComponents.DotNetBar.TabItem();
            this.TabTraCuuRaVaoVT = new DevComponents.DotNetBar.TabItem();
            this.tabXemHopDen = new DevComponents.DotNetBar.TabItem();
            this.labelX192 = new DevComponents.DotNetBar.LabelX();
            this.tbSucChua = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX193 = new DevComponents.DotNetBar.LabelX();
            this.tbSucChuaVT = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX194 = new DevComponents.DotNetBar.LabelX();
            this.tbHanMucVT = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX195 = new DevComponents.DotNetBar.LabelX();
            this.tbHanMucQD = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btLuuTLVR = new DevComponents.DotNetBar.ButtonX();
            this.labelX196 = new DevComponents.DotNetBar.LabelX();
            this.tbBienSoDen = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btThemBSDen = new DevComponents.DotNetBar.ButtonX();
            this.gridBlackDigit = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.labelX197 = new DevComponents.DotNetBar.LabelX();
            this.NgayVao = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.GioVao = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.labelX198 = new DevComponents.DotNetBar.LabelX();
            this.NgayRa = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.GioRa = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.labelX199 = new DevComponents.DotNetBar.LabelX();
            this.cb_nhanvienV = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX200 = new DevComponents.DotNetBar.LabelX();
            this.cb_nhanvienR = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX201 = new DevComponents.DotNetBar.LabelX();
            this.cbLoaiTruyVan = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX202 = new DevComponents.DotNetBar.LabelX();
            this.TBStt = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX203 = new DevComponents.DotNetBar.LabelX();
            this.txtBienSo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX204 = new DevComponents.DotNetBar.LabelX();
            this.txtMaVach = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.butTim = new DevComponents.DotNetBar.ButtonX();
            this.btLuuMatThe = new DevComponents.DotNetBar.ButtonX();
            this.btDSMatThe = new DevComponents.DotNetBar.ButtonX();
            this.GridViewV = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.GridViewV_stt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridViewV_STTThe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridViewV_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridViewV_digit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridViewV_LOAIXE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridViewV_timestart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridViewV_timeend = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mgia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridViewV_idin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridViewV_idout = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mmatthe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridViewV_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridViewV_Company = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridViewV_computer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pic1 = new System.Windows.Forms.PictureBox();
            this.pic2 = new System.Windows.Forms.PictureBox();
            this.pic3 = new System.Windows.Forms.PictureBox();
            this.pic4 = new System.Windows.Forms.PictureBox();
            this.labelX205 = new DevComponents.DotNetBar.LabelX();
            this.NgayVaoVT = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.GioVaoVT = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.labelX206 = new DevComponents.DotNetBar.LabelX();
            this.NgayRaVT = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.GioRaVT = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.labelX207 = new DevComponents.DotNetBar.LabelX();
            this.cbCongTyVt = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX208 = new DevComponents.DotNetBar.LabelX();
            this.tbBienSoVt = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btTimVT = new DevComponents.DotNetBar.ButtonX();
            this.btXuatExcelVT = new DevComponents.DotNetBar.ButtonX();
            this.gridVaoRaVT = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.gridVaoRaVT_stt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridVaoRaVT_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridVaoRaVT_digit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridVaoRaVT_LOAIXE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridVaoRaVT_timestart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridVaoRaVT_timeend = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridVaoRaVT_cost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridVaoRaVT_idin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridVaoRaVT_idout = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridVaoRaVT_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridVaoRaVT_Company = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridVaoRaVT_computer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.GridViewNVMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.bt_xoanhanvien = new System.Windows.Forms.ToolStripMenuItem();
            this.GridViewLoaiXeMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnXoaLoaiXe = new System.Windows.Forms.ToolStripMenuItem();
            this.gridViewQLTTStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.thanhToanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.huyThanhToanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ribbonControl1.SuspendLayout();
            this.ribbonPanel1.SuspendLayout();
            this.ribbonPanel2.SuspendLayout();
            this.ribbonPanel3.SuspendLayout();
            this.ribbonPanel4.SuspendLayout();
            this.ribbonPanel5.SuspendLayout();
            this.ribbonPanel6.SuspendLayout();
            this.tabControNS.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            this.tabControlPanel4.SuspendLayout();
            this.g_ChinhSuaNhanVien.SuspendLayout();
            this.tabControlDT.SuspendLayout();
            this.tabControlPanel5.SuspendLayout();
            this.tabControlPanel6.SuspendLayout();
            this.tabControlPanel7.SuspendLayout();
            this.tabControlPanel8.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxLoaiXe.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.group_2.SuspendLayout();
            this.group_3.SuspendLayout();
            this.tabControlXe.SuspendLayout();
            this.tabControlPanel9.SuspendLayout();
            this.tabControlPanel10.SuspendLayout();
            this.tabControlPanel11.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabControlPanel12.SuspendLayout();
            this.tabControlPanel13.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabControlPanel14.SuspendLayout();
            this.tabControlPanel15.SuspendLayout();
            this.g_QLLX_TimKiem.SuspendLayout();
            this.tabControlVT.SuspendLayout();
            this.tabControlPanel16.SuspendLayout();
            this.tabControlPanel17.SuspendLayout();
            this.tabControlPanel18.SuspendLayout();
            this.tabControlPanel19.SuspendLayout();
            this.tabControlPanel20.SuspendLayout();
            this.tabControl4.SuspendLayout();
            this.tabControlPanel21.SuspendLayout();
            this.tabControlPanel22.SuspendLayout();
            this.groupPanel3.SuspendLayout();
            this.tabControlHT.SuspendLayout();
            this.tabControlPanel23.SuspendLayout();
            this.tabControlPanel24.SuspendLayout();
            this.tabControlPanel25.SuspendLayout();
            this.tabControlPanel26.SuspendLayout();
            this.tabControlPanel27.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gbGioiHanBCDthu.SuspendLayout();
            this.tabControlTC.SuspendLayout();
            this.tabControlPanel28.SuspendLayout();
            this.tabControlPanel29.SuspendLayout();
            this.tabControlPanel30.SuspendLayout();
            this.tabControlPanel31.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.GridViewNVMenuStrip.SuspendLayout();
            this.GridViewLoaiXeMenuStrip.SuspendLayout();
            this.gridViewQLTTStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewHuman)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewHumanKeeper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvNhanSu_ChamCong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewThongKe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputTGDBD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputTGDKT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputGiaThuong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputGiaDem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputNgayDem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputPhuThuBD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputPhuThuKT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputPhuThuCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputGiaVTCV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slLuot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sChukyCV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inpBDTimFRNormal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inpKTTimFRNormal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inpBDTimeCostPhiNormal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inpKTTimeCostPhiNormal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CostPhiNormal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CostNightNormal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inpBDTimFRSaturday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inpKTTimFRSaturday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inpBDTimeCostPhiSaturday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inpKTTimeCostPhiSaturday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CostPhiSaturday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CostNightSaturday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inpBDTimFRSunday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inpKTTimFRSunday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inpBDTimeCostPhiSunday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inpKTTimeCostPhiSunday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CostPhiSunday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CostNightSunday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputGiaThuongVT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipCostT7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipCostCN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipHourT7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipHourCN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sLuotVT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.input_phutbehon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.input_tienbehon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sluotlt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thBDD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thKTD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Gio1dem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thGio2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Gio1ngay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stlluot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sLuotTH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDSTongThe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btImportDSXe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLoaiXe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridKHT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewQLTT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptTVT_HinhAnh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCSVT_Images)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMatThe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridKH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvHeThong_XemThongTin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.qlLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridHopDen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dagrNK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBlackDigit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridVaoRaVT)).BeginInit();
            this.SuspendLayout();
            // 
            // btnChangePassAdmin
            // 
            this.btnChangePassAdmin.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnChangePassAdmin.Location = new System.Drawing.Point(1180, 2);
            this.btnChangePassAdmin.Name = "btnChangePassAdmin";
            this.btnChangePassAdmin.Size = new System.Drawing.Size(160, 26);
            this.btnChangePassAdmin.TabIndex = 0;
            this.btnChangePassAdmin.Text = "Đổi mật khẩu admin";
            this.btnChangePassAdmin.Click += new System.EventHandler(this.btnChangePassAdmin_Click);
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.Controls.Add(this.ribbonPanel1);
            this.ribbonControl1.Controls.Add(this.ribbonPanel2);
            this.ribbonControl1.Controls.Add(this.ribbonPanel3);
            this.ribbonControl1.Controls.Add(this.ribbonPanel4);
            this.ribbonControl1.Controls.Add(this.ribbonPanel5);
            this.ribbonControl1.Controls.Add(this.ribbonPanel6);
            this.ribbonControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.TabIndex = 1;
            this.ribbonControl1.Tabs.Add(this.riQuanLiNhanSu);
            this.ribbonControl1.Tabs.Add(this.riQuanLyDoanhThu);
            this.ribbonControl1.Tabs.Add(this.riQuanLyTheXe);
            this.ribbonControl1.Tabs.Add(this.riQuanLyVeThang);
            this.ribbonControl1.Tabs.Add(this.riQuanLyHeThong);
            this.ribbonControl1.Tabs.Add(this.riQuanLyXeVaoRa);
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.Controls.Add(this.pictureBox1);
            this.ribbonPanel1.Controls.Add(this.tabControNS);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel1.Name = "ribbonPanel1";
            // 
            // ribbonPanel2
            // 
            this.ribbonPanel2.Controls.Add(this.pictureBox2);
            this.ribbonPanel2.Controls.Add(this.pictureBox10);
            this.ribbonPanel2.Controls.Add(this.tabControlDT);
            this.ribbonPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel2.Name = "ribbonPanel2";
            // 
            // ribbonPanel3
            // 
            this.ribbonPanel3.Controls.Add(this.pictureBox4);
            this.ribbonPanel3.Controls.Add(this.tabControlXe);
            this.ribbonPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel3.Name = "ribbonPanel3";
            // 
            // ribbonPanel4
            // 
            this.ribbonPanel4.Controls.Add(this.pictureBox5);
            this.ribbonPanel4.Controls.Add(this.pictureBox8);
            this.ribbonPanel4.Controls.Add(this.tabControlVT);
            this.ribbonPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel4.Name = "ribbonPanel4";
            // 
            // ribbonPanel5
            // 
            this.ribbonPanel5.Controls.Add(this.pictureBox6);
            this.ribbonPanel5.Controls.Add(this.tabControlHT);
            this.ribbonPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel5.Name = "ribbonPanel5";
            // 
            // ribbonPanel6
            // 
            this.ribbonPanel6.Controls.Add(this.pictureBox7);
            this.ribbonPanel6.Controls.Add(this.tabControlTC);
            this.ribbonPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel6.Name = "ribbonPanel6";
            // 
            // riQuanLiNhanSu
            // 
            this.riQuanLiNhanSu.AttachedControl = this.ribbonPanel1;
            this.riQuanLiNhanSu.Name = "riQuanLiNhanSu";
            this.riQuanLiNhanSu.Text = "Quản lý nhân sự";
            this.riQuanLiNhanSu.Visible = false;
            this.riQuanLiNhanSu.Click += new System.EventHandler(this.riQuanLiNhanSu_Click);
            // 
            // riQuanLyDoanhThu
            // 
            this.riQuanLyDoanhThu.AttachedControl = this.ribbonPanel2;
            this.riQuanLyDoanhThu.Name = "riQuanLyDoanhThu";
            this.riQuanLyDoanhThu.Text = "Quản lý doanh thu";
            this.riQuanLyDoanhThu.Visible = false;
            this.riQuanLyDoanhThu.Click += new System.EventHandler(this.riQuanLyDoanhThu_Click);
            // 
            // riQuanLyTheXe
            // 
            this.riQuanLyTheXe.AttachedControl = this.ribbonPanel3;
            this.riQuanLyTheXe.Name = "riQuanLyTheXe";
            this.riQuanLyTheXe.Text = "Quản lý thẻ xe";
            this.riQuanLyTheXe.Visible = false;
            this.riQuanLyTheXe.Click += new System.EventHandler(this.riQuanLyXeLoaiXe_Click);
            // 
            // riQuanLyVeThang
            // 
            this.riQuanLyVeThang.AttachedControl = this.ribbonPanel4;
            this.riQuanLyVeThang.Name = "riQuanLyVeThang";
            this.riQuanLyVeThang.Text = "Quản lý vé tháng";
            this.riQuanLyVeThang.Visible = false;
            this.riQuanLyVeThang.Click += new System.EventHandler(this.riQuanLyVeThang_Click);
            // 
            // riQuanLyHeThong
            // 
            this.riQuanLyHeThong.AttachedControl = this.ribbonPanel5;
            this.riQuanLyHeThong.Name = "riQuanLyHeThong";
            this.riQuanLyHeThong.Text = "Quản lý hệ thống";
            this.riQuanLyHeThong.Visible = false;
            this.riQuanLyHeThong.Click += new System.EventHandler(this.riQuanLyHeThong_Click);
            // 
            // riQuanLyXeVaoRa
            // 
            this.riQuanLyXeVaoRa.AttachedControl = this.ribbonPanel6;
            this.riQuanLyXeVaoRa.Name = "riQuanLyXeVaoRa";
            this.riQuanLyXeVaoRa.Text = "Quản lý xe vào ra";
            this.riQuanLyXeVaoRa.Visible = false;
            this.riQuanLyXeVaoRa.Click += new System.EventHandler(this.riTraCuuRaVao_Click);
            // 
            // lbid
            // 
            this.lbid.Location = new System.Drawing.Point(4, 700);
            this.lbid.Name = "lbid";
            this.lbid.Size = new System.Drawing.Size(60, 20);
            this.lbid.Text = "";
            this.lbid.Visible = false;
            this.lbid.TextChanged += new System.EventHandler(this.lbid_TextChanged);
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(70, 600);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(240, 100);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.Visible = false;
            // 
            // timerUpdateDoorInfo
            // 
            this.timerUpdateDoorInfo.Tick += new System.EventHandler(this.timerUpdateDoorInfo_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Image = global::LorveLio.Properties.Resources.loading_bar;
            this.pictureBox1.Location = new System.Drawing.Point(1180, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(120, 24);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.Visible = false;
            // 
            // tabControNS
            // 
            this.tabControNS.Controls.Add(this.tabControlPanel1);
            this.tabControNS.Controls.Add(this.tabControlPanel2);
            this.tabControNS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControNS.Name = "tabControNS";
            this.tabControNS.TabIndex = 0;
            this.tabControNS.Tabs.Add(this.tab_ThongTinNhanSu);
            this.tabControNS.Tabs.Add(this.tab_DoBangChamCong);
            this.tabControNS.Visible = false;
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.GridViewHuman);
            this.tabControlPanel1.Controls.Add(this.tabControl1);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Name = "tabControlPanel1";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.raDayOne);
            this.tabControlPanel2.Controls.Add(this.InputDayOnly);
            this.tabControlPanel2.Controls.Add(this.radioButton2);
            this.tabControlPanel2.Controls.Add(this.labelX14);
            this.tabControlPanel2.Controls.Add(this.InputDayBegin);
            this.tabControlPanel2.Controls.Add(this.labelX15);
            this.tabControlPanel2.Controls.Add(this.InputDayEnd);
            this.tabControlPanel2.Controls.Add(this.btDoChamcong);
            this.tabControlPanel2.Controls.Add(this.btXuatExcelChamCong);
            this.tabControlPanel2.Controls.Add(this.GridViewHumanKeeper);
            this.tabControlPanel2.Controls.Add(this.gvNhanSu_ChamCong);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Name = "tabControlPanel2";
            // 
            // tab_ThongTinNhanSu
            // 
            this.tab_ThongTinNhanSu.AttachedControl = this.tabControlPanel1;
            this.tab_ThongTinNhanSu.Name = "tab_ThongTinNhanSu";
            this.tab_ThongTinNhanSu.Text = "Thông tin nhân sự";
            this.tab_ThongTinNhanSu.Visible = false;
            // 
            // tab_DoBangChamCong
            // 
            this.tab_DoBangChamCong.AttachedControl = this.tabControlPanel2;
            this.tab_DoBangChamCong.Name = "tab_DoBangChamCong";
            this.tab_DoBangChamCong.Text = "Đo bảng chấm công";
            this.tab_DoBangChamCong.Visible = false;
            // 
            // GridViewHuman
            // 
            this.GridViewHuman.AllowUserToAddRows = false;
            this.GridViewHuman.AllowUserToDeleteRows = false;
            this.GridViewHuman.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridViewHuman.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GridViewHuman_id,
            this.GridViewHuman_account,
            this.GridViewHuman_Functional,
            this.GridViewHuman_nameuser,
            this.GridViewHuman_pass,
            this.GridViewHuman_sex});
            this.GridViewHuman.Location = new System.Drawing.Point(10, 10);
            this.GridViewHuman.Name = "GridViewHuman";
            this.GridViewHuman.ReadOnly = true;
            this.GridViewHuman.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridViewHuman.Size = new System.Drawing.Size(800, 600);
            this.GridViewHuman.TabIndex = 0;
            this.GridViewHuman.SelectionChanged += new System.EventHandler(this.GridViewHuman_SelectionChanged);
            this.GridViewHuman.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GridViewHuman_MouseClick);
            this.GridViewHuman.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GridViewHuman_KeyDown);
            // 
            // GridViewHuman_id
            // 
            this.GridViewHuman_id.DataPropertyName = "id";
            this.GridViewHuman_id.HeaderText = "Mã thẻ";
            this.GridViewHuman_id.Name = "GridViewHuman_id";
            this.GridViewHuman_id.Width = 100;
            // 
            // GridViewHuman_account
            // 
            this.GridViewHuman_account.DataPropertyName = "account";
            this.GridViewHuman_account.HeaderText = "Họ tên";
            this.GridViewHuman_account.Name = "GridViewHuman_account";
            this.GridViewHuman_account.Width = 180;
            // 
            // GridViewHuman_Functional
            // 
            this.GridViewHuman_Functional.DataPropertyName = "Functional";
            this.GridViewHuman_Functional.HeaderText = "Chức vụ";
            this.GridViewHuman_Functional.Name = "GridViewHuman_Functional";
            this.GridViewHuman_Functional.Width = 120;
            // 
            // GridViewHuman_nameuser
            // 
            this.GridViewHuman_nameuser.DataPropertyName = "nameuser";
            this.GridViewHuman_nameuser.HeaderText = "Tài khoản";
            this.GridViewHuman_nameuser.Name = "GridViewHuman_nameuser";
            this.GridViewHuman_nameuser.Width = 120;
            // 
            // GridViewHuman_pass
            // 
            this.GridViewHuman_pass.DataPropertyName = "pass";
            this.GridViewHuman_pass.HeaderText = "Mật khẩu";
            this.GridViewHuman_pass.Name = "GridViewHuman_pass";
            this.GridViewHuman_pass.Width = 100;
            // 
            // GridViewHuman_sex
            // 
            this.GridViewHuman_sex.DataPropertyName = "sex";
            this.GridViewHuman_sex.HeaderText = "Giới tính";
            this.GridViewHuman_sex.Name = "GridViewHuman_sex";
            this.GridViewHuman_sex.Width = 80;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabControlPanel3);
            this.tabControl1.Controls.Add(this.tabControlPanel4);
            this.tabControl1.Location = new System.Drawing.Point(820, 10);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTab = this.tab_taoNhanVien;
            this.tabControl1.Size = new System.Drawing.Size(510, 600);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.Tabs.Add(this.tab_taoNhanVien);
            this.tabControl1.Tabs.Add(this.tabItem2);
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Controls.Add(this.labelX1);
            this.tabControlPanel3.Controls.Add(this.i_TNV_MaThe);
            this.tabControlPanel3.Controls.Add(this.labelX3);
            this.tabControlPanel3.Controls.Add(this.i_TNV_HoTen);
            this.tabControlPanel3.Controls.Add(this.labelX4);
            this.tabControlPanel3.Controls.Add(this.i_TNV_TaiKhoan);
            this.tabControlPanel3.Controls.Add(this.labelX5);
            this.tabControlPanel3.Controls.Add(this.i_TNV_MatKhau);
            this.tabControlPanel3.Controls.Add(this.labelX6);
            this.tabControlPanel3.Controls.Add(this.i_TNV_ChucVu);
            this.tabControlPanel3.Controls.Add(this.labelX7);
            this.tabControlPanel3.Controls.Add(this.i_TNV_GioiTinh);
            this.tabControlPanel3.Controls.Add(this.btTaoNVThem);
            this.tabControlPanel3.Controls.Add(this.btTaoNVHuy);
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Name = "tabControlPanel3";
            // 
            // tabControlPanel4
            // 
            this.tabControlPanel4.Controls.Add(this.g_ChinhSuaNhanVien);
            this.tabControlPanel4.Controls.Add(this.btCSNVCapNhat);
            this.tabControlPanel4.Controls.Add(this.btCSNVHuy);
            this.tabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel4.Name = "tabControlPanel4";
            // 
            // tab_taoNhanVien
            // 
            this.tab_taoNhanVien.AttachedControl = this.tabControlPanel3;
            this.tab_taoNhanVien.Name = "tab_taoNhanVien";
            this.tab_taoNhanVien.Text = "Tạo nhân viên";
            // 
            // tabItem2
            // 
            this.tabItem2.AttachedControl = this.tabControlPanel4;
            this.tabItem2.Name = "tabItem2";
            this.tabItem2.Text = "Chỉnh sửa nhân viên";
            // 
            // labelX1
            // 
            this.labelX1.Location = new System.Drawing.Point(10, 13);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(105, 20);
            this.labelX1.Text = "Mã thẻ";
            // 
            // i_TNV_MaThe
            // 
            this.i_TNV_MaThe.Location = new System.Drawing.Point(120, 10);
            this.i_TNV_MaThe.Name = "i_TNV_MaThe";
            this.i_TNV_MaThe.Size = new System.Drawing.Size(170, 22);
            this.i_TNV_MaThe.TabIndex = 0;
            // 
            // labelX3
            // 
            this.labelX3.Location = new System.Drawing.Point(10, 41);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(105, 20);
            this.labelX3.Text = "Họ tên";
            // 
            // i_TNV_HoTen
            // 
            this.i_TNV_HoTen.Location = new System.Drawing.Point(120, 38);
            this.i_TNV_HoTen.Name = "i_TNV_HoTen";
            this.i_TNV_HoTen.Size = new System.Drawing.Size(170, 22);
            this.i_TNV_HoTen.TabIndex = 1;
            // 
            // labelX4
            // 
            this.labelX4.Location = new System.Drawing.Point(10, 69);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(105, 20);
            this.labelX4.Text = "Tài khoản";
            // 
            // i_TNV_TaiKhoan
            // 
            this.i_TNV_TaiKhoan.Location = new System.Drawing.Point(120, 66);
            this.i_TNV_TaiKhoan.Name = "i_TNV_TaiKhoan";
            this.i_TNV_TaiKhoan.Size = new System.Drawing.Size(170, 22);
            this.i_TNV_TaiKhoan.TabIndex = 2;
            // 
            // labelX5
            // 
            this.labelX5.Location = new System.Drawing.Point(10, 97);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(105, 20);
            this.labelX5.Text = "Mật khẩu";
            // 
            // i_TNV_MatKhau
            // 
            this.i_TNV_MatKhau.Location = new System.Drawing.Point(120, 94);
            this.i_TNV_MatKhau.Name = "i_TNV_MatKhau";
            this.i_TNV_MatKhau.Size = new System.Drawing.Size(170, 22);
            this.i_TNV_MatKhau.TabIndex = 3;
            // 
            // labelX6
            // 
            this.labelX6.Location = new System.Drawing.Point(10, 125);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(105, 20);
            this.labelX6.Text = "Chức vụ";
            // 
            // i_TNV_ChucVu
            // 
            this.i_TNV_ChucVu.Location = new System.Drawing.Point(120, 122);
            this.i_TNV_ChucVu.Name = "i_TNV_ChucVu";
            this.i_TNV_ChucVu.Size = new System.Drawing.Size(170, 22);
            this.i_TNV_ChucVu.TabIndex = 4;
            // 
            // labelX7
            // 
            this.labelX7.Location = new System.Drawing.Point(10, 153);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(105, 20);
            this.labelX7.Text = "Giới tính";
            // 
            // i_TNV_GioiTinh
            // 
            this.i_TNV_GioiTinh.Items.AddRange(new object[] {
                        "Nam",
                        "Nữ"});
            this.i_TNV_GioiTinh.Location = new System.Drawing.Point(120, 150);
            this.i_TNV_GioiTinh.Name = "i_TNV_GioiTinh";
            this.i_TNV_GioiTinh.Size = new System.Drawing.Size(170, 22);
            this.i_TNV_GioiTinh.TabIndex = 5;
            // 
            // btTaoNVThem
            // 
            this.btTaoNVThem.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btTaoNVThem.Location = new System.Drawing.Point(120, 188);
            this.btTaoNVThem.Name = "btTaoNVThem";
            this.btTaoNVThem.Size = new System.Drawing.Size(80, 26);
            this.btTaoNVThem.TabIndex = 6;
            this.btTaoNVThem.Text = "Thêm";
            this.btTaoNVThem.Click += new System.EventHandler(this.btTaoNVThem_Click);
            // 
            // btTaoNVHuy
            // 
            this.btTaoNVHuy.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btTaoNVHuy.Location = new System.Drawing.Point(210, 188);
            this.btTaoNVHuy.Name = "btTaoNVHuy";
            this.btTaoNVHuy.Size = new System.Drawing.Size(80, 26);
            this.btTaoNVHuy.TabIndex = 7;
            this.btTaoNVHuy.Text = "Hủy";
            this.btTaoNVHuy.Click += new System.EventHandler(this.btTaoNVHuy_Click);
            // 
            // g_ChinhSuaNhanVien
            // 
            this.g_ChinhSuaNhanVien.Controls.Add(this.labelX8);
            this.g_ChinhSuaNhanVien.Controls.Add(this.i_CSNV_MaThe);
            this.g_ChinhSuaNhanVien.Controls.Add(this.labelX9);
            this.g_ChinhSuaNhanVien.Controls.Add(this.i_CSNV_HoTen);
            this.g_ChinhSuaNhanVien.Controls.Add(this.labelX10);
            this.g_ChinhSuaNhanVien.Controls.Add(this.i_CSNV_TaiKhoan);
            this.g_ChinhSuaNhanVien.Controls.Add(this.labelX11);
            this.g_ChinhSuaNhanVien.Controls.Add(this.i_CSNV_MatKhau);
            this.g_ChinhSuaNhanVien.Controls.Add(this.labelX12);
            this.g_ChinhSuaNhanVien.Controls.Add(this.i_CSNV_ChucVu);
            this.g_ChinhSuaNhanVien.Controls.Add(this.labelX13);
            this.g_ChinhSuaNhanVien.Controls.Add(this.i_CSNV_GioiTinh);
            this.g_ChinhSuaNhanVien.Enabled = false;
            this.g_ChinhSuaNhanVien.Location = new System.Drawing.Point(10, 10);
            this.g_ChinhSuaNhanVien.Name = "g_ChinhSuaNhanVien";
            this.g_ChinhSuaNhanVien.Size = new System.Drawing.Size(480, 210);
            this.g_ChinhSuaNhanVien.Text = "Chỉnh sửa nhân viên";
            // 
            // labelX8
            // 
            this.labelX8.Location = new System.Drawing.Point(10, 31);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(105, 20);
            this.labelX8.Text = "Mã thẻ";
            // 
            // i_CSNV_MaThe
            // 
            this.i_CSNV_MaThe.Location = new System.Drawing.Point(120, 28);
            this.i_CSNV_MaThe.Name = "i_CSNV_MaThe";
            this.i_CSNV_MaThe.Size = new System.Drawing.Size(170, 22);
            this.i_CSNV_MaThe.TabIndex = 0;
            // 
            // labelX9
            // 
            this.labelX9.Location = new System.Drawing.Point(10, 59);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(105, 20);
            this.labelX9.Text = "Họ tên";
            // 
            // i_CSNV_HoTen
            // 
            this.i_CSNV_HoTen.Location = new System.Drawing.Point(120, 56);
            this.i_CSNV_HoTen.Name = "i_CSNV_HoTen";
            this.i_CSNV_HoTen.Size = new System.Drawing.Size(170, 22);
            this.i_CSNV_HoTen.TabIndex = 1;
            // 
            // labelX10
            // 
            this.labelX10.Location = new System.Drawing.Point(10, 87);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(105, 20);
            this.labelX10.Text = "Tài khoản";
            // 
            // i_CSNV_TaiKhoan
            // 
            this.i_CSNV_TaiKhoan.Location = new System.Drawing.Point(120, 84);
            this.i_CSNV_TaiKhoan.Name = "i_CSNV_TaiKhoan";
            this.i_CSNV_TaiKhoan.Size = new System.Drawing.Size(170, 22);
            this.i_CSNV_TaiKhoan.TabIndex = 2;
            // 
            // labelX11
            // 
            this.labelX11.Location = new System.Drawing.Point(10, 115);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(105, 20);
            this.labelX11.Text = "Mật khẩu";
            // 
            // i_CSNV_MatKhau
            // 
            this.i_CSNV_MatKhau.Location = new System.Drawing.Point(120, 112);
            this.i_CSNV_MatKhau.Name = "i_CSNV_MatKhau";
            this.i_CSNV_MatKhau.Size = new System.Drawing.Size(170, 22);
            this.i_CSNV_MatKhau.TabIndex = 3;
            // 
            // labelX12
            // 
            this.labelX12.Location = new System.Drawing.Point(10, 143);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(105, 20);
            this.labelX12.Text = "Chức vụ";
            // 
            // i_CSNV_ChucVu
            // 
            this.i_CSNV_ChucVu.Location = new System.Drawing.Point(120, 140);
            this.i_CSNV_ChucVu.Name = "i_CSNV_ChucVu";
            this.i_CSNV_ChucVu.Size = new System.Drawing.Size(170, 22);
            this.i_CSNV_ChucVu.TabIndex = 4;
            // 
            // labelX13
            // 
            this.labelX13.Location = new System.Drawing.Point(10, 171);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(105, 20);
            this.labelX13.Text = "Giới tính";
            // 
            // i_CSNV_GioiTinh
            // 
            this.i_CSNV_GioiTinh.Items.AddRange(new object[] {
                        "Nam",
                        "Nữ"});
            this.i_CSNV_GioiTinh.Location = new System.Drawing.Point(120, 168);
            this.i_CSNV_GioiTinh.Name = "i_CSNV_GioiTinh";
            this.i_CSNV_GioiTinh.Size = new System.Drawing.Size(170, 22);
            this.i_CSNV_GioiTinh.TabIndex = 5;
            // 
            // btCSNVCapNhat
            // 
            this.btCSNVCapNhat.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btCSNVCapNhat.Location = new System.Drawing.Point(120, 230);
            this.btCSNVCapNhat.Name = "btCSNVCapNhat";
            this.btCSNVCapNhat.Size = new System.Drawing.Size(100, 26);
            this.btCSNVCapNhat.TabIndex = 0;
            this.btCSNVCapNhat.Text = "CHỈNH SỬA";
            this.btCSNVCapNhat.Click += new System.EventHandler(this.btCSNVCapNhat_Click);
            // 
            // btCSNVHuy
            // 
            this.btCSNVHuy.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btCSNVHuy.Location = new System.Drawing.Point(230, 230);
            this.btCSNVHuy.Name = "btCSNVHuy";
            this.btCSNVHuy.Size = new System.Drawing.Size(80, 26);
            this.btCSNVHuy.TabIndex = 1;
            this.btCSNVHuy.Text = "Hủy";
            this.btCSNVHuy.Click += new System.EventHandler(this.btCSNVHuy_Click);
            // 
            // raDayOne
            // 
            this.raDayOne.Checked = true;
            this.raDayOne.Location = new System.Drawing.Point(10, 12);
            this.raDayOne.Name = "raDayOne";
            this.raDayOne.Size = new System.Drawing.Size(84, 22);
            this.raDayOne.TabIndex = 0;
            this.raDayOne.Text = "Một ngày";
            // 
            // InputDayOnly
            // 
            this.InputDayOnly.CustomFormat = "dd/MM/yyyy";
            this.InputDayOnly.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.InputDayOnly.Location = new System.Drawing.Point(100, 12);
            this.InputDayOnly.Name = "InputDayOnly";
            this.InputDayOnly.Size = new System.Drawing.Size(114, 22);
            this.InputDayOnly.TabIndex = 1;
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(220, 12);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(94, 22);
            this.radioButton2.TabIndex = 2;
            this.radioButton2.Text = "Nhiều ngày";
            // 
            // labelX14
            // 
            this.labelX14.Location = new System.Drawing.Point(320, 15);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(31, 20);
            this.labelX14.Text = "Từ";
            // 
            // InputDayBegin
            // 
            this.InputDayBegin.CustomFormat = "dd/MM/yyyy";
            this.InputDayBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.InputDayBegin.Location = new System.Drawing.Point(355, 12);
            this.InputDayBegin.Name = "InputDayBegin";
            this.InputDayBegin.Size = new System.Drawing.Size(114, 22);
            this.InputDayBegin.TabIndex = 3;
            // 
            // labelX15
            // 
            this.labelX15.Location = new System.Drawing.Point(475, 15);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(36, 20);
            this.labelX15.Text = "Đến";
            // 
            // InputDayEnd
            // 
            this.InputDayEnd.CustomFormat = "dd/MM/yyyy";
            this.InputDayEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.InputDayEnd.Location = new System.Drawing.Point(515, 12);
            this.InputDayEnd.Name = "InputDayEnd";
            this.InputDayEnd.Size = new System.Drawing.Size(114, 22);
            this.InputDayEnd.TabIndex = 4;
            // 
            // btDoChamcong
            // 
            this.btDoChamcong.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btDoChamcong.Location = new System.Drawing.Point(635, 10);
            this.btDoChamcong.Name = "btDoChamcong";
            this.btDoChamcong.Size = new System.Drawing.Size(124, 26);
            this.btDoChamcong.TabIndex = 5;
            this.btDoChamcong.Text = "Xem chấm công";
            this.btDoChamcong.Click += new System.EventHandler(this.btDoChamcong_Click);
            // 
            // btXuatExcelChamCong
            // 
            this.btXuatExcelChamCong.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btXuatExcelChamCong.Location = new System.Drawing.Point(765, 10);
            this.btXuatExcelChamCong.Name = "btXuatExcelChamCong";
            this.btXuatExcelChamCong.Size = new System.Drawing.Size(104, 26);
            this.btXuatExcelChamCong.TabIndex = 6;
            this.btXuatExcelChamCong.Text = "Xuất Excel";
            this.btXuatExcelChamCong.Click += new System.EventHandler(this.btXuatExcelChamCong_Click);
            // 
            // GridViewHumanKeeper
            // 
            this.GridViewHumanKeeper.AllowUserToAddRows = false;
            this.GridViewHumanKeeper.AllowUserToDeleteRows = false;
            this.GridViewHumanKeeper.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridViewHumanKeeper.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GridViewHumanKeeper_id,
            this.GridViewHumanKeeper_account,
            this.GridViewHumanKeeper_nameuser});
            this.GridViewHumanKeeper.Location = new System.Drawing.Point(10, 45);
            this.GridViewHumanKeeper.Name = "GridViewHumanKeeper";
            this.GridViewHumanKeeper.ReadOnly = true;
            this.GridViewHumanKeeper.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridViewHumanKeeper.Size = new System.Drawing.Size(400, 565);
            this.GridViewHumanKeeper.TabIndex = 7;
            // 
            // GridViewHumanKeeper_id
            // 
            this.GridViewHumanKeeper_id.DataPropertyName = "id";
            this.GridViewHumanKeeper_id.HeaderText = "Mã thẻ";
            this.GridViewHumanKeeper_id.Name = "GridViewHumanKeeper_id";
            this.GridViewHumanKeeper_id.Width = 100;
            // 
            // GridViewHumanKeeper_account
            // 
            this.GridViewHumanKeeper_account.DataPropertyName = "account";
            this.GridViewHumanKeeper_account.HeaderText = "Họ tên";
            this.GridViewHumanKeeper_account.Name = "GridViewHumanKeeper_account";
            this.GridViewHumanKeeper_account.Width = 150;
            // 
            // GridViewHumanKeeper_nameuser
            // 
            this.GridViewHumanKeeper_nameuser.DataPropertyName = "nameuser";
            this.GridViewHumanKeeper_nameuser.HeaderText = "Tài khoản";
            this.GridViewHumanKeeper_nameuser.Name = "GridViewHumanKeeper_nameuser";
            this.GridViewHumanKeeper_nameuser.Width = 100;
            // 
            // gvNhanSu_ChamCong
            // 
            this.gvNhanSu_ChamCong.AllowUserToAddRows = false;
            this.gvNhanSu_ChamCong.AllowUserToDeleteRows = false;
            this.gvNhanSu_ChamCong.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvNhanSu_ChamCong.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gvNhanSu_ChamCong_rownumber,
            this.gvNhanSu_ChamCong_NameUser,
            this.gvNhanSu_ChamCong_TimeStart,
            this.gvNhanSu_ChamCong_TimeEnd,
            this.gvNhanSu_ChamCong_computer,
            this.gvNhanSu_ChamCong_totalMinute,
            this.gvNhanSu_ChamCong_totalHour});
            this.gvNhanSu_ChamCong.Location = new System.Drawing.Point(420, 45);
            this.gvNhanSu_ChamCong.Name = "gvNhanSu_ChamCong";
            this.gvNhanSu_ChamCong.ReadOnly = true;
            this.gvNhanSu_ChamCong.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvNhanSu_ChamCong.Size = new System.Drawing.Size(910, 565);
            this.gvNhanSu_ChamCong.TabIndex = 8;
            // 
            // gvNhanSu_ChamCong_rownumber
            // 
            this.gvNhanSu_ChamCong_rownumber.DataPropertyName = "rownumber";
            this.gvNhanSu_ChamCong_rownumber.HeaderText = "STT";
            this.gvNhanSu_ChamCong_rownumber.Name = "gvNhanSu_ChamCong_rownumber";
            this.gvNhanSu_ChamCong_rownumber.Width = 50;
            // 
            // gvNhanSu_ChamCong_NameUser
            // 
            this.gvNhanSu_ChamCong_NameUser.DataPropertyName = "NameUser";
            this.gvNhanSu_ChamCong_NameUser.HeaderText = "Nhân viên";
            this.gvNhanSu_ChamCong_NameUser.Name = "gvNhanSu_ChamCong_NameUser";
            this.gvNhanSu_ChamCong_NameUser.Width = 150;
            // 
            // gvNhanSu_ChamCong_TimeStart
            // 
            this.gvNhanSu_ChamCong_TimeStart.DataPropertyName = "TimeStart";
            this.gvNhanSu_ChamCong_TimeStart.HeaderText = "Giờ vào ca";
            this.gvNhanSu_ChamCong_TimeStart.Name = "gvNhanSu_ChamCong_TimeStart";
            this.gvNhanSu_ChamCong_TimeStart.Width = 150;
            // 
            // gvNhanSu_ChamCong_TimeEnd
            // 
            this.gvNhanSu_ChamCong_TimeEnd.DataPropertyName = "TimeEnd";
            this.gvNhanSu_ChamCong_TimeEnd.HeaderText = "Giờ ra ca";
            this.gvNhanSu_ChamCong_TimeEnd.Name = "gvNhanSu_ChamCong_TimeEnd";
            this.gvNhanSu_ChamCong_TimeEnd.Width = 150;
            // 
            // gvNhanSu_ChamCong_computer
            // 
            this.gvNhanSu_ChamCong_computer.DataPropertyName = "computer";
            this.gvNhanSu_ChamCong_computer.HeaderText = "Máy";
            this.gvNhanSu_ChamCong_computer.Name = "gvNhanSu_ChamCong_computer";
            this.gvNhanSu_ChamCong_computer.Width = 120;
            // 
            // gvNhanSu_ChamCong_totalMinute
            // 
            this.gvNhanSu_ChamCong_totalMinute.DataPropertyName = "totalMinute";
            this.gvNhanSu_ChamCong_totalMinute.HeaderText = "Số phút";
            this.gvNhanSu_ChamCong_totalMinute.Name = "gvNhanSu_ChamCong_totalMinute";
            this.gvNhanSu_ChamCong_totalMinute.Width = 80;
            // 
            // gvNhanSu_ChamCong_totalHour
            // 
            this.gvNhanSu_ChamCong_totalHour.DataPropertyName = "totalHour";
            this.gvNhanSu_ChamCong_totalHour.HeaderText = "Số giờ";
            this.gvNhanSu_ChamCong_totalHour.Name = "gvNhanSu_ChamCong_totalHour";
            this.gvNhanSu_ChamCong_totalHour.Width = 80;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Image = global::LorveLio.Properties.Resources.loading_bar;
            this.pictureBox2.Location = new System.Drawing.Point(1180, 2);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(120, 24);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.Visible = false;
            // 
            // pictureBox10
            // 
            this.pictureBox10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox10.Image = global::LorveLio.Properties.Resources.loading_bar;
            this.pictureBox10.Location = new System.Drawing.Point(1050, 2);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(120, 24);
            this.pictureBox10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox10.Visible = false;
            // 
            // tabControlDT
            // 
            this.tabControlDT.Controls.Add(this.tabControlPanel5);
            this.tabControlDT.Controls.Add(this.tabControlPanel6);
            this.tabControlDT.Controls.Add(this.tabControlPanel7);
            this.tabControlDT.Controls.Add(this.tabControlPanel8);
            this.tabControlDT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlDT.Name = "tabControlDT";
            this.tabControlDT.TabIndex = 0;
            this.tabControlDT.Tabs.Add(this.tab_TKeDoanhThu);
            this.tabControlDT.Tabs.Add(this.tab_CongThucTinhTienEvleVan);
            this.tabControlDT.Tabs.Add(this.tab_CongThucTinhTienThongThuong);
            this.tabControlDT.Tabs.Add(this.tab_CongThucTinhTienTongHop);
            this.tabControlDT.Visible = false;
            // 
            // tabControlPanel5
            // 
            this.tabControlPanel5.Controls.Add(this.ra1NGAY);
            this.tabControlPanel5.Controls.Add(this.labelX16);
            this.tabControlPanel5.Controls.Add(this.NGAYDO);
            this.tabControlPanel5.Controls.Add(this.labelX17);
            this.tabControlPanel5.Controls.Add(this.GIODO);
            this.tabControlPanel5.Controls.Add(this.radioButton3);
            this.tabControlPanel5.Controls.Add(this.labelX18);
            this.tabControlPanel5.Controls.Add(this.NGAYBD);
            this.tabControlPanel5.Controls.Add(this.GIOBD);
            this.tabControlPanel5.Controls.Add(this.labelX19);
            this.tabControlPanel5.Controls.Add(this.NGAYKT);
            this.tabControlPanel5.Controls.Add(this.GIOKT);
            this.tabControlPanel5.Controls.Add(this.labelX20);
            this.tabControlPanel5.Controls.Add(this.cb_chonca);
            this.tabControlPanel5.Controls.Add(this.groupBox1);
            this.tabControlPanel5.Controls.Add(this.btDoDoanhThu);
            this.tabControlPanel5.Controls.Add(this.ExcelTongQuat);
            this.tabControlPanel5.Controls.Add(this.btExcelChiTiet);
            this.tabControlPanel5.Controls.Add(this.btExcelThuTienThang);
            this.tabControlPanel5.Controls.Add(this.btTinhHinhGiaoCa);
            this.tabControlPanel5.Controls.Add(this.btXemXeTon);
            this.tabControlPanel5.Controls.Add(this.btChiTietVaoRa);
            this.tabControlPanel5.Controls.Add(this.gridViewThongKe);
            this.tabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel5.Name = "tabControlPanel5";
            // 
            // tabControlPanel6
            // 
            this.tabControlPanel6.Controls.Add(this.labelX21);
            this.tabControlPanel6.Controls.Add(this.cbxLoaiXe);
            this.tabControlPanel6.Controls.Add(this.bt_ChinhSuaTT1);
            this.tabControlPanel6.Controls.Add(this.groupBoxLoaiXe);
            this.tabControlPanel6.Controls.Add(this.groupPanel2);
            this.tabControlPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel6.Name = "tabControlPanel6";
            // 
            // tabControlPanel7
            // 
            this.tabControlPanel7.Controls.Add(this.labelX50);
            this.tabControlPanel7.Controls.Add(this.comLoaiXe_CapNhat);
            this.tabControlPanel7.Controls.Add(this.btChinhSuaTT2);
            this.tabControlPanel7.Controls.Add(this.group_2);
            this.tabControlPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel7.Name = "tabControlPanel7";
            // 
            // tabControlPanel8
            // 
            this.tabControlPanel8.Controls.Add(this.labelX60);
            this.tabControlPanel8.Controls.Add(this.thcomLoaiXe);
            this.tabControlPanel8.Controls.Add(this.btChinhSuaTT3);
            this.tabControlPanel8.Controls.Add(this.group_3);
            this.tabControlPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel8.Name = "tabControlPanel8";
            // 
            // tab_TKeDoanhThu
            // 
            this.tab_TKeDoanhThu.AttachedControl = this.tabControlPanel5;
            this.tab_TKeDoanhThu.Name = "tab_TKeDoanhThu";
            this.tab_TKeDoanhThu.Text = "Thống kê doanh thu";
            this.tab_TKeDoanhThu.Visible = false;
            this.tab_TKeDoanhThu.Click += new System.EventHandler(this.tab_TKeDoanhThu_Click);
            // 
            // tab_CongThucTinhTienEvleVan
            // 
            this.tab_CongThucTinhTienEvleVan.AttachedControl = this.tabControlPanel6;
            this.tab_CongThucTinhTienEvleVan.Name = "tab_CongThucTinhTienEvleVan";
            this.tab_CongThucTinhTienEvleVan.Text = "Công thức công văn";
            this.tab_CongThucTinhTienEvleVan.Visible = false;
            // 
            // tab_CongThucTinhTienThongThuong
            // 
            this.tab_CongThucTinhTienThongThuong.AttachedControl = this.tabControlPanel7;
            this.tab_CongThucTinhTienThongThuong.Name = "tab_CongThucTinhTienThongThuong";
            this.tab_CongThucTinhTienThongThuong.Text = "Công thức lũy tiến";
            this.tab_CongThucTinhTienThongThuong.Visible = false;
            // 
            // tab_CongThucTinhTienTongHop
            // 
            this.tab_CongThucTinhTienTongHop.AttachedControl = this.tabControlPanel8;
            this.tab_CongThucTinhTienTongHop.Name = "tab_CongThucTinhTienTongHop";
            this.tab_CongThucTinhTienTongHop.Text = "Công thức tổng hợp";
            this.tab_CongThucTinhTienTongHop.Visible = false;
            // 
            // ra1NGAY
            // 
            this.ra1NGAY.Checked = true;
            this.ra1NGAY.Location = new System.Drawing.Point(10, 12);
            this.ra1NGAY.Name = "ra1NGAY";
            this.ra1NGAY.Size = new System.Drawing.Size(144, 22);
            this.ra1NGAY.TabIndex = 0;
            this.ra1NGAY.Text = "Một ngày (24 giờ)";
            // 
            // labelX16
            // 
            this.labelX16.Location = new System.Drawing.Point(160, 15);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(41, 20);
            this.labelX16.Text = "Ngày";
            // 
            // NGAYDO
            // 
            this.NGAYDO.CustomFormat = "dd/MM/yyyy";
            this.NGAYDO.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.NGAYDO.Location = new System.Drawing.Point(205, 12);
            this.NGAYDO.Name = "NGAYDO";
            this.NGAYDO.Size = new System.Drawing.Size(114, 22);
            this.NGAYDO.TabIndex = 1;
            // 
            // labelX17
            // 
            this.labelX17.Location = new System.Drawing.Point(325, 15);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(31, 20);
            this.labelX17.Text = "Giờ";
            // 
            // GIODO
            // 
            this.GIODO.CustomFormat = "HH:mm";
            this.GIODO.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.GIODO.Location = new System.Drawing.Point(360, 12);
            this.GIODO.Name = "GIODO";
            this.GIODO.ShowUpDown = true;
            this.GIODO.Size = new System.Drawing.Size(74, 22);
            this.GIODO.TabIndex = 2;
            this.GIODO.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // radioButton3
            // 
            this.radioButton3.Location = new System.Drawing.Point(10, 42);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(144, 22);
            this.radioButton3.TabIndex = 3;
            this.radioButton3.Text = "Khoảng thời gian";
            // 
            // labelX18
            // 
            this.labelX18.Location = new System.Drawing.Point(160, 45);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new System.Drawing.Size(41, 20);
            this.labelX18.Text = "Từ";
            // 
            // NGAYBD
            // 
            this.NGAYBD.CustomFormat = "dd/MM/yyyy";
            this.NGAYBD.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.NGAYBD.Location = new System.Drawing.Point(205, 42);
            this.NGAYBD.Name = "NGAYBD";
            this.NGAYBD.Size = new System.Drawing.Size(114, 22);
            this.NGAYBD.TabIndex = 4;
            // 
            // GIOBD
            // 
            this.GIOBD.CustomFormat = "HH:mm";
            this.GIOBD.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.GIOBD.Location = new System.Drawing.Point(325, 42);
            this.GIOBD.Name = "GIOBD";
            this.GIOBD.ShowUpDown = true;
            this.GIOBD.Size = new System.Drawing.Size(74, 22);
            this.GIOBD.TabIndex = 5;
            this.GIOBD.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // labelX19
            // 
            this.labelX19.Location = new System.Drawing.Point(405, 45);
            this.labelX19.Name = "labelX19";
            this.labelX19.Size = new System.Drawing.Size(36, 20);
            this.labelX19.Text = "Đến";
            // 
            // NGAYKT
            // 
            this.NGAYKT.CustomFormat = "dd/MM/yyyy";
            this.NGAYKT.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.NGAYKT.Location = new System.Drawing.Point(445, 42);
            this.NGAYKT.Name = "NGAYKT";
            this.NGAYKT.Size = new System.Drawing.Size(114, 22);
            this.NGAYKT.TabIndex = 6;
            // 
            // GIOKT
            // 
            this.GIOKT.CustomFormat = "HH:mm";
            this.GIOKT.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.GIOKT.Location = new System.Drawing.Point(565, 42);
            this.GIOKT.Name = "GIOKT";
            this.GIOKT.ShowUpDown = true;
            this.GIOKT.Size = new System.Drawing.Size(74, 22);
            this.GIOKT.TabIndex = 7;
            this.GIOKT.Value = new System.DateTime(2000, 1, 1, 23, 59, 0, 0);
            // 
            // labelX20
            // 
            this.labelX20.Location = new System.Drawing.Point(10, 75);
            this.labelX20.Name = "labelX20";
            this.labelX20.Size = new System.Drawing.Size(76, 20);
            this.labelX20.Text = "Nhân viên";
            // 
            // cb_chonca
            // 
            this.cb_chonca.Location = new System.Drawing.Point(90, 72);
            this.cb_chonca.Name = "cb_chonca";
            this.cb_chonca.Size = new System.Drawing.Size(194, 22);
            this.cb_chonca.TabIndex = 8;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbTatCa);
            this.groupBox1.Controls.Add(this.rbVeThang);
            this.groupBox1.Controls.Add(this.radioButton4);
            this.groupBox1.Location = new System.Drawing.Point(720, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(330, 60);
            this.groupBox1.Text = "Loại vé";
            // 
            // rbTatCa
            // 
            this.rbTatCa.Checked = true;
            this.rbTatCa.Location = new System.Drawing.Point(10, 25);
            this.rbTatCa.Name = "rbTatCa";
            this.rbTatCa.Size = new System.Drawing.Size(84, 22);
            this.rbTatCa.TabIndex = 0;
            this.rbTatCa.Text = "Tất cả";
            // 
            // rbVeThang
            // 
            this.rbVeThang.Location = new System.Drawing.Point(100, 25);
            this.rbVeThang.Name = "rbVeThang";
            this.rbVeThang.Size = new System.Drawing.Size(94, 22);
            this.rbVeThang.TabIndex = 1;
            this.rbVeThang.Text = "Vé tháng";
            // 
            // radioButton4
            // 
            this.radioButton4.Location = new System.Drawing.Point(200, 25);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(94, 22);
            this.radioButton4.TabIndex = 2;
            this.radioButton4.Text = "Vé lượt";
            // 
            // btDoDoanhThu
            // 
            this.btDoDoanhThu.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btDoDoanhThu.Location = new System.Drawing.Point(10, 106);
            this.btDoDoanhThu.Name = "btDoDoanhThu";
            this.btDoDoanhThu.Size = new System.Drawing.Size(124, 26);
            this.btDoDoanhThu.TabIndex = 9;
            this.btDoDoanhThu.Text = "Xem doanh thu";
            this.btDoDoanhThu.Click += new System.EventHandler(this.btDoDoanhThu_Click);
            // 
            // ExcelTongQuat
            // 
            this.ExcelTongQuat.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.ExcelTongQuat.Location = new System.Drawing.Point(140, 106);
            this.ExcelTongQuat.Name = "ExcelTongQuat";
            this.ExcelTongQuat.Size = new System.Drawing.Size(124, 26);
            this.ExcelTongQuat.TabIndex = 10;
            this.ExcelTongQuat.Text = "Excel tổng quát";
            this.ExcelTongQuat.Click += new System.EventHandler(this.ExcelTongQuat_Click);
            // 
            // btExcelChiTiet
            // 
            this.btExcelChiTiet.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btExcelChiTiet.Location = new System.Drawing.Point(270, 106);
            this.btExcelChiTiet.Name = "btExcelChiTiet";
            this.btExcelChiTiet.Size = new System.Drawing.Size(124, 26);
            this.btExcelChiTiet.TabIndex = 11;
            this.btExcelChiTiet.Text = "Excel chi tiết";
            this.btExcelChiTiet.Click += new System.EventHandler(this.btExcelChiTiet_Click);
            // 
            // btExcelThuTienThang
            // 
            this.btExcelThuTienThang.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btExcelThuTienThang.Location = new System.Drawing.Point(400, 106);
            this.btExcelThuTienThang.Name = "btExcelThuTienThang";
            this.btExcelThuTienThang.Size = new System.Drawing.Size(174, 26);
            this.btExcelThuTienThang.TabIndex = 12;
            this.btExcelThuTienThang.Text = "Excel thu tiền vé tháng";
            this.btExcelThuTienThang.Click += new System.EventHandler(this.btExcelThuTienThang_Click);
            // 
            // btTinhHinhGiaoCa
            // 
            this.btTinhHinhGiaoCa.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btTinhHinhGiaoCa.Location = new System.Drawing.Point(580, 106);
            this.btTinhHinhGiaoCa.Name = "btTinhHinhGiaoCa";
            this.btTinhHinhGiaoCa.Size = new System.Drawing.Size(144, 26);
            this.btTinhHinhGiaoCa.TabIndex = 13;
            this.btTinhHinhGiaoCa.Text = "Tình hình giao ca";
            this.btTinhHinhGiaoCa.Click += new System.EventHandler(this.btTinhHinhGiaoCa_Click);
            // 
            // btXemXeTon
            // 
            this.btXemXeTon.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btXemXeTon.Location = new System.Drawing.Point(730, 106);
            this.btXemXeTon.Name = "btXemXeTon";
            this.btXemXeTon.Size = new System.Drawing.Size(114, 26);
            this.btXemXeTon.TabIndex = 14;
            this.btXemXeTon.Text = "Excel xe tồn";
            this.btXemXeTon.Click += new System.EventHandler(this.btXemXeTon_Click);
            // 
            // btChiTietVaoRa
            // 
            this.btChiTietVaoRa.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btChiTietVaoRa.Location = new System.Drawing.Point(850, 106);
            this.btChiTietVaoRa.Name = "btChiTietVaoRa";
            this.btChiTietVaoRa.Size = new System.Drawing.Size(124, 26);
            this.btChiTietVaoRa.TabIndex = 15;
            this.btChiTietVaoRa.Text = "Tìm vé chi tiết";
            this.btChiTietVaoRa.Click += new System.EventHandler(this.btChiTietVaoRa_Click);
            // 
            // gridViewThongKe
            // 
            this.gridViewThongKe.AllowUserToAddRows = false;
            this.gridViewThongKe.AllowUserToDeleteRows = false;
            this.gridViewThongKe.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewThongKe.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gridViewThongKe_name,
            this.gridViewThongKe_xevao,
            this.gridViewThongKe_xera,
            this.gridViewThongKe_xeton,
            this.gridViewThongKe_xemt,
            this.gridViewThongKe_tien,
            this.gridViewThongKe_tienmt});
            this.gridViewThongKe.Location = new System.Drawing.Point(10, 140);
            this.gridViewThongKe.Name = "gridViewThongKe";
            this.gridViewThongKe.ReadOnly = true;
            this.gridViewThongKe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridViewThongKe.Size = new System.Drawing.Size(1320, 470);
            this.gridViewThongKe.TabIndex = 16;
            // 
            // gridViewThongKe_name
            // 
            this.gridViewThongKe_name.DataPropertyName = "name";
            this.gridViewThongKe_name.HeaderText = "Loại xe";
            this.gridViewThongKe_name.Name = "gridViewThongKe_name";
            this.gridViewThongKe_name.Width = 250;
            // 
            // gridViewThongKe_xevao
            // 
            this.gridViewThongKe_xevao.DataPropertyName = "xevao";
            this.gridViewThongKe_xevao.HeaderText = "Xe vào";
            this.gridViewThongKe_xevao.Name = "gridViewThongKe_xevao";
            this.gridViewThongKe_xevao.Width = 110;
            // 
            // gridViewThongKe_xera
            // 
            this.gridViewThongKe_xera.DataPropertyName = "xera";
            this.gridViewThongKe_xera.HeaderText = "Xe ra";
            this.gridViewThongKe_xera.Name = "gridViewThongKe_xera";
            this.gridViewThongKe_xera.Width = 110;
            // 
            // gridViewThongKe_xeton
            // 
            this.gridViewThongKe_xeton.DataPropertyName = "xeton";
            this.gridViewThongKe_xeton.HeaderText = "Xe tồn";
            this.gridViewThongKe_xeton.Name = "gridViewThongKe_xeton";
            this.gridViewThongKe_xeton.Width = 110;
            // 
            // gridViewThongKe_xemt
            // 
            this.gridViewThongKe_xemt.DataPropertyName = "xemt";
            this.gridViewThongKe_xemt.HeaderText = "Xe mất thẻ";
            this.gridViewThongKe_xemt.Name = "gridViewThongKe_xemt";
            this.gridViewThongKe_xemt.Width = 110;
            // 
            // gridViewThongKe_tien
            // 
            this.gridViewThongKe_tien.DataPropertyName = "tien";
            this.gridViewThongKe_tien.HeaderText = "Tiền";
            this.gridViewThongKe_tien.Name = "gridViewThongKe_tien";
            this.gridViewThongKe_tien.Width = 140;
            // 
            // gridViewThongKe_tienmt
            // 
            this.gridViewThongKe_tienmt.DataPropertyName = "tienmt";
            this.gridViewThongKe_tienmt.HeaderText = "Tiền mất thẻ";
            this.gridViewThongKe_tienmt.Name = "gridViewThongKe_tienmt";
            this.gridViewThongKe_tienmt.Width = 140;
            // 
            // labelX21
            // 
            this.labelX21.Location = new System.Drawing.Point(10, 15);
            this.labelX21.Name = "labelX21";
            this.labelX21.Size = new System.Drawing.Size(66, 20);
            this.labelX21.Text = "Loại xe";
            // 
            // cbxLoaiXe
            // 
            this.cbxLoaiXe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLoaiXe.Location = new System.Drawing.Point(80, 12);
            this.cbxLoaiXe.Name = "cbxLoaiXe";
            this.cbxLoaiXe.Size = new System.Drawing.Size(194, 22);
            this.cbxLoaiXe.TabIndex = 0;
            this.cbxLoaiXe.SelectedValueChanged += new System.EventHandler(this.cbxLoaiXe_SelectedValueChanged_1);
            this.cbxLoaiXe.SelectedIndexChanged += new System.EventHandler(this.cbxLoaiXe_SelectedIndexChanged);
            // 
            // bt_ChinhSuaTT1
            // 
            this.bt_ChinhSuaTT1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bt_ChinhSuaTT1.Location = new System.Drawing.Point(280, 10);
            this.bt_ChinhSuaTT1.Name = "bt_ChinhSuaTT1";
            this.bt_ChinhSuaTT1.Size = new System.Drawing.Size(94, 26);
            this.bt_ChinhSuaTT1.TabIndex = 1;
            this.bt_ChinhSuaTT1.Text = "Chỉnh sửa";
            this.bt_ChinhSuaTT1.Click += new System.EventHandler(this.bt_ChinhSuaTT1_Click);
            // 
            // groupBoxLoaiXe
            // 
            this.groupBoxLoaiXe.Controls.Add(this.labelX22);
            this.groupBoxLoaiXe.Controls.Add(this.inputTGDBD);
            this.groupBoxLoaiXe.Controls.Add(this.labelX23);
            this.groupBoxLoaiXe.Controls.Add(this.inputTGDKT);
            this.groupBoxLoaiXe.Controls.Add(this.labelX24);
            this.groupBoxLoaiXe.Controls.Add(this.inputGiaThuong);
            this.groupBoxLoaiXe.Controls.Add(this.labelX25);
            this.groupBoxLoaiXe.Controls.Add(this.inputGiaDem);
            this.groupBoxLoaiXe.Controls.Add(this.labelX26);
            this.groupBoxLoaiXe.Controls.Add(this.inputNgayDem);
            this.groupBoxLoaiXe.Controls.Add(this.labelX27);
            this.groupBoxLoaiXe.Controls.Add(this.inputPhuThuBD);
            this.groupBoxLoaiXe.Controls.Add(this.labelX28);
            this.groupBoxLoaiXe.Controls.Add(this.inputPhuThuKT);
            this.groupBoxLoaiXe.Controls.Add(this.labelX29);
            this.groupBoxLoaiXe.Controls.Add(this.inputPhuThuCost);
            this.groupBoxLoaiXe.Controls.Add(this.labelX30);
            this.groupBoxLoaiXe.Controls.Add(this.inputGiaVTCV);
            this.groupBoxLoaiXe.Controls.Add(this.labelX31);
            this.groupBoxLoaiXe.Controls.Add(this.slLuot);
            this.groupBoxLoaiXe.Controls.Add(this.labelX2);
            this.groupBoxLoaiXe.Controls.Add(this.labelX32);
            this.groupBoxLoaiXe.Controls.Add(this.sChukyCV);
            this.groupBoxLoaiXe.Controls.Add(this.lbChuKyCV);
            this.groupBoxLoaiXe.Controls.Add(this.btnCapNhatGia);
            this.groupBoxLoaiXe.Controls.Add(this.btnCapNhatGioDem);
            this.groupBoxLoaiXe.Controls.Add(this.btnHuy);
            this.groupBoxLoaiXe.Enabled = false;
            this.groupBoxLoaiXe.Location = new System.Drawing.Point(10, 45);
            this.groupBoxLoaiXe.Name = "groupBoxLoaiXe";
            this.groupBoxLoaiXe.Size = new System.Drawing.Size(560, 430);
            this.groupBoxLoaiXe.Text = "Công thức tính tiền công văn";
            // 
            // labelX22
            // 
            this.labelX22.Location = new System.Drawing.Point(10, 28);
            this.labelX22.Name = "labelX22";
            this.labelX22.Size = new System.Drawing.Size(145, 20);
            this.labelX22.Text = "Giờ bắt đầu đêm";
            // 
            // inputTGDBD
            // 
            this.inputTGDBD.Location = new System.Drawing.Point(160, 25);
            this.inputTGDBD.Name = "inputTGDBD";
            this.inputTGDBD.Size = new System.Drawing.Size(170, 22);
            this.inputTGDBD.TabIndex = 0;
            // 
            // labelX23
            // 
            this.labelX23.Location = new System.Drawing.Point(10, 56);
            this.labelX23.Name = "labelX23";
            this.labelX23.Size = new System.Drawing.Size(145, 20);
            this.labelX23.Text = "Giờ kết thúc đêm";
            // 
            // inputTGDKT
            // 
            this.inputTGDKT.Location = new System.Drawing.Point(160, 53);
            this.inputTGDKT.Name = "inputTGDKT";
            this.inputTGDKT.Size = new System.Drawing.Size(170, 22);
            this.inputTGDKT.TabIndex = 1;
            // 
            // labelX24
            // 
            this.labelX24.Location = new System.Drawing.Point(10, 84);
            this.labelX24.Name = "labelX24";
            this.labelX24.Size = new System.Drawing.Size(145, 20);
            this.labelX24.Text = "Giá ngày";
            // 
            // inputGiaThuong
            // 
            this.inputGiaThuong.Location = new System.Drawing.Point(160, 81);
            this.inputGiaThuong.Name = "inputGiaThuong";
            this.inputGiaThuong.Size = new System.Drawing.Size(170, 22);
            this.inputGiaThuong.TabIndex = 2;
            // 
            // labelX25
            // 
            this.labelX25.Location = new System.Drawing.Point(10, 112);
            this.labelX25.Name = "labelX25";
            this.labelX25.Size = new System.Drawing.Size(145, 20);
            this.labelX25.Text = "Giá đêm";
            // 
            // inputGiaDem
            // 
            this.inputGiaDem.Location = new System.Drawing.Point(160, 109);
            this.inputGiaDem.Name = "inputGiaDem";
            this.inputGiaDem.Size = new System.Drawing.Size(170, 22);
            this.inputGiaDem.TabIndex = 3;
            // 
            // labelX26
            // 
            this.labelX26.Location = new System.Drawing.Point(10, 140);
            this.labelX26.Name = "labelX26";
            this.labelX26.Size = new System.Drawing.Size(145, 20);
            this.labelX26.Text = "Giá ngày + đêm";
            // 
            // inputNgayDem
            // 
            this.inputNgayDem.Location = new System.Drawing.Point(160, 137);
            this.inputNgayDem.Name = "inputNgayDem";
            this.inputNgayDem.Size = new System.Drawing.Size(170, 22);
            this.inputNgayDem.TabIndex = 4;
            // 
            // labelX27
            // 
            this.labelX27.Location = new System.Drawing.Point(10, 168);
            this.labelX27.Name = "labelX27";
            this.labelX27.Size = new System.Drawing.Size(145, 20);
            this.labelX27.Text = "Bắt đầu phụ thu";
            // 
            // inputPhuThuBD
            // 
            this.inputPhuThuBD.Location = new System.Drawing.Point(160, 165);
            this.inputPhuThuBD.Name = "inputPhuThuBD";
            this.inputPhuThuBD.Size = new System.Drawing.Size(170, 22);
            this.inputPhuThuBD.TabIndex = 5;
            // 
            // labelX28
            // 
            this.labelX28.Location = new System.Drawing.Point(10, 196);
            this.labelX28.Name = "labelX28";
            this.labelX28.Size = new System.Drawing.Size(145, 20);
            this.labelX28.Text = "Kết thúc phụ thu";
            // 
            // inputPhuThuKT
            // 
            this.inputPhuThuKT.Location = new System.Drawing.Point(160, 193);
            this.inputPhuThuKT.Name = "inputPhuThuKT";
            this.inputPhuThuKT.Size = new System.Drawing.Size(170, 22);
            this.inputPhuThuKT.TabIndex = 6;
            // 
            // labelX29
            // 
            this.labelX29.Location = new System.Drawing.Point(10, 224);
            this.labelX29.Name = "labelX29";
            this.labelX29.Size = new System.Drawing.Size(145, 20);
            this.labelX29.Text = "Giá phụ thu";
            // 
            // inputPhuThuCost
            // 
            this.inputPhuThuCost.Location = new System.Drawing.Point(160, 221);
            this.inputPhuThuCost.Name = "inputPhuThuCost";
            this.inputPhuThuCost.Size = new System.Drawing.Size(170, 22);
            this.inputPhuThuCost.TabIndex = 7;
            // 
            // labelX30
            // 
            this.labelX30.Location = new System.Drawing.Point(10, 252);
            this.labelX30.Name = "labelX30";
            this.labelX30.Size = new System.Drawing.Size(145, 20);
            this.labelX30.Text = "Tiền thu vé tháng";
            // 
            // inputGiaVTCV
            // 
            this.inputGiaVTCV.Location = new System.Drawing.Point(160, 249);
            this.inputGiaVTCV.Name = "inputGiaVTCV";
            this.inputGiaVTCV.Size = new System.Drawing.Size(170, 22);
            this.inputGiaVTCV.TabIndex = 8;
            // 
            // labelX31
            // 
            this.labelX31.Location = new System.Drawing.Point(10, 280);
            this.labelX31.Name = "labelX31";
            this.labelX31.Size = new System.Drawing.Size(146, 20);
            this.labelX31.Text = "Khoảng giao ngày + đêm";
            // 
            // slLuot
            // 
            this.slLuot.AutoSize = false;
            this.slLuot.Location = new System.Drawing.Point(160, 277);
            this.slLuot.Maximum = 24;
            this.slLuot.Name = "slLuot";
            this.slLuot.Size = new System.Drawing.Size(174, 25);
            this.slLuot.TabIndex = 9;
            this.slLuot.TickStyle = System.Windows.Forms.TickStyle.None;
            this.slLuot.ValueChanged += new System.EventHandler(this.slLuot_ValueChanged_1);
            // 
            // labelX2
            // 
            this.labelX2.Location = new System.Drawing.Point(340, 277);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(54, 22);
            this.labelX2.Text = "0";
            // 
            // labelX32
            // 
            this.labelX32.Location = new System.Drawing.Point(10, 312);
            this.labelX32.Name = "labelX32";
            this.labelX32.Size = new System.Drawing.Size(146, 20);
            this.labelX32.Text = "Chu kỳ vé tháng (phút)";
            // 
            // sChukyCV
            // 
            this.sChukyCV.AutoSize = false;
            this.sChukyCV.Location = new System.Drawing.Point(160, 309);
            this.sChukyCV.Maximum = 1440;
            this.sChukyCV.Name = "sChukyCV";
            this.sChukyCV.Size = new System.Drawing.Size(174, 25);
            this.sChukyCV.TabIndex = 10;
            this.sChukyCV.TickStyle = System.Windows.Forms.TickStyle.None;
            this.sChukyCV.ValueChanged += new System.EventHandler(this.sChukyCV_ValueChanged);
            // 
            // lbChuKyCV
            // 
            this.lbChuKyCV.Location = new System.Drawing.Point(340, 309);
            this.lbChuKyCV.Name = "lbChuKyCV";
            this.lbChuKyCV.Size = new System.Drawing.Size(54, 22);
            this.lbChuKyCV.Text = "0";
            // 
            // btnCapNhatGia
            // 
            this.btnCapNhatGia.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCapNhatGia.Location = new System.Drawing.Point(160, 345);
            this.btnCapNhatGia.Name = "btnCapNhatGia";
            this.btnCapNhatGia.Size = new System.Drawing.Size(114, 26);
            this.btnCapNhatGia.TabIndex = 11;
            this.btnCapNhatGia.Text = "Cập nhật giá";
            this.btnCapNhatGia.Click += new System.EventHandler(this.btnCapNhatGia_Click_1);
            // 
            // btnCapNhatGioDem
            // 
            this.btnCapNhatGioDem.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCapNhatGioDem.Location = new System.Drawing.Point(280, 345);
            this.btnCapNhatGioDem.Name = "btnCapNhatGioDem";
            this.btnCapNhatGioDem.Size = new System.Drawing.Size(134, 26);
            this.btnCapNhatGioDem.TabIndex = 12;
            this.btnCapNhatGioDem.Text = "Cập nhật giờ đêm";
            this.btnCapNhatGioDem.Click += new System.EventHandler(this.btnCapNhatGioDem_Click);
            // 
            // btnHuy
            // 
            this.btnHuy.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnHuy.Location = new System.Drawing.Point(420, 345);
            this.btnHuy.Name = "btnHuy";
            this.btnHuy.Size = new System.Drawing.Size(74, 26);
            this.btnHuy.TabIndex = 13;
            this.btnHuy.Text = "Hủy";
            this.btnHuy.Click += new System.EventHandler(this.btnHuy_Click_1);
            // 
            // groupPanel2
            // 
            this.groupPanel2.Controls.Add(this.labelX33);
            this.groupPanel2.Controls.Add(this.cbLoaiXeTicket);
            this.groupPanel2.Controls.Add(this.labelX34);
            this.groupPanel2.Controls.Add(this.labelX35);
            this.groupPanel2.Controls.Add(this.labelX36);
            this.groupPanel2.Controls.Add(this.labelX37);
            this.groupPanel2.Controls.Add(this.labelX38);
            this.groupPanel2.Controls.Add(this.labelX39);
            this.groupPanel2.Controls.Add(this.labelX40);
            this.groupPanel2.Controls.Add(this.labelX41);
            this.groupPanel2.Controls.Add(this.inpBDTimFRNormal);
            this.groupPanel2.Controls.Add(this.inpKTTimFRNormal);
            this.groupPanel2.Controls.Add(this.inpBDTimeCostPhiNormal);
            this.groupPanel2.Controls.Add(this.inpKTTimeCostPhiNormal);
            this.groupPanel2.Controls.Add(this.CostPhiNormal);
            this.groupPanel2.Controls.Add(this.CostNightNormal);
            this.groupPanel2.Controls.Add(this.labelX42);
            this.groupPanel2.Controls.Add(this.inpBDTimFRSaturday);
            this.groupPanel2.Controls.Add(this.inpKTTimFRSaturday);
            this.groupPanel2.Controls.Add(this.inpBDTimeCostPhiSaturday);
            this.groupPanel2.Controls.Add(this.inpKTTimeCostPhiSaturday);
            this.groupPanel2.Controls.Add(this.CostPhiSaturday);
            this.groupPanel2.Controls.Add(this.CostNightSaturday);
            this.groupPanel2.Controls.Add(this.labelX43);
            this.groupPanel2.Controls.Add(this.inpBDTimFRSunday);
            this.groupPanel2.Controls.Add(this.inpKTTimFRSunday);
            this.groupPanel2.Controls.Add(this.inpBDTimeCostPhiSunday);
            this.groupPanel2.Controls.Add(this.inpKTTimeCostPhiSunday);
            this.groupPanel2.Controls.Add(this.CostPhiSunday);
            this.groupPanel2.Controls.Add(this.CostNightSunday);
            this.groupPanel2.Controls.Add(this.labelX44);
            this.groupPanel2.Controls.Add(this.inputGiaThuongVT);
            this.groupPanel2.Controls.Add(this.labelX45);
            this.groupPanel2.Controls.Add(this.ipCostT7);
            this.groupPanel2.Controls.Add(this.labelX46);
            this.groupPanel2.Controls.Add(this.ipCostCN);
            this.groupPanel2.Controls.Add(this.labelX47);
            this.groupPanel2.Controls.Add(this.ipHourT7);
            this.groupPanel2.Controls.Add(this.labelX48);
            this.groupPanel2.Controls.Add(this.ipHourCN);
            this.groupPanel2.Controls.Add(this.labelX49);
            this.groupPanel2.Controls.Add(this.sLuotVT);
            this.groupPanel2.Controls.Add(this.ckb24hTicket);
            this.groupPanel2.Controls.Add(this.btnCapNhatTicket);
            this.groupPanel2.Location = new System.Drawing.Point(590, 10);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(740, 470);
            this.groupPanel2.Text = "Giá vé lượt";
            this.groupPanel2.Click += new System.EventHandler(this.groupPanel2_Click);
            // 
            // labelX33
            // 
            this.labelX33.Location = new System.Drawing.Point(10, 31);
            this.labelX33.Name = "labelX33";
            this.labelX33.Size = new System.Drawing.Size(86, 20);
            this.labelX33.Text = "Loại xe";
            // 
            // cbLoaiXeTicket
            // 
            this.cbLoaiXeTicket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLoaiXeTicket.Location = new System.Drawing.Point(100, 28);
            this.cbLoaiXeTicket.Name = "cbLoaiXeTicket";
            this.cbLoaiXeTicket.Size = new System.Drawing.Size(194, 22);
            this.cbLoaiXeTicket.TabIndex = 0;
            this.cbLoaiXeTicket.SelectedValueChanged += new System.EventHandler(this.cbLoaiXeTicket_SelectedValueChanged);
            // 
            // labelX34
            // 
            this.labelX34.Location = new System.Drawing.Point(10, 63);
            this.labelX34.Name = "labelX34";
            this.labelX34.Size = new System.Drawing.Size(86, 20);
            this.labelX34.Text = "";
            // 
            // labelX35
            // 
            this.labelX35.Location = new System.Drawing.Point(100, 63);
            this.labelX35.Name = "labelX35";
            this.labelX35.Size = new System.Drawing.Size(101, 20);
            this.labelX35.Text = "BĐ miễn phí";
            // 
            // labelX36
            // 
            this.labelX36.Location = new System.Drawing.Point(205, 63);
            this.labelX36.Name = "labelX36";
            this.labelX36.Size = new System.Drawing.Size(101, 20);
            this.labelX36.Text = "KT miễn phí";
            // 
            // labelX37
            // 
            this.labelX37.Location = new System.Drawing.Point(310, 63);
            this.labelX37.Name = "labelX37";
            this.labelX37.Size = new System.Drawing.Size(101, 20);
            this.labelX37.Text = "BĐ tính phí";
            // 
            // labelX38
            // 
            this.labelX38.Location = new System.Drawing.Point(415, 63);
            this.labelX38.Name = "labelX38";
            this.labelX38.Size = new System.Drawing.Size(101, 20);
            this.labelX38.Text = "KT tính phí";
            // 
            // labelX39
            // 
            this.labelX39.Location = new System.Drawing.Point(520, 63);
            this.labelX39.Name = "labelX39";
            this.labelX39.Size = new System.Drawing.Size(101, 20);
            this.labelX39.Text = "Giá";
            // 
            // labelX40
            // 
            this.labelX40.Location = new System.Drawing.Point(625, 63);
            this.labelX40.Name = "labelX40";
            this.labelX40.Size = new System.Drawing.Size(101, 20);
            this.labelX40.Text = "Giá đêm";
            // 
            // labelX41
            // 
            this.labelX41.Location = new System.Drawing.Point(10, 88);
            this.labelX41.Name = "labelX41";
            this.labelX41.Size = new System.Drawing.Size(86, 20);
            this.labelX41.Text = "Ngày thường";
            // 
            // inpBDTimFRNormal
            // 
            this.inpBDTimFRNormal.Location = new System.Drawing.Point(100, 85);
            this.inpBDTimFRNormal.Name = "inpBDTimFRNormal";
            this.inpBDTimFRNormal.Size = new System.Drawing.Size(99, 22);
            this.inpBDTimFRNormal.TabIndex = 1;
            // 
            // inpKTTimFRNormal
            // 
            this.inpKTTimFRNormal.Location = new System.Drawing.Point(205, 85);
            this.inpKTTimFRNormal.Name = "inpKTTimFRNormal";
            this.inpKTTimFRNormal.Size = new System.Drawing.Size(99, 22);
            this.inpKTTimFRNormal.TabIndex = 2;
            // 
            // inpBDTimeCostPhiNormal
            // 
            this.inpBDTimeCostPhiNormal.Location = new System.Drawing.Point(310, 85);
            this.inpBDTimeCostPhiNormal.Name = "inpBDTimeCostPhiNormal";
            this.inpBDTimeCostPhiNormal.Size = new System.Drawing.Size(99, 22);
            this.inpBDTimeCostPhiNormal.TabIndex = 3;
            // 
            // inpKTTimeCostPhiNormal
            // 
            this.inpKTTimeCostPhiNormal.Location = new System.Drawing.Point(415, 85);
            this.inpKTTimeCostPhiNormal.Name = "inpKTTimeCostPhiNormal";
            this.inpKTTimeCostPhiNormal.Size = new System.Drawing.Size(99, 22);
            this.inpKTTimeCostPhiNormal.TabIndex = 4;
            // 
            // CostPhiNormal
            // 
            this.CostPhiNormal.Location = new System.Drawing.Point(520, 85);
            this.CostPhiNormal.Name = "CostPhiNormal";
            this.CostPhiNormal.Size = new System.Drawing.Size(99, 22);
            this.CostPhiNormal.TabIndex = 5;
            // 
            // CostNightNormal
            // 
            this.CostNightNormal.Location = new System.Drawing.Point(625, 85);
            this.CostNightNormal.Name = "CostNightNormal";
            this.CostNightNormal.Size = new System.Drawing.Size(99, 22);
            this.CostNightNormal.TabIndex = 6;
            // 
            // labelX42
            // 
            this.labelX42.Location = new System.Drawing.Point(10, 116);
            this.labelX42.Name = "labelX42";
            this.labelX42.Size = new System.Drawing.Size(86, 20);
            this.labelX42.Text = "Thứ 7";
            // 
            // inpBDTimFRSaturday
            // 
            this.inpBDTimFRSaturday.Location = new System.Drawing.Point(100, 113);
            this.inpBDTimFRSaturday.Name = "inpBDTimFRSaturday";
            this.inpBDTimFRSaturday.Size = new System.Drawing.Size(99, 22);
            this.inpBDTimFRSaturday.TabIndex = 7;
            // 
            // inpKTTimFRSaturday
            // 
            this.inpKTTimFRSaturday.Location = new System.Drawing.Point(205, 113);
            this.inpKTTimFRSaturday.Name = "inpKTTimFRSaturday";
            this.inpKTTimFRSaturday.Size = new System.Drawing.Size(99, 22);
            this.inpKTTimFRSaturday.TabIndex = 8;
            // 
            // inpBDTimeCostPhiSaturday
            // 
            this.inpBDTimeCostPhiSaturday.Location = new System.Drawing.Point(310, 113);
            this.inpBDTimeCostPhiSaturday.Name = "inpBDTimeCostPhiSaturday";
            this.inpBDTimeCostPhiSaturday.Size = new System.Drawing.Size(99, 22);
            this.inpBDTimeCostPhiSaturday.TabIndex = 9;
            // 
            // inpKTTimeCostPhiSaturday
            // 
            this.inpKTTimeCostPhiSaturday.Location = new System.Drawing.Point(415, 113);
            this.inpKTTimeCostPhiSaturday.Name = "inpKTTimeCostPhiSaturday";
            this.inpKTTimeCostPhiSaturday.Size = new System.Drawing.Size(99, 22);
            this.inpKTTimeCostPhiSaturday.TabIndex = 10;
            // 
            // CostPhiSaturday
            // 
            this.CostPhiSaturday.Location = new System.Drawing.Point(520, 113);
            this.CostPhiSaturday.Name = "CostPhiSaturday";
            this.CostPhiSaturday.Size = new System.Drawing.Size(99, 22);
            this.CostPhiSaturday.TabIndex = 11;
            // 
            // CostNightSaturday
            // 
            this.CostNightSaturday.Location = new System.Drawing.Point(625, 113);
            this.CostNightSaturday.Name = "CostNightSaturday";
            this.CostNightSaturday.Size = new System.Drawing.Size(99, 22);
            this.CostNightSaturday.TabIndex = 12;
            // 
            // labelX43
            // 
            this.labelX43.Location = new System.Drawing.Point(10, 144);
            this.labelX43.Name = "labelX43";
            this.labelX43.Size = new System.Drawing.Size(86, 20);
            this.labelX43.Text = "Chủ nhật";
            // 
            // inpBDTimFRSunday
            // 
            this.inpBDTimFRSunday.Location = new System.Drawing.Point(100, 141);
            this.inpBDTimFRSunday.Name = "inpBDTimFRSunday";
            this.inpBDTimFRSunday.Size = new System.Drawing.Size(99, 22);
            this.inpBDTimFRSunday.TabIndex = 13;
            // 
            // inpKTTimFRSunday
            // 
            this.inpKTTimFRSunday.Location = new System.Drawing.Point(205, 141);
            this.inpKTTimFRSunday.Name = "inpKTTimFRSunday";
            this.inpKTTimFRSunday.Size = new System.Drawing.Size(99, 22);
            this.inpKTTimFRSunday.TabIndex = 14;
            // 
            // inpBDTimeCostPhiSunday
            // 
            this.inpBDTimeCostPhiSunday.Location = new System.Drawing.Point(310, 141);
            this.inpBDTimeCostPhiSunday.Name = "inpBDTimeCostPhiSunday";
            this.inpBDTimeCostPhiSunday.Size = new System.Drawing.Size(99, 22);
            this.inpBDTimeCostPhiSunday.TabIndex = 15;
            // 
            // inpKTTimeCostPhiSunday
            // 
            this.inpKTTimeCostPhiSunday.Location = new System.Drawing.Point(415, 141);
            this.inpKTTimeCostPhiSunday.Name = "inpKTTimeCostPhiSunday";
            this.inpKTTimeCostPhiSunday.Size = new System.Drawing.Size(99, 22);
            this.inpKTTimeCostPhiSunday.TabIndex = 16;
            // 
            // CostPhiSunday
            // 
            this.CostPhiSunday.Location = new System.Drawing.Point(520, 141);
            this.CostPhiSunday.Name = "CostPhiSunday";
            this.CostPhiSunday.Size = new System.Drawing.Size(99, 22);
            this.CostPhiSunday.TabIndex = 17;
            // 
            // CostNightSunday
            // 
            this.CostNightSunday.Location = new System.Drawing.Point(625, 141);
            this.CostNightSunday.Name = "CostNightSunday";
            this.CostNightSunday.Size = new System.Drawing.Size(99, 22);
            this.CostNightSunday.TabIndex = 18;
            // 
            // labelX44
            // 
            this.labelX44.Location = new System.Drawing.Point(10, 183);
            this.labelX44.Name = "labelX44";
            this.labelX44.Size = new System.Drawing.Size(105, 20);
            this.labelX44.Text = "Giá vé tròn";
            // 
            // inputGiaThuongVT
            // 
            this.inputGiaThuongVT.Location = new System.Drawing.Point(120, 180);
            this.inputGiaThuongVT.Name = "inputGiaThuongVT";
            this.inputGiaThuongVT.Size = new System.Drawing.Size(150, 22);
            this.inputGiaThuongVT.TabIndex = 19;
            // 
            // labelX45
            // 
            this.labelX45.Location = new System.Drawing.Point(10, 211);
            this.labelX45.Name = "labelX45";
            this.labelX45.Size = new System.Drawing.Size(105, 20);
            this.labelX45.Text = "Giá thứ 7";
            // 
            // ipCostT7
            // 
            this.ipCostT7.Location = new System.Drawing.Point(120, 208);
            this.ipCostT7.Name = "ipCostT7";
            this.ipCostT7.Size = new System.Drawing.Size(150, 22);
            this.ipCostT7.TabIndex = 20;
            // 
            // labelX46
            // 
            this.labelX46.Location = new System.Drawing.Point(10, 239);
            this.labelX46.Name = "labelX46";
            this.labelX46.Size = new System.Drawing.Size(105, 20);
            this.labelX46.Text = "Giá chủ nhật";
            // 
            // ipCostCN
            // 
            this.ipCostCN.Location = new System.Drawing.Point(120, 236);
            this.ipCostCN.Name = "ipCostCN";
            this.ipCostCN.Size = new System.Drawing.Size(150, 22);
            this.ipCostCN.TabIndex = 21;
            // 
            // labelX47
            // 
            this.labelX47.Location = new System.Drawing.Point(300, 183);
            this.labelX47.Name = "labelX47";
            this.labelX47.Size = new System.Drawing.Size(105, 20);
            this.labelX47.Text = "Giờ thứ 7";
            // 
            // ipHourT7
            // 
            this.ipHourT7.Location = new System.Drawing.Point(410, 180);
            this.ipHourT7.Name = "ipHourT7";
            this.ipHourT7.Size = new System.Drawing.Size(150, 22);
            this.ipHourT7.TabIndex = 22;
            // 
            // labelX48
            // 
            this.labelX48.Location = new System.Drawing.Point(300, 211);
            this.labelX48.Name = "labelX48";
            this.labelX48.Size = new System.Drawing.Size(105, 20);
            this.labelX48.Text = "Giờ chủ nhật";
            // 
            // ipHourCN
            // 
            this.ipHourCN.Location = new System.Drawing.Point(410, 208);
            this.ipHourCN.Name = "ipHourCN";
            this.ipHourCN.Size = new System.Drawing.Size(150, 22);
            this.ipHourCN.TabIndex = 23;
            // 
            // labelX49
            // 
            this.labelX49.Location = new System.Drawing.Point(10, 267);
            this.labelX49.Name = "labelX49";
            this.labelX49.Size = new System.Drawing.Size(106, 20);
            this.labelX49.Text = "Giờ bắt đầu";
            // 
            // sLuotVT
            // 
            this.sLuotVT.AutoSize = false;
            this.sLuotVT.Location = new System.Drawing.Point(120, 264);
            this.sLuotVT.Maximum = 24;
            this.sLuotVT.Name = "sLuotVT";
            this.sLuotVT.Size = new System.Drawing.Size(174, 25);
            this.sLuotVT.TabIndex = 24;
            this.sLuotVT.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // ckb24hTicket
            // 
            this.ckb24hTicket.Location = new System.Drawing.Point(300, 264);
            this.ckb24hTicket.Name = "ckb24hTicket";
            this.ckb24hTicket.Size = new System.Drawing.Size(144, 22);
            this.ckb24hTicket.TabIndex = 25;
            this.ckb24hTicket.Text = "Tính theo 24 giờ";
            // 
            // btnCapNhatTicket
            // 
            this.btnCapNhatTicket.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCapNhatTicket.Location = new System.Drawing.Point(120, 304);
            this.btnCapNhatTicket.Name = "btnCapNhatTicket";
            this.btnCapNhatTicket.Size = new System.Drawing.Size(120, 26);
            this.btnCapNhatTicket.TabIndex = 26;
            this.btnCapNhatTicket.Text = "Cập nhật";
            this.btnCapNhatTicket.Click += new System.EventHandler(this.btnCapNhatTicket_Click);
            // 
            // labelX50
            // 
            this.labelX50.Location = new System.Drawing.Point(10, 15);
            this.labelX50.Name = "labelX50";
            this.labelX50.Size = new System.Drawing.Size(66, 20);
            this.labelX50.Text = "Loại xe";
            // 
            // comLoaiXe_CapNhat
            // 
            this.comLoaiXe_CapNhat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comLoaiXe_CapNhat.Location = new System.Drawing.Point(80, 12);
            this.comLoaiXe_CapNhat.Name = "comLoaiXe_CapNhat";
            this.comLoaiXe_CapNhat.Size = new System.Drawing.Size(194, 22);
            this.comLoaiXe_CapNhat.TabIndex = 0;
            this.comLoaiXe_CapNhat.SelectedValueChanged += new System.EventHandler(this.comLoaiXe_CapNhat_SelectedValueChanged);
            // 
            // btChinhSuaTT2
            // 
            this.btChinhSuaTT2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btChinhSuaTT2.Location = new System.Drawing.Point(280, 10);
            this.btChinhSuaTT2.Name = "btChinhSuaTT2";
            this.btChinhSuaTT2.Size = new System.Drawing.Size(94, 26);
            this.btChinhSuaTT2.TabIndex = 1;
            this.btChinhSuaTT2.Text = "Chỉnh sửa";
            this.btChinhSuaTT2.Click += new System.EventHandler(this.btChinhSuaTT2_Click);
            // 
            // group_2
            // 
            this.group_2.Controls.Add(this.labelX51);
            this.group_2.Controls.Add(this.gio1);
            this.group_2.Controls.Add(this.labelX52);
            this.group_2.Controls.Add(this.txtGio1);
            this.group_2.Controls.Add(this.labelX53);
            this.group_2.Controls.Add(this.gio2);
            this.group_2.Controls.Add(this.labelX54);
            this.group_2.Controls.Add(this.txtGio2);
            this.group_2.Controls.Add(this.labelX55);
            this.group_2.Controls.Add(this.txtGio3);
            this.group_2.Controls.Add(this.labelX56);
            this.group_2.Controls.Add(this.input_phutbehon);
            this.group_2.Controls.Add(this.labelX57);
            this.group_2.Controls.Add(this.input_tienbehon);
            this.group_2.Controls.Add(this.labelX58);
            this.group_2.Controls.Add(this.sluotlt);
            this.group_2.Controls.Add(this.chukyl);
            this.group_2.Controls.Add(this.labelX59);
            this.group_2.Controls.Add(this.cbDonmoc);
            this.group_2.Controls.Add(this.cbDonmoc1);
            this.group_2.Controls.Add(this.cbDonmoc2);
            this.group_2.Controls.Add(this.btnCapNhat_GiaTien);
            this.group_2.Controls.Add(this.btnHuy_GiaTien);
            this.group_2.Enabled = false;
            this.group_2.Location = new System.Drawing.Point(10, 45);
            this.group_2.Name = "group_2";
            this.group_2.Size = new System.Drawing.Size(600, 420);
            this.group_2.Text = "Công thức tính tiền lũy tiến";
            // 
            // labelX51
            // 
            this.labelX51.Location = new System.Drawing.Point(10, 31);
            this.labelX51.Name = "labelX51";
            this.labelX51.Size = new System.Drawing.Size(145, 20);
            this.labelX51.Text = "Mốc 1 (giờ)";
            // 
            // gio1
            // 
            this.gio1.Location = new System.Drawing.Point(160, 28);
            this.gio1.Name = "gio1";
            this.gio1.Size = new System.Drawing.Size(170, 22);
            this.gio1.TabIndex = 0;
            // 
            // labelX52
            // 
            this.labelX52.Location = new System.Drawing.Point(10, 59);
            this.labelX52.Name = "labelX52";
            this.labelX52.Size = new System.Drawing.Size(145, 20);
            this.labelX52.Text = "Tiền mốc 1";
            // 
            // txtGio1
            // 
            this.txtGio1.Location = new System.Drawing.Point(160, 56);
            this.txtGio1.Name = "txtGio1";
            this.txtGio1.Size = new System.Drawing.Size(170, 22);
            this.txtGio1.TabIndex = 1;
            // 
            // labelX53
            // 
            this.labelX53.Location = new System.Drawing.Point(10, 87);
            this.labelX53.Name = "labelX53";
            this.labelX53.Size = new System.Drawing.Size(145, 20);
            this.labelX53.Text = "Mốc 2 (giờ)";
            // 
            // gio2
            // 
            this.gio2.Location = new System.Drawing.Point(160, 84);
            this.gio2.Name = "gio2";
            this.gio2.Size = new System.Drawing.Size(170, 22);
            this.gio2.TabIndex = 2;
            // 
            // labelX54
            // 
            this.labelX54.Location = new System.Drawing.Point(10, 115);
            this.labelX54.Name = "labelX54";
            this.labelX54.Size = new System.Drawing.Size(145, 20);
            this.labelX54.Text = "Tiền mốc 2";
            // 
            // txtGio2
            // 
            this.txtGio2.Location = new System.Drawing.Point(160, 112);
            this.txtGio2.Name = "txtGio2";
            this.txtGio2.Size = new System.Drawing.Size(170, 22);
            this.txtGio2.TabIndex = 3;
            // 
            // labelX55
            // 
            this.labelX55.Location = new System.Drawing.Point(10, 143);
            this.labelX55.Name = "labelX55";
            this.labelX55.Size = new System.Drawing.Size(145, 20);
            this.labelX55.Text = "Giá chu kỳ";
            // 
            // txtGio3
            // 
            this.txtGio3.Location = new System.Drawing.Point(160, 140);
            this.txtGio3.Name = "txtGio3";
            this.txtGio3.Size = new System.Drawing.Size(170, 22);
            this.txtGio3.TabIndex = 4;
            // 
            // labelX56
            // 
            this.labelX56.Location = new System.Drawing.Point(10, 171);
            this.labelX56.Name = "labelX56";
            this.labelX56.Size = new System.Drawing.Size(145, 20);
            this.labelX56.Text = "Chu kỳ vé tháng";
            // 
            // input_phutbehon
            // 
            this.input_phutbehon.Location = new System.Drawing.Point(160, 168);
            this.input_phutbehon.Name = "input_phutbehon";
            this.input_phutbehon.Size = new System.Drawing.Size(170, 22);
            this.input_phutbehon.TabIndex = 5;
            // 
            // labelX57
            // 
            this.labelX57.Location = new System.Drawing.Point(10, 199);
            this.labelX57.Name = "labelX57";
            this.labelX57.Size = new System.Drawing.Size(145, 20);
            this.labelX57.Text = "Tiền thu vé tháng";
            // 
            // input_tienbehon
            // 
            this.input_tienbehon.Location = new System.Drawing.Point(160, 196);
            this.input_tienbehon.Name = "input_tienbehon";
            this.input_tienbehon.Size = new System.Drawing.Size(170, 22);
            this.input_tienbehon.TabIndex = 6;
            // 
            // labelX58
            // 
            this.labelX58.Location = new System.Drawing.Point(10, 227);
            this.labelX58.Name = "labelX58";
            this.labelX58.Size = new System.Drawing.Size(146, 20);
            this.labelX58.Text = "Chu kỳ (giờ)";
            // 
            // sluotlt
            // 
            this.sluotlt.AutoSize = false;
            this.sluotlt.Location = new System.Drawing.Point(160, 224);
            this.sluotlt.Maximum = 24;
            this.sluotlt.Name = "sluotlt";
            this.sluotlt.Size = new System.Drawing.Size(174, 25);
            this.sluotlt.TabIndex = 7;
            this.sluotlt.TickStyle = System.Windows.Forms.TickStyle.None;
            this.sluotlt.ValueChanged += new System.EventHandler(this.sluotlt_ValueChanged);
            // 
            // chukyl
            // 
            this.chukyl.Location = new System.Drawing.Point(340, 224);
            this.chukyl.Name = "chukyl";
            this.chukyl.Size = new System.Drawing.Size(54, 22);
            this.chukyl.Text = "0";
            // 
            // labelX59
            // 
            this.labelX59.Location = new System.Drawing.Point(10, 259);
            this.labelX59.Name = "labelX59";
            this.labelX59.Size = new System.Drawing.Size(146, 20);
            this.labelX59.Text = "Cộng dồn";
            // 
            // cbDonmoc
            // 
            this.cbDonmoc.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cbDonmoc.Location = new System.Drawing.Point(160, 256);
            this.cbDonmoc.Name = "cbDonmoc";
            this.cbDonmoc.Size = new System.Drawing.Size(124, 22);
            this.cbDonmoc.TabIndex = 8;
            this.cbDonmoc.Text = "Không cộng dồn";
            // 
            // cbDonmoc1
            // 
            this.cbDonmoc1.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cbDonmoc1.Location = new System.Drawing.Point(290, 256);
            this.cbDonmoc1.Name = "cbDonmoc1";
            this.cbDonmoc1.Size = new System.Drawing.Size(124, 22);
            this.cbDonmoc1.TabIndex = 9;
            this.cbDonmoc1.Text = "Cộng dồn 1";
            // 
            // cbDonmoc2
            // 
            this.cbDonmoc2.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cbDonmoc2.Location = new System.Drawing.Point(420, 256);
            this.cbDonmoc2.Name = "cbDonmoc2";
            this.cbDonmoc2.Size = new System.Drawing.Size(124, 22);
            this.cbDonmoc2.TabIndex = 10;
            this.cbDonmoc2.Text = "Cộng dồn 2";
            // 
            // btnCapNhat_GiaTien
            // 
            this.btnCapNhat_GiaTien.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCapNhat_GiaTien.Location = new System.Drawing.Point(160, 292);
            this.btnCapNhat_GiaTien.Name = "btnCapNhat_GiaTien";
            this.btnCapNhat_GiaTien.Size = new System.Drawing.Size(114, 26);
            this.btnCapNhat_GiaTien.TabIndex = 11;
            this.btnCapNhat_GiaTien.Text = "Cập nhật";
            this.btnCapNhat_GiaTien.Click += new System.EventHandler(this.btnCapNhat_GiaTien_Click);
            // 
            // btnHuy_GiaTien
            // 
            this.btnHuy_GiaTien.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnHuy_GiaTien.Location = new System.Drawing.Point(280, 292);
            this.btnHuy_GiaTien.Name = "btnHuy_GiaTien";
            this.btnHuy_GiaTien.Size = new System.Drawing.Size(74, 26);
            this.btnHuy_GiaTien.TabIndex = 12;
            this.btnHuy_GiaTien.Text = "Hủy";
            this.btnHuy_GiaTien.Click += new System.EventHandler(this.btnHuy_GiaTien_Click);
            // 
            // labelX60
            // 
            this.labelX60.Location = new System.Drawing.Point(10, 15);
            this.labelX60.Name = "labelX60";
            this.labelX60.Size = new System.Drawing.Size(66, 20);
            this.labelX60.Text = "Loại xe";
            // 
            // thcomLoaiXe
            // 
            this.thcomLoaiXe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.thcomLoaiXe.Location = new System.Drawing.Point(80, 12);
            this.thcomLoaiXe.Name = "thcomLoaiXe";
            this.thcomLoaiXe.Size = new System.Drawing.Size(194, 22);
            this.thcomLoaiXe.TabIndex = 0;
            this.thcomLoaiXe.SelectedValueChanged += new System.EventHandler(this.thcomLoaiXe_SelectedValueChanged);
            // 
            // btChinhSuaTT3
            // 
            this.btChinhSuaTT3.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btChinhSuaTT3.Location = new System.Drawing.Point(280, 10);
            this.btChinhSuaTT3.Name = "btChinhSuaTT3";
            this.btChinhSuaTT3.Size = new System.Drawing.Size(94, 26);
            this.btChinhSuaTT3.TabIndex = 1;
            this.btChinhSuaTT3.Text = "Chỉnh sửa";
            this.btChinhSuaTT3.Click += new System.EventHandler(this.btChinhSuaTT3_Click);
            // 
            // group_3
            // 
            this.group_3.Controls.Add(this.labelX61);
            this.group_3.Controls.Add(this.thBDD);
            this.group_3.Controls.Add(this.labelX62);
            this.group_3.Controls.Add(this.thKTD);
            this.group_3.Controls.Add(this.labelX63);
            this.group_3.Controls.Add(this.Gio1dem);
            this.group_3.Controls.Add(this.labelX64);
            this.group_3.Controls.Add(this.thTien1dem);
            this.group_3.Controls.Add(this.labelX65);
            this.group_3.Controls.Add(this.thGio2);
            this.group_3.Controls.Add(this.labelX66);
            this.group_3.Controls.Add(this.thTien2);
            this.group_3.Controls.Add(this.labelX67);
            this.group_3.Controls.Add(this.thTien3);
            this.group_3.Controls.Add(this.labelX68);
            this.group_3.Controls.Add(this.Gio1ngay);
            this.group_3.Controls.Add(this.labelX69);
            this.group_3.Controls.Add(this.thTien1ngay);
            this.group_3.Controls.Add(this.labelX70);
            this.group_3.Controls.Add(this.stlluot);
            this.group_3.Controls.Add(this.thluot);
            this.group_3.Controls.Add(this.labelX71);
            this.group_3.Controls.Add(this.sLuotTH);
            this.group_3.Controls.Add(this.labelX72);
            this.group_3.Controls.Add(this.thDon);
            this.group_3.Controls.Add(this.thDon1);
            this.group_3.Controls.Add(this.thDon2);
            this.group_3.Controls.Add(this.thCapNhat);
            this.group_3.Controls.Add(this.buttonX5);
            this.group_3.Enabled = false;
            this.group_3.Location = new System.Drawing.Point(10, 45);
            this.group_3.Name = "group_3";
            this.group_3.Size = new System.Drawing.Size(600, 480);
            this.group_3.Text = "Công thức tính tiền tổng hợp";
            // 
            // labelX61
            // 
            this.labelX61.Location = new System.Drawing.Point(10, 31);
            this.labelX61.Name = "labelX61";
            this.labelX61.Size = new System.Drawing.Size(145, 20);
            this.labelX61.Text = "Giờ bắt đầu đêm";
            // 
            // thBDD
            // 
            this.thBDD.Location = new System.Drawing.Point(160, 28);
            this.thBDD.Name = "thBDD";
            this.thBDD.Size = new System.Drawing.Size(170, 22);
            this.thBDD.TabIndex = 0;
            // 
            // labelX62
            // 
            this.labelX62.Location = new System.Drawing.Point(10, 59);
            this.labelX62.Name = "labelX62";
            this.labelX62.Size = new System.Drawing.Size(145, 20);
            this.labelX62.Text = "Giờ kết thúc đêm";
            // 
            // thKTD
            // 
            this.thKTD.Location = new System.Drawing.Point(160, 56);
            this.thKTD.Name = "thKTD";
            this.thKTD.Size = new System.Drawing.Size(170, 22);
            this.thKTD.TabIndex = 1;
            // 
            // labelX63
            // 
            this.labelX63.Location = new System.Drawing.Point(10, 87);
            this.labelX63.Name = "labelX63";
            this.labelX63.Size = new System.Drawing.Size(145, 20);
            this.labelX63.Text = "Mốc 1 (giờ)";
            // 
            // Gio1dem
            // 
            this.Gio1dem.Location = new System.Drawing.Point(160, 84);
            this.Gio1dem.Name = "Gio1dem";
            this.Gio1dem.Size = new System.Drawing.Size(170, 22);
            this.Gio1dem.TabIndex = 2;
            // 
            // labelX64
            // 
            this.labelX64.Location = new System.Drawing.Point(10, 115);
            this.labelX64.Name = "labelX64";
            this.labelX64.Size = new System.Drawing.Size(145, 20);
            this.labelX64.Text = "Giá mốc 1";
            // 
            // thTien1dem
            // 
            this.thTien1dem.Location = new System.Drawing.Point(160, 112);
            this.thTien1dem.Name = "thTien1dem";
            this.thTien1dem.Size = new System.Drawing.Size(170, 22);
            this.thTien1dem.TabIndex = 3;
            // 
            // labelX65
            // 
            this.labelX65.Location = new System.Drawing.Point(10, 143);
            this.labelX65.Name = "labelX65";
            this.labelX65.Size = new System.Drawing.Size(145, 20);
            this.labelX65.Text = "Mốc 2 (giờ)";
            // 
            // thGio2
            // 
            this.thGio2.Location = new System.Drawing.Point(160, 140);
            this.thGio2.Name = "thGio2";
            this.thGio2.Size = new System.Drawing.Size(170, 22);
            this.thGio2.TabIndex = 4;
            // 
            // labelX66
            // 
            this.labelX66.Location = new System.Drawing.Point(10, 171);
            this.labelX66.Name = "labelX66";
            this.labelX66.Size = new System.Drawing.Size(145, 20);
            this.labelX66.Text = "Giá mốc 2";
            // 
            // thTien2
            // 
            this.thTien2.Location = new System.Drawing.Point(160, 168);
            this.thTien2.Name = "thTien2";
            this.thTien2.Size = new System.Drawing.Size(170, 22);
            this.thTien2.TabIndex = 5;
            // 
            // labelX67
            // 
            this.labelX67.Location = new System.Drawing.Point(10, 199);
            this.labelX67.Name = "labelX67";
            this.labelX67.Size = new System.Drawing.Size(145, 20);
            this.labelX67.Text = "Giá chu kỳ";
            // 
            // thTien3
            // 
            this.thTien3.Location = new System.Drawing.Point(160, 196);
            this.thTien3.Name = "thTien3";
            this.thTien3.Size = new System.Drawing.Size(170, 22);
            this.thTien3.TabIndex = 6;
            // 
            // labelX68
            // 
            this.labelX68.Location = new System.Drawing.Point(10, 227);
            this.labelX68.Name = "labelX68";
            this.labelX68.Size = new System.Drawing.Size(145, 20);
            this.labelX68.Text = "Giá đêm";
            // 
            // Gio1ngay
            // 
            this.Gio1ngay.Location = new System.Drawing.Point(160, 224);
            this.Gio1ngay.Name = "Gio1ngay";
            this.Gio1ngay.Size = new System.Drawing.Size(170, 22);
            this.Gio1ngay.TabIndex = 7;
            // 
            // labelX69
            // 
            this.labelX69.Location = new System.Drawing.Point(10, 255);
            this.labelX69.Name = "labelX69";
            this.labelX69.Size = new System.Drawing.Size(145, 20);
            this.labelX69.Text = "Chu kỳ vé tháng";
            // 
            // thTien1ngay
            // 
            this.thTien1ngay.Location = new System.Drawing.Point(160, 252);
            this.thTien1ngay.Name = "thTien1ngay";
            this.thTien1ngay.Size = new System.Drawing.Size(170, 22);
            this.thTien1ngay.TabIndex = 8;
            // 
            // labelX70
            // 
            this.labelX70.Location = new System.Drawing.Point(10, 283);
            this.labelX70.Name = "labelX70";
            this.labelX70.Size = new System.Drawing.Size(146, 20);
            this.labelX70.Text = "Chu kỳ (giờ)";
            // 
            // stlluot
            // 
            this.stlluot.AutoSize = false;
            this.stlluot.Location = new System.Drawing.Point(160, 280);
            this.stlluot.Maximum = 24;
            this.stlluot.Name = "stlluot";
            this.stlluot.Size = new System.Drawing.Size(174, 25);
            this.stlluot.TabIndex = 9;
            this.stlluot.TickStyle = System.Windows.Forms.TickStyle.None;
            this.stlluot.ValueChanged += new System.EventHandler(this.stlluot_ValueChanged);
            // 
            // thluot
            // 
            this.thluot.Location = new System.Drawing.Point(340, 280);
            this.thluot.Name = "thluot";
            this.thluot.Size = new System.Drawing.Size(54, 22);
            this.thluot.Text = "0";
            // 
            // labelX71
            // 
            this.labelX71.Location = new System.Drawing.Point(10, 315);
            this.labelX71.Name = "labelX71";
            this.labelX71.Size = new System.Drawing.Size(146, 20);
            this.labelX71.Text = "Số lượt";
            // 
            // sLuotTH
            // 
            this.sLuotTH.AutoSize = false;
            this.sLuotTH.Location = new System.Drawing.Point(160, 312);
            this.sLuotTH.Maximum = 24;
            this.sLuotTH.Name = "sLuotTH";
            this.sLuotTH.Size = new System.Drawing.Size(174, 25);
            this.sLuotTH.TabIndex = 10;
            this.sLuotTH.TickStyle = System.Windows.Forms.TickStyle.None;
            this.sLuotTH.ValueChanged += new System.EventHandler(this.sLuotTH_ValueChanged);
            // 
            // labelX72
            // 
            this.labelX72.Location = new System.Drawing.Point(10, 347);
            this.labelX72.Name = "labelX72";
            this.labelX72.Size = new System.Drawing.Size(146, 20);
            this.labelX72.Text = "Cộng dồn";
            // 
            // thDon
            // 
            this.thDon.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.thDon.Location = new System.Drawing.Point(160, 344);
            this.thDon.Name = "thDon";
            this.thDon.Size = new System.Drawing.Size(124, 22);
            this.thDon.TabIndex = 11;
            this.thDon.Text = "Không cộng dồn";
            // 
            // thDon1
            // 
            this.thDon1.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.thDon1.Location = new System.Drawing.Point(290, 344);
            this.thDon1.Name = "thDon1";
            this.thDon1.Size = new System.Drawing.Size(124, 22);
            this.thDon1.TabIndex = 12;
            this.thDon1.Text = "Cộng dồn 1";
            // 
            // thDon2
            // 
            this.thDon2.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.thDon2.Location = new System.Drawing.Point(420, 344);
            this.thDon2.Name = "thDon2";
            this.thDon2.Size = new System.Drawing.Size(124, 22);
            this.thDon2.TabIndex = 13;
            this.thDon2.Text = "Cộng dồn 2";
            // 
            // thCapNhat
            // 
            this.thCapNhat.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.thCapNhat.Location = new System.Drawing.Point(160, 380);
            this.thCapNhat.Name = "thCapNhat";
            this.thCapNhat.Size = new System.Drawing.Size(114, 26);
            this.thCapNhat.TabIndex = 14;
            this.thCapNhat.Text = "Cập nhật";
            this.thCapNhat.Click += new System.EventHandler(this.thCapNhat_Click);
            // 
            // buttonX5
            // 
            this.buttonX5.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX5.Location = new System.Drawing.Point(280, 380);
            this.buttonX5.Name = "buttonX5";
            this.buttonX5.Size = new System.Drawing.Size(74, 26);
            this.buttonX5.TabIndex = 15;
            this.buttonX5.Text = "Hủy";
            this.buttonX5.Click += new System.EventHandler(this.buttonX5_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox4.Image = global::LorveLio.Properties.Resources.loading_bar;
            this.pictureBox4.Location = new System.Drawing.Point(1180, 2);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(120, 24);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox4.Visible = false;
            // 
            // tabControlXe
            // 
            this.tabControlXe.Controls.Add(this.tabControlPanel9);
            this.tabControlXe.Controls.Add(this.tabControlPanel10);
            this.tabControlXe.Controls.Add(this.tabControlPanel11);
            this.tabControlXe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlXe.Name = "tabControlXe";
            this.tabControlXe.TabIndex = 0;
            this.tabControlXe.Tabs.Add(this.tabQuanLyTheXe);
            this.tabControlXe.Tabs.Add(this.tab_QuanLyLoaiXe);
            this.tabControlXe.Tabs.Add(this.tab_KichHoatThe);
            this.tabControlXe.Visible = false;
            // 
            // tabControlPanel9
            // 
            this.tabControlPanel9.Controls.Add(this.gridViewDSTongThe);
            this.tabControlPanel9.Controls.Add(this.tabControl2);
            this.tabControlPanel9.Controls.Add(this.btDanhSachExcelThe);
            this.tabControlPanel9.Controls.Add(this.btExportDSThe);
            this.tabControlPanel9.Controls.Add(this.ImportDSThe);
            this.tabControlPanel9.Controls.Add(this.btImportDSXe);
            this.tabControlPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel9.Name = "tabControlPanel9";
            // 
            // tabControlPanel10
            // 
            this.tabControlPanel10.Controls.Add(this.gridLoaiXe);
            this.tabControlPanel10.Controls.Add(this.tabControl3);
            this.tabControlPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel10.Name = "tabControlPanel10";
            // 
            // tabControlPanel11
            // 
            this.tabControlPanel11.Controls.Add(this.labelX90);
            this.tabControlPanel11.Controls.Add(this.tbtimTheKH);
            this.tabControlPanel11.Controls.Add(this.btTimTheKH);
            this.tabControlPanel11.Controls.Add(this.btKH);
            this.tabControlPanel11.Controls.Add(this.gridKHT);
            this.tabControlPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel11.Name = "tabControlPanel11";
            // 
            // tabQuanLyTheXe
            // 
            this.tabQuanLyTheXe.AttachedControl = this.tabControlPanel9;
            this.tabQuanLyTheXe.Name = "tabQuanLyTheXe";
            this.tabQuanLyTheXe.Text = "Quản lý thẻ xe";
            this.tabQuanLyTheXe.Visible = false;
            // 
            // tab_QuanLyLoaiXe
            // 
            this.tab_QuanLyLoaiXe.AttachedControl = this.tabControlPanel10;
            this.tab_QuanLyLoaiXe.Name = "tab_QuanLyLoaiXe";
            this.tab_QuanLyLoaiXe.Text = "Quản lý loại xe";
            this.tab_QuanLyLoaiXe.Visible = false;
            // 
            // tab_KichHoatThe
            // 
            this.tab_KichHoatThe.AttachedControl = this.tabControlPanel11;
            this.tab_KichHoatThe.Name = "tab_KichHoatThe";
            this.tab_KichHoatThe.Text = "Kích hoạt kho thẻ";
            this.tab_KichHoatThe.Visible = false;
            // 
            // gridViewDSTongThe
            // 
            this.gridViewDSTongThe.AllowUserToAddRows = false;
            this.gridViewDSTongThe.AllowUserToDeleteRows = false;
            this.gridViewDSTongThe.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewDSTongThe.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gridViewDSTongThe_typename,
            this.gridViewDSTongThe_isusing,
            this.gridViewDSTongThe_total});
            this.gridViewDSTongThe.Location = new System.Drawing.Point(10, 10);
            this.gridViewDSTongThe.Name = "gridViewDSTongThe";
            this.gridViewDSTongThe.ReadOnly = true;
            this.gridViewDSTongThe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridViewDSTongThe.Size = new System.Drawing.Size(420, 250);
            this.gridViewDSTongThe.TabIndex = 0;
            this.gridViewDSTongThe.SelectionChanged += new System.EventHandler(this.gridViewDSTongThe_SelectionChanged);
            // 
            // gridViewDSTongThe_typename
            // 
            this.gridViewDSTongThe_typename.DataPropertyName = "typename";
            this.gridViewDSTongThe_typename.HeaderText = "Loại thẻ";
            this.gridViewDSTongThe_typename.Name = "gridViewDSTongThe_typename";
            this.gridViewDSTongThe_typename.Width = 170;
            // 
            // gridViewDSTongThe_isusing
            // 
            this.gridViewDSTongThe_isusing.DataPropertyName = "isusing";
            this.gridViewDSTongThe_isusing.HeaderText = "Sử dụng";
            this.gridViewDSTongThe_isusing.Name = "gridViewDSTongThe_isusing";
            this.gridViewDSTongThe_isusing.Width = 110;
            // 
            // gridViewDSTongThe_total
            // 
            this.gridViewDSTongThe_total.DataPropertyName = "total";
            this.gridViewDSTongThe_total.HeaderText = "Số lượng";
            this.gridViewDSTongThe_total.Name = "gridViewDSTongThe_total";
            this.gridViewDSTongThe_total.Width = 80;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabControlPanel12);
            this.tabControl2.Controls.Add(this.tabControlPanel13);
            this.tabControl2.Location = new System.Drawing.Point(10, 270);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedTab = this.tabTaoThe;
            this.tabControl2.Size = new System.Drawing.Size(420, 340);
            this.tabControl2.TabIndex = 1;
            this.tabControl2.Tabs.Add(this.tabTaoThe);
            this.tabControl2.Tabs.Add(this.tabTimThe);
            // 
            // tabControlPanel12
            // 
            this.tabControlPanel12.Controls.Add(this.labelX73);
            this.tabControlPanel12.Controls.Add(this.tbTaoTheChip_STT);
            this.tabControlPanel12.Controls.Add(this.labelX74);
            this.tabControlPanel12.Controls.Add(this.txtTheChip_MaThe);
            this.tabControlPanel12.Controls.Add(this.labelX75);
            this.tabControlPanel12.Controls.Add(this.cbLoaiXeThem);
            this.tabControlPanel12.Controls.Add(this.cbTaoTheChipUsing);
            this.tabControlPanel12.Controls.Add(this.lbdatontaithe);
            this.tabControlPanel12.Controls.Add(this.buttonX1);
            this.tabControlPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel12.Name = "tabControlPanel12";
            // 
            // tabControlPanel13
            // 
            this.tabControlPanel13.Controls.Add(this.labelX76);
            this.tabControlPanel13.Controls.Add(this.tb_timKiemTheChip);
            this.tabControlPanel13.Controls.Add(this.labelX77);
            this.tabControlPanel13.Controls.Add(this.tbTimTheChipSTT);
            this.tabControlPanel13.Controls.Add(this.labelX78);
            this.tabControlPanel13.Controls.Add(this.tb_timKiemTheChipMa);
            this.tabControlPanel13.Controls.Add(this.labelX79);
            this.tabControlPanel13.Controls.Add(this.cbLoaiXeTim);
            this.tabControlPanel13.Controls.Add(this.cbTimTheChipUsing);
            this.tabControlPanel13.Controls.Add(this.lbltrungmathetim);
            this.tabControlPanel13.Controls.Add(this.btTimTheChipLuu);
            this.tabControlPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel13.Name = "tabControlPanel13";
            // 
            // tabTaoThe
            // 
            this.tabTaoThe.AttachedControl = this.tabControlPanel12;
            this.tabTaoThe.Name = "tabTaoThe";
            this.tabTaoThe.Text = "Tạo thẻ";
            this.tabTaoThe.Click += new System.EventHandler(this.tabTaoThe_Click_1);
            // 
            // tabTimThe
            // 
            this.tabTimThe.AttachedControl = this.tabControlPanel13;
            this.tabTimThe.Name = "tabTimThe";
            this.tabTimThe.Text = "Tìm thẻ";
            // 
            // labelX73
            // 
            this.labelX73.Location = new System.Drawing.Point(10, 13);
            this.labelX73.Name = "labelX73";
            this.labelX73.Size = new System.Drawing.Size(105, 20);
            this.labelX73.Text = "STT";
            // 
            // tbTaoTheChip_STT
            // 
            this.tbTaoTheChip_STT.Location = new System.Drawing.Point(120, 10);
            this.tbTaoTheChip_STT.Name = "tbTaoTheChip_STT";
            this.tbTaoTheChip_STT.Size = new System.Drawing.Size(170, 22);
            this.tbTaoTheChip_STT.TabIndex = 0;
            // 
            // labelX74
            // 
            this.labelX74.Location = new System.Drawing.Point(10, 41);
            this.labelX74.Name = "labelX74";
            this.labelX74.Size = new System.Drawing.Size(105, 20);
            this.labelX74.Text = "Mã thẻ";
            // 
            // txtTheChip_MaThe
            // 
            this.txtTheChip_MaThe.Location = new System.Drawing.Point(120, 38);
            this.txtTheChip_MaThe.Name = "txtTheChip_MaThe";
            this.txtTheChip_MaThe.Size = new System.Drawing.Size(170, 22);
            this.txtTheChip_MaThe.TabIndex = 1;
            this.txtTheChip_MaThe.TextChanged += new System.EventHandler(this.txtTheChip_MaThe_TextChanged);
            // 
            // labelX75
            // 
            this.labelX75.Location = new System.Drawing.Point(10, 69);
            this.labelX75.Name = "labelX75";
            this.labelX75.Size = new System.Drawing.Size(105, 20);
            this.labelX75.Text = "Loại xe";
            // 
            // cbLoaiXeThem
            // 
            this.cbLoaiXeThem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLoaiXeThem.Location = new System.Drawing.Point(120, 66);
            this.cbLoaiXeThem.Name = "cbLoaiXeThem";
            this.cbLoaiXeThem.Size = new System.Drawing.Size(170, 22);
            this.cbLoaiXeThem.TabIndex = 2;
            // 
            // cbTaoTheChipUsing
            // 
            this.cbTaoTheChipUsing.Checked = true;
            this.cbTaoTheChipUsing.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTaoTheChipUsing.Location = new System.Drawing.Point(120, 94);
            this.cbTaoTheChipUsing.Name = "cbTaoTheChipUsing";
            this.cbTaoTheChipUsing.Size = new System.Drawing.Size(170, 22);
            this.cbTaoTheChipUsing.TabIndex = 3;
            this.cbTaoTheChipUsing.Text = "Sử dụng";
            // 
            // lbdatontaithe
            // 
            this.lbdatontaithe.ForeColor = System.Drawing.Color.Red;
            this.lbdatontaithe.Location = new System.Drawing.Point(120, 122);
            this.lbdatontaithe.Name = "lbdatontaithe";
            this.lbdatontaithe.Size = new System.Drawing.Size(250, 20);
            this.lbdatontaithe.Text = "";
            // 
            // buttonX1
            // 
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX1.Location = new System.Drawing.Point(120, 152);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(100, 26);
            this.buttonX1.TabIndex = 4;
            this.buttonX1.Text = "Làm mới";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // labelX76
            // 
            this.labelX76.Location = new System.Drawing.Point(10, 13);
            this.labelX76.Name = "labelX76";
            this.labelX76.Size = new System.Drawing.Size(105, 20);
            this.labelX76.Text = "Tìm (STT/mã)";
            // 
            // tb_timKiemTheChip
            // 
            this.tb_timKiemTheChip.Location = new System.Drawing.Point(120, 10);
            this.tb_timKiemTheChip.Name = "tb_timKiemTheChip";
            this.tb_timKiemTheChip.Size = new System.Drawing.Size(170, 22);
            this.tb_timKiemTheChip.TabIndex = 0;
            this.tb_timKiemTheChip.TextChanged += new System.EventHandler(this.tb_timKiemTheChip_TextChanged);
            // 
            // labelX77
            // 
            this.labelX77.Location = new System.Drawing.Point(10, 41);
            this.labelX77.Name = "labelX77";
            this.labelX77.Size = new System.Drawing.Size(105, 20);
            this.labelX77.Text = "STT";
            // 
            // tbTimTheChipSTT
            // 
            this.tbTimTheChipSTT.Location = new System.Drawing.Point(120, 38);
            this.tbTimTheChipSTT.Name = "tbTimTheChipSTT";
            this.tbTimTheChipSTT.Size = new System.Drawing.Size(170, 22);
            this.tbTimTheChipSTT.TabIndex = 1;
            // 
            // labelX78
            // 
            this.labelX78.Location = new System.Drawing.Point(10, 69);
            this.labelX78.Name = "labelX78";
            this.labelX78.Size = new System.Drawing.Size(105, 20);
            this.labelX78.Text = "Mã thẻ";
            // 
            // tb_timKiemTheChipMa
            // 
            this.tb_timKiemTheChipMa.Location = new System.Drawing.Point(120, 66);
            this.tb_timKiemTheChipMa.Name = "tb_timKiemTheChipMa";
            this.tb_timKiemTheChipMa.Size = new System.Drawing.Size(170, 22);
            this.tb_timKiemTheChipMa.TabIndex = 2;
            // 
            // labelX79
            // 
            this.labelX79.Location = new System.Drawing.Point(10, 97);
            this.labelX79.Name = "labelX79";
            this.labelX79.Size = new System.Drawing.Size(105, 20);
            this.labelX79.Text = "Loại xe";
            // 
            // cbLoaiXeTim
            // 
            this.cbLoaiXeTim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLoaiXeTim.Location = new System.Drawing.Point(120, 94);
            this.cbLoaiXeTim.Name = "cbLoaiXeTim";
            this.cbLoaiXeTim.Size = new System.Drawing.Size(170, 22);
            this.cbLoaiXeTim.TabIndex = 3;
            // 
            // cbTimTheChipUsing
            // 
            this.cbTimTheChipUsing.Location = new System.Drawing.Point(120, 122);
            this.cbTimTheChipUsing.Name = "cbTimTheChipUsing";
            this.cbTimTheChipUsing.Size = new System.Drawing.Size(170, 22);
            this.cbTimTheChipUsing.TabIndex = 4;
            this.cbTimTheChipUsing.Text = "Sử dụng";
            // 
            // lbltrungmathetim
            // 
            this.lbltrungmathetim.ForeColor = System.Drawing.Color.Red;
            this.lbltrungmathetim.Location = new System.Drawing.Point(120, 150);
            this.lbltrungmathetim.Name = "lbltrungmathetim";
            this.lbltrungmathetim.Size = new System.Drawing.Size(250, 20);
            this.lbltrungmathetim.Text = "";
            // 
            // btTimTheChipLuu
            // 
            this.btTimTheChipLuu.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btTimTheChipLuu.Location = new System.Drawing.Point(120, 180);
            this.btTimTheChipLuu.Name = "btTimTheChipLuu";
            this.btTimTheChipLuu.Size = new System.Drawing.Size(100, 26);
            this.btTimTheChipLuu.TabIndex = 5;
            this.btTimTheChipLuu.Text = "Lưu";
            this.btTimTheChipLuu.Click += new System.EventHandler(this.btTimTheChipLuu_Click);
            // 
            // btDanhSachExcelThe
            // 
            this.btDanhSachExcelThe.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btDanhSachExcelThe.Location = new System.Drawing.Point(440, 10);
            this.btDanhSachExcelThe.Name = "btDanhSachExcelThe";
            this.btDanhSachExcelThe.Size = new System.Drawing.Size(164, 26);
            this.btDanhSachExcelThe.TabIndex = 2;
            this.btDanhSachExcelThe.Text = "Excel danh sách thẻ";
            this.btDanhSachExcelThe.Click += new System.EventHandler(this.btDanhSachExcelThe_Click);
            // 
            // btExportDSThe
            // 
            this.btExportDSThe.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btExportDSThe.Location = new System.Drawing.Point(610, 10);
            this.btExportDSThe.Name = "btExportDSThe";
            this.btExportDSThe.Size = new System.Drawing.Size(164, 26);
            this.btExportDSThe.TabIndex = 3;
            this.btExportDSThe.Text = "Xuất danh sách thẻ";
            this.btExportDSThe.Click += new System.EventHandler(this.btExportDSThe_Click);
            // 
            // ImportDSThe
            // 
            this.ImportDSThe.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.ImportDSThe.Location = new System.Drawing.Point(780, 10);
            this.ImportDSThe.Name = "ImportDSThe";
            this.ImportDSThe.Size = new System.Drawing.Size(164, 26);
            this.ImportDSThe.TabIndex = 4;
            this.ImportDSThe.Text = "Nhập danh sách thẻ";
            this.ImportDSThe.Click += new System.EventHandler(this.ImportDSThe_Click);
            // 
            // btImportDSXe
            // 
            this.btImportDSXe.AllowUserToAddRows = false;
            this.btImportDSXe.AllowUserToDeleteRows = false;
            this.btImportDSXe.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.btImportDSXe.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.btImportDSXe_identify,
            this.btImportDSXe_id,
            this.btImportDSXe_typename,
            this.btImportDSXe_isUsing});
            this.btImportDSXe.Location = new System.Drawing.Point(440, 45);
            this.btImportDSXe.Name = "btImportDSXe";
            this.btImportDSXe.ReadOnly = true;
            this.btImportDSXe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.btImportDSXe.Size = new System.Drawing.Size(890, 565);
            this.btImportDSXe.TabIndex = 5;
            this.btImportDSXe.SelectionChanged += new System.EventHandler(this.gridViewTheChipTim_SelectionChanged);
            this.btImportDSXe.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btImportDSXe_KeyDown);
            // 
            // btImportDSXe_identify
            // 
            this.btImportDSXe_identify.DataPropertyName = "identify";
            this.btImportDSXe_identify.HeaderText = "STT";
            this.btImportDSXe_identify.Name = "btImportDSXe_identify";
            this.btImportDSXe_identify.Width = 80;
            // 
            // btImportDSXe_id
            // 
            this.btImportDSXe_id.DataPropertyName = "id";
            this.btImportDSXe_id.HeaderText = "Mã thẻ";
            this.btImportDSXe_id.Name = "btImportDSXe_id";
            this.btImportDSXe_id.Width = 150;
            // 
            // btImportDSXe_typename
            // 
            this.btImportDSXe_typename.DataPropertyName = "typename";
            this.btImportDSXe_typename.HeaderText = "Loại thẻ";
            this.btImportDSXe_typename.Name = "btImportDSXe_typename";
            this.btImportDSXe_typename.Width = 180;
            // 
            // btImportDSXe_isUsing
            // 
            this.btImportDSXe_isUsing.DataPropertyName = "isUsing";
            this.btImportDSXe_isUsing.HeaderText = "Sử dụng";
            this.btImportDSXe_isUsing.Name = "btImportDSXe_isUsing";
            this.btImportDSXe_isUsing.Width = 120;
            // 
            // gridLoaiXe
            // 
            this.gridLoaiXe.AllowUserToAddRows = false;
            this.gridLoaiXe.AllowUserToDeleteRows = false;
            this.gridLoaiXe.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridLoaiXe.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gridLoaiXe_id,
            this.gridLoaiXe_name,
            this.gridLoaiXe_amount,
            this.gridLoaiXe_sign,
            this.gridLoaiXe_limit});
            this.gridLoaiXe.Location = new System.Drawing.Point(10, 10);
            this.gridLoaiXe.Name = "gridLoaiXe";
            this.gridLoaiXe.ReadOnly = true;
            this.gridLoaiXe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridLoaiXe.Size = new System.Drawing.Size(700, 600);
            this.gridLoaiXe.TabIndex = 0;
            this.gridLoaiXe.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridLoaiXe_KeyDown);
            this.gridLoaiXe.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridLoaiXe_MouseClick);
            this.gridLoaiXe.SelectionChanged += new System.EventHandler(this.gridLoaiXe_SelectionChanged);
            // 
            // gridLoaiXe_id
            // 
            this.gridLoaiXe_id.DataPropertyName = "id";
            this.gridLoaiXe_id.HeaderText = "Mã";
            this.gridLoaiXe_id.Name = "gridLoaiXe_id";
            this.gridLoaiXe_id.Width = 60;
            // 
            // gridLoaiXe_name
            // 
            this.gridLoaiXe_name.DataPropertyName = "name";
            this.gridLoaiXe_name.HeaderText = "Tên loại xe";
            this.gridLoaiXe_name.Name = "gridLoaiXe_name";
            this.gridLoaiXe_name.Width = 200;
            // 
            // gridLoaiXe_amount
            // 
            this.gridLoaiXe_amount.DataPropertyName = "amount";
            this.gridLoaiXe_amount.HeaderText = "Giá";
            this.gridLoaiXe_amount.Name = "gridLoaiXe_amount";
            this.gridLoaiXe_amount.Width = 100;
            // 
            // gridLoaiXe_sign
            // 
            this.gridLoaiXe_sign.DataPropertyName = "sign";
            this.gridLoaiXe_sign.HeaderText = "Ký hiệu";
            this.gridLoaiXe_sign.Name = "gridLoaiXe_sign";
            this.gridLoaiXe_sign.Width = 80;
            // 
            // gridLoaiXe_limit
            // 
            this.gridLoaiXe_limit.DataPropertyName = "limit";
            this.gridLoaiXe_limit.HeaderText = "Giới hạn (ngày)";
            this.gridLoaiXe_limit.Name = "gridLoaiXe_limit";
            this.gridLoaiXe_limit.Width = 110;
            // 
            // tabControl3
            // 
            this.tabControl3.Controls.Add(this.tabControlPanel14);
            this.tabControl3.Controls.Add(this.tabControlPanel15);
            this.tabControl3.Location = new System.Drawing.Point(720, 10);
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedTab = this.tabItem3;
            this.tabControl3.Size = new System.Drawing.Size(610, 600);
            this.tabControl3.TabIndex = 1;
            this.tabControl3.Tabs.Add(this.tabItem3);
            this.tabControl3.Tabs.Add(this.tabItem1);
            // 
            // tabControlPanel14
            // 
            this.tabControlPanel14.Controls.Add(this.labelX80);
            this.tabControlPanel14.Controls.Add(this.i_TaoLoaiXe_Ma);
            this.tabControlPanel14.Controls.Add(this.labelX81);
            this.tabControlPanel14.Controls.Add(this.i_TaoLoaiXe_Ten);
            this.tabControlPanel14.Controls.Add(this.labelX82);
            this.tabControlPanel14.Controls.Add(this.i_TaoLoaiXe_Kyhieu);
            this.tabControlPanel14.Controls.Add(this.labelX83);
            this.tabControlPanel14.Controls.Add(this.i_TaoLoaiXe_tien);
            this.tabControlPanel14.Controls.Add(this.labelX84);
            this.tabControlPanel14.Controls.Add(this.i_TaoLoaiXe_Limit);
            this.tabControlPanel14.Controls.Add(this.btThemLoaiXe);
            this.tabControlPanel14.Controls.Add(this.buttonX27);
            this.tabControlPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel14.Name = "tabControlPanel14";
            // 
            // tabControlPanel15
            // 
            this.tabControlPanel15.Controls.Add(this.g_QLLX_TimKiem);
            this.tabControlPanel15.Controls.Add(this.bChinhLoaiXe_Them);
            this.tabControlPanel15.Controls.Add(this.bChinhLoaiXe_Huy);
            this.tabControlPanel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel15.Name = "tabControlPanel15";
            // 
            // tabItem3
            // 
            this.tabItem3.AttachedControl = this.tabControlPanel14;
            this.tabItem3.Name = "tabItem3";
            this.tabItem3.Text = "Thêm loại xe";
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel15;
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "Chỉnh sửa loại xe";
            this.tabItem1.Click += new System.EventHandler(this.tabItem1_Click);
            // 
            // labelX80
            // 
            this.labelX80.Location = new System.Drawing.Point(10, 13);
            this.labelX80.Name = "labelX80";
            this.labelX80.Size = new System.Drawing.Size(105, 20);
            this.labelX80.Text = "Mã";
            // 
            // i_TaoLoaiXe_Ma
            // 
            this.i_TaoLoaiXe_Ma.Location = new System.Drawing.Point(120, 10);
            this.i_TaoLoaiXe_Ma.Name = "i_TaoLoaiXe_Ma";
            this.i_TaoLoaiXe_Ma.Size = new System.Drawing.Size(170, 22);
            this.i_TaoLoaiXe_Ma.TabIndex = 0;
            // 
            // labelX81
            // 
            this.labelX81.Location = new System.Drawing.Point(10, 41);
            this.labelX81.Name = "labelX81";
            this.labelX81.Size = new System.Drawing.Size(105, 20);
            this.labelX81.Text = "Tên loại xe";
            // 
            // i_TaoLoaiXe_Ten
            // 
            this.i_TaoLoaiXe_Ten.Location = new System.Drawing.Point(120, 38);
            this.i_TaoLoaiXe_Ten.Name = "i_TaoLoaiXe_Ten";
            this.i_TaoLoaiXe_Ten.Size = new System.Drawing.Size(170, 22);
            this.i_TaoLoaiXe_Ten.TabIndex = 1;
            // 
            // labelX82
            // 
            this.labelX82.Location = new System.Drawing.Point(10, 69);
            this.labelX82.Name = "labelX82";
            this.labelX82.Size = new System.Drawing.Size(105, 20);
            this.labelX82.Text = "Ký hiệu";
            // 
            // i_TaoLoaiXe_Kyhieu
            // 
            this.i_TaoLoaiXe_Kyhieu.Location = new System.Drawing.Point(120, 66);
            this.i_TaoLoaiXe_Kyhieu.Name = "i_TaoLoaiXe_Kyhieu";
            this.i_TaoLoaiXe_Kyhieu.Size = new System.Drawing.Size(170, 22);
            this.i_TaoLoaiXe_Kyhieu.TabIndex = 2;
            // 
            // labelX83
            // 
            this.labelX83.Location = new System.Drawing.Point(10, 97);
            this.labelX83.Name = "labelX83";
            this.labelX83.Size = new System.Drawing.Size(105, 20);
            this.labelX83.Text = "Giá";
            // 
            // i_TaoLoaiXe_tien
            // 
            this.i_TaoLoaiXe_tien.Location = new System.Drawing.Point(120, 94);
            this.i_TaoLoaiXe_tien.Name = "i_TaoLoaiXe_tien";
            this.i_TaoLoaiXe_tien.Size = new System.Drawing.Size(170, 22);
            this.i_TaoLoaiXe_tien.TabIndex = 3;
            // 
            // labelX84
            // 
            this.labelX84.Location = new System.Drawing.Point(10, 125);
            this.labelX84.Name = "labelX84";
            this.labelX84.Size = new System.Drawing.Size(105, 20);
            this.labelX84.Text = "Giới hạn (ngày)";
            // 
            // i_TaoLoaiXe_Limit
            // 
            this.i_TaoLoaiXe_Limit.Location = new System.Drawing.Point(120, 122);
            this.i_TaoLoaiXe_Limit.Name = "i_TaoLoaiXe_Limit";
            this.i_TaoLoaiXe_Limit.Size = new System.Drawing.Size(170, 22);
            this.i_TaoLoaiXe_Limit.TabIndex = 4;
            // 
            // btThemLoaiXe
            // 
            this.btThemLoaiXe.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btThemLoaiXe.Location = new System.Drawing.Point(120, 160);
            this.btThemLoaiXe.Name = "btThemLoaiXe";
            this.btThemLoaiXe.Size = new System.Drawing.Size(80, 26);
            this.btThemLoaiXe.TabIndex = 5;
            this.btThemLoaiXe.Text = "Thêm";
            this.btThemLoaiXe.Click += new System.EventHandler(this.btThemLoaiXe_Click);
            // 
            // buttonX27
            // 
            this.buttonX27.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX27.Location = new System.Drawing.Point(210, 160);
            this.buttonX27.Name = "buttonX27";
            this.buttonX27.Size = new System.Drawing.Size(80, 26);
            this.buttonX27.TabIndex = 6;
            this.buttonX27.Text = "Làm mới";
            this.buttonX27.Click += new System.EventHandler(this.buttonX27_Click);
            // 
            // g_QLLX_TimKiem
            // 
            this.g_QLLX_TimKiem.Controls.Add(this.labelX85);
            this.g_QLLX_TimKiem.Controls.Add(this.i_ChinhSuaLoaiXe_Ma);
            this.g_QLLX_TimKiem.Controls.Add(this.labelX86);
            this.g_QLLX_TimKiem.Controls.Add(this.i_ChinhSuaLoaiXe_Ten);
            this.g_QLLX_TimKiem.Controls.Add(this.labelX87);
            this.g_QLLX_TimKiem.Controls.Add(this.i_ChinhSuaLoaiXe_Kyhieu);
            this.g_QLLX_TimKiem.Controls.Add(this.labelX88);
            this.g_QLLX_TimKiem.Controls.Add(this.i_ChinhSuaLoaiXe_tien);
            this.g_QLLX_TimKiem.Controls.Add(this.labelX89);
            this.g_QLLX_TimKiem.Controls.Add(this.i_ChinhSuaLoaiXe_Limit);
            this.g_QLLX_TimKiem.Enabled = false;
            this.g_QLLX_TimKiem.Location = new System.Drawing.Point(10, 10);
            this.g_QLLX_TimKiem.Name = "g_QLLX_TimKiem";
            this.g_QLLX_TimKiem.Size = new System.Drawing.Size(480, 185);
            this.g_QLLX_TimKiem.Text = "Chỉnh sửa loại xe";
            // 
            // labelX85
            // 
            this.labelX85.Location = new System.Drawing.Point(10, 31);
            this.labelX85.Name = "labelX85";
            this.labelX85.Size = new System.Drawing.Size(105, 20);
            this.labelX85.Text = "Mã";
            // 
            // i_ChinhSuaLoaiXe_Ma
            // 
            this.i_ChinhSuaLoaiXe_Ma.Location = new System.Drawing.Point(120, 28);
            this.i_ChinhSuaLoaiXe_Ma.Name = "i_ChinhSuaLoaiXe_Ma";
            this.i_ChinhSuaLoaiXe_Ma.ReadOnly = true;
            this.i_ChinhSuaLoaiXe_Ma.Size = new System.Drawing.Size(170, 22);
            this.i_ChinhSuaLoaiXe_Ma.TabIndex = 0;
            // 
            // labelX86
            // 
            this.labelX86.Location = new System.Drawing.Point(10, 59);
            this.labelX86.Name = "labelX86";
            this.labelX86.Size = new System.Drawing.Size(105, 20);
            this.labelX86.Text = "Tên loại xe";
            // 
            // i_ChinhSuaLoaiXe_Ten
            // 
            this.i_ChinhSuaLoaiXe_Ten.Location = new System.Drawing.Point(120, 56);
            this.i_ChinhSuaLoaiXe_Ten.Name = "i_ChinhSuaLoaiXe_Ten";
            this.i_ChinhSuaLoaiXe_Ten.Size = new System.Drawing.Size(170, 22);
            this.i_ChinhSuaLoaiXe_Ten.TabIndex = 1;
            // 
            // labelX87
            // 
            this.labelX87.Location = new System.Drawing.Point(10, 87);
            this.labelX87.Name = "labelX87";
            this.labelX87.Size = new System.Drawing.Size(105, 20);
            this.labelX87.Text = "Ký hiệu";
            // 
            // i_ChinhSuaLoaiXe_Kyhieu
            // 
            this.i_ChinhSuaLoaiXe_Kyhieu.Location = new System.Drawing.Point(120, 84);
            this.i_ChinhSuaLoaiXe_Kyhieu.Name = "i_ChinhSuaLoaiXe_Kyhieu";
            this.i_ChinhSuaLoaiXe_Kyhieu.Size = new System.Drawing.Size(170, 22);
            this.i_ChinhSuaLoaiXe_Kyhieu.TabIndex = 2;
            // 
            // labelX88
            // 
            this.labelX88.Location = new System.Drawing.Point(10, 115);
            this.labelX88.Name = "labelX88";
            this.labelX88.Size = new System.Drawing.Size(105, 20);
            this.labelX88.Text = "Giá";
            // 
            // i_ChinhSuaLoaiXe_tien
            // 
            this.i_ChinhSuaLoaiXe_tien.Location = new System.Drawing.Point(120, 112);
            this.i_ChinhSuaLoaiXe_tien.Name = "i_ChinhSuaLoaiXe_tien";
            this.i_ChinhSuaLoaiXe_tien.Size = new System.Drawing.Size(170, 22);
            this.i_ChinhSuaLoaiXe_tien.TabIndex = 3;
            // 
            // labelX89
            // 
            this.labelX89.Location = new System.Drawing.Point(10, 143);
            this.labelX89.Name = "labelX89";
            this.labelX89.Size = new System.Drawing.Size(105, 20);
            this.labelX89.Text = "Giới hạn (ngày)";
            // 
            // i_ChinhSuaLoaiXe_Limit
            // 
            this.i_ChinhSuaLoaiXe_Limit.Location = new System.Drawing.Point(120, 140);
            this.i_ChinhSuaLoaiXe_Limit.Name = "i_ChinhSuaLoaiXe_Limit";
            this.i_ChinhSuaLoaiXe_Limit.Size = new System.Drawing.Size(170, 22);
            this.i_ChinhSuaLoaiXe_Limit.TabIndex = 4;
            // 
            // bChinhLoaiXe_Them
            // 
            this.bChinhLoaiXe_Them.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bChinhLoaiXe_Them.Location = new System.Drawing.Point(120, 205);
            this.bChinhLoaiXe_Them.Name = "bChinhLoaiXe_Them";
            this.bChinhLoaiXe_Them.Size = new System.Drawing.Size(100, 26);
            this.bChinhLoaiXe_Them.TabIndex = 0;
            this.bChinhLoaiXe_Them.Text = "CHỈNH SỬA";
            this.bChinhLoaiXe_Them.Click += new System.EventHandler(this.bChinhLoaiXe_Them_Click);
            // 
            // bChinhLoaiXe_Huy
            // 
            this.bChinhLoaiXe_Huy.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bChinhLoaiXe_Huy.Location = new System.Drawing.Point(230, 205);
            this.bChinhLoaiXe_Huy.Name = "bChinhLoaiXe_Huy";
            this.bChinhLoaiXe_Huy.Size = new System.Drawing.Size(80, 26);
            this.bChinhLoaiXe_Huy.TabIndex = 1;
            this.bChinhLoaiXe_Huy.Text = "Hủy";
            this.bChinhLoaiXe_Huy.Click += new System.EventHandler(this.bChinhLoaiXe_Huy_Click);
            // 
            // labelX90
            // 
            this.labelX90.Location = new System.Drawing.Point(10, 15);
            this.labelX90.Name = "labelX90";
            this.labelX90.Size = new System.Drawing.Size(66, 20);
            this.labelX90.Text = "Tìm thẻ";
            // 
            // tbtimTheKH
            // 
            this.tbtimTheKH.Location = new System.Drawing.Point(80, 12);
            this.tbtimTheKH.Name = "tbtimTheKH";
            this.tbtimTheKH.Size = new System.Drawing.Size(194, 22);
            this.tbtimTheKH.TabIndex = 0;
            // 
            // btTimTheKH
            // 
            this.btTimTheKH.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btTimTheKH.Location = new System.Drawing.Point(280, 10);
            this.btTimTheKH.Name = "btTimTheKH";
            this.btTimTheKH.Size = new System.Drawing.Size(84, 26);
            this.btTimTheKH.TabIndex = 1;
            this.btTimTheKH.Text = "Tìm";
            this.btTimTheKH.Click += new System.EventHandler(this.btTimTheKH_Click);
            // 
            // btKH
            // 
            this.btKH.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btKH.Location = new System.Drawing.Point(370, 10);
            this.btKH.Name = "btKH";
            this.btKH.Size = new System.Drawing.Size(104, 26);
            this.btKH.TabIndex = 2;
            this.btKH.Text = "Kích hoạt";
            this.btKH.Click += new System.EventHandler(this.btKH_Click);
            // 
            // gridKHT
            // 
            this.gridKHT.AllowUserToAddRows = false;
            this.gridKHT.AllowUserToDeleteRows = false;
            this.gridKHT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridKHT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gridKHT_Chon,
            this.gridKHT_id,
            this.gridKHT_identify,
            this.gridKHT_loaithe,
            this.gridTT,
            this.gridKHT_songay,
            this.gridNTC});
            this.gridKHT.Location = new System.Drawing.Point(10, 45);
            this.gridKHT.Name = "gridKHT";
            this.gridKHT.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridKHT.Size = new System.Drawing.Size(1000, 565);
            this.gridKHT.TabIndex = 3;
            this.gridKHT.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gridKHT_CellFormatting);
            this.gridKHT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridKHT_KeyDown);
            // 
            // gridKHT_Chon
            // 
            this.gridKHT_Chon.HeaderText = "Chọn";
            this.gridKHT_Chon.Name = "gridKHT_Chon";
            this.gridKHT_Chon.Width = 45;
            // 
            // gridKHT_id
            // 
            this.gridKHT_id.DataPropertyName = "id";
            this.gridKHT_id.HeaderText = "Mã thẻ";
            this.gridKHT_id.Name = "gridKHT_id";
            this.gridKHT_id.ReadOnly = true;
            this.gridKHT_id.Width = 120;
            // 
            // gridKHT_identify
            // 
            this.gridKHT_identify.DataPropertyName = "identify";
            this.gridKHT_identify.HeaderText = "STT";
            this.gridKHT_identify.Name = "gridKHT_identify";
            this.gridKHT_identify.ReadOnly = true;
            this.gridKHT_identify.Width = 70;
            // 
            // gridKHT_loaithe
            // 
            this.gridKHT_loaithe.DataPropertyName = "loaithe";
            this.gridKHT_loaithe.HeaderText = "Loại thẻ";
            this.gridKHT_loaithe.Name = "gridKHT_loaithe";
            this.gridKHT_loaithe.ReadOnly = true;
            this.gridKHT_loaithe.Width = 160;
            // 
            // gridTT
            // 
            this.gridTT.DataPropertyName = "status";
            this.gridTT.HeaderText = "Tình trạng";
            this.gridTT.Name = "gridTT";
            this.gridTT.ReadOnly = true;
            this.gridTT.Width = 110;
            // 
            // gridKHT_songay
            // 
            this.gridKHT_songay.DataPropertyName = "songay";
            this.gridKHT_songay.HeaderText = "Số ngày";
            this.gridKHT_songay.Name = "gridKHT_songay";
            this.gridKHT_songay.ReadOnly = true;
            this.gridKHT_songay.Width = 80;
            // 
            // gridNTC
            // 
            this.gridNTC.DataPropertyName = "dayunlimit";
            this.gridNTC.HeaderText = "Ngày truy cập";
            this.gridNTC.Name = "gridNTC";
            this.gridNTC.ReadOnly = true;
            this.gridNTC.Width = 120;
            // 
            // pictureBox5
            // 
            this.pictureBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox5.Image = global::LorveLio.Properties.Resources.loading_bar;
            this.pictureBox5.Location = new System.Drawing.Point(1180, 2);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(120, 24);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox5.Visible = false;
            // 
            // pictureBox8
            // 
            this.pictureBox8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox8.Image = global::LorveLio.Properties.Resources.loading_bar;
            this.pictureBox8.Location = new System.Drawing.Point(1050, 2);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(120, 24);
            this.pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox8.Visible = false;
            // 
            // tabControlVT
            // 
            this.tabControlVT.Controls.Add(this.tabControlPanel16);
            this.tabControlVT.Controls.Add(this.tabControlPanel17);
            this.tabControlVT.Controls.Add(this.tabControlPanel18);
            this.tabControlVT.Controls.Add(this.tabControlPanel19);
            this.tabControlVT.Controls.Add(this.tabControlPanel20);
            this.tabControlVT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlVT.Name = "tabControlVT";
            this.tabControlVT.TabIndex = 0;
            this.tabControlVT.Tabs.Add(this.tabtaoVT);
            this.tabControlVT.Tabs.Add(this.tabTraCuuVeThang);
            this.tabControlVT.Tabs.Add(this.tabMatTheThang);
            this.tabControlVT.Tabs.Add(this.tabKichHoatTheThang);
            this.tabControlVT.Tabs.Add(this.tabNhatKyVeThang);
            this.tabControlVT.Visible = false;
            // 
            // tabControlPanel16
            // 
            this.tabControlPanel16.Controls.Add(this.labelX91);
            this.tabControlPanel16.Controls.Add(this.tbCSVT_TIM);
            this.tabControlPanel16.Controls.Add(this.ntImportVt);
            this.tabControlPanel16.Controls.Add(this.btExportVt);
            this.tabControlPanel16.Controls.Add(this.gridViewQLTT);
            this.tabControlPanel16.Controls.Add(this.tabControl4);
            this.tabControlPanel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel16.Name = "tabControlPanel16";
            // 
            // tabControlPanel17
            // 
            this.tabControlPanel17.Controls.Add(this.labelX121);
            this.tabControlPanel17.Controls.Add(this.txtMaTheDT);
            this.tabControlPanel17.Controls.Add(this.labelX122);
            this.tabControlPanel17.Controls.Add(this.textBoxHH);
            this.tabControlPanel17.Controls.Add(this.btTimHH);
            this.tabControlPanel17.Controls.Add(this.btExcelTTGH);
            this.tabControlPanel17.Controls.Add(this.labelX123);
            this.tabControlPanel17.Controls.Add(this.comNgayBDDT);
            this.tabControlPanel17.Controls.Add(this.labelX124);
            this.tabControlPanel17.Controls.Add(this.comNgayHetHanDT);
            this.tabControlPanel17.Controls.Add(this.btGiaHanNgay);
            this.tabControlPanel17.Controls.Add(this.labelX125);
            this.tabControlPanel17.Controls.Add(this.tbAddMonth);
            this.tabControlPanel17.Controls.Add(this.btGiaHanDonThang);
            this.tabControlPanel17.Controls.Add(this.gridViewDT);
            this.tabControlPanel17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel17.Name = "tabControlPanel17";
            // 
            // tabControlPanel18
            // 
            this.tabControlPanel18.Controls.Add(this.labelX126);
            this.tabControlPanel18.Controls.Add(this.textBoxTimVT);
            this.tabControlPanel18.Controls.Add(this.buttonTimVT);
            this.tabControlPanel18.Controls.Add(this.labelX127);
            this.tabControlPanel18.Controls.Add(this.tbSTTVT);
            this.tabControlPanel18.Controls.Add(this.labelX128);
            this.tabControlPanel18.Controls.Add(this.tbMTVT);
            this.tabControlPanel18.Controls.Add(this.btCapNhatVT);
            this.tabControlPanel18.Controls.Add(this.gridViewMatThe);
            this.tabControlPanel18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel18.Name = "tabControlPanel18";
            // 
            // tabControlPanel19
            // 
            this.tabControlPanel19.Controls.Add(this.labelX129);
            this.tabControlPanel19.Controls.Add(this.tbTimKH);
            this.tabControlPanel19.Controls.Add(this.btTimKH);
            this.tabControlPanel19.Controls.Add(this.btKichHoat);
            this.tabControlPanel19.Controls.Add(this.tbXuatExcelKH);
            this.tabControlPanel19.Controls.Add(this.gridKH);
            this.tabControlPanel19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel19.Name = "tabControlPanel19";
            // 
            // tabControlPanel20
            // 
            this.tabControlPanel20.Controls.Add(this.labelX130);
            this.tabControlPanel20.Controls.Add(this.NK_NgayBD);
            this.tabControlPanel20.Controls.Add(this.labelX131);
            this.tabControlPanel20.Controls.Add(this.NK_NgayKT);
            this.tabControlPanel20.Controls.Add(this.labelX132);
            this.tabControlPanel20.Controls.Add(this.cb_LoaiThaoTac);
            this.tabControlPanel20.Controls.Add(this.labelX133);
            this.tabControlPanel20.Controls.Add(this.cb_loaiXe);
            this.tabControlPanel20.Controls.Add(this.labelX134);
            this.tabControlPanel20.Controls.Add(this.txtTimKiemNK);
            this.tabControlPanel20.Controls.Add(this.btXemNhatKy);
            this.tabControlPanel20.Controls.Add(this.btXemNhatKyAll);
            this.tabControlPanel20.Controls.Add(this.btXualExcelNhatKy);
            this.tabControlPanel20.Controls.Add(this.gvHeThong_XemThongTin);
            this.tabControlPanel20.Controls.Add(this.labelX135);
            this.tabControlPanel20.Controls.Add(this.txtLoaiXL);
            this.tabControlPanel20.Controls.Add(this.labelX136);
            this.tabControlPanel20.Controls.Add(this.txtNgayXL);
            this.tabControlPanel20.Controls.Add(this.labelX137);
            this.tabControlPanel20.Controls.Add(this.txtNguoiXuLy);
            this.tabControlPanel20.Controls.Add(this.labelX138);
            this.tabControlPanel20.Controls.Add(this.txtMTNK);
            this.tabControlPanel20.Controls.Add(this.labelX139);
            this.tabControlPanel20.Controls.Add(this.txtBSNK);
            this.tabControlPanel20.Controls.Add(this.labelX140);
            this.tabControlPanel20.Controls.Add(this.txtTenNK);
            this.tabControlPanel20.Controls.Add(this.labelX141);
            this.tabControlPanel20.Controls.Add(this.txtCmndNK);
            this.tabControlPanel20.Controls.Add(this.labelX142);
            this.tabControlPanel20.Controls.Add(this.txtEmailNK);
            this.tabControlPanel20.Controls.Add(this.labelX143);
            this.tabControlPanel20.Controls.Add(this.txtCanHoNK);
            this.tabControlPanel20.Controls.Add(this.labelX144);
            this.tabControlPanel20.Controls.Add(this.txtLoaiXeNK);
            this.tabControlPanel20.Controls.Add(this.labelX145);
            this.tabControlPanel20.Controls.Add(this.txtHXNK);
            this.tabControlPanel20.Controls.Add(this.labelX146);
            this.tabControlPanel20.Controls.Add(this.txtNgayBDNK);
            this.tabControlPanel20.Controls.Add(this.labelX147);
            this.tabControlPanel20.Controls.Add(this.txtNgayKTNK);
            this.tabControlPanel20.Controls.Add(this.labelX148);
            this.tabControlPanel20.Controls.Add(this.txtGhiChuNK);
            this.tabControlPanel20.Controls.Add(this.PicImages);
            this.tabControlPanel20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel20.Name = "tabControlPanel20";
            // 
            // tabtaoVT
            // 
            this.tabtaoVT.AttachedControl = this.tabControlPanel16;
            this.tabtaoVT.Name = "tabtaoVT";
            this.tabtaoVT.Text = "Quản lý vé tháng";
            this.tabtaoVT.Visible = false;
            this.tabtaoVT.Click += new System.EventHandler(this.tabtaoVT_Click);
            // 
            // tabTraCuuVeThang
            // 
            this.tabTraCuuVeThang.AttachedControl = this.tabControlPanel17;
            this.tabTraCuuVeThang.Name = "tabTraCuuVeThang";
            this.tabTraCuuVeThang.Text = "Gia hạn vé tháng";
            this.tabTraCuuVeThang.Visible = false;
            this.tabTraCuuVeThang.Click += new System.EventHandler(this.tabTraCuuVeThang_Click);
            // 
            // tabMatTheThang
            // 
            this.tabMatTheThang.AttachedControl = this.tabControlPanel18;
            this.tabMatTheThang.Name = "tabMatTheThang";
            this.tabMatTheThang.Text = "Mất thẻ tháng";
            this.tabMatTheThang.Visible = false;
            // 
            // tabKichHoatTheThang
            // 
            this.tabKichHoatTheThang.AttachedControl = this.tabControlPanel19;
            this.tabKichHoatTheThang.Name = "tabKichHoatTheThang";
            this.tabKichHoatTheThang.Text = "Khóa thẻ tháng";
            this.tabKichHoatTheThang.Visible = false;
            // 
            // tabNhatKyVeThang
            // 
            this.tabNhatKyVeThang.AttachedControl = this.tabControlPanel20;
            this.tabNhatKyVeThang.Name = "tabNhatKyVeThang";
            this.tabNhatKyVeThang.Text = "Nhật ký vé tháng";
            this.tabNhatKyVeThang.Visible = false;
            this.tabNhatKyVeThang.Click += new System.EventHandler(this.tabNhatKyVeThang_Click);
            // 
            // labelX91
            // 
            this.labelX91.Location = new System.Drawing.Point(10, 15);
            this.labelX91.Name = "labelX91";
            this.labelX91.Size = new System.Drawing.Size(66, 20);
            this.labelX91.Text = "Tìm kiếm";
            // 
            // tbCSVT_TIM
            // 
            this.tbCSVT_TIM.Location = new System.Drawing.Point(80, 12);
            this.tbCSVT_TIM.Name = "tbCSVT_TIM";
            this.tbCSVT_TIM.Size = new System.Drawing.Size(244, 22);
            this.tbCSVT_TIM.TabIndex = 0;
            this.tbCSVT_TIM.TextChanged += new System.EventHandler(this.tbCSVT_TIM_TextChanged);
            // 
            // ntImportVt
            // 
            this.ntImportVt.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.ntImportVt.Location = new System.Drawing.Point(330, 10);
            this.ntImportVt.Name = "ntImportVt";
            this.ntImportVt.Size = new System.Drawing.Size(104, 26);
            this.ntImportVt.TabIndex = 1;
            this.ntImportVt.Text = "Nhập Excel";
            this.ntImportVt.Click += new System.EventHandler(this.ntImportVt_Click);
            // 
            // btExportVt
            // 
            this.btExportVt.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btExportVt.Location = new System.Drawing.Point(440, 10);
            this.btExportVt.Name = "btExportVt";
            this.btExportVt.Size = new System.Drawing.Size(104, 26);
            this.btExportVt.TabIndex = 2;
            this.btExportVt.Text = "Xuất Excel";
            this.btExportVt.Click += new System.EventHandler(this.btExportVt_Click);
            // 
            // gridViewQLTT
            // 
            this.gridViewQLTT.AllowUserToAddRows = false;
            this.gridViewQLTT.AllowUserToDeleteRows = false;
            this.gridViewQLTT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewQLTT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gridViewQLTT_stt,
            this.gridViewQLTT_id,
            this.gridViewQLTT_digit,
            this.gridViewQLTT_tenkh,
            this.gridViewQLTT_cmnd,
            this.gridViewQLTT_company,
            this.gridViewQLTT_email,
            this.gridViewQLTT_address,
            this.gridViewQLTT_carkind,
            this.gridViewQLTT_partName,
            this.gridViewQLTT_datestart,
            this.gridViewQLTT_dateend,
            this.gridViewQLTT_amount,
            this.gridViewQLTT_chargesamount,
            this.gridViewQLTT_note});
            this.gridViewQLTT.Location = new System.Drawing.Point(10, 45);
            this.gridViewQLTT.Name = "gridViewQLTT";
            this.gridViewQLTT.ReadOnly = true;
            this.gridViewQLTT.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridViewQLTT.Size = new System.Drawing.Size(860, 565);
            this.gridViewQLTT.TabIndex = 3;
            this.gridViewQLTT.SelectionChanged += new System.EventHandler(this.gridViewQLTT_SelectionChanged);
            this.gridViewQLTT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridViewQLTT_KeyDown);
            this.gridViewQLTT.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridViewQLTT_MouseClick);
            this.gridViewQLTT.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gridViewQLTT_CellFormatting);
            // 
            // gridViewQLTT_stt
            // 
            this.gridViewQLTT_stt.DataPropertyName = "stt";
            this.gridViewQLTT_stt.HeaderText = "STT";
            this.gridViewQLTT_stt.Name = "gridViewQLTT_stt";
            this.gridViewQLTT_stt.Width = 50;
            // 
            // gridViewQLTT_id
            // 
            this.gridViewQLTT_id.DataPropertyName = "id";
            this.gridViewQLTT_id.HeaderText = "Mã thẻ";
            this.gridViewQLTT_id.Name = "gridViewQLTT_id";
            this.gridViewQLTT_id.Width = 90;
            // 
            // gridViewQLTT_digit
            // 
            this.gridViewQLTT_digit.DataPropertyName = "digit";
            this.gridViewQLTT_digit.HeaderText = "Biển số";
            this.gridViewQLTT_digit.Name = "gridViewQLTT_digit";
            this.gridViewQLTT_digit.Width = 90;
            // 
            // gridViewQLTT_tenkh
            // 
            this.gridViewQLTT_tenkh.DataPropertyName = "tenkh";
            this.gridViewQLTT_tenkh.HeaderText = "Tên khách hàng";
            this.gridViewQLTT_tenkh.Name = "gridViewQLTT_tenkh";
            this.gridViewQLTT_tenkh.Width = 140;
            // 
            // gridViewQLTT_cmnd
            // 
            this.gridViewQLTT_cmnd.DataPropertyName = "cmnd";
            this.gridViewQLTT_cmnd.HeaderText = "CMND";
            this.gridViewQLTT_cmnd.Name = "gridViewQLTT_cmnd";
            this.gridViewQLTT_cmnd.Width = 90;
            // 
            // gridViewQLTT_company
            // 
            this.gridViewQLTT_company.DataPropertyName = "company";
            this.gridViewQLTT_company.HeaderText = "Công ty";
            this.gridViewQLTT_company.Name = "gridViewQLTT_company";
            this.gridViewQLTT_company.Width = 120;
            // 
            // gridViewQLTT_email
            // 
            this.gridViewQLTT_email.DataPropertyName = "email";
            this.gridViewQLTT_email.HeaderText = "Email";
            this.gridViewQLTT_email.Name = "gridViewQLTT_email";
            this.gridViewQLTT_email.Width = 120;
            // 
            // gridViewQLTT_address
            // 
            this.gridViewQLTT_address.DataPropertyName = "address";
            this.gridViewQLTT_address.HeaderText = "Địa chỉ";
            this.gridViewQLTT_address.Name = "gridViewQLTT_address";
            this.gridViewQLTT_address.Width = 120;
            // 
            // gridViewQLTT_carkind
            // 
            this.gridViewQLTT_carkind.DataPropertyName = "carkind";
            this.gridViewQLTT_carkind.HeaderText = "Nhãn hiệu";
            this.gridViewQLTT_carkind.Name = "gridViewQLTT_carkind";
            this.gridViewQLTT_carkind.Width = 90;
            // 
            // gridViewQLTT_partName
            // 
            this.gridViewQLTT_partName.DataPropertyName = "partName";
            this.gridViewQLTT_partName.HeaderText = "Loại xe";
            this.gridViewQLTT_partName.Name = "gridViewQLTT_partName";
            this.gridViewQLTT_partName.Width = 90;
            // 
            // gridViewQLTT_datestart
            // 
            this.gridViewQLTT_datestart.DataPropertyName = "datestart";
            this.gridViewQLTT_datestart.HeaderText = "Ngày đăng ký";
            this.gridViewQLTT_datestart.Name = "gridViewQLTT_datestart";
            this.gridViewQLTT_datestart.Width = 100;
            // 
            // gridViewQLTT_dateend
            // 
            this.gridViewQLTT_dateend.DataPropertyName = "dateend";
            this.gridViewQLTT_dateend.HeaderText = "Ngày hết hạn";
            this.gridViewQLTT_dateend.Name = "gridViewQLTT_dateend";
            this.gridViewQLTT_dateend.Width = 100;
            // 
            // gridViewQLTT_amount
            // 
            this.gridViewQLTT_amount.DataPropertyName = "amount";
            this.gridViewQLTT_amount.HeaderText = "Phí";
            this.gridViewQLTT_amount.Name = "gridViewQLTT_amount";
            this.gridViewQLTT_amount.Width = 80;
            // 
            // gridViewQLTT_chargesamount
            // 
            this.gridViewQLTT_chargesamount.DataPropertyName = "chargesamount";
            this.gridViewQLTT_chargesamount.HeaderText = "Đã thu";
            this.gridViewQLTT_chargesamount.Name = "gridViewQLTT_chargesamount";
            this.gridViewQLTT_chargesamount.Width = 80;
            // 
            // gridViewQLTT_note
            // 
            this.gridViewQLTT_note.DataPropertyName = "note";
            this.gridViewQLTT_note.HeaderText = "Ghi chú";
            this.gridViewQLTT_note.Name = "gridViewQLTT_note";
            this.gridViewQLTT_note.Width = 120;
            // 
            // tabControl4
            // 
            this.tabControl4.Controls.Add(this.tabControlPanel21);
            this.tabControl4.Controls.Add(this.tabControlPanel22);
            this.tabControl4.Location = new System.Drawing.Point(880, 10);
            this.tabControl4.Name = "tabControl4";
            this.tabControl4.SelectedTab = this.tabTaoVeThang;
            this.tabControl4.Size = new System.Drawing.Size(460, 600);
            this.tabControl4.TabIndex = 4;
            this.tabControl4.Tabs.Add(this.tabTaoVeThang);
            this.tabControl4.Tabs.Add(this.tabTimVeThang);
            // 
            // tabControlPanel21
            // 
            this.tabControlPanel21.Controls.Add(this.labelX92);
            this.tabControlPanel21.Controls.Add(this.tbTVT_STT);
            this.tabControlPanel21.Controls.Add(this.labelX93);
            this.tabControlPanel21.Controls.Add(this.tbTVT_MT);
            this.tabControlPanel21.Controls.Add(this.labelX94);
            this.tabControlPanel21.Controls.Add(this.tbTVT_BS);
            this.tabControlPanel21.Controls.Add(this.labelX95);
            this.tabControlPanel21.Controls.Add(this.tbTVT_TKH);
            this.tabControlPanel21.Controls.Add(this.labelX96);
            this.tabControlPanel21.Controls.Add(this.tbTVT_CMND);
            this.tabControlPanel21.Controls.Add(this.labelX97);
            this.tabControlPanel21.Controls.Add(this.tbTVT_Congty);
            this.tabControlPanel21.Controls.Add(this.labelX98);
            this.tabControlPanel21.Controls.Add(this.tbTVT_Email);
            this.tabControlPanel21.Controls.Add(this.labelX99);
            this.tabControlPanel21.Controls.Add(this.tbTVT_DC);
            this.tabControlPanel21.Controls.Add(this.labelX100);
            this.tabControlPanel21.Controls.Add(this.tbTVT_NH);
            this.tabControlPanel21.Controls.Add(this.labelX101);
            this.tabControlPanel21.Controls.Add(this.tbTVT_LX);
            this.tabControlPanel21.Controls.Add(this.labelX102);
            this.tabControlPanel21.Controls.Add(this.tbTVT_PDX);
            this.tabControlPanel21.Controls.Add(this.labelX103);
            this.tabControlPanel21.Controls.Add(this.tbTVT_NDK);
            this.tabControlPanel21.Controls.Add(this.labelX104);
            this.tabControlPanel21.Controls.Add(this.tbTVT_NHH);
            this.tabControlPanel21.Controls.Add(this.labelX105);
            this.tabControlPanel21.Controls.Add(this.tbTVT_GC);
            this.tabControlPanel21.Controls.Add(this.ptTVT_HinhAnh);
            this.tabControlPanel21.Controls.Add(this.labelX106);
            this.tabControlPanel21.Controls.Add(this.btnVeThangThem);
            this.tabControlPanel21.Controls.Add(this.btnVeThangHuy);
            this.tabControlPanel21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel21.Name = "tabControlPanel21";
            // 
            // tabControlPanel22
            // 
            this.tabControlPanel22.Controls.Add(this.groupPanel3);
            this.tabControlPanel22.Controls.Add(this.btCSVT_GN);
            this.tabControlPanel22.Controls.Add(this.btCSVT_HUY);
            this.tabControlPanel22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel22.Name = "tabControlPanel22";
            // 
            // tabTaoVeThang
            // 
            this.tabTaoVeThang.AttachedControl = this.tabControlPanel21;
            this.tabTaoVeThang.Name = "tabTaoVeThang";
            this.tabTaoVeThang.Text = "Tạo vé tháng";
            this.tabTaoVeThang.Click += new System.EventHandler(this.tabTaoVeThang_Click);
            // 
            // tabTimVeThang
            // 
            this.tabTimVeThang.AttachedControl = this.tabControlPanel22;
            this.tabTimVeThang.Name = "tabTimVeThang";
            this.tabTimVeThang.Text = "Chỉnh sửa vé tháng";
            // 
            // labelX92
            // 
            this.labelX92.Location = new System.Drawing.Point(10, 13);
            this.labelX92.Name = "labelX92";
            this.labelX92.Size = new System.Drawing.Size(95, 20);
            this.labelX92.Text = "STT";
            // 
            // tbTVT_STT
            // 
            this.tbTVT_STT.Location = new System.Drawing.Point(110, 10);
            this.tbTVT_STT.Name = "tbTVT_STT";
            this.tbTVT_STT.Size = new System.Drawing.Size(170, 22);
            this.tbTVT_STT.TabIndex = 0;
            // 
            // labelX93
            // 
            this.labelX93.Location = new System.Drawing.Point(10, 41);
            this.labelX93.Name = "labelX93";
            this.labelX93.Size = new System.Drawing.Size(95, 20);
            this.labelX93.Text = "Mã thẻ";
            // 
            // tbTVT_MT
            // 
            this.tbTVT_MT.Location = new System.Drawing.Point(110, 38);
            this.tbTVT_MT.Name = "tbTVT_MT";
            this.tbTVT_MT.Size = new System.Drawing.Size(170, 22);
            this.tbTVT_MT.TabIndex = 1;
            this.tbTVT_MT.TextChanged += new System.EventHandler(this.tbTVT_MT_TextChanged);
            // 
            // labelX94
            // 
            this.labelX94.Location = new System.Drawing.Point(10, 69);
            this.labelX94.Name = "labelX94";
            this.labelX94.Size = new System.Drawing.Size(95, 20);
            this.labelX94.Text = "Biển số";
            // 
            // tbTVT_BS
            // 
            this.tbTVT_BS.Location = new System.Drawing.Point(110, 66);
            this.tbTVT_BS.Name = "tbTVT_BS";
            this.tbTVT_BS.Size = new System.Drawing.Size(170, 22);
            this.tbTVT_BS.TabIndex = 2;
            // 
            // labelX95
            // 
            this.labelX95.Location = new System.Drawing.Point(10, 97);
            this.labelX95.Name = "labelX95";
            this.labelX95.Size = new System.Drawing.Size(95, 20);
            this.labelX95.Text = "Tên khách hàng";
            // 
            // tbTVT_TKH
            // 
            this.tbTVT_TKH.Location = new System.Drawing.Point(110, 94);
            this.tbTVT_TKH.Name = "tbTVT_TKH";
            this.tbTVT_TKH.Size = new System.Drawing.Size(170, 22);
            this.tbTVT_TKH.TabIndex = 3;
            // 
            // labelX96
            // 
            this.labelX96.Location = new System.Drawing.Point(10, 125);
            this.labelX96.Name = "labelX96";
            this.labelX96.Size = new System.Drawing.Size(95, 20);
            this.labelX96.Text = "CMND";
            // 
            // tbTVT_CMND
            // 
            this.tbTVT_CMND.Location = new System.Drawing.Point(110, 122);
            this.tbTVT_CMND.Name = "tbTVT_CMND";
            this.tbTVT_CMND.Size = new System.Drawing.Size(170, 22);
            this.tbTVT_CMND.TabIndex = 4;
            // 
            // labelX97
            // 
            this.labelX97.Location = new System.Drawing.Point(10, 153);
            this.labelX97.Name = "labelX97";
            this.labelX97.Size = new System.Drawing.Size(95, 20);
            this.labelX97.Text = "Công ty";
            // 
            // tbTVT_Congty
            // 
            this.tbTVT_Congty.Location = new System.Drawing.Point(110, 150);
            this.tbTVT_Congty.Name = "tbTVT_Congty";
            this.tbTVT_Congty.Size = new System.Drawing.Size(170, 22);
            this.tbTVT_Congty.TabIndex = 5;
            // 
            // labelX98
            // 
            this.labelX98.Location = new System.Drawing.Point(10, 181);
            this.labelX98.Name = "labelX98";
            this.labelX98.Size = new System.Drawing.Size(95, 20);
            this.labelX98.Text = "Email";
            // 
            // tbTVT_Email
            // 
            this.tbTVT_Email.Location = new System.Drawing.Point(110, 178);
            this.tbTVT_Email.Name = "tbTVT_Email";
            this.tbTVT_Email.Size = new System.Drawing.Size(170, 22);
            this.tbTVT_Email.TabIndex = 6;
            // 
            // labelX99
            // 
            this.labelX99.Location = new System.Drawing.Point(10, 209);
            this.labelX99.Name = "labelX99";
            this.labelX99.Size = new System.Drawing.Size(95, 20);
            this.labelX99.Text = "Địa chỉ";
            // 
            // tbTVT_DC
            // 
            this.tbTVT_DC.Location = new System.Drawing.Point(110, 206);
            this.tbTVT_DC.Name = "tbTVT_DC";
            this.tbTVT_DC.Size = new System.Drawing.Size(170, 22);
            this.tbTVT_DC.TabIndex = 7;
            // 
            // labelX100
            // 
            this.labelX100.Location = new System.Drawing.Point(10, 237);
            this.labelX100.Name = "labelX100";
            this.labelX100.Size = new System.Drawing.Size(95, 20);
            this.labelX100.Text = "Nhãn hiệu";
            // 
            // tbTVT_NH
            // 
            this.tbTVT_NH.Location = new System.Drawing.Point(110, 234);
            this.tbTVT_NH.Name = "tbTVT_NH";
            this.tbTVT_NH.Size = new System.Drawing.Size(170, 22);
            this.tbTVT_NH.TabIndex = 8;
            // 
            // labelX101
            // 
            this.labelX101.Location = new System.Drawing.Point(10, 265);
            this.labelX101.Name = "labelX101";
            this.labelX101.Size = new System.Drawing.Size(95, 20);
            this.labelX101.Text = "Loại xe";
            // 
            // tbTVT_LX
            // 
            this.tbTVT_LX.Location = new System.Drawing.Point(110, 262);
            this.tbTVT_LX.Name = "tbTVT_LX";
            this.tbTVT_LX.Size = new System.Drawing.Size(170, 22);
            this.tbTVT_LX.TabIndex = 9;
            // 
            // labelX102
            // 
            this.labelX102.Location = new System.Drawing.Point(10, 293);
            this.labelX102.Name = "labelX102";
            this.labelX102.Size = new System.Drawing.Size(95, 20);
            this.labelX102.Text = "Phí";
            // 
            // tbTVT_PDX
            // 
            this.tbTVT_PDX.Location = new System.Drawing.Point(110, 290);
            this.tbTVT_PDX.Name = "tbTVT_PDX";
            this.tbTVT_PDX.Size = new System.Drawing.Size(170, 22);
            this.tbTVT_PDX.TabIndex = 10;
            // 
            // labelX103
            // 
            this.labelX103.Location = new System.Drawing.Point(10, 321);
            this.labelX103.Name = "labelX103";
            this.labelX103.Size = new System.Drawing.Size(95, 20);
            this.labelX103.Text = "Ngày đăng ký";
            // 
            // tbTVT_NDK
            // 
            this.tbTVT_NDK.CustomFormat = "dd/MM/yyyy";
            this.tbTVT_NDK.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.tbTVT_NDK.Location = new System.Drawing.Point(110, 318);
            this.tbTVT_NDK.Name = "tbTVT_NDK";
            this.tbTVT_NDK.Size = new System.Drawing.Size(170, 22);
            this.tbTVT_NDK.TabIndex = 11;
            // 
            // labelX104
            // 
            this.labelX104.Location = new System.Drawing.Point(10, 349);
            this.labelX104.Name = "labelX104";
            this.labelX104.Size = new System.Drawing.Size(95, 20);
            this.labelX104.Text = "Ngày hết hạn";
            // 
            // tbTVT_NHH
            // 
            this.tbTVT_NHH.CustomFormat = "dd/MM/yyyy";
            this.tbTVT_NHH.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.tbTVT_NHH.Location = new System.Drawing.Point(110, 346);
            this.tbTVT_NHH.Name = "tbTVT_NHH";
            this.tbTVT_NHH.Size = new System.Drawing.Size(170, 22);
            this.tbTVT_NHH.TabIndex = 12;
            // 
            // labelX105
            // 
            this.labelX105.Location = new System.Drawing.Point(10, 377);
            this.labelX105.Name = "labelX105";
            this.labelX105.Size = new System.Drawing.Size(95, 20);
            this.labelX105.Text = "Ghi chú";
            // 
            // tbTVT_GC
            // 
            this.tbTVT_GC.Location = new System.Drawing.Point(110, 374);
            this.tbTVT_GC.Name = "tbTVT_GC";
            this.tbTVT_GC.Size = new System.Drawing.Size(170, 22);
            this.tbTVT_GC.TabIndex = 13;
            // 
            // ptTVT_HinhAnh
            // 
            this.ptTVT_HinhAnh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ptTVT_HinhAnh.Location = new System.Drawing.Point(290, 10);
            this.ptTVT_HinhAnh.Name = "ptTVT_HinhAnh";
            this.ptTVT_HinhAnh.Size = new System.Drawing.Size(150, 150);
            this.ptTVT_HinhAnh.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ptTVT_HinhAnh.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ptTVT_HinhAnh_MouseClick);
            // 
            // labelX106
            // 
            this.labelX106.Location = new System.Drawing.Point(290, 165);
            this.labelX106.Name = "labelX106";
            this.labelX106.Size = new System.Drawing.Size(150, 20);
            this.labelX106.Text = "Chuột phải: chọn hình";
            // 
            // btnVeThangThem
            // 
            this.btnVeThangThem.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnVeThangThem.Location = new System.Drawing.Point(110, 412);
            this.btnVeThangThem.Name = "btnVeThangThem";
            this.btnVeThangThem.Size = new System.Drawing.Size(80, 26);
            this.btnVeThangThem.TabIndex = 14;
            this.btnVeThangThem.Text = "Thêm";
            this.btnVeThangThem.Click += new System.EventHandler(this.btnVeThangThem_Click);
            // 
            // btnVeThangHuy
            // 
            this.btnVeThangHuy.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnVeThangHuy.Location = new System.Drawing.Point(200, 412);
            this.btnVeThangHuy.Name = "btnVeThangHuy";
            this.btnVeThangHuy.Size = new System.Drawing.Size(80, 26);
            this.btnVeThangHuy.TabIndex = 15;
            this.btnVeThangHuy.Text = "Hủy";
            this.btnVeThangHuy.Click += new System.EventHandler(this.btnVeThangHuy_Click);
            // 
            // groupPanel3
            // 
            this.groupPanel3.Controls.Add(this.labelX107);
            this.groupPanel3.Controls.Add(this.tbCSVT_STT);
            this.groupPanel3.Controls.Add(this.labelX108);
            this.groupPanel3.Controls.Add(this.tbCSVT_BS);
            this.groupPanel3.Controls.Add(this.labelX109);
            this.groupPanel3.Controls.Add(this.tbCSVT_TKH);
            this.groupPanel3.Controls.Add(this.labelX110);
            this.groupPanel3.Controls.Add(this.tbCSVT_CMND);
            this.groupPanel3.Controls.Add(this.labelX111);
            this.groupPanel3.Controls.Add(this.tbCSVT_Congty);
            this.groupPanel3.Controls.Add(this.labelX112);
            this.groupPanel3.Controls.Add(this.tbCSVT_Email);
            this.groupPanel3.Controls.Add(this.labelX113);
            this.groupPanel3.Controls.Add(this.tbCSVT_DC);
            this.groupPanel3.Controls.Add(this.labelX114);
            this.groupPanel3.Controls.Add(this.tbCSVT_NH);
            this.groupPanel3.Controls.Add(this.labelX115);
            this.groupPanel3.Controls.Add(this.tbCSVT_LX);
            this.groupPanel3.Controls.Add(this.labelX116);
            this.groupPanel3.Controls.Add(this.tbCSVT_NDK);
            this.groupPanel3.Controls.Add(this.labelX117);
            this.groupPanel3.Controls.Add(this.tbCSVT_NHH);
            this.groupPanel3.Controls.Add(this.labelX118);
            this.groupPanel3.Controls.Add(this.tbCSVT_GC);
            this.groupPanel3.Controls.Add(this.labelX119);
            this.groupPanel3.Controls.Add(this.tbCSVT_PDX);
            this.groupPanel3.Controls.Add(this.labelX120);
            this.groupPanel3.Controls.Add(this.tbCSVTDaThu);
            this.groupPanel3.Controls.Add(this.tbCSVT_Images);
            this.groupPanel3.Enabled = false;
            this.groupPanel3.Location = new System.Drawing.Point(10, 10);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(430, 470);
            this.groupPanel3.Text = "Chỉnh sửa vé tháng";
            // 
            // labelX107
            // 
            this.labelX107.Location = new System.Drawing.Point(10, 31);
            this.labelX107.Name = "labelX107";
            this.labelX107.Size = new System.Drawing.Size(95, 20);
            this.labelX107.Text = "STT";
            // 
            // tbCSVT_STT
            // 
            this.tbCSVT_STT.Location = new System.Drawing.Point(110, 28);
            this.tbCSVT_STT.Name = "tbCSVT_STT";
            this.tbCSVT_STT.Size = new System.Drawing.Size(170, 22);
            this.tbCSVT_STT.TabIndex = 0;
            // 
            // labelX108
            // 
            this.labelX108.Location = new System.Drawing.Point(10, 59);
            this.labelX108.Name = "labelX108";
            this.labelX108.Size = new System.Drawing.Size(95, 20);
            this.labelX108.Text = "Biển số";
            // 
            // tbCSVT_BS
            // 
            this.tbCSVT_BS.Location = new System.Drawing.Point(110, 56);
            this.tbCSVT_BS.Name = "tbCSVT_BS";
            this.tbCSVT_BS.Size = new System.Drawing.Size(170, 22);
            this.tbCSVT_BS.TabIndex = 1;
            // 
            // labelX109
            // 
            this.labelX109.Location = new System.Drawing.Point(10, 87);
            this.labelX109.Name = "labelX109";
            this.labelX109.Size = new System.Drawing.Size(95, 20);
            this.labelX109.Text = "Tên khách hàng";
            // 
            // tbCSVT_TKH
            // 
            this.tbCSVT_TKH.Location = new System.Drawing.Point(110, 84);
            this.tbCSVT_TKH.Name = "tbCSVT_TKH";
            this.tbCSVT_TKH.Size = new System.Drawing.Size(170, 22);
            this.tbCSVT_TKH.TabIndex = 2;
            // 
            // labelX110
            // 
            this.labelX110.Location = new System.Drawing.Point(10, 115);
            this.labelX110.Name = "labelX110";
            this.labelX110.Size = new System.Drawing.Size(95, 20);
            this.labelX110.Text = "CMND";
            // 
            // tbCSVT_CMND
            // 
            this.tbCSVT_CMND.Location = new System.Drawing.Point(110, 112);
            this.tbCSVT_CMND.Name = "tbCSVT_CMND";
            this.tbCSVT_CMND.Size = new System.Drawing.Size(170, 22);
            this.tbCSVT_CMND.TabIndex = 3;
            // 
            // labelX111
            // 
            this.labelX111.Location = new System.Drawing.Point(10, 143);
            this.labelX111.Name = "labelX111";
            this.labelX111.Size = new System.Drawing.Size(95, 20);
            this.labelX111.Text = "Công ty";
            // 
            // tbCSVT_Congty
            // 
            this.tbCSVT_Congty.Location = new System.Drawing.Point(110, 140);
            this.tbCSVT_Congty.Name = "tbCSVT_Congty";
            this.tbCSVT_Congty.Size = new System.Drawing.Size(170, 22);
            this.tbCSVT_Congty.TabIndex = 4;
            // 
            // labelX112
            // 
            this.labelX112.Location = new System.Drawing.Point(10, 171);
            this.labelX112.Name = "labelX112";
            this.labelX112.Size = new System.Drawing.Size(95, 20);
            this.labelX112.Text = "Email";
            // 
            // tbCSVT_Email
            // 
            this.tbCSVT_Email.Location = new System.Drawing.Point(110, 168);
            this.tbCSVT_Email.Name = "tbCSVT_Email";
            this.tbCSVT_Email.Size = new System.Drawing.Size(170, 22);
            this.tbCSVT_Email.TabIndex = 5;
            // 
            // labelX113
            // 
            this.labelX113.Location = new System.Drawing.Point(10, 199);
            this.labelX113.Name = "labelX113";
            this.labelX113.Size = new System.Drawing.Size(95, 20);
            this.labelX113.Text = "Địa chỉ";
            // 
            // tbCSVT_DC
            // 
            this.tbCSVT_DC.Location = new System.Drawing.Point(110, 196);
            this.tbCSVT_DC.Name = "tbCSVT_DC";
            this.tbCSVT_DC.Size = new System.Drawing.Size(170, 22);
            this.tbCSVT_DC.TabIndex = 6;
            // 
            // labelX114
            // 
            this.labelX114.Location = new System.Drawing.Point(10, 227);
            this.labelX114.Name = "labelX114";
            this.labelX114.Size = new System.Drawing.Size(95, 20);
            this.labelX114.Text = "Nhãn hiệu";
            // 
            // tbCSVT_NH
            // 
            this.tbCSVT_NH.Location = new System.Drawing.Point(110, 224);
            this.tbCSVT_NH.Name = "tbCSVT_NH";
            this.tbCSVT_NH.Size = new System.Drawing.Size(170, 22);
            this.tbCSVT_NH.TabIndex = 7;
            // 
            // labelX115
            // 
            this.labelX115.Location = new System.Drawing.Point(10, 255);
            this.labelX115.Name = "labelX115";
            this.labelX115.Size = new System.Drawing.Size(95, 20);
            this.labelX115.Text = "Loại xe";
            // 
            // tbCSVT_LX
            // 
            this.tbCSVT_LX.Location = new System.Drawing.Point(110, 252);
            this.tbCSVT_LX.Name = "tbCSVT_LX";
            this.tbCSVT_LX.Size = new System.Drawing.Size(170, 22);
            this.tbCSVT_LX.TabIndex = 8;
            // 
            // labelX116
            // 
            this.labelX116.Location = new System.Drawing.Point(10, 283);
            this.labelX116.Name = "labelX116";
            this.labelX116.Size = new System.Drawing.Size(95, 20);
            this.labelX116.Text = "Ngày đăng ký";
            // 
            // tbCSVT_NDK
            // 
            this.tbCSVT_NDK.CustomFormat = "dd/MM/yyyy";
            this.tbCSVT_NDK.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.tbCSVT_NDK.Location = new System.Drawing.Point(110, 280);
            this.tbCSVT_NDK.Name = "tbCSVT_NDK";
            this.tbCSVT_NDK.Size = new System.Drawing.Size(170, 22);
            this.tbCSVT_NDK.TabIndex = 9;
            // 
            // labelX117
            // 
            this.labelX117.Location = new System.Drawing.Point(10, 311);
            this.labelX117.Name = "labelX117";
            this.labelX117.Size = new System.Drawing.Size(95, 20);
            this.labelX117.Text = "Ngày hết hạn";
            // 
            // tbCSVT_NHH
            // 
            this.tbCSVT_NHH.CustomFormat = "dd/MM/yyyy";
            this.tbCSVT_NHH.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.tbCSVT_NHH.Location = new System.Drawing.Point(110, 308);
            this.tbCSVT_NHH.Name = "tbCSVT_NHH";
            this.tbCSVT_NHH.Size = new System.Drawing.Size(170, 22);
            this.tbCSVT_NHH.TabIndex = 10;
            // 
            // labelX118
            // 
            this.labelX118.Location = new System.Drawing.Point(10, 339);
            this.labelX118.Name = "labelX118";
            this.labelX118.Size = new System.Drawing.Size(95, 20);
            this.labelX118.Text = "Ghi chú";
            // 
            // tbCSVT_GC
            // 
            this.tbCSVT_GC.Location = new System.Drawing.Point(110, 336);
            this.tbCSVT_GC.Name = "tbCSVT_GC";
            this.tbCSVT_GC.Size = new System.Drawing.Size(170, 22);
            this.tbCSVT_GC.TabIndex = 11;
            // 
            // labelX119
            // 
            this.labelX119.Location = new System.Drawing.Point(10, 367);
            this.labelX119.Name = "labelX119";
            this.labelX119.Size = new System.Drawing.Size(95, 20);
            this.labelX119.Text = "Phí";
            // 
            // tbCSVT_PDX
            // 
            this.tbCSVT_PDX.Location = new System.Drawing.Point(110, 364);
            this.tbCSVT_PDX.Name = "tbCSVT_PDX";
            this.tbCSVT_PDX.Size = new System.Drawing.Size(170, 22);
            this.tbCSVT_PDX.TabIndex = 12;
            // 
            // labelX120
            // 
            this.labelX120.Location = new System.Drawing.Point(10, 395);
            this.labelX120.Name = "labelX120";
            this.labelX120.Size = new System.Drawing.Size(95, 20);
            this.labelX120.Text = "Đã thu";
            // 
            // tbCSVTDaThu
            // 
            this.tbCSVTDaThu.Location = new System.Drawing.Point(110, 392);
            this.tbCSVTDaThu.Name = "tbCSVTDaThu";
            this.tbCSVTDaThu.Size = new System.Drawing.Size(170, 22);
            this.tbCSVTDaThu.TabIndex = 13;
            // 
            // tbCSVT_Images
            // 
            this.tbCSVT_Images.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbCSVT_Images.Location = new System.Drawing.Point(285, 28);
            this.tbCSVT_Images.Name = "tbCSVT_Images";
            this.tbCSVT_Images.Size = new System.Drawing.Size(135, 135);
            this.tbCSVT_Images.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tbCSVT_Images.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tbCSVT_Images_MouseClick);
            // 
            // btCSVT_GN
            // 
            this.btCSVT_GN.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btCSVT_GN.Location = new System.Drawing.Point(110, 490);
            this.btCSVT_GN.Name = "btCSVT_GN";
            this.btCSVT_GN.Size = new System.Drawing.Size(100, 26);
            this.btCSVT_GN.TabIndex = 0;
            this.btCSVT_GN.Text = "CHỈNH SỬA";
            this.btCSVT_GN.Click += new System.EventHandler(this.btCSVT_GN_Click);
            // 
            // btCSVT_HUY
            // 
            this.btCSVT_HUY.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btCSVT_HUY.Location = new System.Drawing.Point(220, 490);
            this.btCSVT_HUY.Name = "btCSVT_HUY";
            this.btCSVT_HUY.Size = new System.Drawing.Size(80, 26);
            this.btCSVT_HUY.TabIndex = 1;
            this.btCSVT_HUY.Text = "Hủy";
            this.btCSVT_HUY.Click += new System.EventHandler(this.btCSVT_HUY_Click);
            // 
            // labelX121
            // 
            this.labelX121.Location = new System.Drawing.Point(10, 15);
            this.labelX121.Name = "labelX121";
            this.labelX121.Size = new System.Drawing.Size(116, 20);
            this.labelX121.Text = "Tìm (mã/biển số)";
            // 
            // txtMaTheDT
            // 
            this.txtMaTheDT.Location = new System.Drawing.Point(130, 12);
            this.txtMaTheDT.Name = "txtMaTheDT";
            this.txtMaTheDT.Size = new System.Drawing.Size(194, 22);
            this.txtMaTheDT.TabIndex = 0;
            // 
            // labelX122
            // 
            this.labelX122.Location = new System.Drawing.Point(330, 15);
            this.labelX122.Name = "labelX122";
            this.labelX122.Size = new System.Drawing.Size(136, 20);
            this.labelX122.Text = "Còn hạn dưới (ngày)";
            // 
            // textBoxHH
            // 
            this.textBoxHH.Location = new System.Drawing.Point(470, 12);
            this.textBoxHH.Name = "textBoxHH";
            this.textBoxHH.Size = new System.Drawing.Size(74, 22);
            this.textBoxHH.TabIndex = 1;
            // 
            // btTimHH
            // 
            this.btTimHH.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btTimHH.Location = new System.Drawing.Point(550, 10);
            this.btTimHH.Name = "btTimHH";
            this.btTimHH.Size = new System.Drawing.Size(84, 26);
            this.btTimHH.TabIndex = 2;
            this.btTimHH.Text = "Tìm";
            this.btTimHH.Click += new System.EventHandler(this.btTimHH_Click);
            // 
            // btExcelTTGH
            // 
            this.btExcelTTGH.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btExcelTTGH.Location = new System.Drawing.Point(640, 10);
            this.btExcelTTGH.Name = "btExcelTTGH";
            this.btExcelTTGH.Size = new System.Drawing.Size(104, 26);
            this.btExcelTTGH.TabIndex = 3;
            this.btExcelTTGH.Text = "Xuất Excel";
            this.btExcelTTGH.Click += new System.EventHandler(this.btExcelTTGH_Click);
            // 
            // labelX123
            // 
            this.labelX123.Location = new System.Drawing.Point(10, 47);
            this.labelX123.Name = "labelX123";
            this.labelX123.Size = new System.Drawing.Size(116, 20);
            this.labelX123.Text = "Từ ngày";
            // 
            // comNgayBDDT
            // 
            this.comNgayBDDT.CustomFormat = "dd/MM/yyyy";
            this.comNgayBDDT.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.comNgayBDDT.Location = new System.Drawing.Point(130, 44);
            this.comNgayBDDT.Name = "comNgayBDDT";
            this.comNgayBDDT.Size = new System.Drawing.Size(124, 22);
            this.comNgayBDDT.TabIndex = 4;
            // 
            // labelX124
            // 
            this.labelX124.Location = new System.Drawing.Point(260, 47);
            this.labelX124.Name = "labelX124";
            this.labelX124.Size = new System.Drawing.Size(66, 20);
            this.labelX124.Text = "Đến ngày";
            // 
            // comNgayHetHanDT
            // 
            this.comNgayHetHanDT.CustomFormat = "dd/MM/yyyy";
            this.comNgayHetHanDT.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.comNgayHetHanDT.Location = new System.Drawing.Point(330, 44);
            this.comNgayHetHanDT.Name = "comNgayHetHanDT";
            this.comNgayHetHanDT.Size = new System.Drawing.Size(124, 22);
            this.comNgayHetHanDT.TabIndex = 5;
            // 
            // btGiaHanNgay
            // 
            this.btGiaHanNgay.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btGiaHanNgay.Location = new System.Drawing.Point(460, 42);
            this.btGiaHanNgay.Name = "btGiaHanNgay";
            this.btGiaHanNgay.Size = new System.Drawing.Size(144, 26);
            this.btGiaHanNgay.TabIndex = 6;
            this.btGiaHanNgay.Text = "Gia hạn theo ngày";
            this.btGiaHanNgay.Click += new System.EventHandler(this.btGiaHanTheoNgay);
            // 
            // labelX125
            // 
            this.labelX125.Location = new System.Drawing.Point(610, 47);
            this.labelX125.Name = "labelX125";
            this.labelX125.Size = new System.Drawing.Size(66, 20);
            this.labelX125.Text = "Số tháng";
            // 
            // tbAddMonth
            // 
            this.tbAddMonth.Location = new System.Drawing.Point(680, 44);
            this.tbAddMonth.Name = "tbAddMonth";
            this.tbAddMonth.Size = new System.Drawing.Size(54, 22);
            this.tbAddMonth.TabIndex = 7;
            // 
            // btGiaHanDonThang
            // 
            this.btGiaHanDonThang.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btGiaHanDonThang.Location = new System.Drawing.Point(740, 42);
            this.btGiaHanDonThang.Name = "btGiaHanDonThang";
            this.btGiaHanDonThang.Size = new System.Drawing.Size(144, 26);
            this.btGiaHanDonThang.TabIndex = 8;
            this.btGiaHanDonThang.Text = "Gia hạn theo tháng";
            this.btGiaHanDonThang.Click += new System.EventHandler(this.btGiaHanDonThang_Click);
            // 
            // gridViewDT
            // 
            this.gridViewDT.AllowUserToAddRows = false;
            this.gridViewDT.AllowUserToDeleteRows = false;
            this.gridViewDT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewDT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gridViewDT_Chon,
            this.gridViewDT_stt,
            this.gridViewDT_id,
            this.gridViewDT_digit,
            this.gridViewDT_tenkh,
            this.gridViewDT_company,
            this.gridViewDT_address,
            this.gridViewDTStatus,
            this.gridViewDT_songay,
            this.gridDTDateStart,
            this.gridDTDateEnd,
            this.gridViewDT_amount,
            this.gridViewDT_note});
            this.gridViewDT.Location = new System.Drawing.Point(10, 78);
            this.gridViewDT.Name = "gridViewDT";
            this.gridViewDT.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridViewDT.Size = new System.Drawing.Size(1320, 532);
            this.gridViewDT.TabIndex = 9;
            this.gridViewDT.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gridViewDT_CellFormatting);
            this.gridViewDT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridViewDT_KeyDown);
            // 
            // gridViewDT_Chon
            // 
            this.gridViewDT_Chon.HeaderText = "Chọn";
            this.gridViewDT_Chon.Name = "gridViewDT_Chon";
            this.gridViewDT_Chon.Width = 45;
            // 
            // gridViewDT_stt
            // 
            this.gridViewDT_stt.DataPropertyName = "stt";
            this.gridViewDT_stt.HeaderText = "STT";
            this.gridViewDT_stt.Name = "gridViewDT_stt";
            this.gridViewDT_stt.ReadOnly = true;
            this.gridViewDT_stt.Width = 50;
            // 
            // gridViewDT_id
            // 
            this.gridViewDT_id.DataPropertyName = "id";
            this.gridViewDT_id.HeaderText = "Mã thẻ";
            this.gridViewDT_id.Name = "gridViewDT_id";
            this.gridViewDT_id.ReadOnly = true;
            this.gridViewDT_id.Width = 100;
            // 
            // gridViewDT_digit
            // 
            this.gridViewDT_digit.DataPropertyName = "digit";
            this.gridViewDT_digit.HeaderText = "Biển số";
            this.gridViewDT_digit.Name = "gridViewDT_digit";
            this.gridViewDT_digit.ReadOnly = true;
            this.gridViewDT_digit.Width = 100;
            // 
            // gridViewDT_tenkh
            // 
            this.gridViewDT_tenkh.DataPropertyName = "tenkh";
            this.gridViewDT_tenkh.HeaderText = "Tên khách hàng";
            this.gridViewDT_tenkh.Name = "gridViewDT_tenkh";
            this.gridViewDT_tenkh.ReadOnly = true;
            this.gridViewDT_tenkh.Width = 150;
            // 
            // gridViewDT_company
            // 
            this.gridViewDT_company.DataPropertyName = "company";
            this.gridViewDT_company.HeaderText = "Công ty";
            this.gridViewDT_company.Name = "gridViewDT_company";
            this.gridViewDT_company.ReadOnly = true;
            this.gridViewDT_company.Width = 130;
            // 
            // gridViewDT_address
            // 
            this.gridViewDT_address.DataPropertyName = "address";
            this.gridViewDT_address.HeaderText = "Địa chỉ";
            this.gridViewDT_address.Name = "gridViewDT_address";
            this.gridViewDT_address.ReadOnly = true;
            this.gridViewDT_address.Width = 130;
            // 
            // gridViewDTStatus
            // 
            this.gridViewDTStatus.DataPropertyName = "status";
            this.gridViewDTStatus.HeaderText = "Tình trạng";
            this.gridViewDTStatus.Name = "gridViewDTStatus";
            this.gridViewDTStatus.ReadOnly = true;
            this.gridViewDTStatus.Width = 90;
            // 
            // gridViewDT_songay
            // 
            this.gridViewDT_songay.DataPropertyName = "songay";
            this.gridViewDT_songay.HeaderText = "Số ngày";
            this.gridViewDT_songay.Name = "gridViewDT_songay";
            this.gridViewDT_songay.ReadOnly = true;
            this.gridViewDT_songay.Width = 70;
            // 
            // gridDTDateStart
            // 
            this.gridDTDateStart.DataPropertyName = "datestart";
            this.gridDTDateStart.HeaderText = "Ngày đăng ký";
            this.gridDTDateStart.Name = "gridDTDateStart";
            this.gridDTDateStart.ReadOnly = true;
            this.gridDTDateStart.Width = 100;
            // 
            // gridDTDateEnd
            // 
            this.gridDTDateEnd.DataPropertyName = "dateend";
            this.gridDTDateEnd.HeaderText = "Ngày hết hạn";
            this.gridDTDateEnd.Name = "gridDTDateEnd";
            this.gridDTDateEnd.ReadOnly = true;
            this.gridDTDateEnd.Width = 100;
            // 
            // gridViewDT_amount
            // 
            this.gridViewDT_amount.DataPropertyName = "amount";
            this.gridViewDT_amount.HeaderText = "Phí";
            this.gridViewDT_amount.Name = "gridViewDT_amount";
            this.gridViewDT_amount.ReadOnly = true;
            this.gridViewDT_amount.Width = 80;
            // 
            // gridViewDT_note
            // 
            this.gridViewDT_note.DataPropertyName = "note";
            this.gridViewDT_note.HeaderText = "Ghi chú";
            this.gridViewDT_note.Name = "gridViewDT_note";
            this.gridViewDT_note.ReadOnly = true;
            this.gridViewDT_note.Width = 120;
            // 
            // labelX126
            // 
            this.labelX126.Location = new System.Drawing.Point(10, 15);
            this.labelX126.Name = "labelX126";
            this.labelX126.Size = new System.Drawing.Size(66, 20);
            this.labelX126.Text = "Tìm kiếm";
            // 
            // textBoxTimVT
            // 
            this.textBoxTimVT.Location = new System.Drawing.Point(80, 12);
            this.textBoxTimVT.Name = "textBoxTimVT";
            this.textBoxTimVT.Size = new System.Drawing.Size(244, 22);
            this.textBoxTimVT.TabIndex = 0;
            this.textBoxTimVT.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // buttonTimVT
            // 
            this.buttonTimVT.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonTimVT.Location = new System.Drawing.Point(330, 10);
            this.buttonTimVT.Name = "buttonTimVT";
            this.buttonTimVT.Size = new System.Drawing.Size(84, 26);
            this.buttonTimVT.TabIndex = 1;
            this.buttonTimVT.Text = "Tìm";
            this.buttonTimVT.Click += new System.EventHandler(this.buttonTimVT_Click);
            // 
            // labelX127
            // 
            this.labelX127.Location = new System.Drawing.Point(10, 47);
            this.labelX127.Name = "labelX127";
            this.labelX127.Size = new System.Drawing.Size(66, 20);
            this.labelX127.Text = "STT mới";
            // 
            // tbSTTVT
            // 
            this.tbSTTVT.Location = new System.Drawing.Point(80, 44);
            this.tbSTTVT.Name = "tbSTTVT";
            this.tbSTTVT.Size = new System.Drawing.Size(114, 22);
            this.tbSTTVT.TabIndex = 2;
            // 
            // labelX128
            // 
            this.labelX128.Location = new System.Drawing.Point(200, 47);
            this.labelX128.Name = "labelX128";
            this.labelX128.Size = new System.Drawing.Size(76, 20);
            this.labelX128.Text = "Mã thẻ mới";
            // 
            // tbMTVT
            // 
            this.tbMTVT.Location = new System.Drawing.Point(280, 44);
            this.tbMTVT.Name = "tbMTVT";
            this.tbMTVT.Size = new System.Drawing.Size(144, 22);
            this.tbMTVT.TabIndex = 3;
            // 
            // btCapNhatVT
            // 
            this.btCapNhatVT.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btCapNhatVT.Location = new System.Drawing.Point(430, 42);
            this.btCapNhatVT.Name = "btCapNhatVT";
            this.btCapNhatVT.Size = new System.Drawing.Size(144, 26);
            this.btCapNhatVT.TabIndex = 4;
            this.btCapNhatVT.Text = "Cập nhật thẻ mới";
            this.btCapNhatVT.Click += new System.EventHandler(this.btCapNhatVT_Click);
            // 
            // gridViewMatThe
            // 
            this.gridViewMatThe.AllowUserToAddRows = false;
            this.gridViewMatThe.AllowUserToDeleteRows = false;
            this.gridViewMatThe.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewMatThe.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.STTMT,
            this.IDMT,
            this.gridViewMatThe_digit,
            this.gridViewMatThe_tenkh,
            this.gridViewMatThe_address,
            this.gridViewMatThe_partName,
            this.gridViewMatThe_dateStart,
            this.gridViewMatThe_dateEnd,
            this.gridViewMatThe_dateLost,
            this.gridViewMatThe_note,
            this.gridViewMatThe_account,
            this.status});
            this.gridViewMatThe.Location = new System.Drawing.Point(10, 78);
            this.gridViewMatThe.Name = "gridViewMatThe";
            this.gridViewMatThe.ReadOnly = true;
            this.gridViewMatThe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridViewMatThe.Size = new System.Drawing.Size(1320, 532);
            this.gridViewMatThe.TabIndex = 5;
            this.gridViewMatThe.SelectionChanged += new System.EventHandler(this.gridViewMatThe_SelectionChanged);
            this.gridViewMatThe.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gridViewMatThe_CellFormatting);
            // 
            // STTMT
            // 
            this.STTMT.DataPropertyName = "stt";
            this.STTMT.HeaderText = "STT";
            this.STTMT.Name = "STTMT";
            this.STTMT.Width = 60;
            // 
            // IDMT
            // 
            this.IDMT.DataPropertyName = "id";
            this.IDMT.HeaderText = "Mã thẻ";
            this.IDMT.Name = "IDMT";
            this.IDMT.Width = 100;
            // 
            // gridViewMatThe_digit
            // 
            this.gridViewMatThe_digit.DataPropertyName = "digit";
            this.gridViewMatThe_digit.HeaderText = "Biển số";
            this.gridViewMatThe_digit.Name = "gridViewMatThe_digit";
            this.gridViewMatThe_digit.Width = 100;
            // 
            // gridViewMatThe_tenkh
            // 
            this.gridViewMatThe_tenkh.DataPropertyName = "tenkh";
            this.gridViewMatThe_tenkh.HeaderText = "Tên khách hàng";
            this.gridViewMatThe_tenkh.Name = "gridViewMatThe_tenkh";
            this.gridViewMatThe_tenkh.Width = 150;
            // 
            // gridViewMatThe_address
            // 
            this.gridViewMatThe_address.DataPropertyName = "address";
            this.gridViewMatThe_address.HeaderText = "Địa chỉ";
            this.gridViewMatThe_address.Name = "gridViewMatThe_address";
            this.gridViewMatThe_address.Width = 130;
            // 
            // gridViewMatThe_partName
            // 
            this.gridViewMatThe_partName.DataPropertyName = "partName";
            this.gridViewMatThe_partName.HeaderText = "Loại xe";
            this.gridViewMatThe_partName.Name = "gridViewMatThe_partName";
            this.gridViewMatThe_partName.Width = 100;
            // 
            // gridViewMatThe_dateStart
            // 
            this.gridViewMatThe_dateStart.DataPropertyName = "dateStart";
            this.gridViewMatThe_dateStart.HeaderText = "Ngày đăng ký";
            this.gridViewMatThe_dateStart.Name = "gridViewMatThe_dateStart";
            this.gridViewMatThe_dateStart.Width = 100;
            // 
            // gridViewMatThe_dateEnd
            // 
            this.gridViewMatThe_dateEnd.DataPropertyName = "dateEnd";
            this.gridViewMatThe_dateEnd.HeaderText = "Ngày hết hạn";
            this.gridViewMatThe_dateEnd.Name = "gridViewMatThe_dateEnd";
            this.gridViewMatThe_dateEnd.Width = 100;
            // 
            // gridViewMatThe_dateLost
            // 
            this.gridViewMatThe_dateLost.DataPropertyName = "dateLost";
            this.gridViewMatThe_dateLost.HeaderText = "Ngày mất thẻ";
            this.gridViewMatThe_dateLost.Name = "gridViewMatThe_dateLost";
            this.gridViewMatThe_dateLost.Width = 120;
            // 
            // gridViewMatThe_note
            // 
            this.gridViewMatThe_note.DataPropertyName = "note";
            this.gridViewMatThe_note.HeaderText = "Ghi chú";
            this.gridViewMatThe_note.Name = "gridViewMatThe_note";
            this.gridViewMatThe_note.Width = 120;
            // 
            // gridViewMatThe_account
            // 
            this.gridViewMatThe_account.DataPropertyName = "account";
            this.gridViewMatThe_account.HeaderText = "Người xử lý";
            this.gridViewMatThe_account.Name = "gridViewMatThe_account";
            this.gridViewMatThe_account.Width = 100;
            // 
            // status
            // 
            this.status.DataPropertyName = "status";
            this.status.HeaderText = "Tình trạng";
            this.status.Name = "status";
            this.status.Width = 80;
            // 
            // labelX129
            // 
            this.labelX129.Location = new System.Drawing.Point(10, 15);
            this.labelX129.Name = "labelX129";
            this.labelX129.Size = new System.Drawing.Size(66, 20);
            this.labelX129.Text = "Tìm kiếm";
            // 
            // tbTimKH
            // 
            this.tbTimKH.Location = new System.Drawing.Point(80, 12);
            this.tbTimKH.Name = "tbTimKH";
            this.tbTimKH.Size = new System.Drawing.Size(244, 22);
            this.tbTimKH.TabIndex = 0;
            // 
            // btTimKH
            // 
            this.btTimKH.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btTimKH.Location = new System.Drawing.Point(330, 10);
            this.btTimKH.Name = "btTimKH";
            this.btTimKH.Size = new System.Drawing.Size(84, 26);
            this.btTimKH.TabIndex = 1;
            this.btTimKH.Text = "Tìm";
            this.btTimKH.Click += new System.EventHandler(this.btTimKH_Click);
            // 
            // btKichHoat
            // 
            this.btKichHoat.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btKichHoat.Location = new System.Drawing.Point(420, 10);
            this.btKichHoat.Name = "btKichHoat";
            this.btKichHoat.Size = new System.Drawing.Size(104, 26);
            this.btKichHoat.TabIndex = 2;
            this.btKichHoat.Text = "Kích hoạt";
            this.btKichHoat.Click += new System.EventHandler(this.btKichHoat_Click);
            // 
            // tbXuatExcelKH
            // 
            this.tbXuatExcelKH.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.tbXuatExcelKH.Location = new System.Drawing.Point(530, 10);
            this.tbXuatExcelKH.Name = "tbXuatExcelKH";
            this.tbXuatExcelKH.Size = new System.Drawing.Size(104, 26);
            this.tbXuatExcelKH.TabIndex = 3;
            this.tbXuatExcelKH.Text = "Xuất Excel";
            this.tbXuatExcelKH.Click += new System.EventHandler(this.tbXuatExcelKH_Click);
            // 
            // gridKH
            // 
            this.gridKH.AllowUserToAddRows = false;
            this.gridKH.AllowUserToDeleteRows = false;
            this.gridKH.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridKH.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gridKH_Chon,
            this.gridKH_stt,
            this.gridKH_id,
            this.gridKH_digit,
            this.gridKH_tenkh,
            this.gridKH_company,
            this.gridKHStatus,
            this.gridKH_songay,
            this.gridKHDateStart,
            this.gridKHDateTC,
            this.gridKHDateEnd});
            this.gridKH.Location = new System.Drawing.Point(10, 45);
            this.gridKH.Name = "gridKH";
            this.gridKH.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridKH.Size = new System.Drawing.Size(1320, 565);
            this.gridKH.TabIndex = 4;
            this.gridKH.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gridKH_CellFormatting);
            this.gridKH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridKH_KeyDown);
            // 
            // gridKH_Chon
            // 
            this.gridKH_Chon.HeaderText = "Chọn";
            this.gridKH_Chon.Name = "gridKH_Chon";
            this.gridKH_Chon.Width = 45;
            // 
            // gridKH_stt
            // 
            this.gridKH_stt.DataPropertyName = "stt";
            this.gridKH_stt.HeaderText = "STT";
            this.gridKH_stt.Name = "gridKH_stt";
            this.gridKH_stt.ReadOnly = true;
            this.gridKH_stt.Width = 50;
            // 
            // gridKH_id
            // 
            this.gridKH_id.DataPropertyName = "id";
            this.gridKH_id.HeaderText = "Mã thẻ";
            this.gridKH_id.Name = "gridKH_id";
            this.gridKH_id.ReadOnly = true;
            this.gridKH_id.Width = 100;
            // 
            // gridKH_digit
            // 
            this.gridKH_digit.DataPropertyName = "digit";
            this.gridKH_digit.HeaderText = "Biển số";
            this.gridKH_digit.Name = "gridKH_digit";
            this.gridKH_digit.ReadOnly = true;
            this.gridKH_digit.Width = 100;
            // 
            // gridKH_tenkh
            // 
            this.gridKH_tenkh.DataPropertyName = "tenkh";
            this.gridKH_tenkh.HeaderText = "Tên khách hàng";
            this.gridKH_tenkh.Name = "gridKH_tenkh";
            this.gridKH_tenkh.ReadOnly = true;
            this.gridKH_tenkh.Width = 150;
            // 
            // gridKH_company
            // 
            this.gridKH_company.DataPropertyName = "company";
            this.gridKH_company.HeaderText = "Công ty";
            this.gridKH_company.Name = "gridKH_company";
            this.gridKH_company.ReadOnly = true;
            this.gridKH_company.Width = 130;
            // 
            // gridKHStatus
            // 
            this.gridKHStatus.DataPropertyName = "status";
            this.gridKHStatus.HeaderText = "Tình trạng";
            this.gridKHStatus.Name = "gridKHStatus";
            this.gridKHStatus.ReadOnly = true;
            this.gridKHStatus.Width = 90;
            // 
            // gridKH_songay
            // 
            this.gridKH_songay.DataPropertyName = "songay";
            this.gridKH_songay.HeaderText = "Số ngày";
            this.gridKH_songay.Name = "gridKH_songay";
            this.gridKH_songay.ReadOnly = true;
            this.gridKH_songay.Width = 70;
            // 
            // gridKHDateStart
            // 
            this.gridKHDateStart.DataPropertyName = "datestart";
            this.gridKHDateStart.HeaderText = "Ngày đăng ký";
            this.gridKHDateStart.Name = "gridKHDateStart";
            this.gridKHDateStart.ReadOnly = true;
            this.gridKHDateStart.Width = 100;
            // 
            // gridKHDateTC
            // 
            this.gridKHDateTC.DataPropertyName = "dayunlimit";
            this.gridKHDateTC.HeaderText = "Ngày truy cập";
            this.gridKHDateTC.Name = "gridKHDateTC";
            this.gridKHDateTC.ReadOnly = true;
            this.gridKHDateTC.Width = 100;
            // 
            // gridKHDateEnd
            // 
            this.gridKHDateEnd.DataPropertyName = "dateend";
            this.gridKHDateEnd.HeaderText = "Ngày hết hạn";
            this.gridKHDateEnd.Name = "gridKHDateEnd";
            this.gridKHDateEnd.ReadOnly = true;
            this.gridKHDateEnd.Width = 100;
            // 
            // labelX130
            // 
            this.labelX130.Location = new System.Drawing.Point(10, 15);
            this.labelX130.Name = "labelX130";
            this.labelX130.Size = new System.Drawing.Size(26, 20);
            this.labelX130.Text = "Từ";
            // 
            // NK_NgayBD
            // 
            this.NK_NgayBD.CustomFormat = "dd/MM/yyyy";
            this.NK_NgayBD.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.NK_NgayBD.Location = new System.Drawing.Point(40, 12);
            this.NK_NgayBD.Name = "NK_NgayBD";
            this.NK_NgayBD.Size = new System.Drawing.Size(104, 22);
            this.NK_NgayBD.TabIndex = 0;
            // 
            // labelX131
            // 
            this.labelX131.Location = new System.Drawing.Point(150, 15);
            this.labelX131.Name = "labelX131";
            this.labelX131.Size = new System.Drawing.Size(31, 20);
            this.labelX131.Text = "Đến";
            // 
            // NK_NgayKT
            // 
            this.NK_NgayKT.CustomFormat = "dd/MM/yyyy";
            this.NK_NgayKT.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.NK_NgayKT.Location = new System.Drawing.Point(185, 12);
            this.NK_NgayKT.Name = "NK_NgayKT";
            this.NK_NgayKT.Size = new System.Drawing.Size(104, 22);
            this.NK_NgayKT.TabIndex = 1;
            // 
            // labelX132
            // 
            this.labelX132.Location = new System.Drawing.Point(295, 15);
            this.labelX132.Name = "labelX132";
            this.labelX132.Size = new System.Drawing.Size(61, 20);
            this.labelX132.Text = "Thao tác";
            // 
            // cb_LoaiThaoTac
            // 
            this.cb_LoaiThaoTac.Location = new System.Drawing.Point(360, 12);
            this.cb_LoaiThaoTac.Name = "cb_LoaiThaoTac";
            this.cb_LoaiThaoTac.Size = new System.Drawing.Size(144, 22);
            this.cb_LoaiThaoTac.TabIndex = 2;
            // 
            // labelX133
            // 
            this.labelX133.Location = new System.Drawing.Point(510, 15);
            this.labelX133.Name = "labelX133";
            this.labelX133.Size = new System.Drawing.Size(56, 20);
            this.labelX133.Text = "Loại xe";
            // 
            // cb_loaiXe
            // 
            this.cb_loaiXe.Location = new System.Drawing.Point(570, 12);
            this.cb_loaiXe.Name = "cb_loaiXe";
            this.cb_loaiXe.Size = new System.Drawing.Size(114, 22);
            this.cb_loaiXe.TabIndex = 3;
            // 
            // labelX134
            // 
            this.labelX134.Location = new System.Drawing.Point(690, 15);
            this.labelX134.Name = "labelX134";
            this.labelX134.Size = new System.Drawing.Size(31, 20);
            this.labelX134.Text = "Tìm";
            // 
            // txtTimKiemNK
            // 
            this.txtTimKiemNK.Location = new System.Drawing.Point(725, 12);
            this.txtTimKiemNK.Name = "txtTimKiemNK";
            this.txtTimKiemNK.Size = new System.Drawing.Size(134, 22);
            this.txtTimKiemNK.TabIndex = 4;
            // 
            // btXemNhatKy
            // 
            this.btXemNhatKy.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btXemNhatKy.Location = new System.Drawing.Point(865, 10);
            this.btXemNhatKy.Name = "btXemNhatKy";
            this.btXemNhatKy.Size = new System.Drawing.Size(64, 26);
            this.btXemNhatKy.TabIndex = 5;
            this.btXemNhatKy.Text = "Xem";
            this.btXemNhatKy.Click += new System.EventHandler(this.btXemNhatKy_Click);
            // 
            // btXemNhatKyAll
            // 
            this.btXemNhatKyAll.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btXemNhatKyAll.Location = new System.Drawing.Point(935, 10);
            this.btXemNhatKyAll.Name = "btXemNhatKyAll";
            this.btXemNhatKyAll.Size = new System.Drawing.Size(94, 26);
            this.btXemNhatKyAll.TabIndex = 6;
            this.btXemNhatKyAll.Text = "Xem tất cả";
            this.btXemNhatKyAll.Click += new System.EventHandler(this.btXemNhatKyAll_Click);
            // 
            // btXualExcelNhatKy
            // 
            this.btXualExcelNhatKy.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btXualExcelNhatKy.Location = new System.Drawing.Point(1035, 10);
            this.btXualExcelNhatKy.Name = "btXualExcelNhatKy";
            this.btXualExcelNhatKy.Size = new System.Drawing.Size(94, 26);
            this.btXualExcelNhatKy.TabIndex = 7;
            this.btXualExcelNhatKy.Text = "Xuất Excel";
            this.btXualExcelNhatKy.Click += new System.EventHandler(this.btXualExcelNhatKy_Click);
            // 
            // gvHeThong_XemThongTin
            // 
            this.gvHeThong_XemThongTin.AllowUserToAddRows = false;
            this.gvHeThong_XemThongTin.AllowUserToDeleteRows = false;
            this.gvHeThong_XemThongTin.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvHeThong_XemThongTin.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gvHeThong_XemThongTin_identify,
            this.gvHeThong_XemThongTin_processtype,
            this.gvHeThong_XemThongTin_dateprocess,
            this.gvHeThong_XemThongTin_account,
            this.gvHeThong_XemThongTin_stt,
            this.gvHeThong_XemThongTin_id,
            this.gvHeThong_XemThongTin_digit,
            this.gvHeThong_XemThongTin_tenkh,
            this.gvHeThong_XemThongTin_idpart,
            this.gvHeThong_XemThongTin_datestart,
            this.gvHeThong_XemThongTin_dateend,
            this.gvHeThong_XemThongTin_amount,
            this.gvHeThong_XemThongTin_note});
            this.gvHeThong_XemThongTin.Location = new System.Drawing.Point(10, 45);
            this.gvHeThong_XemThongTin.Name = "gvHeThong_XemThongTin";
            this.gvHeThong_XemThongTin.ReadOnly = true;
            this.gvHeThong_XemThongTin.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvHeThong_XemThongTin.Size = new System.Drawing.Size(860, 565);
            this.gvHeThong_XemThongTin.TabIndex = 8;
            this.gvHeThong_XemThongTin.SelectionChanged += new System.EventHandler(this.gvHeThong_XemThongTin_SelectionChanged);
            // 
            // gvHeThong_XemThongTin_identify
            // 
            this.gvHeThong_XemThongTin_identify.DataPropertyName = "identify";
            this.gvHeThong_XemThongTin_identify.HeaderText = "STT";
            this.gvHeThong_XemThongTin_identify.Name = "gvHeThong_XemThongTin_identify";
            this.gvHeThong_XemThongTin_identify.Width = 50;
            // 
            // gvHeThong_XemThongTin_processtype
            // 
            this.gvHeThong_XemThongTin_processtype.DataPropertyName = "processtype";
            this.gvHeThong_XemThongTin_processtype.HeaderText = "Loại xử lý";
            this.gvHeThong_XemThongTin_processtype.Name = "gvHeThong_XemThongTin_processtype";
            this.gvHeThong_XemThongTin_processtype.Width = 130;
            // 
            // gvHeThong_XemThongTin_dateprocess
            // 
            this.gvHeThong_XemThongTin_dateprocess.DataPropertyName = "dateprocess";
            this.gvHeThong_XemThongTin_dateprocess.HeaderText = "Ngày xử lý";
            this.gvHeThong_XemThongTin_dateprocess.Name = "gvHeThong_XemThongTin_dateprocess";
            this.gvHeThong_XemThongTin_dateprocess.Width = 130;
            // 
            // gvHeThong_XemThongTin_account
            // 
            this.gvHeThong_XemThongTin_account.DataPropertyName = "account";
            this.gvHeThong_XemThongTin_account.HeaderText = "Người xử lý";
            this.gvHeThong_XemThongTin_account.Name = "gvHeThong_XemThongTin_account";
            this.gvHeThong_XemThongTin_account.Width = 100;
            // 
            // gvHeThong_XemThongTin_stt
            // 
            this.gvHeThong_XemThongTin_stt.DataPropertyName = "stt";
            this.gvHeThong_XemThongTin_stt.HeaderText = "STT thẻ";
            this.gvHeThong_XemThongTin_stt.Name = "gvHeThong_XemThongTin_stt";
            this.gvHeThong_XemThongTin_stt.Width = 60;
            // 
            // gvHeThong_XemThongTin_id
            // 
            this.gvHeThong_XemThongTin_id.DataPropertyName = "id";
            this.gvHeThong_XemThongTin_id.HeaderText = "Mã thẻ";
            this.gvHeThong_XemThongTin_id.Name = "gvHeThong_XemThongTin_id";
            this.gvHeThong_XemThongTin_id.Width = 100;
            // 
            // gvHeThong_XemThongTin_digit
            // 
            this.gvHeThong_XemThongTin_digit.DataPropertyName = "digit";
            this.gvHeThong_XemThongTin_digit.HeaderText = "Biển số";
            this.gvHeThong_XemThongTin_digit.Name = "gvHeThong_XemThongTin_digit";
            this.gvHeThong_XemThongTin_digit.Width = 100;
            // 
            // gvHeThong_XemThongTin_tenkh
            // 
            this.gvHeThong_XemThongTin_tenkh.DataPropertyName = "tenkh";
            this.gvHeThong_XemThongTin_tenkh.HeaderText = "Tên khách hàng";
            this.gvHeThong_XemThongTin_tenkh.Name = "gvHeThong_XemThongTin_tenkh";
            this.gvHeThong_XemThongTin_tenkh.Width = 140;
            // 
            // gvHeThong_XemThongTin_idpart
            // 
            this.gvHeThong_XemThongTin_idpart.DataPropertyName = "idpart";
            this.gvHeThong_XemThongTin_idpart.HeaderText = "Loại xe";
            this.gvHeThong_XemThongTin_idpart.Name = "gvHeThong_XemThongTin_idpart";
            this.gvHeThong_XemThongTin_idpart.Width = 90;
            // 
            // gvHeThong_XemThongTin_datestart
            // 
            this.gvHeThong_XemThongTin_datestart.DataPropertyName = "datestart";
            this.gvHeThong_XemThongTin_datestart.HeaderText = "Ngày đăng ký";
            this.gvHeThong_XemThongTin_datestart.Name = "gvHeThong_XemThongTin_datestart";
            this.gvHeThong_XemThongTin_datestart.Width = 90;
            // 
            // gvHeThong_XemThongTin_dateend
            // 
            this.gvHeThong_XemThongTin_dateend.DataPropertyName = "dateend";
            this.gvHeThong_XemThongTin_dateend.HeaderText = "Ngày hết hạn";
            this.gvHeThong_XemThongTin_dateend.Name = "gvHeThong_XemThongTin_dateend";
            this.gvHeThong_XemThongTin_dateend.Width = 90;
            // 
            // gvHeThong_XemThongTin_amount
            // 
            this.gvHeThong_XemThongTin_amount.DataPropertyName = "amount";
            this.gvHeThong_XemThongTin_amount.HeaderText = "Phí";
            this.gvHeThong_XemThongTin_amount.Name = "gvHeThong_XemThongTin_amount";
            this.gvHeThong_XemThongTin_amount.Width = 80;
            // 
            // gvHeThong_XemThongTin_note
            // 
            this.gvHeThong_XemThongTin_note.DataPropertyName = "note";
            this.gvHeThong_XemThongTin_note.HeaderText = "Ghi chú";
            this.gvHeThong_XemThongTin_note.Name = "gvHeThong_XemThongTin_note";
            this.gvHeThong_XemThongTin_note.Width = 120;
            // 
            // labelX135
            // 
            this.labelX135.Location = new System.Drawing.Point(880, 48);
            this.labelX135.Name = "labelX135";
            this.labelX135.Size = new System.Drawing.Size(105, 20);
            this.labelX135.Text = "Loại xử lý";
            // 
            // txtLoaiXL
            // 
            this.txtLoaiXL.Location = new System.Drawing.Point(990, 45);
            this.txtLoaiXL.Name = "txtLoaiXL";
            this.txtLoaiXL.Size = new System.Drawing.Size(330, 22);
            this.txtLoaiXL.TabIndex = 9;
            // 
            // labelX136
            // 
            this.labelX136.Location = new System.Drawing.Point(880, 76);
            this.labelX136.Name = "labelX136";
            this.labelX136.Size = new System.Drawing.Size(105, 20);
            this.labelX136.Text = "Ngày xử lý";
            // 
            // txtNgayXL
            // 
            this.txtNgayXL.Location = new System.Drawing.Point(990, 73);
            this.txtNgayXL.Name = "txtNgayXL";
            this.txtNgayXL.Size = new System.Drawing.Size(330, 22);
            this.txtNgayXL.TabIndex = 10;
            // 
            // labelX137
            // 
            this.labelX137.Location = new System.Drawing.Point(880, 104);
            this.labelX137.Name = "labelX137";
            this.labelX137.Size = new System.Drawing.Size(105, 20);
            this.labelX137.Text = "Người xử lý";
            // 
            // txtNguoiXuLy
            // 
            this.txtNguoiXuLy.Location = new System.Drawing.Point(990, 101);
            this.txtNguoiXuLy.Name = "txtNguoiXuLy";
            this.txtNguoiXuLy.Size = new System.Drawing.Size(330, 22);
            this.txtNguoiXuLy.TabIndex = 11;
            // 
            // labelX138
            // 
            this.labelX138.Location = new System.Drawing.Point(880, 132);
            this.labelX138.Name = "labelX138";
            this.labelX138.Size = new System.Drawing.Size(105, 20);
            this.labelX138.Text = "Mã thẻ";
            // 
            // txtMTNK
            // 
            this.txtMTNK.Location = new System.Drawing.Point(990, 129);
            this.txtMTNK.Name = "txtMTNK";
            this.txtMTNK.Size = new System.Drawing.Size(330, 22);
            this.txtMTNK.TabIndex = 12;
            // 
            // labelX139
            // 
            this.labelX139.Location = new System.Drawing.Point(880, 160);
            this.labelX139.Name = "labelX139";
            this.labelX139.Size = new System.Drawing.Size(105, 20);
            this.labelX139.Text = "Biển số";
            // 
            // txtBSNK
            // 
            this.txtBSNK.Location = new System.Drawing.Point(990, 157);
            this.txtBSNK.Name = "txtBSNK";
            this.txtBSNK.Size = new System.Drawing.Size(330, 22);
            this.txtBSNK.TabIndex = 13;
            // 
            // labelX140
            // 
            this.labelX140.Location = new System.Drawing.Point(880, 188);
            this.labelX140.Name = "labelX140";
            this.labelX140.Size = new System.Drawing.Size(105, 20);
            this.labelX140.Text = "Tên khách hàng";
            // 
            // txtTenNK
            // 
            this.txtTenNK.Location = new System.Drawing.Point(990, 185);
            this.txtTenNK.Name = "txtTenNK";
            this.txtTenNK.Size = new System.Drawing.Size(330, 22);
            this.txtTenNK.TabIndex = 14;
            // 
            // labelX141
            // 
            this.labelX141.Location = new System.Drawing.Point(880, 216);
            this.labelX141.Name = "labelX141";
            this.labelX141.Size = new System.Drawing.Size(105, 20);
            this.labelX141.Text = "CMND";
            // 
            // txtCmndNK
            // 
            this.txtCmndNK.Location = new System.Drawing.Point(990, 213);
            this.txtCmndNK.Name = "txtCmndNK";
            this.txtCmndNK.Size = new System.Drawing.Size(330, 22);
            this.txtCmndNK.TabIndex = 15;
            // 
            // labelX142
            // 
            this.labelX142.Location = new System.Drawing.Point(880, 244);
            this.labelX142.Name = "labelX142";
            this.labelX142.Size = new System.Drawing.Size(105, 20);
            this.labelX142.Text = "Email";
            // 
            // txtEmailNK
            // 
            this.txtEmailNK.Location = new System.Drawing.Point(990, 241);
            this.txtEmailNK.Name = "txtEmailNK";
            this.txtEmailNK.Size = new System.Drawing.Size(330, 22);
            this.txtEmailNK.TabIndex = 16;
            // 
            // labelX143
            // 
            this.labelX143.Location = new System.Drawing.Point(880, 272);
            this.labelX143.Name = "labelX143";
            this.labelX143.Size = new System.Drawing.Size(105, 20);
            this.labelX143.Text = "Địa chỉ";
            // 
            // txtCanHoNK
            // 
            this.txtCanHoNK.Location = new System.Drawing.Point(990, 269);
            this.txtCanHoNK.Name = "txtCanHoNK";
            this.txtCanHoNK.Size = new System.Drawing.Size(330, 22);
            this.txtCanHoNK.TabIndex = 17;
            // 
            // labelX144
            // 
            this.labelX144.Location = new System.Drawing.Point(880, 300);
            this.labelX144.Name = "labelX144";
            this.labelX144.Size = new System.Drawing.Size(105, 20);
            this.labelX144.Text = "Loại xe";
            // 
            // txtLoaiXeNK
            // 
            this.txtLoaiXeNK.Location = new System.Drawing.Point(990, 297);
            this.txtLoaiXeNK.Name = "txtLoaiXeNK";
            this.txtLoaiXeNK.Size = new System.Drawing.Size(330, 22);
            this.txtLoaiXeNK.TabIndex = 18;
            // 
            // labelX145
            // 
            this.labelX145.Location = new System.Drawing.Point(880, 328);
            this.labelX145.Name = "labelX145";
            this.labelX145.Size = new System.Drawing.Size(105, 20);
            this.labelX145.Text = "Nhãn hiệu";
            // 
            // txtHXNK
            // 
            this.txtHXNK.Location = new System.Drawing.Point(990, 325);
            this.txtHXNK.Name = "txtHXNK";
            this.txtHXNK.Size = new System.Drawing.Size(330, 22);
            this.txtHXNK.TabIndex = 19;
            // 
            // labelX146
            // 
            this.labelX146.Location = new System.Drawing.Point(880, 356);
            this.labelX146.Name = "labelX146";
            this.labelX146.Size = new System.Drawing.Size(105, 20);
            this.labelX146.Text = "Ngày đăng ký";
            // 
            // txtNgayBDNK
            // 
            this.txtNgayBDNK.Location = new System.Drawing.Point(990, 353);
            this.txtNgayBDNK.Name = "txtNgayBDNK";
            this.txtNgayBDNK.Size = new System.Drawing.Size(330, 22);
            this.txtNgayBDNK.TabIndex = 20;
            // 
            // labelX147
            // 
            this.labelX147.Location = new System.Drawing.Point(880, 384);
            this.labelX147.Name = "labelX147";
            this.labelX147.Size = new System.Drawing.Size(105, 20);
            this.labelX147.Text = "Ngày hết hạn";
            // 
            // txtNgayKTNK
            // 
            this.txtNgayKTNK.Location = new System.Drawing.Point(990, 381);
            this.txtNgayKTNK.Name = "txtNgayKTNK";
            this.txtNgayKTNK.Size = new System.Drawing.Size(330, 22);
            this.txtNgayKTNK.TabIndex = 21;
            // 
            // labelX148
            // 
            this.labelX148.Location = new System.Drawing.Point(880, 412);
            this.labelX148.Name = "labelX148";
            this.labelX148.Size = new System.Drawing.Size(105, 20);
            this.labelX148.Text = "Ghi chú";
            // 
            // txtGhiChuNK
            // 
            this.txtGhiChuNK.Location = new System.Drawing.Point(990, 409);
            this.txtGhiChuNK.Name = "txtGhiChuNK";
            this.txtGhiChuNK.Size = new System.Drawing.Size(330, 22);
            this.txtGhiChuNK.TabIndex = 22;
            // 
            // PicImages
            // 
            this.PicImages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PicImages.Location = new System.Drawing.Point(990, 442);
            this.PicImages.Name = "PicImages";
            this.PicImages.Size = new System.Drawing.Size(200, 150);
            this.PicImages.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // pictureBox6
            // 
            this.pictureBox6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox6.Image = global::LorveLio.Properties.Resources.loading_bar;
            this.pictureBox6.Location = new System.Drawing.Point(1180, 2);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(120, 24);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox6.Visible = false;
            // 
            // tabControlHT
            // 
            this.tabControlHT.Controls.Add(this.tabControlPanel23);
            this.tabControlHT.Controls.Add(this.tabControlPanel24);
            this.tabControlHT.Controls.Add(this.tabControlPanel25);
            this.tabControlHT.Controls.Add(this.tabControlPanel26);
            this.tabControlHT.Controls.Add(this.tabControlPanel27);
            this.tabControlHT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlHT.Name = "tabControlHT";
            this.tabControlHT.TabIndex = 0;
            this.tabControlHT.Tabs.Add(this.tabCauHinhCoBan);
            this.tabControlHT.Tabs.Add(this.tabCauHinhKetNoi);
            this.tabControlHT.Tabs.Add(this.tabQuanLyTienThu);
            this.tabControlHT.Tabs.Add(this.tabPhanQuyenTruyCap);
            this.tabControlHT.Tabs.Add(this.tabNhatKyHeThong);
            this.tabControlHT.Visible = false;
            // 
            // tabControlPanel23
            // 
            this.tabControlPanel23.Controls.Add(this.labelX149);
            this.tabControlPanel23.Controls.Add(this.lblTitle);
            this.tabControlPanel23.Controls.Add(this.groupBox2);
            this.tabControlPanel23.Controls.Add(this.cbCanhBaoHH);
            this.tabControlPanel23.Controls.Add(this.cbNVLuuMatThe);
            this.tabControlPanel23.Controls.Add(this.cbNVTKDoanhThu);
            this.tabControlPanel23.Controls.Add(this.gbGioiHanBCDthu);
            this.tabControlPanel23.Controls.Add(this.labelX151);
            this.tabControlPanel23.Controls.Add(this.tbTienMatThe);
            this.tabControlPanel23.Controls.Add(this.labelX152);
            this.tabControlPanel23.Controls.Add(this.tbTotalSpace);
            this.tabControlPanel23.Controls.Add(this.labelX153);
            this.tabControlPanel23.Controls.Add(this.tbTicketSpace);
            this.tabControlPanel23.Controls.Add(this.labelX154);
            this.tabControlPanel23.Controls.Add(this.tbLimit);
            this.tabControlPanel23.Controls.Add(this.labelX155);
            this.tabControlPanel23.Controls.Add(this.tbNightLimit);
            this.tabControlPanel23.Controls.Add(this.labelX156);
            this.tabControlPanel23.Controls.Add(this.tbTitleReport);
            this.tabControlPanel23.Controls.Add(this.labelX157);
            this.tabControlPanel23.Controls.Add(this.qlLogo);
            this.tabControlPanel23.Controls.Add(this.btLuu);
            this.tabControlPanel23.Controls.Add(this.labelX158);
            this.tabControlPanel23.Controls.Add(this.labelX159);
            this.tabControlPanel23.Controls.Add(this.tbTen);
            this.tabControlPanel23.Controls.Add(this.labelX160);
            this.tabControlPanel23.Controls.Add(this.tbDuongDan);
            this.tabControlPanel23.Controls.Add(this.btThem);
            this.tabControlPanel23.Controls.Add(this.gridHopDen);
            this.tabControlPanel23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel23.Name = "tabControlPanel23";
            // 
            // tabControlPanel24
            // 
            this.tabControlPanel24.Controls.Add(this.labelX161);
            this.tabControlPanel24.Controls.Add(this.tbKNIP1);
            this.tabControlPanel24.Controls.Add(this.labelX162);
            this.tabControlPanel24.Controls.Add(this.tbKNIP2);
            this.tabControlPanel24.Controls.Add(this.labelX163);
            this.tabControlPanel24.Controls.Add(this.tbKNImg);
            this.tabControlPanel24.Controls.Add(this.labelX164);
            this.tabControlPanel24.Controls.Add(this.tbKNRFID1);
            this.tabControlPanel24.Controls.Add(this.labelX165);
            this.tabControlPanel24.Controls.Add(this.tbKNRFID2);
            this.tabControlPanel24.Controls.Add(this.labelX166);
            this.tabControlPanel24.Controls.Add(this.tbKNLED1);
            this.tabControlPanel24.Controls.Add(this.labelX167);
            this.tabControlPanel24.Controls.Add(this.tbKNLED2);
            this.tabControlPanel24.Controls.Add(this.labelX168);
            this.tabControlPanel24.Controls.Add(this.tbKNCam1);
            this.tabControlPanel24.Controls.Add(this.labelX169);
            this.tabControlPanel24.Controls.Add(this.tbKNCam2);
            this.tabControlPanel24.Controls.Add(this.labelX170);
            this.tabControlPanel24.Controls.Add(this.tbKNPortParie);
            this.tabControlPanel24.Controls.Add(this.labelX171);
            this.tabControlPanel24.Controls.Add(this.tbKNParie1);
            this.tabControlPanel24.Controls.Add(this.labelX172);
            this.tabControlPanel24.Controls.Add(this.tbKNParie2);
            this.tabControlPanel24.Controls.Add(this.labelX173);
            this.tabControlPanel24.Controls.Add(this.tbKNFolderRoot);
            this.tabControlPanel24.Controls.Add(this.labelX174);
            this.tabControlPanel24.Controls.Add(this.tbKNFolderUSB);
            this.tabControlPanel24.Controls.Add(this.labelX175);
            this.tabControlPanel24.Controls.Add(this.tbKNIO);
            this.tabControlPanel24.Controls.Add(this.labelX176);
            this.tabControlPanel24.Controls.Add(this.tbKNANPR);
            this.tabControlPanel24.Controls.Add(this.btLuuKN);
            this.tabControlPanel24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel24.Name = "tabControlPanel24";
            // 
            // tabControlPanel25
            // 
            this.tabControlPanel25.Controls.Add(this.labelX177);
            this.tabControlPanel25.Controls.Add(this.XRTim);
            this.tabControlPanel25.Controls.Add(this.labelX178);
            this.tabControlPanel25.Controls.Add(this.XRTuNgay);
            this.tabControlPanel25.Controls.Add(this.labelX179);
            this.tabControlPanel25.Controls.Add(this.XRDenNgay);
            this.tabControlPanel25.Controls.Add(this.btQLTienThu);
            this.tabControlPanel25.Controls.Add(this.btDSCapNhat);
            this.tabControlPanel25.Controls.Add(this.labelX180);
            this.tabControlPanel25.Controls.Add(this.XRGia);
            this.tabControlPanel25.Controls.Add(this.labelX181);
            this.tabControlPanel25.Controls.Add(this.XRNote);
            this.tabControlPanel25.Controls.Add(this.btCapNhat);
            this.tabControlPanel25.Controls.Add(this.buttonX2);
            this.tabControlPanel25.Controls.Add(this.GridViewR);
            this.tabControlPanel25.Controls.Add(this.pic01);
            this.tabControlPanel25.Controls.Add(this.pic02);
            this.tabControlPanel25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel25.Name = "tabControlPanel25";
            // 
            // tabControlPanel26
            // 
            this.tabControlPanel26.Controls.Add(this.labelX182);
            this.tabControlPanel26.Controls.Add(this.cbTaiKhoan);
            this.tabControlPanel26.Controls.Add(this.btLuuSec);
            this.tabControlPanel26.Controls.Add(this.treeViewSec);
            this.tabControlPanel26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel26.Name = "tabControlPanel26";
            // 
            // tabControlPanel27
            // 
            this.tabControlPanel27.Controls.Add(this.labelX183);
            this.tabControlPanel27.Controls.Add(this.datiNKbd);
            this.tabControlPanel27.Controls.Add(this.labelX184);
            this.tabControlPanel27.Controls.Add(this.datiNKkt);
            this.tabControlPanel27.Controls.Add(this.labelX185);
            this.tabControlPanel27.Controls.Add(this.cbNKThaoTac);
            this.tabControlPanel27.Controls.Add(this.labelX186);
            this.tabControlPanel27.Controls.Add(this.tbNKTim);
            this.tabControlPanel27.Controls.Add(this.butoNKXem);
            this.tabControlPanel27.Controls.Add(this.butoNKXemTc);
            this.tabControlPanel27.Controls.Add(this.butoNKExcel);
            this.tabControlPanel27.Controls.Add(this.dagrNK);
            this.tabControlPanel27.Controls.Add(this.labelX187);
            this.tabControlPanel27.Controls.Add(this.labeNKLoaiXL);
            this.tabControlPanel27.Controls.Add(this.labelX188);
            this.tabControlPanel27.Controls.Add(this.labeNKNXl);
            this.tabControlPanel27.Controls.Add(this.labelX189);
            this.tabControlPanel27.Controls.Add(this.labeNKNgay);
            this.tabControlPanel27.Controls.Add(this.labelX190);
            this.tabControlPanel27.Controls.Add(this.labeNKMay);
            this.tabControlPanel27.Controls.Add(this.labelX191);
            this.tabControlPanel27.Controls.Add(this.riteNKND);
            this.tabControlPanel27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel27.Name = "tabControlPanel27";
            // 
            // tabCauHinhCoBan
            // 
            this.tabCauHinhCoBan.AttachedControl = this.tabControlPanel23;
            this.tabCauHinhCoBan.Name = "tabCauHinhCoBan";
            this.tabCauHinhCoBan.Text = "Cấu hình cơ bản";
            this.tabCauHinhCoBan.Visible = false;
            this.tabCauHinhCoBan.Click += new System.EventHandler(this.tabCauHinhCoBan_Click);
            // 
            // tabCauHinhKetNoi
            // 
            this.tabCauHinhKetNoi.AttachedControl = this.tabControlPanel24;
            this.tabCauHinhKetNoi.Name = "tabCauHinhKetNoi";
            this.tabCauHinhKetNoi.Text = "Cấu hình kết nối";
            this.tabCauHinhKetNoi.Click += new System.EventHandler(this.tabCauHinhKetNoi_Click);
            // 
            // tabQuanLyTienThu
            // 
            this.tabQuanLyTienThu.AttachedControl = this.tabControlPanel25;
            this.tabQuanLyTienThu.Name = "tabQuanLyTienThu";
            this.tabQuanLyTienThu.Text = "Quản lý tiền thu";
            this.tabQuanLyTienThu.Visible = false;
            // 
            // tabPhanQuyenTruyCap
            // 
            this.tabPhanQuyenTruyCap.AttachedControl = this.tabControlPanel26;
            this.tabPhanQuyenTruyCap.Name = "tabPhanQuyenTruyCap";
            this.tabPhanQuyenTruyCap.Text = "Phân quyền truy cập";
            this.tabPhanQuyenTruyCap.Visible = false;
            this.tabPhanQuyenTruyCap.Click += new System.EventHandler(this.tabPhanQuyenTruyCap_Click);
            // 
            // tabNhatKyHeThong
            // 
            this.tabNhatKyHeThong.AttachedControl = this.tabControlPanel27;
            this.tabNhatKyHeThong.Name = "tabNhatKyHeThong";
            this.tabNhatKyHeThong.Text = "Nhật ký hệ thống";
            this.tabNhatKyHeThong.Visible = false;
            this.tabNhatKyHeThong.Click += new System.EventHandler(this.tabNhatKyHeThong_Click);
            // 
            // labelX149
            // 
            this.labelX149.Location = new System.Drawing.Point(10, 15);
            this.labelX149.Name = "labelX149";
            this.labelX149.Size = new System.Drawing.Size(95, 20);
            this.labelX149.Text = "Tiêu đề vé";
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(110, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(280, 22);
            this.lblTitle.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbtn_Free);
            this.groupBox2.Controls.Add(this.rbtn_EvleVan);
            this.groupBox2.Controls.Add(this.rbtn_Normal);
            this.groupBox2.Controls.Add(this.radioButton1);
            this.groupBox2.Location = new System.Drawing.Point(10, 45);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(390, 80);
            this.groupBox2.Text = "Cách tính tiền";
            // 
            // rbtn_Free
            // 
            this.rbtn_Free.Location = new System.Drawing.Point(10, 22);
            this.rbtn_Free.Name = "rbtn_Free";
            this.rbtn_Free.Size = new System.Drawing.Size(104, 22);
            this.rbtn_Free.TabIndex = 0;
            this.rbtn_Free.Text = "Miễn phí";
            // 
            // rbtn_EvleVan
            // 
            this.rbtn_EvleVan.Location = new System.Drawing.Point(120, 22);
            this.rbtn_EvleVan.Name = "rbtn_EvleVan";
            this.rbtn_EvleVan.Size = new System.Drawing.Size(114, 22);
            this.rbtn_EvleVan.TabIndex = 1;
            this.rbtn_EvleVan.Text = "Công văn";
            // 
            // rbtn_Normal
            // 
            this.rbtn_Normal.Location = new System.Drawing.Point(10, 48);
            this.rbtn_Normal.Name = "rbtn_Normal";
            this.rbtn_Normal.Size = new System.Drawing.Size(104, 22);
            this.rbtn_Normal.TabIndex = 2;
            this.rbtn_Normal.Text = "Lũy tiến";
            // 
            // radioButton1
            // 
            this.radioButton1.Location = new System.Drawing.Point(120, 48);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(114, 22);
            this.radioButton1.TabIndex = 3;
            this.radioButton1.Text = "Tổng hợp";
            // 
            // cbCanhBaoHH
            // 
            this.cbCanhBaoHH.Location = new System.Drawing.Point(10, 135);
            this.cbCanhBaoHH.Name = "cbCanhBaoHH";
            this.cbCanhBaoHH.Size = new System.Drawing.Size(380, 22);
            this.cbCanhBaoHH.TabIndex = 1;
            this.cbCanhBaoHH.Text = "Cảnh báo vé tháng hết hạn";
            // 
            // cbNVLuuMatThe
            // 
            this.cbNVLuuMatThe.Location = new System.Drawing.Point(10, 163);
            this.cbNVLuuMatThe.Name = "cbNVLuuMatThe";
            this.cbNVLuuMatThe.Size = new System.Drawing.Size(380, 22);
            this.cbNVLuuMatThe.TabIndex = 2;
            this.cbNVLuuMatThe.Text = "Nhân viên được lưu mất thẻ";
            // 
            // cbNVTKDoanhThu
            // 
            this.cbNVTKDoanhThu.Location = new System.Drawing.Point(10, 191);
            this.cbNVTKDoanhThu.Name = "cbNVTKDoanhThu";
            this.cbNVTKDoanhThu.Size = new System.Drawing.Size(380, 22);
            this.cbNVTKDoanhThu.TabIndex = 3;
            this.cbNVTKDoanhThu.Text = "Nhân viên được xem doanh thu";
            this.cbNVTKDoanhThu.CheckedChanged += new System.EventHandler(this.cbNVTKDoanhThu_CheckedChanged);
            // 
            // gbGioiHanBCDthu
            // 
            this.gbGioiHanBCDthu.Controls.Add(this.rkGioiHanBC);
            this.gbGioiHanBCDthu.Controls.Add(this.rGioiHanBC);
            this.gbGioiHanBCDthu.Controls.Add(this.labelX150);
            this.gbGioiHanBCDthu.Controls.Add(this.tbSoNgayGH);
            this.gbGioiHanBCDthu.Location = new System.Drawing.Point(10, 220);
            this.gbGioiHanBCDthu.Name = "gbGioiHanBCDthu";
            this.gbGioiHanBCDthu.Size = new System.Drawing.Size(390, 90);
            this.gbGioiHanBCDthu.Text = "Giới hạn báo cáo doanh thu";
            this.gbGioiHanBCDthu.Enter += new System.EventHandler(this.gbGioiHanBCDthu_Enter);
            // 
            // rkGioiHanBC
            // 
            this.rkGioiHanBC.Checked = true;
            this.rkGioiHanBC.Location = new System.Drawing.Point(10, 22);
            this.rkGioiHanBC.Name = "rkGioiHanBC";
            this.rkGioiHanBC.Size = new System.Drawing.Size(144, 22);
            this.rkGioiHanBC.TabIndex = 0;
            this.rkGioiHanBC.Text = "Không giới hạn";
            // 
            // rGioiHanBC
            // 
            this.rGioiHanBC.Location = new System.Drawing.Point(10, 52);
            this.rGioiHanBC.Name = "rGioiHanBC";
            this.rGioiHanBC.Size = new System.Drawing.Size(104, 22);
            this.rGioiHanBC.TabIndex = 1;
            this.rGioiHanBC.Text = "Giới hạn";
            // 
            // labelX150
            // 
            this.labelX150.Location = new System.Drawing.Point(120, 55);
            this.labelX150.Name = "labelX150";
            this.labelX150.Size = new System.Drawing.Size(66, 20);
            this.labelX150.Text = "Số ngày";
            // 
            // tbSoNgayGH
            // 
            this.tbSoNgayGH.Location = new System.Drawing.Point(190, 52);
            this.tbSoNgayGH.Name = "tbSoNgayGH";
            this.tbSoNgayGH.Size = new System.Drawing.Size(74, 22);
            this.tbSoNgayGH.TabIndex = 2;
            // 
            // labelX151
            // 
            this.labelX151.Location = new System.Drawing.Point(430, 15);
            this.labelX151.Name = "labelX151";
            this.labelX151.Size = new System.Drawing.Size(125, 20);
            this.labelX151.Text = "Tiền mất thẻ";
            // 
            // tbTienMatThe
            // 
            this.tbTienMatThe.Location = new System.Drawing.Point(560, 12);
            this.tbTienMatThe.Name = "tbTienMatThe";
            this.tbTienMatThe.Size = new System.Drawing.Size(170, 22);
            this.tbTienMatThe.TabIndex = 4;
            // 
            // labelX152
            // 
            this.labelX152.Location = new System.Drawing.Point(430, 43);
            this.labelX152.Name = "labelX152";
            this.labelX152.Size = new System.Drawing.Size(125, 20);
            this.labelX152.Text = "Sức chứa";
            // 
            // tbTotalSpace
            // 
            this.tbTotalSpace.Location = new System.Drawing.Point(560, 40);
            this.tbTotalSpace.Name = "tbTotalSpace";
            this.tbTotalSpace.Size = new System.Drawing.Size(170, 22);
            this.tbTotalSpace.TabIndex = 5;
            // 
            // labelX153
            // 
            this.labelX153.Location = new System.Drawing.Point(430, 71);
            this.labelX153.Name = "labelX153";
            this.labelX153.Size = new System.Drawing.Size(125, 20);
            this.labelX153.Text = "Sức chứa vé tháng";
            // 
            // tbTicketSpace
            // 
            this.tbTicketSpace.Location = new System.Drawing.Point(560, 68);
            this.tbTicketSpace.Name = "tbTicketSpace";
            this.tbTicketSpace.Size = new System.Drawing.Size(170, 22);
            this.tbTicketSpace.TabIndex = 6;
            // 
            // labelX154
            // 
            this.labelX154.Location = new System.Drawing.Point(430, 99);
            this.labelX154.Name = "labelX154";
            this.labelX154.Size = new System.Drawing.Size(125, 20);
            this.labelX154.Text = "Hạn mức vé tháng";
            // 
            // tbLimit
            // 
            this.tbLimit.Location = new System.Drawing.Point(560, 96);
            this.tbLimit.Name = "tbLimit";
            this.tbLimit.Size = new System.Drawing.Size(170, 22);
            this.tbLimit.TabIndex = 7;
            // 
            // labelX155
            // 
            this.labelX155.Location = new System.Drawing.Point(430, 127);
            this.labelX155.Name = "labelX155";
            this.labelX155.Size = new System.Drawing.Size(125, 20);
            this.labelX155.Text = "Hạn mức qua đêm";
            // 
            // tbNightLimit
            // 
            this.tbNightLimit.Location = new System.Drawing.Point(560, 124);
            this.tbNightLimit.Name = "tbNightLimit";
            this.tbNightLimit.Size = new System.Drawing.Size(170, 22);
            this.tbNightLimit.TabIndex = 8;
            // 
            // labelX156
            // 
            this.labelX156.Location = new System.Drawing.Point(430, 155);
            this.labelX156.Name = "labelX156";
            this.labelX156.Size = new System.Drawing.Size(125, 20);
            this.labelX156.Text = "Tiêu đề báo cáo";
            // 
            // tbTitleReport
            // 
            this.tbTitleReport.Location = new System.Drawing.Point(560, 152);
            this.tbTitleReport.Name = "tbTitleReport";
            this.tbTitleReport.Size = new System.Drawing.Size(250, 22);
            this.tbTitleReport.TabIndex = 9;
            // 
            // labelX157
            // 
            this.labelX157.Location = new System.Drawing.Point(430, 183);
            this.labelX157.Name = "labelX157";
            this.labelX157.Size = new System.Drawing.Size(125, 20);
            this.labelX157.Text = "Logo (chuột phải)";
            // 
            // qlLogo
            // 
            this.qlLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.qlLogo.Location = new System.Drawing.Point(560, 180);
            this.qlLogo.Name = "qlLogo";
            this.qlLogo.Size = new System.Drawing.Size(200, 120);
            this.qlLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.qlLogo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.qlLogo_MouseClick);
            // 
            // btLuu
            // 
            this.btLuu.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btLuu.Location = new System.Drawing.Point(560, 310);
            this.btLuu.Name = "btLuu";
            this.btLuu.Size = new System.Drawing.Size(100, 26);
            this.btLuu.TabIndex = 10;
            this.btLuu.Text = "Lưu";
            this.btLuu.Click += new System.EventHandler(this.btLuu_Click);
            // 
            // labelX158
            // 
            this.labelX158.Location = new System.Drawing.Point(870, 12);
            this.labelX158.Name = "labelX158";
            this.labelX158.Size = new System.Drawing.Size(200, 20);
            this.labelX158.Text = "Hộp đen";
            // 
            // labelX159
            // 
            this.labelX159.Location = new System.Drawing.Point(870, 43);
            this.labelX159.Name = "labelX159";
            this.labelX159.Size = new System.Drawing.Size(75, 20);
            this.labelX159.Text = "Tên";
            // 
            // tbTen
            // 
            this.tbTen.Location = new System.Drawing.Point(950, 40);
            this.tbTen.Name = "tbTen";
            this.tbTen.Size = new System.Drawing.Size(250, 22);
            this.tbTen.TabIndex = 11;
            // 
            // labelX160
            // 
            this.labelX160.Location = new System.Drawing.Point(870, 71);
            this.labelX160.Name = "labelX160";
            this.labelX160.Size = new System.Drawing.Size(75, 20);
            this.labelX160.Text = "Đường dẫn";
            // 
            // tbDuongDan
            // 
            this.tbDuongDan.Location = new System.Drawing.Point(950, 68);
            this.tbDuongDan.Name = "tbDuongDan";
            this.tbDuongDan.Size = new System.Drawing.Size(250, 22);
            this.tbDuongDan.TabIndex = 12;
            // 
            // btThem
            // 
            this.btThem.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btThem.Location = new System.Drawing.Point(950, 96);
            this.btThem.Name = "btThem";
            this.btThem.Size = new System.Drawing.Size(90, 26);
            this.btThem.TabIndex = 13;
            this.btThem.Text = "Thêm";
            this.btThem.Click += new System.EventHandler(this.btThem_Click);
            // 
            // gridHopDen
            // 
            this.gridHopDen.AllowUserToAddRows = false;
            this.gridHopDen.AllowUserToDeleteRows = false;
            this.gridHopDen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridHopDen.Location = new System.Drawing.Point(870, 131);
            this.gridHopDen.Name = "gridHopDen";
            this.gridHopDen.ReadOnly = true;
            this.gridHopDen.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridHopDen.Size = new System.Drawing.Size(460, 300);
            this.gridHopDen.TabIndex = 14;
            this.gridHopDen.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridHopDen_KeyDown);
            // 
            // labelX161
            // 
            this.labelX161.Location = new System.Drawing.Point(10, 15);
            this.labelX161.Name = "labelX161";
            this.labelX161.Size = new System.Drawing.Size(115, 20);
            this.labelX161.Text = "Máy chủ 1";
            // 
            // tbKNIP1
            // 
            this.tbKNIP1.Location = new System.Drawing.Point(130, 12);
            this.tbKNIP1.Name = "tbKNIP1";
            this.tbKNIP1.Size = new System.Drawing.Size(200, 22);
            this.tbKNIP1.TabIndex = 0;
            // 
            // labelX162
            // 
            this.labelX162.Location = new System.Drawing.Point(10, 43);
            this.labelX162.Name = "labelX162";
            this.labelX162.Size = new System.Drawing.Size(115, 20);
            this.labelX162.Text = "Máy chủ 2";
            // 
            // tbKNIP2
            // 
            this.tbKNIP2.Location = new System.Drawing.Point(130, 40);
            this.tbKNIP2.Name = "tbKNIP2";
            this.tbKNIP2.Size = new System.Drawing.Size(200, 22);
            this.tbKNIP2.TabIndex = 1;
            // 
            // labelX163
            // 
            this.labelX163.Location = new System.Drawing.Point(10, 71);
            this.labelX163.Name = "labelX163";
            this.labelX163.Size = new System.Drawing.Size(115, 20);
            this.labelX163.Text = "Thư mục hình";
            // 
            // tbKNImg
            // 
            this.tbKNImg.Location = new System.Drawing.Point(130, 68);
            this.tbKNImg.Name = "tbKNImg";
            this.tbKNImg.Size = new System.Drawing.Size(200, 22);
            this.tbKNImg.TabIndex = 2;
            // 
            // labelX164
            // 
            this.labelX164.Location = new System.Drawing.Point(10, 99);
            this.labelX164.Name = "labelX164";
            this.labelX164.Size = new System.Drawing.Size(115, 20);
            this.labelX164.Text = "RFID 1 (COM)";
            // 
            // tbKNRFID1
            // 
            this.tbKNRFID1.Location = new System.Drawing.Point(130, 96);
            this.tbKNRFID1.Name = "tbKNRFID1";
            this.tbKNRFID1.Size = new System.Drawing.Size(200, 22);
            this.tbKNRFID1.TabIndex = 3;
            // 
            // labelX165
            // 
            this.labelX165.Location = new System.Drawing.Point(10, 127);
            this.labelX165.Name = "labelX165";
            this.labelX165.Size = new System.Drawing.Size(115, 20);
            this.labelX165.Text = "RFID 2 (COM)";
            // 
            // tbKNRFID2
            // 
            this.tbKNRFID2.Location = new System.Drawing.Point(130, 124);
            this.tbKNRFID2.Name = "tbKNRFID2";
            this.tbKNRFID2.Size = new System.Drawing.Size(200, 22);
            this.tbKNRFID2.TabIndex = 4;
            // 
            // labelX166
            // 
            this.labelX166.Location = new System.Drawing.Point(10, 155);
            this.labelX166.Name = "labelX166";
            this.labelX166.Size = new System.Drawing.Size(115, 20);
            this.labelX166.Text = "LED 1 (COM)";
            // 
            // tbKNLED1
            // 
            this.tbKNLED1.Location = new System.Drawing.Point(130, 152);
            this.tbKNLED1.Name = "tbKNLED1";
            this.tbKNLED1.Size = new System.Drawing.Size(200, 22);
            this.tbKNLED1.TabIndex = 5;
            // 
            // labelX167
            // 
            this.labelX167.Location = new System.Drawing.Point(10, 183);
            this.labelX167.Name = "labelX167";
            this.labelX167.Size = new System.Drawing.Size(115, 20);
            this.labelX167.Text = "LED 2 (COM)";
            // 
            // tbKNLED2
            // 
            this.tbKNLED2.Location = new System.Drawing.Point(130, 180);
            this.tbKNLED2.Name = "tbKNLED2";
            this.tbKNLED2.Size = new System.Drawing.Size(200, 22);
            this.tbKNLED2.TabIndex = 6;
            // 
            // labelX168
            // 
            this.labelX168.Location = new System.Drawing.Point(10, 211);
            this.labelX168.Name = "labelX168";
            this.labelX168.Size = new System.Drawing.Size(115, 20);
            this.labelX168.Text = "Camera 1";
            // 
            // tbKNCam1
            // 
            this.tbKNCam1.Location = new System.Drawing.Point(130, 208);
            this.tbKNCam1.Name = "tbKNCam1";
            this.tbKNCam1.Size = new System.Drawing.Size(200, 22);
            this.tbKNCam1.TabIndex = 7;
            // 
            // labelX169
            // 
            this.labelX169.Location = new System.Drawing.Point(360, 15);
            this.labelX169.Name = "labelX169";
            this.labelX169.Size = new System.Drawing.Size(115, 20);
            this.labelX169.Text = "Camera 2";
            // 
            // tbKNCam2
            // 
            this.tbKNCam2.Location = new System.Drawing.Point(480, 12);
            this.tbKNCam2.Name = "tbKNCam2";
            this.tbKNCam2.Size = new System.Drawing.Size(200, 22);
            this.tbKNCam2.TabIndex = 8;
            // 
            // labelX170
            // 
            this.labelX170.Location = new System.Drawing.Point(360, 43);
            this.labelX170.Name = "labelX170";
            this.labelX170.Size = new System.Drawing.Size(115, 20);
            this.labelX170.Text = "Cổng barie";
            // 
            // tbKNPortParie
            // 
            this.tbKNPortParie.Location = new System.Drawing.Point(480, 40);
            this.tbKNPortParie.Name = "tbKNPortParie";
            this.tbKNPortParie.Size = new System.Drawing.Size(200, 22);
            this.tbKNPortParie.TabIndex = 9;
            // 
            // labelX171
            // 
            this.labelX171.Location = new System.Drawing.Point(360, 71);
            this.labelX171.Name = "labelX171";
            this.labelX171.Size = new System.Drawing.Size(115, 20);
            this.labelX171.Text = "Barie 1";
            // 
            // tbKNParie1
            // 
            this.tbKNParie1.Location = new System.Drawing.Point(480, 68);
            this.tbKNParie1.Name = "tbKNParie1";
            this.tbKNParie1.Size = new System.Drawing.Size(200, 22);
            this.tbKNParie1.TabIndex = 10;
            // 
            // labelX172
            // 
            this.labelX172.Location = new System.Drawing.Point(360, 99);
            this.labelX172.Name = "labelX172";
            this.labelX172.Size = new System.Drawing.Size(115, 20);
            this.labelX172.Text = "Barie 2";
            // 
            // tbKNParie2
            // 
            this.tbKNParie2.Location = new System.Drawing.Point(480, 96);
            this.tbKNParie2.Name = "tbKNParie2";
            this.tbKNParie2.Size = new System.Drawing.Size(200, 22);
            this.tbKNParie2.TabIndex = 11;
            // 
            // labelX173
            // 
            this.labelX173.Location = new System.Drawing.Point(360, 127);
            this.labelX173.Name = "labelX173";
            this.labelX173.Size = new System.Drawing.Size(115, 20);
            this.labelX173.Text = "Thư mục gốc";
            // 
            // tbKNFolderRoot
            // 
            this.tbKNFolderRoot.Location = new System.Drawing.Point(480, 124);
            this.tbKNFolderRoot.Name = "tbKNFolderRoot";
            this.tbKNFolderRoot.Size = new System.Drawing.Size(200, 22);
            this.tbKNFolderRoot.TabIndex = 12;
            // 
            // labelX174
            // 
            this.labelX174.Location = new System.Drawing.Point(360, 155);
            this.labelX174.Name = "labelX174";
            this.labelX174.Size = new System.Drawing.Size(115, 20);
            this.labelX174.Text = "Thư mục USB";
            // 
            // tbKNFolderUSB
            // 
            this.tbKNFolderUSB.Location = new System.Drawing.Point(480, 152);
            this.tbKNFolderUSB.Name = "tbKNFolderUSB";
            this.tbKNFolderUSB.Size = new System.Drawing.Size(200, 22);
            this.tbKNFolderUSB.TabIndex = 13;
            // 
            // labelX175
            // 
            this.labelX175.Location = new System.Drawing.Point(360, 183);
            this.labelX175.Name = "labelX175";
            this.labelX175.Size = new System.Drawing.Size(115, 20);
            this.labelX175.Text = "Vào/Ra";
            // 
            // tbKNIO
            // 
            this.tbKNIO.Location = new System.Drawing.Point(480, 180);
            this.tbKNIO.Name = "tbKNIO";
            this.tbKNIO.Size = new System.Drawing.Size(200, 22);
            this.tbKNIO.TabIndex = 14;
            // 
            // labelX176
            // 
            this.labelX176.Location = new System.Drawing.Point(360, 211);
            this.labelX176.Name = "labelX176";
            this.labelX176.Size = new System.Drawing.Size(115, 20);
            this.labelX176.Text = "ANPR";
            // 
            // tbKNANPR
            // 
            this.tbKNANPR.Location = new System.Drawing.Point(480, 208);
            this.tbKNANPR.Name = "tbKNANPR";
            this.tbKNANPR.Size = new System.Drawing.Size(200, 22);
            this.tbKNANPR.TabIndex = 15;
            // 
            // btLuuKN
            // 
            this.btLuuKN.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btLuuKN.Location = new System.Drawing.Point(480, 246);
            this.btLuuKN.Name = "btLuuKN";
            this.btLuuKN.Size = new System.Drawing.Size(100, 26);
            this.btLuuKN.TabIndex = 16;
            this.btLuuKN.Text = "Lưu";
            this.btLuuKN.Click += new System.EventHandler(this.btLuuKN_Click);
            // 
            // labelX177
            // 
            this.labelX177.Location = new System.Drawing.Point(10, 15);
            this.labelX177.Name = "labelX177";
            this.labelX177.Size = new System.Drawing.Size(106, 20);
            this.labelX177.Text = "Mã thẻ/Biển số";
            // 
            // XRTim
            // 
            this.XRTim.Location = new System.Drawing.Point(120, 12);
            this.XRTim.Name = "XRTim";
            this.XRTim.Size = new System.Drawing.Size(154, 22);
            this.XRTim.TabIndex = 0;
            // 
            // labelX178
            // 
            this.labelX178.Location = new System.Drawing.Point(280, 15);
            this.labelX178.Name = "labelX178";
            this.labelX178.Size = new System.Drawing.Size(61, 20);
            this.labelX178.Text = "Từ ngày";
            // 
            // XRTuNgay
            // 
            this.XRTuNgay.CustomFormat = "dd/MM/yyyy";
            this.XRTuNgay.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.XRTuNgay.Location = new System.Drawing.Point(345, 12);
            this.XRTuNgay.Name = "XRTuNgay";
            this.XRTuNgay.Size = new System.Drawing.Size(114, 22);
            this.XRTuNgay.TabIndex = 1;
            // 
            // labelX179
            // 
            this.labelX179.Location = new System.Drawing.Point(465, 15);
            this.labelX179.Name = "labelX179";
            this.labelX179.Size = new System.Drawing.Size(66, 20);
            this.labelX179.Text = "Đến ngày";
            // 
            // XRDenNgay
            // 
            this.XRDenNgay.CustomFormat = "dd/MM/yyyy";
            this.XRDenNgay.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.XRDenNgay.Location = new System.Drawing.Point(535, 12);
            this.XRDenNgay.Name = "XRDenNgay";
            this.XRDenNgay.Size = new System.Drawing.Size(114, 22);
            this.XRDenNgay.TabIndex = 2;
            // 
            // btQLTienThu
            // 
            this.btQLTienThu.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btQLTienThu.Location = new System.Drawing.Point(655, 10);
            this.btQLTienThu.Name = "btQLTienThu";
            this.btQLTienThu.Size = new System.Drawing.Size(74, 26);
            this.btQLTienThu.TabIndex = 3;
            this.btQLTienThu.Text = "Tìm";
            this.btQLTienThu.Click += new System.EventHandler(this.btQLTienThu_Click);
            // 
            // btDSCapNhat
            // 
            this.btDSCapNhat.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btDSCapNhat.Location = new System.Drawing.Point(735, 10);
            this.btDSCapNhat.Name = "btDSCapNhat";
            this.btDSCapNhat.Size = new System.Drawing.Size(194, 26);
            this.btDSCapNhat.TabIndex = 4;
            this.btDSCapNhat.Text = "Excel danh sách điều chỉnh";
            this.btDSCapNhat.Click += new System.EventHandler(this.btDSCapNhat_Click);
            // 
            // labelX180
            // 
            this.labelX180.Location = new System.Drawing.Point(10, 47);
            this.labelX180.Name = "labelX180";
            this.labelX180.Size = new System.Drawing.Size(106, 20);
            this.labelX180.Text = "Giá mới";
            // 
            // XRGia
            // 
            this.XRGia.Location = new System.Drawing.Point(120, 44);
            this.XRGia.Name = "XRGia";
            this.XRGia.Size = new System.Drawing.Size(154, 22);
            this.XRGia.TabIndex = 5;
            // 
            // labelX181
            // 
            this.labelX181.Location = new System.Drawing.Point(280, 47);
            this.labelX181.Name = "labelX181";
            this.labelX181.Size = new System.Drawing.Size(61, 20);
            this.labelX181.Text = "Ghi chú";
            // 
            // XRNote
            // 
            this.XRNote.Location = new System.Drawing.Point(345, 44);
            this.XRNote.Name = "XRNote";
            this.XRNote.Size = new System.Drawing.Size(304, 22);
            this.XRNote.TabIndex = 6;
            // 
            // btCapNhat
            // 
            this.btCapNhat.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btCapNhat.Location = new System.Drawing.Point(655, 42);
            this.btCapNhat.Name = "btCapNhat";
            this.btCapNhat.Size = new System.Drawing.Size(144, 26);
            this.btCapNhat.TabIndex = 7;
            this.btCapNhat.Text = "Cập nhật tiền thu";
            this.btCapNhat.Click += new System.EventHandler(this.btCapNhat_Click);
            // 
            // buttonX2
            // 
            this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX2.Location = new System.Drawing.Point(805, 42);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new System.Drawing.Size(164, 26);
            this.buttonX2.TabIndex = 8;
            this.buttonX2.Text = "Cập nhật tiền mất thẻ";
            this.buttonX2.Click += new System.EventHandler(this.buttonX2_Click);
            // 
            // GridViewR
            // 
            this.GridViewR.AllowUserToAddRows = false;
            this.GridViewR.AllowUserToDeleteRows = false;
            this.GridViewR.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridViewR.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GridViewR_id,
            this.GridViewR_digit,
            this.GridViewR_timestart,
            this.GridViewR_timeend,
            this.GridViewR_cost,
            this.GridViewR_costbefore,
            this.GridViewR_note,
            this.GridViewR_account,
            this.matthetienthu,
            this.GridViewR_dateupdate,
            this.GridViewR_computer});
            this.GridViewR.Location = new System.Drawing.Point(10, 78);
            this.GridViewR.Name = "GridViewR";
            this.GridViewR.ReadOnly = true;
            this.GridViewR.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridViewR.Size = new System.Drawing.Size(900, 532);
            this.GridViewR.TabIndex = 9;
            this.GridViewR.SelectionChanged += new System.EventHandler(this.GridViewR_SelectionChanged);
            this.GridViewR.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.GridViewR_CellFormatting);
            // 
            // GridViewR_id
            // 
            this.GridViewR_id.DataPropertyName = "id";
            this.GridViewR_id.HeaderText = "Mã thẻ";
            this.GridViewR_id.Name = "GridViewR_id";
            this.GridViewR_id.Width = 90;
            // 
            // GridViewR_digit
            // 
            this.GridViewR_digit.DataPropertyName = "digit";
            this.GridViewR_digit.HeaderText = "Biển số";
            this.GridViewR_digit.Name = "GridViewR_digit";
            this.GridViewR_digit.Width = 90;
            // 
            // GridViewR_timestart
            // 
            this.GridViewR_timestart.DataPropertyName = "timestart";
            this.GridViewR_timestart.HeaderText = "Giờ vào";
            this.GridViewR_timestart.Name = "GridViewR_timestart";
            this.GridViewR_timestart.Width = 120;
            // 
            // GridViewR_timeend
            // 
            this.GridViewR_timeend.DataPropertyName = "timeend";
            this.GridViewR_timeend.HeaderText = "Giờ ra";
            this.GridViewR_timeend.Name = "GridViewR_timeend";
            this.GridViewR_timeend.Width = 120;
            // 
            // GridViewR_cost
            // 
            this.GridViewR_cost.DataPropertyName = "cost";
            this.GridViewR_cost.HeaderText = "Tiền";
            this.GridViewR_cost.Name = "GridViewR_cost";
            this.GridViewR_cost.Width = 70;
            // 
            // GridViewR_costbefore
            // 
            this.GridViewR_costbefore.DataPropertyName = "costbefore";
            this.GridViewR_costbefore.HeaderText = "Tiền trước";
            this.GridViewR_costbefore.Name = "GridViewR_costbefore";
            this.GridViewR_costbefore.Width = 70;
            // 
            // GridViewR_note
            // 
            this.GridViewR_note.DataPropertyName = "note";
            this.GridViewR_note.HeaderText = "Ghi chú";
            this.GridViewR_note.Name = "GridViewR_note";
            this.GridViewR_note.Width = 120;
            // 
            // GridViewR_account
            // 
            this.GridViewR_account.DataPropertyName = "account";
            this.GridViewR_account.HeaderText = "Người sửa";
            this.GridViewR_account.Name = "GridViewR_account";
            this.GridViewR_account.Width = 90;
            // 
            // matthetienthu
            // 
            this.matthetienthu.DataPropertyName = "matthe";
            this.matthetienthu.HeaderText = "Mất thẻ";
            this.matthetienthu.Name = "matthetienthu";
            this.matthetienthu.Width = 70;
            // 
            // GridViewR_dateupdate
            // 
            this.GridViewR_dateupdate.DataPropertyName = "dateupdate";
            this.GridViewR_dateupdate.HeaderText = "Ngày sửa";
            this.GridViewR_dateupdate.Name = "GridViewR_dateupdate";
            this.GridViewR_dateupdate.Width = 120;
            // 
            // GridViewR_computer
            // 
            this.GridViewR_computer.DataPropertyName = "computer";
            this.GridViewR_computer.HeaderText = "Máy";
            this.GridViewR_computer.Name = "GridViewR_computer";
            this.GridViewR_computer.Width = 90;
            // 
            // pic01
            // 
            this.pic01.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic01.Location = new System.Drawing.Point(920, 78);
            this.pic01.Name = "pic01";
            this.pic01.Size = new System.Drawing.Size(410, 260);
            this.pic01.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // pic02
            // 
            this.pic02.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic02.Location = new System.Drawing.Point(920, 348);
            this.pic02.Name = "pic02";
            this.pic02.Size = new System.Drawing.Size(410, 260);
            this.pic02.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // labelX182
            // 
            this.labelX182.Location = new System.Drawing.Point(10, 15);
            this.labelX182.Name = "labelX182";
            this.labelX182.Size = new System.Drawing.Size(76, 20);
            this.labelX182.Text = "Tài khoản";
            // 
            // cbTaiKhoan
            // 
            this.cbTaiKhoan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTaiKhoan.Location = new System.Drawing.Point(90, 12);
            this.cbTaiKhoan.Name = "cbTaiKhoan";
            this.cbTaiKhoan.Size = new System.Drawing.Size(244, 22);
            this.cbTaiKhoan.TabIndex = 0;
            this.cbTaiKhoan.SelectedValueChanged += new System.EventHandler(this.cbTaiKhoan_SelectedValueChanged);
            // 
            // btLuuSec
            // 
            this.btLuuSec.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btLuuSec.Location = new System.Drawing.Point(340, 10);
            this.btLuuSec.Name = "btLuuSec";
            this.btLuuSec.Size = new System.Drawing.Size(84, 26);
            this.btLuuSec.TabIndex = 1;
            this.btLuuSec.Text = "Lưu";
            this.btLuuSec.Click += new System.EventHandler(this.btLuuSec_Click);
            // 
            // treeViewSec
            // 
            this.treeViewSec.CheckBoxes = true;
            this.treeViewSec.Location = new System.Drawing.Point(10, 45);
            this.treeViewSec.Name = "treeViewSec";
            treeNode1.Name = "Node11";
            treeNode1.Tag = ";11";
            treeNode1.Text = "Thông tin nhân sự";
            treeNode2.Name = "Node12";
            treeNode2.Tag = ";12";
            treeNode2.Text = "Đo bảng chấm công";
            treeNode3.Name = "Node1";
            treeNode3.Tag = ";1";
            treeNode3.Text = "Quản lý nhân sự";
            treeNode4.Name = "Node21";
            treeNode4.Tag = ";21";
            treeNode4.Text = "Thống kê doanh thu";
            treeNode5.Name = "Node22";
            treeNode5.Tag = ";22";
            treeNode5.Text = "Công thức tính tiền";
            treeNode6.Name = "Node2";
            treeNode6.Tag = ";2";
            treeNode6.Text = "Quản lý doanh thu";
            treeNode7.Name = "Node31";
            treeNode7.Tag = ";31";
            treeNode7.Text = "Quản lý thẻ xe";
            treeNode8.Name = "Node32";
            treeNode8.Tag = ";32";
            treeNode8.Text = "Quản lý loại xe";
            treeNode9.Name = "Node33";
            treeNode9.Tag = ";33";
            treeNode9.Text = "Kích hoạt kho thẻ";
            treeNode10.Name = "Node3";
            treeNode10.Tag = ";3";
            treeNode10.Text = "Quản lý thẻ xe";
            treeNode11.Name = "Node41";
            treeNode11.Tag = ";41";
            treeNode11.Text = "Nhật ký vé tháng";
            treeNode12.Name = "Node42";
            treeNode12.Tag = ";42";
            treeNode12.Text = "Quản lý vé tháng";
            treeNode13.Name = "Node43";
            treeNode13.Tag = ";43";
            treeNode13.Text = "Gia hạn vé tháng";
            treeNode14.Name = "Node44";
            treeNode14.Tag = ";44";
            treeNode14.Text = "Mất thẻ tháng";
            treeNode15.Name = "Node45";
            treeNode15.Tag = ";45";
            treeNode15.Text = "Khóa thẻ tháng";
            treeNode16.Name = "Node4";
            treeNode16.Tag = ";4";
            treeNode16.Text = "Quản lý vé tháng";
            treeNode17.Name = "Node51";
            treeNode17.Tag = ";51";
            treeNode17.Text = "Cấu hình cơ bản";
            treeNode18.Name = "Node52";
            treeNode18.Tag = ";52";
            treeNode18.Text = "Quản lý tiền thu";
            treeNode19.Name = "Node53";
            treeNode19.Tag = ";53";
            treeNode19.Text = "Phân quyền truy cập";
            treeNode20.Name = "Node54";
            treeNode20.Tag = ";54";
            treeNode20.Text = "Nhật ký hệ thống";
            treeNode21.Name = "Node5";
            treeNode21.Tag = ";5";
            treeNode21.Text = "Quản lý hệ thống";
            treeNode22.Name = "Node61";
            treeNode22.Tag = ";61";
            treeNode22.Text = "Thiết lập ra vào";
            treeNode23.Name = "Node62";
            treeNode23.Tag = ";62";
            treeNode23.Text = "Tra cứu ra vào";
            treeNode24.Name = "Node63";
            treeNode24.Tag = ";63";
            treeNode24.Text = "Tra cứu vé tháng ra vào";
            treeNode25.Name = "Node64";
            treeNode25.Tag = ";64";
            treeNode25.Text = "Xem hộp đen";
            treeNode26.Name = "Node6";
            treeNode26.Tag = ";6";
            treeNode26.Text = "Quản lý xe vào ra";
            this.treeViewSec.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
                        treeNode3,
                        treeNode6,
                        treeNode10,
                        treeNode16,
                        treeNode21,
                        treeNode26});
            this.treeViewSec.Size = new System.Drawing.Size(500, 565);
            this.treeViewSec.TabIndex = 2;
            this.treeViewSec.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewSec_AfterCheck);
            // 
            // labelX183
            // 
            this.labelX183.Location = new System.Drawing.Point(10, 15);
            this.labelX183.Name = "labelX183";
            this.labelX183.Size = new System.Drawing.Size(26, 20);
            this.labelX183.Text = "Từ";
            // 
            // datiNKbd
            // 
            this.datiNKbd.CustomFormat = "dd/MM/yyyy";
            this.datiNKbd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datiNKbd.Location = new System.Drawing.Point(40, 12);
            this.datiNKbd.Name = "datiNKbd";
            this.datiNKbd.Size = new System.Drawing.Size(104, 22);
            this.datiNKbd.TabIndex = 0;
            // 
            // labelX184
            // 
            this.labelX184.Location = new System.Drawing.Point(150, 15);
            this.labelX184.Name = "labelX184";
            this.labelX184.Size = new System.Drawing.Size(31, 20);
            this.labelX184.Text = "Đến";
            // 
            // datiNKkt
            // 
            this.datiNKkt.CustomFormat = "dd/MM/yyyy";
            this.datiNKkt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datiNKkt.Location = new System.Drawing.Point(185, 12);
            this.datiNKkt.Name = "datiNKkt";
            this.datiNKkt.Size = new System.Drawing.Size(104, 22);
            this.datiNKkt.TabIndex = 1;
            // 
            // labelX185
            // 
            this.labelX185.Location = new System.Drawing.Point(295, 15);
            this.labelX185.Name = "labelX185";
            this.labelX185.Size = new System.Drawing.Size(61, 20);
            this.labelX185.Text = "Thao tác";
            // 
            // cbNKThaoTac
            // 
            this.cbNKThaoTac.Location = new System.Drawing.Point(360, 12);
            this.cbNKThaoTac.Name = "cbNKThaoTac";
            this.cbNKThaoTac.Size = new System.Drawing.Size(194, 22);
            this.cbNKThaoTac.TabIndex = 2;
            // 
            // labelX186
            // 
            this.labelX186.Location = new System.Drawing.Point(560, 15);
            this.labelX186.Name = "labelX186";
            this.labelX186.Size = new System.Drawing.Size(31, 20);
            this.labelX186.Text = "Tìm";
            // 
            // tbNKTim
            // 
            this.tbNKTim.Location = new System.Drawing.Point(595, 12);
            this.tbNKTim.Name = "tbNKTim";
            this.tbNKTim.Size = new System.Drawing.Size(154, 22);
            this.tbNKTim.TabIndex = 3;
            // 
            // butoNKXem
            // 
            this.butoNKXem.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.butoNKXem.Location = new System.Drawing.Point(755, 10);
            this.butoNKXem.Name = "butoNKXem";
            this.butoNKXem.Size = new System.Drawing.Size(64, 26);
            this.butoNKXem.TabIndex = 4;
            this.butoNKXem.Text = "Xem";
            this.butoNKXem.Click += new System.EventHandler(this.butoNKXem_Click);
            // 
            // butoNKXemTc
            // 
            this.butoNKXemTc.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.butoNKXemTc.Location = new System.Drawing.Point(825, 10);
            this.butoNKXemTc.Name = "butoNKXemTc";
            this.butoNKXemTc.Size = new System.Drawing.Size(94, 26);
            this.butoNKXemTc.TabIndex = 5;
            this.butoNKXemTc.Text = "Xem tất cả";
            this.butoNKXemTc.Click += new System.EventHandler(this.butoNKXemTc_Click);
            // 
            // butoNKExcel
            // 
            this.butoNKExcel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.butoNKExcel.Location = new System.Drawing.Point(925, 10);
            this.butoNKExcel.Name = "butoNKExcel";
            this.butoNKExcel.Size = new System.Drawing.Size(94, 26);
            this.butoNKExcel.TabIndex = 6;
            this.butoNKExcel.Text = "Xuất Excel";
            this.butoNKExcel.Click += new System.EventHandler(this.butoNKExcel_Click);
            // 
            // dagrNK
            // 
            this.dagrNK.AllowUserToAddRows = false;
            this.dagrNK.AllowUserToDeleteRows = false;
            this.dagrNK.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dagrNK.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dagrNK_identify,
            this.dagrNK_LoaiThaoTac,
            this.dagrNK_NguoiXuLy,
            this.dagrNK_NgayXuly,
            this.dagrNK_May});
            this.dagrNK.Location = new System.Drawing.Point(10, 45);
            this.dagrNK.Name = "dagrNK";
            this.dagrNK.ReadOnly = true;
            this.dagrNK.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dagrNK.Size = new System.Drawing.Size(800, 565);
            this.dagrNK.TabIndex = 7;
            this.dagrNK.SelectionChanged += new System.EventHandler(this.dagrNK_SelectionChanged);
            // 
            // dagrNK_identify
            // 
            this.dagrNK_identify.DataPropertyName = "identify";
            this.dagrNK_identify.HeaderText = "STT";
            this.dagrNK_identify.Name = "dagrNK_identify";
            this.dagrNK_identify.Width = 60;
            // 
            // dagrNK_LoaiThaoTac
            // 
            this.dagrNK_LoaiThaoTac.DataPropertyName = "LoaiThaoTac";
            this.dagrNK_LoaiThaoTac.HeaderText = "Loại thao tác";
            this.dagrNK_LoaiThaoTac.Name = "dagrNK_LoaiThaoTac";
            this.dagrNK_LoaiThaoTac.Width = 200;
            // 
            // dagrNK_NguoiXuLy
            // 
            this.dagrNK_NguoiXuLy.DataPropertyName = "NguoiXuLy";
            this.dagrNK_NguoiXuLy.HeaderText = "Người xử lý";
            this.dagrNK_NguoiXuLy.Name = "dagrNK_NguoiXuLy";
            this.dagrNK_NguoiXuLy.Width = 130;
            // 
            // dagrNK_NgayXuly
            // 
            this.dagrNK_NgayXuly.DataPropertyName = "NgayXuly";
            this.dagrNK_NgayXuly.HeaderText = "Ngày xử lý";
            this.dagrNK_NgayXuly.Name = "dagrNK_NgayXuly";
            this.dagrNK_NgayXuly.Width = 150;
            // 
            // dagrNK_May
            // 
            this.dagrNK_May.DataPropertyName = "May";
            this.dagrNK_May.HeaderText = "Máy";
            this.dagrNK_May.Name = "dagrNK_May";
            this.dagrNK_May.Width = 130;
            // 
            // labelX187
            // 
            this.labelX187.Location = new System.Drawing.Point(820, 45);
            this.labelX187.Name = "labelX187";
            this.labelX187.Size = new System.Drawing.Size(110, 20);
            this.labelX187.Text = "Loại thao tác";
            // 
            // labeNKLoaiXL
            // 
            this.labeNKLoaiXL.Location = new System.Drawing.Point(935, 45);
            this.labeNKLoaiXL.Name = "labeNKLoaiXL";
            this.labeNKLoaiXL.Size = new System.Drawing.Size(395, 20);
            this.labeNKLoaiXL.Text = "";
            // 
            // labelX188
            // 
            this.labelX188.Location = new System.Drawing.Point(820, 73);
            this.labelX188.Name = "labelX188";
            this.labelX188.Size = new System.Drawing.Size(110, 20);
            this.labelX188.Text = "Người xử lý";
            // 
            // labeNKNXl
            // 
            this.labeNKNXl.Location = new System.Drawing.Point(935, 73);
            this.labeNKNXl.Name = "labeNKNXl";
            this.labeNKNXl.Size = new System.Drawing.Size(395, 20);
            this.labeNKNXl.Text = "";
            // 
            // labelX189
            // 
            this.labelX189.Location = new System.Drawing.Point(820, 101);
            this.labelX189.Name = "labelX189";
            this.labelX189.Size = new System.Drawing.Size(110, 20);
            this.labelX189.Text = "Ngày xử lý";
            // 
            // labeNKNgay
            // 
            this.labeNKNgay.Location = new System.Drawing.Point(935, 101);
            this.labeNKNgay.Name = "labeNKNgay";
            this.labeNKNgay.Size = new System.Drawing.Size(395, 20);
            this.labeNKNgay.Text = "";
            // 
            // labelX190
            // 
            this.labelX190.Location = new System.Drawing.Point(820, 129);
            this.labelX190.Name = "labelX190";
            this.labelX190.Size = new System.Drawing.Size(110, 20);
            this.labelX190.Text = "Máy";
            // 
            // labeNKMay
            // 
            this.labeNKMay.Location = new System.Drawing.Point(935, 129);
            this.labeNKMay.Name = "labeNKMay";
            this.labeNKMay.Size = new System.Drawing.Size(395, 20);
            this.labeNKMay.Text = "";
            // 
            // labelX191
            // 
            this.labelX191.Location = new System.Drawing.Point(820, 157);
            this.labelX191.Name = "labelX191";
            this.labelX191.Size = new System.Drawing.Size(110, 20);
            this.labelX191.Text = "Nội dung";
            // 
            // riteNKND
            // 
            this.riteNKND.Location = new System.Drawing.Point(820, 182);
            this.riteNKND.Name = "riteNKND";
            this.riteNKND.ReadOnly = true;
            this.riteNKND.Size = new System.Drawing.Size(510, 420);
            this.riteNKND.TabIndex = 8;
            // 
            // pictureBox7
            // 
            this.pictureBox7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox7.Image = global::LorveLio.Properties.Resources.loading_bar;
            this.pictureBox7.Location = new System.Drawing.Point(1180, 2);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(120, 24);
            this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox7.Visible = false;
            // 
            // tabControlTC
            // 
            this.tabControlTC.Controls.Add(this.tabControlPanel28);
            this.tabControlTC.Controls.Add(this.tabControlPanel29);
            this.tabControlTC.Controls.Add(this.tabControlPanel30);
            this.tabControlTC.Controls.Add(this.tabControlPanel31);
            this.tabControlTC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlTC.Name = "tabControlTC";
            this.tabControlTC.TabIndex = 0;
            this.tabControlTC.Tabs.Add(this.tabThietLapRaVao);
            this.tabControlTC.Tabs.Add(this.tabTraCuuRaVao);
            this.tabControlTC.Tabs.Add(this.TabTraCuuRaVaoVT);
            this.tabControlTC.Tabs.Add(this.tabXemHopDen);
            this.tabControlTC.Visible = false;
            this.tabControlTC.Click += new System.EventHandler(this.tabControlTC_Click);
            // 
            // tabControlPanel28
            // 
            this.tabControlPanel28.Controls.Add(this.labelX192);
            this.tabControlPanel28.Controls.Add(this.tbSucChua);
            this.tabControlPanel28.Controls.Add(this.labelX193);
            this.tabControlPanel28.Controls.Add(this.tbSucChuaVT);
            this.tabControlPanel28.Controls.Add(this.labelX194);
            this.tabControlPanel28.Controls.Add(this.tbHanMucVT);
            this.tabControlPanel28.Controls.Add(this.labelX195);
            this.tabControlPanel28.Controls.Add(this.tbHanMucQD);
            this.tabControlPanel28.Controls.Add(this.btLuuTLVR);
            this.tabControlPanel28.Controls.Add(this.labelX196);
            this.tabControlPanel28.Controls.Add(this.tbBienSoDen);
            this.tabControlPanel28.Controls.Add(this.btThemBSDen);
            this.tabControlPanel28.Controls.Add(this.gridBlackDigit);
            this.tabControlPanel28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel28.Name = "tabControlPanel28";
            // 
            // tabControlPanel29
            // 
            this.tabControlPanel29.Controls.Add(this.labelX197);
            this.tabControlPanel29.Controls.Add(this.NgayVao);
            this.tabControlPanel29.Controls.Add(this.GioVao);
            this.tabControlPanel29.Controls.Add(this.labelX198);
            this.tabControlPanel29.Controls.Add(this.NgayRa);
            this.tabControlPanel29.Controls.Add(this.GioRa);
            this.tabControlPanel29.Controls.Add(this.labelX199);
            this.tabControlPanel29.Controls.Add(this.cb_nhanvienV);
            this.tabControlPanel29.Controls.Add(this.labelX200);
            this.tabControlPanel29.Controls.Add(this.cb_nhanvienR);
            this.tabControlPanel29.Controls.Add(this.labelX201);
            this.tabControlPanel29.Controls.Add(this.cbLoaiTruyVan);
            this.tabControlPanel29.Controls.Add(this.labelX202);
            this.tabControlPanel29.Controls.Add(this.TBStt);
            this.tabControlPanel29.Controls.Add(this.labelX203);
            this.tabControlPanel29.Controls.Add(this.txtBienSo);
            this.tabControlPanel29.Controls.Add(this.labelX204);
            this.tabControlPanel29.Controls.Add(this.txtMaVach);
            this.tabControlPanel29.Controls.Add(this.butTim);
            this.tabControlPanel29.Controls.Add(this.btLuuMatThe);
            this.tabControlPanel29.Controls.Add(this.btDSMatThe);
            this.tabControlPanel29.Controls.Add(this.GridViewV);
            this.tabControlPanel29.Controls.Add(this.pic1);
            this.tabControlPanel29.Controls.Add(this.pic2);
            this.tabControlPanel29.Controls.Add(this.pic3);
            this.tabControlPanel29.Controls.Add(this.pic4);
            this.tabControlPanel29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel29.Name = "tabControlPanel29";
            // 
            // tabControlPanel30
            // 
            this.tabControlPanel30.Controls.Add(this.labelX205);
            this.tabControlPanel30.Controls.Add(this.NgayVaoVT);
            this.tabControlPanel30.Controls.Add(this.GioVaoVT);
            this.tabControlPanel30.Controls.Add(this.labelX206);
            this.tabControlPanel30.Controls.Add(this.NgayRaVT);
            this.tabControlPanel30.Controls.Add(this.GioRaVT);
            this.tabControlPanel30.Controls.Add(this.labelX207);
            this.tabControlPanel30.Controls.Add(this.cbCongTyVt);
            this.tabControlPanel30.Controls.Add(this.labelX208);
            this.tabControlPanel30.Controls.Add(this.tbBienSoVt);
            this.tabControlPanel30.Controls.Add(this.btTimVT);
            this.tabControlPanel30.Controls.Add(this.btXuatExcelVT);
            this.tabControlPanel30.Controls.Add(this.gridVaoRaVT);
            this.tabControlPanel30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel30.Name = "tabControlPanel30";
            // 
            // tabControlPanel31
            // 
            this.tabControlPanel31.Controls.Add(this.flowLayoutPanel1);
            this.tabControlPanel31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel31.Name = "tabControlPanel31";
            // 
            // tabThietLapRaVao
            // 
            this.tabThietLapRaVao.AttachedControl = this.tabControlPanel28;
            this.tabThietLapRaVao.Name = "tabThietLapRaVao";
            this.tabThietLapRaVao.Text = "Thiết lập ra vào";
            this.tabThietLapRaVao.Visible = false;
            this.tabThietLapRaVao.Click += new System.EventHandler(this.tabThietLapRaVao_Click);
            // 
            // tabTraCuuRaVao
            // 
            this.tabTraCuuRaVao.AttachedControl = this.tabControlPanel29;
            this.tabTraCuuRaVao.Name = "tabTraCuuRaVao";
            this.tabTraCuuRaVao.Text = "Tra cứu ra vào";
            this.tabTraCuuRaVao.Visible = false;
            this.tabTraCuuRaVao.Click += new System.EventHandler(this.tabTraCuuRaVao_Click);
            // 
            // TabTraCuuRaVaoVT
            // 
            this.TabTraCuuRaVaoVT.AttachedControl = this.tabControlPanel30;
            this.TabTraCuuRaVaoVT.Name = "TabTraCuuRaVaoVT";
            this.TabTraCuuRaVaoVT.Text = "Tra cứu vé tháng ra vào";
            this.TabTraCuuRaVaoVT.Visible = false;
            this.TabTraCuuRaVaoVT.Click += new System.EventHandler(this.TabTraCuuRaVaoVT_Click);
            // 
            // tabXemHopDen
            // 
            this.tabXemHopDen.AttachedControl = this.tabControlPanel31;
            this.tabXemHopDen.Name = "tabXemHopDen";
            this.tabXemHopDen.Text = "Xem hộp đen";
            this.tabXemHopDen.Visible = false;
            this.tabXemHopDen.Click += new System.EventHandler(this.tabXemHopDen_Click);
            // 
            // labelX192
            // 
            this.labelX192.Location = new System.Drawing.Point(10, 15);
            this.labelX192.Name = "labelX192";
            this.labelX192.Size = new System.Drawing.Size(125, 20);
            this.labelX192.Text = "Sức chứa";
            // 
            // tbSucChua
            // 
            this.tbSucChua.Location = new System.Drawing.Point(140, 12);
            this.tbSucChua.Name = "tbSucChua";
            this.tbSucChua.Size = new System.Drawing.Size(170, 22);
            this.tbSucChua.TabIndex = 0;
            // 
            // labelX193
            // 
            this.labelX193.Location = new System.Drawing.Point(10, 43);
            this.labelX193.Name = "labelX193";
            this.labelX193.Size = new System.Drawing.Size(125, 20);
            this.labelX193.Text = "Sức chứa vé tháng";
            // 
            // tbSucChuaVT
            // 
            this.tbSucChuaVT.Location = new System.Drawing.Point(140, 40);
            this.tbSucChuaVT.Name = "tbSucChuaVT";
            this.tbSucChuaVT.Size = new System.Drawing.Size(170, 22);
            this.tbSucChuaVT.TabIndex = 1;
            // 
            // labelX194
            // 
            this.labelX194.Location = new System.Drawing.Point(10, 71);
            this.labelX194.Name = "labelX194";
            this.labelX194.Size = new System.Drawing.Size(125, 20);
            this.labelX194.Text = "Hạn mức vé tháng";
            // 
            // tbHanMucVT
            // 
            this.tbHanMucVT.Location = new System.Drawing.Point(140, 68);
            this.tbHanMucVT.Name = "tbHanMucVT";
            this.tbHanMucVT.Size = new System.Drawing.Size(170, 22);
            this.tbHanMucVT.TabIndex = 2;
            // 
            // labelX195
            // 
            this.labelX195.Location = new System.Drawing.Point(10, 99);
            this.labelX195.Name = "labelX195";
            this.labelX195.Size = new System.Drawing.Size(125, 20);
            this.labelX195.Text = "Hạn mức qua đêm";
            // 
            // tbHanMucQD
            // 
            this.tbHanMucQD.Location = new System.Drawing.Point(140, 96);
            this.tbHanMucQD.Name = "tbHanMucQD";
            this.tbHanMucQD.Size = new System.Drawing.Size(170, 22);
            this.tbHanMucQD.TabIndex = 3;
            // 
            // btLuuTLVR
            // 
            this.btLuuTLVR.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btLuuTLVR.Location = new System.Drawing.Point(140, 134);
            this.btLuuTLVR.Name = "btLuuTLVR";
            this.btLuuTLVR.Size = new System.Drawing.Size(100, 26);
            this.btLuuTLVR.TabIndex = 4;
            this.btLuuTLVR.Text = "Lưu";
            this.btLuuTLVR.Click += new System.EventHandler(this.btLuuTLVR_Click);
            // 
            // labelX196
            // 
            this.labelX196.Location = new System.Drawing.Point(450, 15);
            this.labelX196.Name = "labelX196";
            this.labelX196.Size = new System.Drawing.Size(86, 20);
            this.labelX196.Text = "Biển số đen";
            // 
            // tbBienSoDen
            // 
            this.tbBienSoDen.Location = new System.Drawing.Point(540, 12);
            this.tbBienSoDen.Name = "tbBienSoDen";
            this.tbBienSoDen.Size = new System.Drawing.Size(154, 22);
            this.tbBienSoDen.TabIndex = 5;
            // 
            // btThemBSDen
            // 
            this.btThemBSDen.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btThemBSDen.Location = new System.Drawing.Point(700, 10);
            this.btThemBSDen.Name = "btThemBSDen";
            this.btThemBSDen.Size = new System.Drawing.Size(74, 26);
            this.btThemBSDen.TabIndex = 6;
            this.btThemBSDen.Text = "Thêm";
            this.btThemBSDen.Click += new System.EventHandler(this.btThemBSDen_Click);
            // 
            // gridBlackDigit
            // 
            this.gridBlackDigit.AllowUserToAddRows = false;
            this.gridBlackDigit.AllowUserToDeleteRows = false;
            this.gridBlackDigit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridBlackDigit.Location = new System.Drawing.Point(450, 45);
            this.gridBlackDigit.Name = "gridBlackDigit";
            this.gridBlackDigit.ReadOnly = true;
            this.gridBlackDigit.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridBlackDigit.Size = new System.Drawing.Size(400, 565);
            this.gridBlackDigit.TabIndex = 7;
            this.gridBlackDigit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridBlackDigit_KeyDown);
            // 
            // labelX197
            // 
            this.labelX197.Location = new System.Drawing.Point(10, 15);
            this.labelX197.Name = "labelX197";
            this.labelX197.Size = new System.Drawing.Size(26, 20);
            this.labelX197.Text = "Từ";
            // 
            // NgayVao
            // 
            this.NgayVao.CustomFormat = "dd/MM/yyyy";
            this.NgayVao.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.NgayVao.Location = new System.Drawing.Point(40, 12);
            this.NgayVao.Name = "NgayVao";
            this.NgayVao.Size = new System.Drawing.Size(104, 22);
            this.NgayVao.TabIndex = 0;
            // 
            // GioVao
            // 
            this.GioVao.CustomFormat = "HH:mm";
            this.GioVao.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.GioVao.Location = new System.Drawing.Point(150, 12);
            this.GioVao.Name = "GioVao";
            this.GioVao.ShowUpDown = true;
            this.GioVao.Size = new System.Drawing.Size(64, 22);
            this.GioVao.TabIndex = 1;
            this.GioVao.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // labelX198
            // 
            this.labelX198.Location = new System.Drawing.Point(220, 15);
            this.labelX198.Name = "labelX198";
            this.labelX198.Size = new System.Drawing.Size(31, 20);
            this.labelX198.Text = "Đến";
            // 
            // NgayRa
            // 
            this.NgayRa.CustomFormat = "dd/MM/yyyy";
            this.NgayRa.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.NgayRa.Location = new System.Drawing.Point(255, 12);
            this.NgayRa.Name = "NgayRa";
            this.NgayRa.Size = new System.Drawing.Size(104, 22);
            this.NgayRa.TabIndex = 2;
            // 
            // GioRa
            // 
            this.GioRa.CustomFormat = "HH:mm";
            this.GioRa.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.GioRa.Location = new System.Drawing.Point(365, 12);
            this.GioRa.Name = "GioRa";
            this.GioRa.ShowUpDown = true;
            this.GioRa.Size = new System.Drawing.Size(64, 22);
            this.GioRa.TabIndex = 3;
            this.GioRa.Value = new System.DateTime(2000, 1, 1, 23, 59, 0, 0);
            // 
            // labelX199
            // 
            this.labelX199.Location = new System.Drawing.Point(435, 15);
            this.labelX199.Name = "labelX199";
            this.labelX199.Size = new System.Drawing.Size(51, 20);
            this.labelX199.Text = "NV vào";
            // 
            // cb_nhanvienV
            // 
            this.cb_nhanvienV.Location = new System.Drawing.Point(490, 12);
            this.cb_nhanvienV.Name = "cb_nhanvienV";
            this.cb_nhanvienV.Size = new System.Drawing.Size(144, 22);
            this.cb_nhanvienV.TabIndex = 4;
            // 
            // labelX200
            // 
            this.labelX200.Location = new System.Drawing.Point(640, 15);
            this.labelX200.Name = "labelX200";
            this.labelX200.Size = new System.Drawing.Size(46, 20);
            this.labelX200.Text = "NV ra";
            // 
            // cb_nhanvienR
            // 
            this.cb_nhanvienR.Location = new System.Drawing.Point(690, 12);
            this.cb_nhanvienR.Name = "cb_nhanvienR";
            this.cb_nhanvienR.Size = new System.Drawing.Size(144, 22);
            this.cb_nhanvienR.TabIndex = 5;
            // 
            // labelX201
            // 
            this.labelX201.Location = new System.Drawing.Point(10, 47);
            this.labelX201.Name = "labelX201";
            this.labelX201.Size = new System.Drawing.Size(36, 20);
            this.labelX201.Text = "Loại";
            // 
            // cbLoaiTruyVan
            // 
            this.cbLoaiTruyVan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLoaiTruyVan.Items.AddRange(new object[] {
                        "Xe đã ra",
                        "Xe chưa ra",
                        "Xe qua đêm",
                        "Xe mất thẻ",
                        "Xe biển số đen",
                        "Xe vào ra"});
            this.cbLoaiTruyVan.Location = new System.Drawing.Point(50, 44);
            this.cbLoaiTruyVan.Name = "cbLoaiTruyVan";
            this.cbLoaiTruyVan.Size = new System.Drawing.Size(134, 22);
            this.cbLoaiTruyVan.TabIndex = 6;
            // 
            // labelX202
            // 
            this.labelX202.Location = new System.Drawing.Point(190, 47);
            this.labelX202.Name = "labelX202";
            this.labelX202.Size = new System.Drawing.Size(31, 20);
            this.labelX202.Text = "STT";
            // 
            // TBStt
            // 
            this.TBStt.Location = new System.Drawing.Point(225, 44);
            this.TBStt.Name = "TBStt";
            this.TBStt.Size = new System.Drawing.Size(64, 22);
            this.TBStt.TabIndex = 7;
            // 
            // labelX203
            // 
            this.labelX203.Location = new System.Drawing.Point(295, 47);
            this.labelX203.Name = "labelX203";
            this.labelX203.Size = new System.Drawing.Size(56, 20);
            this.labelX203.Text = "Biển số";
            // 
            // txtBienSo
            // 
            this.txtBienSo.Location = new System.Drawing.Point(355, 44);
            this.txtBienSo.Name = "txtBienSo";
            this.txtBienSo.Size = new System.Drawing.Size(104, 22);
            this.txtBienSo.TabIndex = 8;
            // 
            // labelX204
            // 
            this.labelX204.Location = new System.Drawing.Point(465, 47);
            this.labelX204.Name = "labelX204";
            this.labelX204.Size = new System.Drawing.Size(51, 20);
            this.labelX204.Text = "Mã thẻ";
            // 
            // txtMaVach
            // 
            this.txtMaVach.Location = new System.Drawing.Point(520, 44);
            this.txtMaVach.Name = "txtMaVach";
            this.txtMaVach.Size = new System.Drawing.Size(104, 22);
            this.txtMaVach.TabIndex = 9;
            // 
            // butTim
            // 
            this.butTim.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.butTim.Location = new System.Drawing.Point(630, 42);
            this.butTim.Name = "butTim";
            this.butTim.Size = new System.Drawing.Size(64, 26);
            this.butTim.TabIndex = 10;
            this.butTim.Text = "Tìm";
            this.butTim.Click += new System.EventHandler(this.butTim_Click);
            // 
            // btLuuMatThe
            // 
            this.btLuuMatThe.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btLuuMatThe.Location = new System.Drawing.Point(700, 42);
            this.btLuuMatThe.Name = "btLuuMatThe";
            this.btLuuMatThe.Size = new System.Drawing.Size(104, 26);
            this.btLuuMatThe.TabIndex = 11;
            this.btLuuMatThe.Text = "Lưu mất thẻ";
            this.btLuuMatThe.Click += new System.EventHandler(this.btLuuMatThe_Click);
            // 
            // btDSMatThe
            // 
            this.btDSMatThe.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btDSMatThe.Location = new System.Drawing.Point(810, 42);
            this.btDSMatThe.Name = "btDSMatThe";
            this.btDSMatThe.Size = new System.Drawing.Size(94, 26);
            this.btDSMatThe.TabIndex = 12;
            this.btDSMatThe.Text = "Xuất Excel";
            this.btDSMatThe.Click += new System.EventHandler(this.btDSMatThe_Click);
            // 
            // GridViewV
            // 
            this.GridViewV.AllowUserToAddRows = false;
            this.GridViewV.AllowUserToDeleteRows = false;
            this.GridViewV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridViewV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GridViewV_stt,
            this.GridViewV_STTThe,
            this.GridViewV_id,
            this.GridViewV_digit,
            this.GridViewV_LOAIXE,
            this.GridViewV_timestart,
            this.GridViewV_timeend,
            this.mgia,
            this.GridViewV_idin,
            this.GridViewV_idout,
            this.mmatthe,
            this.GridViewV_Name,
            this.GridViewV_Company,
            this.GridViewV_computer});
            this.GridViewV.Location = new System.Drawing.Point(10, 78);
            this.GridViewV.Name = "GridViewV";
            this.GridViewV.ReadOnly = true;
            this.GridViewV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridViewV.Size = new System.Drawing.Size(900, 532);
            this.GridViewV.TabIndex = 13;
            this.GridViewV.SelectionChanged += new System.EventHandler(this.GridViewV_SelectionChanged);
            this.GridViewV.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GridViewV_KeyDown);
            this.GridViewV.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.GridViewV_CellFormatting);
            // 
            // GridViewV_stt
            // 
            this.GridViewV_stt.DataPropertyName = "stt";
            this.GridViewV_stt.HeaderText = "STT";
            this.GridViewV_stt.Name = "GridViewV_stt";
            this.GridViewV_stt.Width = 50;
            // 
            // GridViewV_STTThe
            // 
            this.GridViewV_STTThe.DataPropertyName = "STTThe";
            this.GridViewV_STTThe.HeaderText = "STT thẻ";
            this.GridViewV_STTThe.Name = "GridViewV_STTThe";
            this.GridViewV_STTThe.Width = 60;
            // 
            // GridViewV_id
            // 
            this.GridViewV_id.DataPropertyName = "id";
            this.GridViewV_id.HeaderText = "Mã thẻ";
            this.GridViewV_id.Name = "GridViewV_id";
            this.GridViewV_id.Width = 90;
            // 
            // GridViewV_digit
            // 
            this.GridViewV_digit.DataPropertyName = "digit";
            this.GridViewV_digit.HeaderText = "Biển số";
            this.GridViewV_digit.Name = "GridViewV_digit";
            this.GridViewV_digit.Width = 90;
            // 
            // GridViewV_LOAIXE
            // 
            this.GridViewV_LOAIXE.DataPropertyName = "LOAIXE";
            this.GridViewV_LOAIXE.HeaderText = "Loại xe";
            this.GridViewV_LOAIXE.Name = "GridViewV_LOAIXE";
            this.GridViewV_LOAIXE.Width = 90;
            // 
            // GridViewV_timestart
            // 
            this.GridViewV_timestart.DataPropertyName = "timestart";
            this.GridViewV_timestart.HeaderText = "Giờ vào";
            this.GridViewV_timestart.Name = "GridViewV_timestart";
            this.GridViewV_timestart.Width = 120;
            // 
            // GridViewV_timeend
            // 
            this.GridViewV_timeend.DataPropertyName = "timeend";
            this.GridViewV_timeend.HeaderText = "Giờ ra";
            this.GridViewV_timeend.Name = "GridViewV_timeend";
            this.GridViewV_timeend.Width = 120;
            // 
            // mgia
            // 
            this.mgia.DataPropertyName = "cost";
            this.mgia.HeaderText = "Giá";
            this.mgia.Name = "mgia";
            this.mgia.Width = 70;
            // 
            // GridViewV_idin
            // 
            this.GridViewV_idin.DataPropertyName = "idin";
            this.GridViewV_idin.HeaderText = "NV vào";
            this.GridViewV_idin.Name = "GridViewV_idin";
            this.GridViewV_idin.Width = 80;
            // 
            // GridViewV_idout
            // 
            this.GridViewV_idout.DataPropertyName = "idout";
            this.GridViewV_idout.HeaderText = "NV ra";
            this.GridViewV_idout.Name = "GridViewV_idout";
            this.GridViewV_idout.Width = 80;
            // 
            // mmatthe
            // 
            this.mmatthe.DataPropertyName = "matthe";
            this.mmatthe.HeaderText = "Mất thẻ";
            this.mmatthe.Name = "mmatthe";
            this.mmatthe.Width = 60;
            // 
            // GridViewV_Name
            // 
            this.GridViewV_Name.DataPropertyName = "Name";
            this.GridViewV_Name.HeaderText = "Tên khách hàng";
            this.GridViewV_Name.Name = "GridViewV_Name";
            this.GridViewV_Name.Width = 120;
            // 
            // GridViewV_Company
            // 
            this.GridViewV_Company.DataPropertyName = "Company";
            this.GridViewV_Company.HeaderText = "Công ty";
            this.GridViewV_Company.Name = "GridViewV_Company";
            this.GridViewV_Company.Width = 120;
            // 
            // GridViewV_computer
            // 
            this.GridViewV_computer.DataPropertyName = "computer";
            this.GridViewV_computer.HeaderText = "Máy";
            this.GridViewV_computer.Name = "GridViewV_computer";
            this.GridViewV_computer.Width = 90;
            // 
            // pic1
            // 
            this.pic1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic1.Location = new System.Drawing.Point(920, 78);
            this.pic1.Name = "pic1";
            this.pic1.Size = new System.Drawing.Size(205, 260);
            this.pic1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // pic2
            // 
            this.pic2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic2.Location = new System.Drawing.Point(1130, 78);
            this.pic2.Name = "pic2";
            this.pic2.Size = new System.Drawing.Size(205, 260);
            this.pic2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // pic3
            // 
            this.pic3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic3.Location = new System.Drawing.Point(920, 348);
            this.pic3.Name = "pic3";
            this.pic3.Size = new System.Drawing.Size(205, 260);
            this.pic3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // pic4
            // 
            this.pic4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic4.Location = new System.Drawing.Point(1130, 348);
            this.pic4.Name = "pic4";
            this.pic4.Size = new System.Drawing.Size(205, 260);
            this.pic4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // labelX205
            // 
            this.labelX205.Location = new System.Drawing.Point(10, 15);
            this.labelX205.Name = "labelX205";
            this.labelX205.Size = new System.Drawing.Size(26, 20);
            this.labelX205.Text = "Từ";
            // 
            // NgayVaoVT
            // 
            this.NgayVaoVT.CustomFormat = "dd/MM/yyyy";
            this.NgayVaoVT.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.NgayVaoVT.Location = new System.Drawing.Point(40, 12);
            this.NgayVaoVT.Name = "NgayVaoVT";
            this.NgayVaoVT.Size = new System.Drawing.Size(104, 22);
            this.NgayVaoVT.TabIndex = 0;
            // 
            // GioVaoVT
            // 
            this.GioVaoVT.CustomFormat = "HH:mm";
            this.GioVaoVT.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.GioVaoVT.Location = new System.Drawing.Point(150, 12);
            this.GioVaoVT.Name = "GioVaoVT";
            this.GioVaoVT.ShowUpDown = true;
            this.GioVaoVT.Size = new System.Drawing.Size(64, 22);
            this.GioVaoVT.TabIndex = 1;
            this.GioVaoVT.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // labelX206
            // 
            this.labelX206.Location = new System.Drawing.Point(220, 15);
            this.labelX206.Name = "labelX206";
            this.labelX206.Size = new System.Drawing.Size(31, 20);
            this.labelX206.Text = "Đến";
            // 
            // NgayRaVT
            // 
            this.NgayRaVT.CustomFormat = "dd/MM/yyyy";
            this.NgayRaVT.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.NgayRaVT.Location = new System.Drawing.Point(255, 12);
            this.NgayRaVT.Name = "NgayRaVT";
            this.NgayRaVT.Size = new System.Drawing.Size(104, 22);
            this.NgayRaVT.TabIndex = 2;
            // 
            // GioRaVT
            // 
            this.GioRaVT.CustomFormat = "HH:mm";
            this.GioRaVT.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.GioRaVT.Location = new System.Drawing.Point(365, 12);
            this.GioRaVT.Name = "GioRaVT";
            this.GioRaVT.ShowUpDown = true;
            this.GioRaVT.Size = new System.Drawing.Size(64, 22);
            this.GioRaVT.TabIndex = 3;
            this.GioRaVT.Value = new System.DateTime(2000, 1, 1, 23, 59, 0, 0);
            // 
            // labelX207
            // 
            this.labelX207.Location = new System.Drawing.Point(435, 15);
            this.labelX207.Name = "labelX207";
            this.labelX207.Size = new System.Drawing.Size(56, 20);
            this.labelX207.Text = "Công ty";
            // 
            // cbCongTyVt
            // 
            this.cbCongTyVt.Location = new System.Drawing.Point(495, 12);
            this.cbCongTyVt.Name = "cbCongTyVt";
            this.cbCongTyVt.Size = new System.Drawing.Size(174, 22);
            this.cbCongTyVt.TabIndex = 4;
            this.cbCongTyVt.SelectedIndexChanged += new System.EventHandler(this.cbCongTyVt_SelectedIndexChanged);
            // 
            // labelX208
            // 
            this.labelX208.Location = new System.Drawing.Point(675, 15);
            this.labelX208.Name = "labelX208";
            this.labelX208.Size = new System.Drawing.Size(81, 20);
            this.labelX208.Text = "Biển số/Tên";
            // 
            // tbBienSoVt
            // 
            this.tbBienSoVt.Location = new System.Drawing.Point(760, 12);
            this.tbBienSoVt.Name = "tbBienSoVt";
            this.tbBienSoVt.Size = new System.Drawing.Size(134, 22);
            this.tbBienSoVt.TabIndex = 5;
            // 
            // btTimVT
            // 
            this.btTimVT.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btTimVT.Location = new System.Drawing.Point(900, 10);
            this.btTimVT.Name = "btTimVT";
            this.btTimVT.Size = new System.Drawing.Size(64, 26);
            this.btTimVT.TabIndex = 6;
            this.btTimVT.Text = "Tìm";
            this.btTimVT.Click += new System.EventHandler(this.btTimVT_Click);
            // 
            // btXuatExcelVT
            // 
            this.btXuatExcelVT.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btXuatExcelVT.Location = new System.Drawing.Point(970, 10);
            this.btXuatExcelVT.Name = "btXuatExcelVT";
            this.btXuatExcelVT.Size = new System.Drawing.Size(94, 26);
            this.btXuatExcelVT.TabIndex = 7;
            this.btXuatExcelVT.Text = "Xuất Excel";
            this.btXuatExcelVT.Click += new System.EventHandler(this.btXuatExcelVT_Click);
            // 
            // gridVaoRaVT
            // 
            this.gridVaoRaVT.AllowUserToAddRows = false;
            this.gridVaoRaVT.AllowUserToDeleteRows = false;
            this.gridVaoRaVT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridVaoRaVT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gridVaoRaVT_stt,
            this.gridVaoRaVT_id,
            this.gridVaoRaVT_digit,
            this.gridVaoRaVT_LOAIXE,
            this.gridVaoRaVT_timestart,
            this.gridVaoRaVT_timeend,
            this.gridVaoRaVT_cost,
            this.gridVaoRaVT_idin,
            this.gridVaoRaVT_idout,
            this.gridVaoRaVT_Name,
            this.gridVaoRaVT_Company,
            this.gridVaoRaVT_computer});
            this.gridVaoRaVT.Location = new System.Drawing.Point(10, 45);
            this.gridVaoRaVT.Name = "gridVaoRaVT";
            this.gridVaoRaVT.ReadOnly = true;
            this.gridVaoRaVT.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridVaoRaVT.Size = new System.Drawing.Size(1320, 565);
            this.gridVaoRaVT.TabIndex = 8;
            // 
            // gridVaoRaVT_stt
            // 
            this.gridVaoRaVT_stt.DataPropertyName = "stt";
            this.gridVaoRaVT_stt.HeaderText = "STT";
            this.gridVaoRaVT_stt.Name = "gridVaoRaVT_stt";
            this.gridVaoRaVT_stt.Width = 50;
            // 
            // gridVaoRaVT_id
            // 
            this.gridVaoRaVT_id.DataPropertyName = "id";
            this.gridVaoRaVT_id.HeaderText = "Mã thẻ";
            this.gridVaoRaVT_id.Name = "gridVaoRaVT_id";
            this.gridVaoRaVT_id.Width = 100;
            // 
            // gridVaoRaVT_digit
            // 
            this.gridVaoRaVT_digit.DataPropertyName = "digit";
            this.gridVaoRaVT_digit.HeaderText = "Biển số";
            this.gridVaoRaVT_digit.Name = "gridVaoRaVT_digit";
            this.gridVaoRaVT_digit.Width = 100;
            // 
            // gridVaoRaVT_LOAIXE
            // 
            this.gridVaoRaVT_LOAIXE.DataPropertyName = "LOAIXE";
            this.gridVaoRaVT_LOAIXE.HeaderText = "Loại xe";
            this.gridVaoRaVT_LOAIXE.Name = "gridVaoRaVT_LOAIXE";
            this.gridVaoRaVT_LOAIXE.Width = 100;
            // 
            // gridVaoRaVT_timestart
            // 
            this.gridVaoRaVT_timestart.DataPropertyName = "timestart";
            this.gridVaoRaVT_timestart.HeaderText = "Giờ vào";
            this.gridVaoRaVT_timestart.Name = "gridVaoRaVT_timestart";
            this.gridVaoRaVT_timestart.Width = 130;
            // 
            // gridVaoRaVT_timeend
            // 
            this.gridVaoRaVT_timeend.DataPropertyName = "timeend";
            this.gridVaoRaVT_timeend.HeaderText = "Giờ ra";
            this.gridVaoRaVT_timeend.Name = "gridVaoRaVT_timeend";
            this.gridVaoRaVT_timeend.Width = 130;
            // 
            // gridVaoRaVT_cost
            // 
            this.gridVaoRaVT_cost.DataPropertyName = "cost";
            this.gridVaoRaVT_cost.HeaderText = "Giá";
            this.gridVaoRaVT_cost.Name = "gridVaoRaVT_cost";
            this.gridVaoRaVT_cost.Width = 80;
            // 
            // gridVaoRaVT_idin
            // 
            this.gridVaoRaVT_idin.DataPropertyName = "idin";
            this.gridVaoRaVT_idin.HeaderText = "NV vào";
            this.gridVaoRaVT_idin.Name = "gridVaoRaVT_idin";
            this.gridVaoRaVT_idin.Width = 90;
            // 
            // gridVaoRaVT_idout
            // 
            this.gridVaoRaVT_idout.DataPropertyName = "idout";
            this.gridVaoRaVT_idout.HeaderText = "NV ra";
            this.gridVaoRaVT_idout.Name = "gridVaoRaVT_idout";
            this.gridVaoRaVT_idout.Width = 90;
            // 
            // gridVaoRaVT_Name
            // 
            this.gridVaoRaVT_Name.DataPropertyName = "Name";
            this.gridVaoRaVT_Name.HeaderText = "Tên khách hàng";
            this.gridVaoRaVT_Name.Name = "gridVaoRaVT_Name";
            this.gridVaoRaVT_Name.Width = 150;
            // 
            // gridVaoRaVT_Company
            // 
            this.gridVaoRaVT_Company.DataPropertyName = "Company";
            this.gridVaoRaVT_Company.HeaderText = "Công ty";
            this.gridVaoRaVT_Company.Name = "gridVaoRaVT_Company";
            this.gridVaoRaVT_Company.Width = 150;
            // 
            // gridVaoRaVT_computer
            // 
            this.gridVaoRaVT_computer.DataPropertyName = "computer";
            this.gridVaoRaVT_computer.HeaderText = "Máy";
            this.gridVaoRaVT_computer.Name = "gridVaoRaVT_computer";
            this.gridVaoRaVT_computer.Width = 100;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // GridViewNVMenuStrip
            // 
            this.GridViewNVMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bt_xoanhanvien});
            this.GridViewNVMenuStrip.Name = "GridViewNVMenuStrip";
            this.GridViewNVMenuStrip.Size = new System.Drawing.Size(181, 26);
            // 
            // bt_xoanhanvien
            // 
            this.bt_xoanhanvien.Name = "bt_xoanhanvien";
            this.bt_xoanhanvien.Size = new System.Drawing.Size(180, 22);
            this.bt_xoanhanvien.Text = "Xóa nhân viên";
            this.bt_xoanhanvien.Click += new System.EventHandler(this.bt_xoanhanvien_Click);
            // 
            // GridViewLoaiXeMenuStrip
            // 
            this.GridViewLoaiXeMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnXoaLoaiXe});
            this.GridViewLoaiXeMenuStrip.Name = "GridViewLoaiXeMenuStrip";
            this.GridViewLoaiXeMenuStrip.Size = new System.Drawing.Size(181, 26);
            // 
            // btnXoaLoaiXe
            // 
            this.btnXoaLoaiXe.Name = "btnXoaLoaiXe";
            this.btnXoaLoaiXe.Size = new System.Drawing.Size(180, 22);
            this.btnXoaLoaiXe.Text = "Xóa loại xe";
            this.btnXoaLoaiXe.Click += new System.EventHandler(this.btnXoaLoaiXe_Click);
            // 
            // gridViewQLTTStrip
            // 
            this.gridViewQLTTStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.thanhToanToolStripMenuItem,
            this.huyThanhToanToolStripMenuItem,
            this.toolStripMenuItem2});
            this.gridViewQLTTStrip.Name = "gridViewQLTTStrip";
            this.gridViewQLTTStrip.Size = new System.Drawing.Size(181, 92);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem1.Text = "Xóa vé tháng";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // thanhToanToolStripMenuItem
            // 
            this.thanhToanToolStripMenuItem.Name = "thanhToanToolStripMenuItem";
            this.thanhToanToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.thanhToanToolStripMenuItem.Text = "Thanh toán";
            this.thanhToanToolStripMenuItem.Click += new System.EventHandler(this.thanhToanToolStripMenuItem_Click);
            // 
            // huyThanhToanToolStripMenuItem
            // 
            this.huyThanhToanToolStripMenuItem.Name = "huyThanhToanToolStripMenuItem";
            this.huyThanhToanToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.huyThanhToanToolStripMenuItem.Text = "Hủy thanh toán";
            this.huyThanhToanToolStripMenuItem.Click += new System.EventHandler(this.huyThanhToanToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem2.Text = "Mở khóa thẻ";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // MainForm1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1350, 729);
            this.Controls.Add(this.btnChangePassAdmin);
            this.Controls.Add(this.ribbonControl1);
            this.Controls.Add(this.lbid);
            this.Controls.Add(this.dataGridView1);
            this.Name = "MainForm1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Quản lý bãi giữ xe";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm1_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridVaoRaVT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBlackDigit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dagrNK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridHopDen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.qlLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvHeThong_XemThongTin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridKH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMatThe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCSVT_Images)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptTVT_HinhAnh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewQLTT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridKHT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLoaiXe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btImportDSXe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDSTongThe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sLuotTH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stlluot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Gio1ngay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thGio2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Gio1dem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thKTD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thBDD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sluotlt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.input_tienbehon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.input_phutbehon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sLuotVT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipHourCN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipHourT7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipCostCN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipCostT7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputGiaThuongVT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CostNightSunday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CostPhiSunday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inpKTTimeCostPhiSunday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inpBDTimeCostPhiSunday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inpKTTimFRSunday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inpBDTimFRSunday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CostNightSaturday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CostPhiSaturday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inpKTTimeCostPhiSaturday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inpBDTimeCostPhiSaturday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inpKTTimFRSaturday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inpBDTimFRSaturday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CostNightNormal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CostPhiNormal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inpKTTimeCostPhiNormal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inpBDTimeCostPhiNormal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inpKTTimFRNormal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inpBDTimFRNormal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sChukyCV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slLuot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputGiaVTCV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputPhuThuCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputPhuThuKT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputPhuThuBD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputNgayDem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputGiaDem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputGiaThuong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputTGDKT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputTGDBD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewThongKe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvNhanSu_ChamCong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewHumanKeeper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewHuman)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.gridViewQLTTStrip.ResumeLayout(false);
            this.GridViewLoaiXeMenuStrip.ResumeLayout(false);
            this.GridViewNVMenuStrip.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tabControlPanel31.ResumeLayout(false);
            this.tabControlPanel31.PerformLayout();
            this.tabControlPanel30.ResumeLayout(false);
            this.tabControlPanel30.PerformLayout();
            this.tabControlPanel29.ResumeLayout(false);
            this.tabControlPanel29.PerformLayout();
            this.tabControlPanel28.ResumeLayout(false);
            this.tabControlPanel28.PerformLayout();
            this.tabControlTC.ResumeLayout(false);
            this.tabControlTC.PerformLayout();
            this.gbGioiHanBCDthu.ResumeLayout(false);
            this.gbGioiHanBCDthu.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabControlPanel27.ResumeLayout(false);
            this.tabControlPanel27.PerformLayout();
            this.tabControlPanel26.ResumeLayout(false);
            this.tabControlPanel26.PerformLayout();
            this.tabControlPanel25.ResumeLayout(false);
            this.tabControlPanel25.PerformLayout();
            this.tabControlPanel24.ResumeLayout(false);
            this.tabControlPanel24.PerformLayout();
            this.tabControlPanel23.ResumeLayout(false);
            this.tabControlPanel23.PerformLayout();
            this.tabControlHT.ResumeLayout(false);
            this.tabControlHT.PerformLayout();
            this.groupPanel3.ResumeLayout(false);
            this.groupPanel3.PerformLayout();
            this.tabControlPanel22.ResumeLayout(false);
            this.tabControlPanel22.PerformLayout();
            this.tabControlPanel21.ResumeLayout(false);
            this.tabControlPanel21.PerformLayout();
            this.tabControl4.ResumeLayout(false);
            this.tabControl4.PerformLayout();
            this.tabControlPanel20.ResumeLayout(false);
            this.tabControlPanel20.PerformLayout();
            this.tabControlPanel19.ResumeLayout(false);
            this.tabControlPanel19.PerformLayout();
            this.tabControlPanel18.ResumeLayout(false);
            this.tabControlPanel18.PerformLayout();
            this.tabControlPanel17.ResumeLayout(false);
            this.tabControlPanel17.PerformLayout();
            this.tabControlPanel16.ResumeLayout(false);
            this.tabControlPanel16.PerformLayout();
            this.tabControlVT.ResumeLayout(false);
            this.tabControlVT.PerformLayout();
            this.g_QLLX_TimKiem.ResumeLayout(false);
            this.g_QLLX_TimKiem.PerformLayout();
            this.tabControlPanel15.ResumeLayout(false);
            this.tabControlPanel15.PerformLayout();
            this.tabControlPanel14.ResumeLayout(false);
            this.tabControlPanel14.PerformLayout();
            this.tabControl3.ResumeLayout(false);
            this.tabControl3.PerformLayout();
            this.tabControlPanel13.ResumeLayout(false);
            this.tabControlPanel13.PerformLayout();
            this.tabControlPanel12.ResumeLayout(false);
            this.tabControlPanel12.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabControl2.PerformLayout();
            this.tabControlPanel11.ResumeLayout(false);
            this.tabControlPanel11.PerformLayout();
            this.tabControlPanel10.ResumeLayout(false);
            this.tabControlPanel10.PerformLayout();
            this.tabControlPanel9.ResumeLayout(false);
            this.tabControlPanel9.PerformLayout();
            this.tabControlXe.ResumeLayout(false);
            this.tabControlXe.PerformLayout();
            this.group_3.ResumeLayout(false);
            this.group_3.PerformLayout();
            this.group_2.ResumeLayout(false);
            this.group_2.PerformLayout();
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel2.PerformLayout();
            this.groupBoxLoaiXe.ResumeLayout(false);
            this.groupBoxLoaiXe.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControlPanel8.ResumeLayout(false);
            this.tabControlPanel8.PerformLayout();
            this.tabControlPanel7.ResumeLayout(false);
            this.tabControlPanel7.PerformLayout();
            this.tabControlPanel6.ResumeLayout(false);
            this.tabControlPanel6.PerformLayout();
            this.tabControlPanel5.ResumeLayout(false);
            this.tabControlPanel5.PerformLayout();
            this.tabControlDT.ResumeLayout(false);
            this.tabControlDT.PerformLayout();
            this.g_ChinhSuaNhanVien.ResumeLayout(false);
            this.g_ChinhSuaNhanVien.PerformLayout();
            this.tabControlPanel4.ResumeLayout(false);
            this.tabControlPanel4.PerformLayout();
            this.tabControlPanel3.ResumeLayout(false);
            this.tabControlPanel3.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabControl1.PerformLayout();
            this.tabControlPanel2.ResumeLayout(false);
            this.tabControlPanel2.PerformLayout();
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel1.PerformLayout();
            this.tabControNS.ResumeLayout(false);
            this.tabControNS.PerformLayout();
            this.ribbonPanel6.ResumeLayout(false);
            this.ribbonPanel6.PerformLayout();
            this.ribbonPanel5.ResumeLayout(false);
            this.ribbonPanel5.PerformLayout();
            this.ribbonPanel4.ResumeLayout(false);
            this.ribbonPanel4.PerformLayout();
            this.ribbonPanel3.ResumeLayout(false);
            this.ribbonPanel3.PerformLayout();
            this.ribbonPanel2.ResumeLayout(false);
            this.ribbonPanel2.PerformLayout();
            this.ribbonPanel1.ResumeLayout(false);
            this.ribbonPanel1.PerformLayout();
            this.ribbonControl1.ResumeLayout(false);
            this.ribbonControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>Marshals SetVisible onto the UI thread.</summary>
        delegate void SetPictureVisible(bool visible);

        /// <summary>Marshals a grid's DataSource assignment onto the UI thread.</summary>
        delegate void SetDataSource(System.Data.DataTable table);

        private DevComponents.DotNetBar.ButtonX btnChangePassAdmin;
        private DevComponents.DotNetBar.RibbonControl ribbonControl1;
        private System.Windows.Forms.Panel ribbonPanel1;
        private System.Windows.Forms.Panel ribbonPanel2;
        private System.Windows.Forms.Panel ribbonPanel3;
        private System.Windows.Forms.Panel ribbonPanel4;
        private System.Windows.Forms.Panel ribbonPanel5;
        private System.Windows.Forms.Panel ribbonPanel6;
        private DevComponents.DotNetBar.RibbonTabItem riQuanLiNhanSu;
        private DevComponents.DotNetBar.RibbonTabItem riQuanLyDoanhThu;
        private DevComponents.DotNetBar.RibbonTabItem riQuanLyTheXe;
        private DevComponents.DotNetBar.RibbonTabItem riQuanLyVeThang;
        private DevComponents.DotNetBar.RibbonTabItem riQuanLyHeThong;
        private DevComponents.DotNetBar.RibbonTabItem riQuanLyXeVaoRa;
        private DevComponents.DotNetBar.LabelX lbid;
        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridView1;
        private System.Windows.Forms.Timer timerUpdateDoorInfo;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevComponents.DotNetBar.TabControl tabControNS;
        private System.Windows.Forms.Panel tabControlPanel1;
        private System.Windows.Forms.Panel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tab_ThongTinNhanSu;
        private DevComponents.DotNetBar.TabItem tab_DoBangChamCong;
        private DevComponents.DotNetBar.Controls.DataGridViewX GridViewHuman;
        private System.Windows.Forms.DataGridViewTextBoxColumn GridViewHuman_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn GridViewHuman_account;
        private System.Windows.Forms.DataGridViewTextBoxColumn GridViewHuman_Functional;
        private System.Windows.Forms.DataGridViewTextBoxColumn GridViewHuman_nameuser;
        private System.Windows.Forms.DataGridViewTextBoxColumn GridViewHuman_pass;
        private System.Windows.Forms.DataGridViewTextBoxColumn GridViewHuman_sex;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private System.Windows.Forms.Panel tabControlPanel3;
        private System.Windows.Forms.Panel tabControlPanel4;
        private DevComponents.DotNetBar.TabItem tab_taoNhanVien;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX i_TNV_MaThe;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.TextBoxX i_TNV_HoTen;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.TextBoxX i_TNV_TaiKhoan;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.Controls.TextBoxX i_TNV_MatKhau;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.Controls.ComboBoxEx i_TNV_ChucVu;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.Controls.ComboBoxEx i_TNV_GioiTinh;
        private DevComponents.DotNetBar.ButtonX btTaoNVThem;
        private DevComponents.DotNetBar.ButtonX btTaoNVHuy;
        private DevComponents.DotNetBar.Controls.GroupPanel g_ChinhSuaNhanVien;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.Controls.TextBoxX i_CSNV_MaThe;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.Controls.TextBoxX i_CSNV_HoTen;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.Controls.TextBoxX i_CSNV_TaiKhoan;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.Controls.TextBoxX i_CSNV_MatKhau;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.Controls.ComboBoxEx i_CSNV_ChucVu;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.Controls.ComboBoxEx i_CSNV_GioiTinh;
        private DevComponents.DotNetBar.ButtonX btCSNVCapNhat;
        private DevComponents.DotNetBar.ButtonX btCSNVHuy;
        private System.Windows.Forms.RadioButton raDayOne;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput InputDayOnly;
        private System.Windows.Forms.RadioButton radioButton2;
        private DevComponents.DotNetBar.LabelX labelX14;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput InputDayBegin;
        private DevComponents.DotNetBar.LabelX labelX15;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput InputDayEnd;
        private DevComponents.DotNetBar.ButtonX btDoChamcong;
        private DevComponents.DotNetBar.ButtonX btXuatExcelChamCong;
        private DevComponents.DotNetBar.Controls.DataGridViewX GridViewHumanKeeper;
        private System.Windows.Forms.DataGridViewTextBoxColumn GridViewHumanKeeper_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn GridViewHumanKeeper_account;
        private System.Windows.Forms.DataGridViewTextBoxColumn GridViewHumanKeeper_nameuser;
        private DevComponents.DotNetBar.Controls.DataGridViewX gvNhanSu_ChamCong;
        private System.Windows.Forms.DataGridViewTextBoxColumn gvNhanSu_ChamCong_rownumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn gvNhanSu_ChamCong_NameUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn gvNhanSu_ChamCong_TimeStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn gvNhanSu_ChamCong_TimeEnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn gvNhanSu_ChamCong_computer;
        private System.Windows.Forms.DataGridViewTextBoxColumn gvNhanSu_ChamCong_totalMinute;
        private System.Windows.Forms.DataGridViewTextBoxColumn gvNhanSu_ChamCong_totalHour;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox10;
        private DevComponents.DotNetBar.TabControl tabControlDT;
        private System.Windows.Forms.Panel tabControlPanel5;
        private System.Windows.Forms.Panel tabControlPanel6;
        private System.Windows.Forms.Panel tabControlPanel7;
        private System.Windows.Forms.Panel tabControlPanel8;
        private DevComponents.DotNetBar.TabItem tab_TKeDoanhThu;
        private DevComponents.DotNetBar.TabItem tab_CongThucTinhTienEvleVan;
        private DevComponents.DotNetBar.TabItem tab_CongThucTinhTienThongThuong;
        private DevComponents.DotNetBar.TabItem tab_CongThucTinhTienTongHop;
        private System.Windows.Forms.RadioButton ra1NGAY;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput NGAYDO;
        private DevComponents.DotNetBar.LabelX labelX17;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput GIODO;
        private System.Windows.Forms.RadioButton radioButton3;
        private DevComponents.DotNetBar.LabelX labelX18;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput NGAYBD;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput GIOBD;
        private DevComponents.DotNetBar.LabelX labelX19;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput NGAYKT;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput GIOKT;
        private DevComponents.DotNetBar.LabelX labelX20;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cb_chonca;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbTatCa;
        private System.Windows.Forms.RadioButton rbVeThang;
        private System.Windows.Forms.RadioButton radioButton4;
        private DevComponents.DotNetBar.ButtonX btDoDoanhThu;
        private DevComponents.DotNetBar.ButtonX ExcelTongQuat;
        private DevComponents.DotNetBar.ButtonX btExcelChiTiet;
        private DevComponents.DotNetBar.ButtonX btExcelThuTienThang;
        private DevComponents.DotNetBar.ButtonX btTinhHinhGiaoCa;
        private DevComponents.DotNetBar.ButtonX btXemXeTon;
        private DevComponents.DotNetBar.ButtonX btChiTietVaoRa;
        private DevComponents.DotNetBar.Controls.DataGridViewX gridViewThongKe;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewThongKe_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewThongKe_xevao;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewThongKe_xera;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewThongKe_xeton;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewThongKe_xemt;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewThongKe_tien;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewThongKe_tienmt;
        private DevComponents.DotNetBar.LabelX labelX21;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbxLoaiXe;
        private DevComponents.DotNetBar.ButtonX bt_ChinhSuaTT1;
        private System.Windows.Forms.GroupBox groupBoxLoaiXe;
        private DevComponents.DotNetBar.LabelX labelX22;
        private DevComponents.Editors.IntegerInput inputTGDBD;
        private DevComponents.DotNetBar.LabelX labelX23;
        private DevComponents.Editors.IntegerInput inputTGDKT;
        private DevComponents.DotNetBar.LabelX labelX24;
        private DevComponents.Editors.IntegerInput inputGiaThuong;
        private DevComponents.DotNetBar.LabelX labelX25;
        private DevComponents.Editors.IntegerInput inputGiaDem;
        private DevComponents.DotNetBar.LabelX labelX26;
        private DevComponents.Editors.IntegerInput inputNgayDem;
        private DevComponents.DotNetBar.LabelX labelX27;
        private DevComponents.Editors.IntegerInput inputPhuThuBD;
        private DevComponents.DotNetBar.LabelX labelX28;
        private DevComponents.Editors.IntegerInput inputPhuThuKT;
        private DevComponents.DotNetBar.LabelX labelX29;
        private DevComponents.Editors.IntegerInput inputPhuThuCost;
        private DevComponents.DotNetBar.LabelX labelX30;
        private DevComponents.Editors.IntegerInput inputGiaVTCV;
        private DevComponents.DotNetBar.LabelX labelX31;
        private DevComponents.DotNetBar.Controls.Slider slLuot;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX32;
        private DevComponents.DotNetBar.Controls.Slider sChukyCV;
        private DevComponents.DotNetBar.LabelX lbChuKyCV;
        private DevComponents.DotNetBar.ButtonX btnCapNhatGia;
        private DevComponents.DotNetBar.ButtonX btnCapNhatGioDem;
        private DevComponents.DotNetBar.ButtonX btnHuy;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.LabelX labelX33;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbLoaiXeTicket;
        private DevComponents.DotNetBar.LabelX labelX34;
        private DevComponents.DotNetBar.LabelX labelX35;
        private DevComponents.DotNetBar.LabelX labelX36;
        private DevComponents.DotNetBar.LabelX labelX37;
        private DevComponents.DotNetBar.LabelX labelX38;
        private DevComponents.DotNetBar.LabelX labelX39;
        private DevComponents.DotNetBar.LabelX labelX40;
        private DevComponents.DotNetBar.LabelX labelX41;
        private DevComponents.Editors.IntegerInput inpBDTimFRNormal;
        private DevComponents.Editors.IntegerInput inpKTTimFRNormal;
        private DevComponents.Editors.IntegerInput inpBDTimeCostPhiNormal;
        private DevComponents.Editors.IntegerInput inpKTTimeCostPhiNormal;
        private DevComponents.Editors.IntegerInput CostPhiNormal;
        private DevComponents.Editors.IntegerInput CostNightNormal;
        private DevComponents.DotNetBar.LabelX labelX42;
        private DevComponents.Editors.IntegerInput inpBDTimFRSaturday;
        private DevComponents.Editors.IntegerInput inpKTTimFRSaturday;
        private DevComponents.Editors.IntegerInput inpBDTimeCostPhiSaturday;
        private DevComponents.Editors.IntegerInput inpKTTimeCostPhiSaturday;
        private DevComponents.Editors.IntegerInput CostPhiSaturday;
        private DevComponents.Editors.IntegerInput CostNightSaturday;
        private DevComponents.DotNetBar.LabelX labelX43;
        private DevComponents.Editors.IntegerInput inpBDTimFRSunday;
        private DevComponents.Editors.IntegerInput inpKTTimFRSunday;
        private DevComponents.Editors.IntegerInput inpBDTimeCostPhiSunday;
        private DevComponents.Editors.IntegerInput inpKTTimeCostPhiSunday;
        private DevComponents.Editors.IntegerInput CostPhiSunday;
        private DevComponents.Editors.IntegerInput CostNightSunday;
        private DevComponents.DotNetBar.LabelX labelX44;
        private DevComponents.Editors.IntegerInput inputGiaThuongVT;
        private DevComponents.DotNetBar.LabelX labelX45;
        private DevComponents.Editors.IntegerInput ipCostT7;
        private DevComponents.DotNetBar.LabelX labelX46;
        private DevComponents.Editors.IntegerInput ipCostCN;
        private DevComponents.DotNetBar.LabelX labelX47;
        private DevComponents.Editors.IntegerInput ipHourT7;
        private DevComponents.DotNetBar.LabelX labelX48;
        private DevComponents.Editors.IntegerInput ipHourCN;
        private DevComponents.DotNetBar.LabelX labelX49;
        private DevComponents.DotNetBar.Controls.Slider sLuotVT;
        private DevComponents.DotNetBar.Controls.CheckBoxX ckb24hTicket;
        private DevComponents.DotNetBar.ButtonX btnCapNhatTicket;
        private DevComponents.DotNetBar.LabelX labelX50;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comLoaiXe_CapNhat;
        private DevComponents.DotNetBar.ButtonX btChinhSuaTT2;
        private DevComponents.DotNetBar.Controls.GroupPanel group_2;
        private DevComponents.DotNetBar.LabelX labelX51;
        private DevComponents.Editors.IntegerInput gio1;
        private DevComponents.DotNetBar.LabelX labelX52;
        private DevComponents.DotNetBar.Controls.TextBoxX txtGio1;
        private DevComponents.DotNetBar.LabelX labelX53;
        private DevComponents.Editors.IntegerInput gio2;
        private DevComponents.DotNetBar.LabelX labelX54;
        private DevComponents.DotNetBar.Controls.TextBoxX txtGio2;
        private DevComponents.DotNetBar.LabelX labelX55;
        private DevComponents.DotNetBar.Controls.TextBoxX txtGio3;
        private DevComponents.DotNetBar.LabelX labelX56;
        private DevComponents.Editors.IntegerInput input_phutbehon;
        private DevComponents.DotNetBar.LabelX labelX57;
        private DevComponents.Editors.IntegerInput input_tienbehon;
        private DevComponents.DotNetBar.LabelX labelX58;
        private DevComponents.DotNetBar.Controls.Slider sluotlt;
        private DevComponents.DotNetBar.LabelX chukyl;
        private DevComponents.DotNetBar.LabelX labelX59;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbDonmoc;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbDonmoc1;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbDonmoc2;
        private DevComponents.DotNetBar.ButtonX btnCapNhat_GiaTien;
        private DevComponents.DotNetBar.ButtonX btnHuy_GiaTien;
        private DevComponents.DotNetBar.LabelX labelX60;
        private DevComponents.DotNetBar.Controls.ComboBoxEx thcomLoaiXe;
        private DevComponents.DotNetBar.ButtonX btChinhSuaTT3;
        private DevComponents.DotNetBar.Controls.GroupPanel group_3;
        private DevComponents.DotNetBar.LabelX labelX61;
        private DevComponents.Editors.IntegerInput thBDD;
        private DevComponents.DotNetBar.LabelX labelX62;
        private DevComponents.Editors.IntegerInput thKTD;
        private DevComponents.DotNetBar.LabelX labelX63;
        private DevComponents.Editors.IntegerInput Gio1dem;
        private DevComponents.DotNetBar.LabelX labelX64;
        private DevComponents.DotNetBar.Controls.TextBoxX thTien1dem;
        private DevComponents.DotNetBar.LabelX labelX65;
        private DevComponents.Editors.IntegerInput thGio2;
        private DevComponents.DotNetBar.LabelX labelX66;
        private DevComponents.DotNetBar.Controls.TextBoxX thTien2;
        private DevComponents.DotNetBar.LabelX labelX67;
        private DevComponents.DotNetBar.Controls.TextBoxX thTien3;
        private DevComponents.DotNetBar.LabelX labelX68;
        private DevComponents.Editors.IntegerInput Gio1ngay;
        private DevComponents.DotNetBar.LabelX labelX69;
        private DevComponents.DotNetBar.Controls.TextBoxX thTien1ngay;
        private DevComponents.DotNetBar.LabelX labelX70;
        private DevComponents.DotNetBar.Controls.Slider stlluot;
        private DevComponents.DotNetBar.LabelX thluot;
        private DevComponents.DotNetBar.LabelX labelX71;
        private DevComponents.DotNetBar.Controls.Slider sLuotTH;
        private DevComponents.DotNetBar.LabelX labelX72;
        private DevComponents.DotNetBar.Controls.CheckBoxX thDon;
        private DevComponents.DotNetBar.Controls.CheckBoxX thDon1;
        private DevComponents.DotNetBar.Controls.CheckBoxX thDon2;
        private DevComponents.DotNetBar.ButtonX thCapNhat;
        private DevComponents.DotNetBar.ButtonX buttonX5;
        private System.Windows.Forms.PictureBox pictureBox4;
        private DevComponents.DotNetBar.TabControl tabControlXe;
        private System.Windows.Forms.Panel tabControlPanel9;
        private System.Windows.Forms.Panel tabControlPanel10;
        private System.Windows.Forms.Panel tabControlPanel11;
        private DevComponents.DotNetBar.TabItem tabQuanLyTheXe;
        private DevComponents.DotNetBar.TabItem tab_QuanLyLoaiXe;
        private DevComponents.DotNetBar.TabItem tab_KichHoatThe;
        private DevComponents.DotNetBar.Controls.DataGridViewX gridViewDSTongThe;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewDSTongThe_typename;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewDSTongThe_isusing;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewDSTongThe_total;
        private DevComponents.DotNetBar.TabControl tabControl2;
        private System.Windows.Forms.Panel tabControlPanel12;
        private System.Windows.Forms.Panel tabControlPanel13;
        private DevComponents.DotNetBar.TabItem tabTaoThe;
        private DevComponents.DotNetBar.TabItem tabTimThe;
        private DevComponents.DotNetBar.LabelX labelX73;
        private DevComponents.DotNetBar.Controls.TextBoxX tbTaoTheChip_STT;
        private DevComponents.DotNetBar.LabelX labelX74;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTheChip_MaThe;
        private DevComponents.DotNetBar.LabelX labelX75;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbLoaiXeThem;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbTaoTheChipUsing;
        private DevComponents.DotNetBar.LabelX lbdatontaithe;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.LabelX labelX76;
        private DevComponents.DotNetBar.Controls.TextBoxX tb_timKiemTheChip;
        private DevComponents.DotNetBar.LabelX labelX77;
        private DevComponents.DotNetBar.Controls.TextBoxX tbTimTheChipSTT;
        private DevComponents.DotNetBar.LabelX labelX78;
        private DevComponents.DotNetBar.Controls.TextBoxX tb_timKiemTheChipMa;
        private DevComponents.DotNetBar.LabelX labelX79;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbLoaiXeTim;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbTimTheChipUsing;
        private DevComponents.DotNetBar.LabelX lbltrungmathetim;
        private DevComponents.DotNetBar.ButtonX btTimTheChipLuu;
        private DevComponents.DotNetBar.ButtonX btDanhSachExcelThe;
        private DevComponents.DotNetBar.ButtonX btExportDSThe;
        private DevComponents.DotNetBar.ButtonX ImportDSThe;
        private DevComponents.DotNetBar.Controls.DataGridViewX btImportDSXe;
        private System.Windows.Forms.DataGridViewTextBoxColumn btImportDSXe_identify;
        private System.Windows.Forms.DataGridViewTextBoxColumn btImportDSXe_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn btImportDSXe_typename;
        private System.Windows.Forms.DataGridViewTextBoxColumn btImportDSXe_isUsing;
        private DevComponents.DotNetBar.Controls.DataGridViewX gridLoaiXe;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridLoaiXe_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridLoaiXe_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridLoaiXe_amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridLoaiXe_sign;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridLoaiXe_limit;
        private DevComponents.DotNetBar.TabControl tabControl3;
        private System.Windows.Forms.Panel tabControlPanel14;
        private System.Windows.Forms.Panel tabControlPanel15;
        private DevComponents.DotNetBar.TabItem tabItem3;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.LabelX labelX80;
        private DevComponents.DotNetBar.Controls.TextBoxX i_TaoLoaiXe_Ma;
        private DevComponents.DotNetBar.LabelX labelX81;
        private DevComponents.DotNetBar.Controls.TextBoxX i_TaoLoaiXe_Ten;
        private DevComponents.DotNetBar.LabelX labelX82;
        private DevComponents.DotNetBar.Controls.TextBoxX i_TaoLoaiXe_Kyhieu;
        private DevComponents.DotNetBar.LabelX labelX83;
        private DevComponents.DotNetBar.Controls.TextBoxX i_TaoLoaiXe_tien;
        private DevComponents.DotNetBar.LabelX labelX84;
        private DevComponents.DotNetBar.Controls.TextBoxX i_TaoLoaiXe_Limit;
        private DevComponents.DotNetBar.ButtonX btThemLoaiXe;
        private DevComponents.DotNetBar.ButtonX buttonX27;
        private DevComponents.DotNetBar.Controls.GroupPanel g_QLLX_TimKiem;
        private DevComponents.DotNetBar.LabelX labelX85;
        private DevComponents.DotNetBar.Controls.TextBoxX i_ChinhSuaLoaiXe_Ma;
        private DevComponents.DotNetBar.LabelX labelX86;
        private DevComponents.DotNetBar.Controls.TextBoxX i_ChinhSuaLoaiXe_Ten;
        private DevComponents.DotNetBar.LabelX labelX87;
        private DevComponents.DotNetBar.Controls.TextBoxX i_ChinhSuaLoaiXe_Kyhieu;
        private DevComponents.DotNetBar.LabelX labelX88;
        private DevComponents.DotNetBar.Controls.TextBoxX i_ChinhSuaLoaiXe_tien;
        private DevComponents.DotNetBar.LabelX labelX89;
        private DevComponents.DotNetBar.Controls.TextBoxX i_ChinhSuaLoaiXe_Limit;
        private DevComponents.DotNetBar.ButtonX bChinhLoaiXe_Them;
        private DevComponents.DotNetBar.ButtonX bChinhLoaiXe_Huy;
        private DevComponents.DotNetBar.LabelX labelX90;
        private DevComponents.DotNetBar.Controls.TextBoxX tbtimTheKH;
        private DevComponents.DotNetBar.ButtonX btTimTheKH;
        private DevComponents.DotNetBar.ButtonX btKH;
        private DevComponents.DotNetBar.Controls.DataGridViewX gridKHT;
        private System.Windows.Forms.DataGridViewCheckBoxColumn gridKHT_Chon;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridKHT_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridKHT_identify;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridKHT_loaithe;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridTT;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridKHT_songay;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridNTC;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox8;
        private DevComponents.DotNetBar.TabControl tabControlVT;
        private System.Windows.Forms.Panel tabControlPanel16;
        private System.Windows.Forms.Panel tabControlPanel17;
        private System.Windows.Forms.Panel tabControlPanel18;
        private System.Windows.Forms.Panel tabControlPanel19;
        private System.Windows.Forms.Panel tabControlPanel20;
        private DevComponents.DotNetBar.TabItem tabtaoVT;
        private DevComponents.DotNetBar.TabItem tabTraCuuVeThang;
        private DevComponents.DotNetBar.TabItem tabMatTheThang;
        private DevComponents.DotNetBar.TabItem tabKichHoatTheThang;
        private DevComponents.DotNetBar.TabItem tabNhatKyVeThang;
        private DevComponents.DotNetBar.LabelX labelX91;
        private DevComponents.DotNetBar.Controls.TextBoxX tbCSVT_TIM;
        private DevComponents.DotNetBar.ButtonX ntImportVt;
        private DevComponents.DotNetBar.ButtonX btExportVt;
        private DevComponents.DotNetBar.Controls.DataGridViewX gridViewQLTT;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewQLTT_stt;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewQLTT_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewQLTT_digit;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewQLTT_tenkh;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewQLTT_cmnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewQLTT_company;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewQLTT_email;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewQLTT_address;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewQLTT_carkind;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewQLTT_partName;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewQLTT_datestart;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewQLTT_dateend;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewQLTT_amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewQLTT_chargesamount;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewQLTT_note;
        private DevComponents.DotNetBar.TabControl tabControl4;
        private System.Windows.Forms.Panel tabControlPanel21;
        private System.Windows.Forms.Panel tabControlPanel22;
        private DevComponents.DotNetBar.TabItem tabTaoVeThang;
        private DevComponents.DotNetBar.TabItem tabTimVeThang;
        private DevComponents.DotNetBar.LabelX labelX92;
        private DevComponents.DotNetBar.Controls.TextBoxX tbTVT_STT;
        private DevComponents.DotNetBar.LabelX labelX93;
        private DevComponents.DotNetBar.Controls.TextBoxX tbTVT_MT;
        private DevComponents.DotNetBar.LabelX labelX94;
        private DevComponents.DotNetBar.Controls.TextBoxX tbTVT_BS;
        private DevComponents.DotNetBar.LabelX labelX95;
        private DevComponents.DotNetBar.Controls.TextBoxX tbTVT_TKH;
        private DevComponents.DotNetBar.LabelX labelX96;
        private DevComponents.DotNetBar.Controls.TextBoxX tbTVT_CMND;
        private DevComponents.DotNetBar.LabelX labelX97;
        private DevComponents.DotNetBar.Controls.ComboBoxEx tbTVT_Congty;
        private DevComponents.DotNetBar.LabelX labelX98;
        private DevComponents.DotNetBar.Controls.TextBoxX tbTVT_Email;
        private DevComponents.DotNetBar.LabelX labelX99;
        private DevComponents.DotNetBar.Controls.ComboBoxEx tbTVT_DC;
        private DevComponents.DotNetBar.LabelX labelX100;
        private DevComponents.DotNetBar.Controls.TextBoxX tbTVT_NH;
        private DevComponents.DotNetBar.LabelX labelX101;
        private DevComponents.DotNetBar.Controls.ComboBoxEx tbTVT_LX;
        private DevComponents.DotNetBar.LabelX labelX102;
        private DevComponents.DotNetBar.Controls.TextBoxX tbTVT_PDX;
        private DevComponents.DotNetBar.LabelX labelX103;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput tbTVT_NDK;
        private DevComponents.DotNetBar.LabelX labelX104;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput tbTVT_NHH;
        private DevComponents.DotNetBar.LabelX labelX105;
        private DevComponents.DotNetBar.Controls.ComboBoxEx tbTVT_GC;
        private System.Windows.Forms.PictureBox ptTVT_HinhAnh;
        private DevComponents.DotNetBar.LabelX labelX106;
        private DevComponents.DotNetBar.ButtonX btnVeThangThem;
        private DevComponents.DotNetBar.ButtonX btnVeThangHuy;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DevComponents.DotNetBar.LabelX labelX107;
        private DevComponents.DotNetBar.Controls.TextBoxX tbCSVT_STT;
        private DevComponents.DotNetBar.LabelX labelX108;
        private DevComponents.DotNetBar.Controls.TextBoxX tbCSVT_BS;
        private DevComponents.DotNetBar.LabelX labelX109;
        private DevComponents.DotNetBar.Controls.TextBoxX tbCSVT_TKH;
        private DevComponents.DotNetBar.LabelX labelX110;
        private DevComponents.DotNetBar.Controls.TextBoxX tbCSVT_CMND;
        private DevComponents.DotNetBar.LabelX labelX111;
        private DevComponents.DotNetBar.Controls.ComboBoxEx tbCSVT_Congty;
        private DevComponents.DotNetBar.LabelX labelX112;
        private DevComponents.DotNetBar.Controls.TextBoxX tbCSVT_Email;
        private DevComponents.DotNetBar.LabelX labelX113;
        private DevComponents.DotNetBar.Controls.ComboBoxEx tbCSVT_DC;
        private DevComponents.DotNetBar.LabelX labelX114;
        private DevComponents.DotNetBar.Controls.TextBoxX tbCSVT_NH;
        private DevComponents.DotNetBar.LabelX labelX115;
        private DevComponents.DotNetBar.Controls.ComboBoxEx tbCSVT_LX;
        private DevComponents.DotNetBar.LabelX labelX116;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput tbCSVT_NDK;
        private DevComponents.DotNetBar.LabelX labelX117;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput tbCSVT_NHH;
        private DevComponents.DotNetBar.LabelX labelX118;
        private DevComponents.DotNetBar.Controls.ComboBoxEx tbCSVT_GC;
        private DevComponents.DotNetBar.LabelX labelX119;
        private DevComponents.DotNetBar.Controls.TextBoxX tbCSVT_PDX;
        private DevComponents.DotNetBar.LabelX labelX120;
        private DevComponents.DotNetBar.Controls.TextBoxX tbCSVTDaThu;
        private System.Windows.Forms.PictureBox tbCSVT_Images;
        private DevComponents.DotNetBar.ButtonX btCSVT_GN;
        private DevComponents.DotNetBar.ButtonX btCSVT_HUY;
        private DevComponents.DotNetBar.LabelX labelX121;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMaTheDT;
        private DevComponents.DotNetBar.LabelX labelX122;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxHH;
        private DevComponents.DotNetBar.ButtonX btTimHH;
        private DevComponents.DotNetBar.ButtonX btExcelTTGH;
        private DevComponents.DotNetBar.LabelX labelX123;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput comNgayBDDT;
        private DevComponents.DotNetBar.LabelX labelX124;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput comNgayHetHanDT;
        private DevComponents.DotNetBar.ButtonX btGiaHanNgay;
        private DevComponents.DotNetBar.LabelX labelX125;
        private DevComponents.DotNetBar.Controls.TextBoxX tbAddMonth;
        private DevComponents.DotNetBar.ButtonX btGiaHanDonThang;
        private DevComponents.DotNetBar.Controls.DataGridViewX gridViewDT;
        private System.Windows.Forms.DataGridViewCheckBoxColumn gridViewDT_Chon;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewDT_stt;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewDT_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewDT_digit;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewDT_tenkh;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewDT_company;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewDT_address;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewDTStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewDT_songay;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridDTDateStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridDTDateEnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewDT_amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewDT_note;
        private DevComponents.DotNetBar.LabelX labelX126;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxTimVT;
        private DevComponents.DotNetBar.ButtonX buttonTimVT;
        private DevComponents.DotNetBar.LabelX labelX127;
        private DevComponents.DotNetBar.Controls.TextBoxX tbSTTVT;
        private DevComponents.DotNetBar.LabelX labelX128;
        private DevComponents.DotNetBar.Controls.TextBoxX tbMTVT;
        private DevComponents.DotNetBar.ButtonX btCapNhatVT;
        private DevComponents.DotNetBar.Controls.DataGridViewX gridViewMatThe;
        private System.Windows.Forms.DataGridViewTextBoxColumn STTMT;
        private System.Windows.Forms.DataGridViewTextBoxColumn IDMT;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewMatThe_digit;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewMatThe_tenkh;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewMatThe_address;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewMatThe_partName;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewMatThe_dateStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewMatThe_dateEnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewMatThe_dateLost;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewMatThe_note;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewMatThe_account;
        private System.Windows.Forms.DataGridViewTextBoxColumn status;
        private DevComponents.DotNetBar.LabelX labelX129;
        private DevComponents.DotNetBar.Controls.TextBoxX tbTimKH;
        private DevComponents.DotNetBar.ButtonX btTimKH;
        private DevComponents.DotNetBar.ButtonX btKichHoat;
        private DevComponents.DotNetBar.ButtonX tbXuatExcelKH;
        private DevComponents.DotNetBar.Controls.DataGridViewX gridKH;
        private System.Windows.Forms.DataGridViewCheckBoxColumn gridKH_Chon;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridKH_stt;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridKH_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridKH_digit;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridKH_tenkh;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridKH_company;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridKHStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridKH_songay;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridKHDateStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridKHDateTC;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridKHDateEnd;
        private DevComponents.DotNetBar.LabelX labelX130;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput NK_NgayBD;
        private DevComponents.DotNetBar.LabelX labelX131;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput NK_NgayKT;
        private DevComponents.DotNetBar.LabelX labelX132;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cb_LoaiThaoTac;
        private DevComponents.DotNetBar.LabelX labelX133;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cb_loaiXe;
        private DevComponents.DotNetBar.LabelX labelX134;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTimKiemNK;
        private DevComponents.DotNetBar.ButtonX btXemNhatKy;
        private DevComponents.DotNetBar.ButtonX btXemNhatKyAll;
        private DevComponents.DotNetBar.ButtonX btXualExcelNhatKy;
        private DevComponents.DotNetBar.Controls.DataGridViewX gvHeThong_XemThongTin;
        private System.Windows.Forms.DataGridViewTextBoxColumn gvHeThong_XemThongTin_identify;
        private System.Windows.Forms.DataGridViewTextBoxColumn gvHeThong_XemThongTin_processtype;
        private System.Windows.Forms.DataGridViewTextBoxColumn gvHeThong_XemThongTin_dateprocess;
        private System.Windows.Forms.DataGridViewTextBoxColumn gvHeThong_XemThongTin_account;
        private System.Windows.Forms.DataGridViewTextBoxColumn gvHeThong_XemThongTin_stt;
        private System.Windows.Forms.DataGridViewTextBoxColumn gvHeThong_XemThongTin_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn gvHeThong_XemThongTin_digit;
        private System.Windows.Forms.DataGridViewTextBoxColumn gvHeThong_XemThongTin_tenkh;
        private System.Windows.Forms.DataGridViewTextBoxColumn gvHeThong_XemThongTin_idpart;
        private System.Windows.Forms.DataGridViewTextBoxColumn gvHeThong_XemThongTin_datestart;
        private System.Windows.Forms.DataGridViewTextBoxColumn gvHeThong_XemThongTin_dateend;
        private System.Windows.Forms.DataGridViewTextBoxColumn gvHeThong_XemThongTin_amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn gvHeThong_XemThongTin_note;
        private DevComponents.DotNetBar.LabelX labelX135;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLoaiXL;
        private DevComponents.DotNetBar.LabelX labelX136;
        private DevComponents.DotNetBar.Controls.TextBoxX txtNgayXL;
        private DevComponents.DotNetBar.LabelX labelX137;
        private DevComponents.DotNetBar.Controls.TextBoxX txtNguoiXuLy;
        private DevComponents.DotNetBar.LabelX labelX138;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMTNK;
        private DevComponents.DotNetBar.LabelX labelX139;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBSNK;
        private DevComponents.DotNetBar.LabelX labelX140;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTenNK;
        private DevComponents.DotNetBar.LabelX labelX141;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCmndNK;
        private DevComponents.DotNetBar.LabelX labelX142;
        private DevComponents.DotNetBar.Controls.TextBoxX txtEmailNK;
        private DevComponents.DotNetBar.LabelX labelX143;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCanHoNK;
        private DevComponents.DotNetBar.LabelX labelX144;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLoaiXeNK;
        private DevComponents.DotNetBar.LabelX labelX145;
        private DevComponents.DotNetBar.Controls.TextBoxX txtHXNK;
        private DevComponents.DotNetBar.LabelX labelX146;
        private DevComponents.DotNetBar.Controls.TextBoxX txtNgayBDNK;
        private DevComponents.DotNetBar.LabelX labelX147;
        private DevComponents.DotNetBar.Controls.TextBoxX txtNgayKTNK;
        private DevComponents.DotNetBar.LabelX labelX148;
        private DevComponents.DotNetBar.Controls.TextBoxX txtGhiChuNK;
        private System.Windows.Forms.PictureBox PicImages;
        private System.Windows.Forms.PictureBox pictureBox6;
        private DevComponents.DotNetBar.TabControl tabControlHT;
        private System.Windows.Forms.Panel tabControlPanel23;
        private System.Windows.Forms.Panel tabControlPanel24;
        private System.Windows.Forms.Panel tabControlPanel25;
        private System.Windows.Forms.Panel tabControlPanel26;
        private System.Windows.Forms.Panel tabControlPanel27;
        private DevComponents.DotNetBar.TabItem tabCauHinhCoBan;
        private DevComponents.DotNetBar.TabItem tabCauHinhKetNoi;
        private DevComponents.DotNetBar.TabItem tabQuanLyTienThu;
        private DevComponents.DotNetBar.TabItem tabPhanQuyenTruyCap;
        private DevComponents.DotNetBar.TabItem tabNhatKyHeThong;
        private DevComponents.DotNetBar.LabelX labelX149;
        private DevComponents.DotNetBar.Controls.TextBoxX lblTitle;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbtn_Free;
        private System.Windows.Forms.RadioButton rbtn_EvleVan;
        private System.Windows.Forms.RadioButton rbtn_Normal;
        private System.Windows.Forms.RadioButton radioButton1;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbCanhBaoHH;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbNVLuuMatThe;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbNVTKDoanhThu;
        private System.Windows.Forms.GroupBox gbGioiHanBCDthu;
        private System.Windows.Forms.RadioButton rkGioiHanBC;
        private System.Windows.Forms.RadioButton rGioiHanBC;
        private DevComponents.DotNetBar.LabelX labelX150;
        private DevComponents.DotNetBar.Controls.TextBoxX tbSoNgayGH;
        private DevComponents.DotNetBar.LabelX labelX151;
        private DevComponents.DotNetBar.Controls.TextBoxX tbTienMatThe;
        private DevComponents.DotNetBar.LabelX labelX152;
        private DevComponents.DotNetBar.Controls.TextBoxX tbTotalSpace;
        private DevComponents.DotNetBar.LabelX labelX153;
        private DevComponents.DotNetBar.Controls.TextBoxX tbTicketSpace;
        private DevComponents.DotNetBar.LabelX labelX154;
        private DevComponents.DotNetBar.Controls.TextBoxX tbLimit;
        private DevComponents.DotNetBar.LabelX labelX155;
        private DevComponents.DotNetBar.Controls.TextBoxX tbNightLimit;
        private DevComponents.DotNetBar.LabelX labelX156;
        private DevComponents.DotNetBar.Controls.TextBoxX tbTitleReport;
        private DevComponents.DotNetBar.LabelX labelX157;
        private System.Windows.Forms.PictureBox qlLogo;
        private DevComponents.DotNetBar.ButtonX btLuu;
        private DevComponents.DotNetBar.LabelX labelX158;
        private DevComponents.DotNetBar.LabelX labelX159;
        private DevComponents.DotNetBar.Controls.TextBoxX tbTen;
        private DevComponents.DotNetBar.LabelX labelX160;
        private DevComponents.DotNetBar.Controls.TextBoxX tbDuongDan;
        private DevComponents.DotNetBar.ButtonX btThem;
        private DevComponents.DotNetBar.Controls.DataGridViewX gridHopDen;
        private DevComponents.DotNetBar.LabelX labelX161;
        private DevComponents.DotNetBar.Controls.TextBoxX tbKNIP1;
        private DevComponents.DotNetBar.LabelX labelX162;
        private DevComponents.DotNetBar.Controls.TextBoxX tbKNIP2;
        private DevComponents.DotNetBar.LabelX labelX163;
        private DevComponents.DotNetBar.Controls.TextBoxX tbKNImg;
        private DevComponents.DotNetBar.LabelX labelX164;
        private DevComponents.DotNetBar.Controls.TextBoxX tbKNRFID1;
        private DevComponents.DotNetBar.LabelX labelX165;
        private DevComponents.DotNetBar.Controls.TextBoxX tbKNRFID2;
        private DevComponents.DotNetBar.LabelX labelX166;
        private DevComponents.DotNetBar.Controls.TextBoxX tbKNLED1;
        private DevComponents.DotNetBar.LabelX labelX167;
        private DevComponents.DotNetBar.Controls.TextBoxX tbKNLED2;
        private DevComponents.DotNetBar.LabelX labelX168;
        private DevComponents.DotNetBar.Controls.TextBoxX tbKNCam1;
        private DevComponents.DotNetBar.LabelX labelX169;
        private DevComponents.DotNetBar.Controls.TextBoxX tbKNCam2;
        private DevComponents.DotNetBar.LabelX labelX170;
        private DevComponents.DotNetBar.Controls.TextBoxX tbKNPortParie;
        private DevComponents.DotNetBar.LabelX labelX171;
        private DevComponents.DotNetBar.Controls.TextBoxX tbKNParie1;
        private DevComponents.DotNetBar.LabelX labelX172;
        private DevComponents.DotNetBar.Controls.TextBoxX tbKNParie2;
        private DevComponents.DotNetBar.LabelX labelX173;
        private DevComponents.DotNetBar.Controls.TextBoxX tbKNFolderRoot;
        private DevComponents.DotNetBar.LabelX labelX174;
        private DevComponents.DotNetBar.Controls.TextBoxX tbKNFolderUSB;
        private DevComponents.DotNetBar.LabelX labelX175;
        private DevComponents.DotNetBar.Controls.TextBoxX tbKNIO;
        private DevComponents.DotNetBar.LabelX labelX176;
        private DevComponents.DotNetBar.Controls.TextBoxX tbKNANPR;
        private DevComponents.DotNetBar.ButtonX btLuuKN;
        private DevComponents.DotNetBar.LabelX labelX177;
        private DevComponents.DotNetBar.Controls.TextBoxX XRTim;
        private DevComponents.DotNetBar.LabelX labelX178;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput XRTuNgay;
        private DevComponents.DotNetBar.LabelX labelX179;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput XRDenNgay;
        private DevComponents.DotNetBar.ButtonX btQLTienThu;
        private DevComponents.DotNetBar.ButtonX btDSCapNhat;
        private DevComponents.DotNetBar.LabelX labelX180;
        private DevComponents.DotNetBar.Controls.TextBoxX XRGia;
        private DevComponents.DotNetBar.LabelX labelX181;
        private DevComponents.DotNetBar.Controls.TextBoxX XRNote;
        private DevComponents.DotNetBar.ButtonX btCapNhat;
        private DevComponents.DotNetBar.ButtonX buttonX2;
        private DevComponents.DotNetBar.Controls.DataGridViewX GridViewR;
        private System.Windows.Forms.DataGridViewTextBoxColumn GridViewR_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn GridViewR_digit;
        private System.Windows.Forms.DataGridViewTextBoxColumn GridViewR_timestart;
        private System.Windows.Forms.DataGridViewTextBoxColumn GridViewR_timeend;
        private System.Windows.Forms.DataGridViewTextBoxColumn GridViewR_cost;
        private System.Windows.Forms.DataGridViewTextBoxColumn GridViewR_costbefore;
        private System.Windows.Forms.DataGridViewTextBoxColumn GridViewR_note;
        private System.Windows.Forms.DataGridViewTextBoxColumn GridViewR_account;
        private System.Windows.Forms.DataGridViewTextBoxColumn matthetienthu;
        private System.Windows.Forms.DataGridViewTextBoxColumn GridViewR_dateupdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn GridViewR_computer;
        private System.Windows.Forms.PictureBox pic01;
        private System.Windows.Forms.PictureBox pic02;
        private DevComponents.DotNetBar.LabelX labelX182;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbTaiKhoan;
        private DevComponents.DotNetBar.ButtonX btLuuSec;
        private System.Windows.Forms.TreeView treeViewSec;
        private DevComponents.DotNetBar.LabelX labelX183;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput datiNKbd;
        private DevComponents.DotNetBar.LabelX labelX184;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput datiNKkt;
        private DevComponents.DotNetBar.LabelX labelX185;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbNKThaoTac;
        private DevComponents.DotNetBar.LabelX labelX186;
        private DevComponents.DotNetBar.Controls.TextBoxX tbNKTim;
        private DevComponents.DotNetBar.ButtonX butoNKXem;
        private DevComponents.DotNetBar.ButtonX butoNKXemTc;
        private DevComponents.DotNetBar.ButtonX butoNKExcel;
        private DevComponents.DotNetBar.Controls.DataGridViewX dagrNK;
        private System.Windows.Forms.DataGridViewTextBoxColumn dagrNK_identify;
        private System.Windows.Forms.DataGridViewTextBoxColumn dagrNK_LoaiThaoTac;
        private System.Windows.Forms.DataGridViewTextBoxColumn dagrNK_NguoiXuLy;
        private System.Windows.Forms.DataGridViewTextBoxColumn dagrNK_NgayXuly;
        private System.Windows.Forms.DataGridViewTextBoxColumn dagrNK_May;
        private DevComponents.DotNetBar.LabelX labelX187;
        private DevComponents.DotNetBar.LabelX labeNKLoaiXL;
        private DevComponents.DotNetBar.LabelX labelX188;
        private DevComponents.DotNetBar.LabelX labeNKNXl;
        private DevComponents.DotNetBar.LabelX labelX189;
        private DevComponents.DotNetBar.LabelX labeNKNgay;
        private DevComponents.DotNetBar.LabelX labelX190;
        private DevComponents.DotNetBar.LabelX labeNKMay;
        private DevComponents.DotNetBar.LabelX labelX191;
        private System.Windows.Forms.RichTextBox riteNKND;
        private System.Windows.Forms.PictureBox pictureBox7;
        private DevComponents.DotNetBar.TabControl tabControlTC;
        private System.Windows.Forms.Panel tabControlPanel28;
        private System.Windows.Forms.Panel tabControlPanel29;
        private System.Windows.Forms.Panel tabControlPanel30;
        private System.Windows.Forms.Panel tabControlPanel31;
        private DevComponents.DotNetBar.TabItem tabThietLapRaVao;
        private DevComponents.DotNetBar.TabItem tabTraCuuRaVao;
        private DevComponents.DotNetBar.TabItem TabTraCuuRaVaoVT;
        private DevComponents.DotNetBar.TabItem tabXemHopDen;
        private DevComponents.DotNetBar.LabelX labelX192;
        private DevComponents.DotNetBar.Controls.TextBoxX tbSucChua;
        private DevComponents.DotNetBar.LabelX labelX193;
        private DevComponents.DotNetBar.Controls.TextBoxX tbSucChuaVT;
        private DevComponents.DotNetBar.LabelX labelX194;
        private DevComponents.DotNetBar.Controls.TextBoxX tbHanMucVT;
        private DevComponents.DotNetBar.LabelX labelX195;
        private DevComponents.DotNetBar.Controls.TextBoxX tbHanMucQD;
        private DevComponents.DotNetBar.ButtonX btLuuTLVR;
        private DevComponents.DotNetBar.LabelX labelX196;
        private DevComponents.DotNetBar.Controls.TextBoxX tbBienSoDen;
        private DevComponents.DotNetBar.ButtonX btThemBSDen;
        private DevComponents.DotNetBar.Controls.DataGridViewX gridBlackDigit;
        private DevComponents.DotNetBar.LabelX labelX197;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput NgayVao;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput GioVao;
        private DevComponents.DotNetBar.LabelX labelX198;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput NgayRa;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput GioRa;
        private DevComponents.DotNetBar.LabelX labelX199;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cb_nhanvienV;
        private DevComponents.DotNetBar.LabelX labelX200;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cb_nhanvienR;
        private DevComponents.DotNetBar.LabelX labelX201;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbLoaiTruyVan;
        private DevComponents.DotNetBar.LabelX labelX202;
        private DevComponents.DotNetBar.Controls.TextBoxX TBStt;
        private DevComponents.DotNetBar.LabelX labelX203;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBienSo;
        private DevComponents.DotNetBar.LabelX labelX204;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMaVach;
        private DevComponents.DotNetBar.ButtonX butTim;
        private DevComponents.DotNetBar.ButtonX btLuuMatThe;
        private DevComponents.DotNetBar.ButtonX btDSMatThe;
        private DevComponents.DotNetBar.Controls.DataGridViewX GridViewV;
        private System.Windows.Forms.DataGridViewTextBoxColumn GridViewV_stt;
        private System.Windows.Forms.DataGridViewTextBoxColumn GridViewV_STTThe;
        private System.Windows.Forms.DataGridViewTextBoxColumn GridViewV_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn GridViewV_digit;
        private System.Windows.Forms.DataGridViewTextBoxColumn GridViewV_LOAIXE;
        private System.Windows.Forms.DataGridViewTextBoxColumn GridViewV_timestart;
        private System.Windows.Forms.DataGridViewTextBoxColumn GridViewV_timeend;
        private System.Windows.Forms.DataGridViewTextBoxColumn mgia;
        private System.Windows.Forms.DataGridViewTextBoxColumn GridViewV_idin;
        private System.Windows.Forms.DataGridViewTextBoxColumn GridViewV_idout;
        private System.Windows.Forms.DataGridViewTextBoxColumn mmatthe;
        private System.Windows.Forms.DataGridViewTextBoxColumn GridViewV_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn GridViewV_Company;
        private System.Windows.Forms.DataGridViewTextBoxColumn GridViewV_computer;
        private System.Windows.Forms.PictureBox pic1;
        private System.Windows.Forms.PictureBox pic2;
        private System.Windows.Forms.PictureBox pic3;
        private System.Windows.Forms.PictureBox pic4;
        private DevComponents.DotNetBar.LabelX labelX205;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput NgayVaoVT;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput GioVaoVT;
        private DevComponents.DotNetBar.LabelX labelX206;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput NgayRaVT;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput GioRaVT;
        private DevComponents.DotNetBar.LabelX labelX207;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbCongTyVt;
        private DevComponents.DotNetBar.LabelX labelX208;
        private DevComponents.DotNetBar.Controls.TextBoxX tbBienSoVt;
        private DevComponents.DotNetBar.ButtonX btTimVT;
        private DevComponents.DotNetBar.ButtonX btXuatExcelVT;
        private DevComponents.DotNetBar.Controls.DataGridViewX gridVaoRaVT;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridVaoRaVT_stt;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridVaoRaVT_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridVaoRaVT_digit;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridVaoRaVT_LOAIXE;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridVaoRaVT_timestart;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridVaoRaVT_timeend;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridVaoRaVT_cost;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridVaoRaVT_idin;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridVaoRaVT_idout;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridVaoRaVT_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridVaoRaVT_Company;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridVaoRaVT_computer;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.ContextMenuStrip GridViewNVMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem bt_xoanhanvien;
        private System.Windows.Forms.ContextMenuStrip GridViewLoaiXeMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem btnXoaLoaiXe;
        private System.Windows.Forms.ContextMenuStrip gridViewQLTTStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem thanhToanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem huyThanhToanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;

        private UserCar nhanvien;
        private CommunicationManager comm1;
        private CommunicationManager comm2;
        private WG3000_COMM.Core.wgWatchingService watching;
        private static int num;
        private static int dealingTxt;
        private static int receivedPktCount;
        private static int infoRowsCount;
        private System.Data.DataSet DataExcel;
        private System.Data.DataTable tbLoaiXe;
        private System.Data.DataTable tbLoaiXeTicket;
        private System.Data.DataTable tbGiaTriTien;
        private System.Data.DataTable tbGiaTriticket;
        private System.Data.DataTable tbNhanVien;
        private System.Data.DataTable tbChucVu;
        private System.Data.DataTable function;
        private System.Data.DataTable tbDSThe;
        private System.Data.DataTable tbDSTongThe;
        private System.Data.DataTable tblDSVeThang;
        private System.Data.DataTable tbDSMatthe;
        private System.Data.DataTable tblDSGiahan_Hethan;
    }
}
