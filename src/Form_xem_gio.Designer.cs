namespace Xem_gio
{
    partial class Form_xem_gio
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage_hang_ngay = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimePicker_tu_ngay_xem = new Xem_gio.Chon_ngay();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTimePicker_den_ngay_xem = new Xem_gio.Chon_ngay();
            this.label3 = new System.Windows.Forms.Label();
            this.cbo_loai_kt_all = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbo_khoa_all = new System.Windows.Forms.ComboBox();
            this.lbl_ma_khoa = new System.Windows.Forms.Label();
            this.bnt_nap_ngay = new System.Windows.Forms.Button();
            this.btn_kiem_tra_ngay = new System.Windows.Forms.Button();
            this.btn_loc_loi_all = new System.Windows.Forms.Button();
            this.bnt_xem_lich_kham = new System.Windows.Forms.Button();
            this.chk_auto_check = new System.Windows.Forms.CheckBox();
            this.chk_auto_save = new System.Windows.Forms.CheckBox();
            this.lbl_st = new System.Windows.Forms.Label();
            this.lbl_dv = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_stt_all = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.DT_gio_bd_all = new Xem_gio.Chon_ngay();
            this.label8 = new System.Windows.Forms.Label();
            this.DT_gio_kt_all = new Xem_gio.Chon_ngay();
            this.label9 = new System.Windows.Forms.Label();
            this.DT_gio_rv_all = new System.Windows.Forms.TextBox();
            this.chk_da_rv_all = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_ma_bs_all = new System.Windows.Forms.TextBox();
            this.cbo_ten_bs_all = new System.Windows.Forms.ComboBox();
            this.lbl_manv_all = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txt_ma_ktv_all = new System.Windows.Forms.TextBox();
            this.cbo_ten_ktv_all = new System.Windows.Forms.ComboBox();
            this.lbl_ma_ktv_all = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txt_ma_may_all = new System.Windows.Forms.TextBox();
            this.cbo_ten_may_all = new System.Windows.Forms.ComboBox();
            this.lbl_idtt_all = new System.Windows.Forms.Label();
            this.lbl_makcb_all = new System.Windows.Forms.Label();
            this.lbl_sophieu_all = new System.Windows.Forms.Label();
            this.lbl_mahh_all = new System.Windows.Forms.Label();
            this.lbl_ngay_cd_all = new System.Windows.Forms.Label();
            this.lbl_st_nv_all = new System.Windows.Forms.Label();
            this.btn_luu_sua_all = new System.Windows.Forms.Button();
            this.stt_all = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ngaychidinh_all = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ngaygiobd_all = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ngaygiokt_all = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.makcb_all = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tenhh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.manv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.manvktv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mamay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idtt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sophieu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mahh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ketqua = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView_xem_ngay = new System.Windows.Forms.DataGridView();
            this.tabPage_can_bo = new System.Windows.Forms.TabPage();
            this.label13 = new System.Windows.Forms.Label();
            this.cbo_khoa_cb = new System.Windows.Forms.ComboBox();
            this.lbl_makk_cb = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.cbo_hoten = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txt_manv = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txt_macchn = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txt_ngay_cb = new Xem_gio.Chon_ngay();
            this.button_xem_cb = new System.Windows.Forms.Button();
            this.button_kt_cb = new System.Windows.Forms.Button();
            this.chk_auto_check_cb = new System.Windows.Forms.CheckBox();
            this.lbl_tong = new System.Windows.Forms.Label();
            this.lbl_ten_dv = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txt_stt_cb = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.DT_gio_bd_cb = new Xem_gio.Chon_ngay();
            this.label21 = new System.Windows.Forms.Label();
            this.DT_gio_kt_cb = new Xem_gio.Chon_ngay();
            this.label22 = new System.Windows.Forms.Label();
            this.DT_gio_rv_cb = new System.Windows.Forms.TextBox();
            this.chk_da_rv_cb = new System.Windows.Forms.CheckBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txt_ma_bs_cb = new System.Windows.Forms.TextBox();
            this.cbo_ten_bs_cb = new System.Windows.Forms.ComboBox();
            this.lbl_manv_cb = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.txt_ma_ktv_cb = new System.Windows.Forms.TextBox();
            this.cbo_ten_ktv_cb = new System.Windows.Forms.ComboBox();
            this.lbl_ma_ktv_cb = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.txt_ma_may_cb = new System.Windows.Forms.TextBox();
            this.cbo_ten_may_cb = new System.Windows.Forms.ComboBox();
            this.lbl_idtt_cb = new System.Windows.Forms.Label();
            this.lbl_makcb_cb = new System.Windows.Forms.Label();
            this.lbl_sophieu_cb = new System.Windows.Forms.Label();
            this.lbl_mahh_cb = new System.Windows.Forms.Label();
            this.lbl_ngay_cd_cb = new System.Windows.Forms.Label();
            this.lbl_st_nv_cb = new System.Windows.Forms.Label();
            this.btn_luu_sua_cb = new System.Windows.Forms.Button();
            this.stt01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ngaygiocdcb = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ngaygiobdclscb = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ngaygioktclscb = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.makcb = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tenhh01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.manv_cls_cb = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.manvktv_cls_cb = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mamay_cls_cb = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idtt_cls_cb = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sophieu_cls_cb = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mahh_cls_cb = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ketqua_cls_cb = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView_cls_cb = new System.Windows.Forms.DataGridView();
            this.tabPage_benh_nhan = new System.Windows.Forms.TabPage();
            this.label27 = new System.Windows.Forms.Label();
            this.txt_makcb = new System.Windows.Forms.TextBox();
            this.lbl_copy_makcb = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.txt_ho_ten_bn = new System.Windows.Forms.TextBox();
            this.button_xem_bn = new System.Windows.Forms.Button();
            this.button_kt_bn = new System.Windows.Forms.Button();
            this.chk_kiemtra_bn = new System.Windows.Forms.CheckBox();
            this.chk_kiem_tra_gio_chi_dinh = new System.Windows.Forms.CheckBox();
            this.chk_kt_xet_nghiem = new System.Windows.Forms.CheckBox();
            this.chk_auto = new System.Windows.Forms.CheckBox();
            this.chk_sua_gio_cd = new System.Windows.Forms.CheckBox();
            this.lbl_st_bn = new System.Windows.Forms.Label();
            this.lbl_st_nv_bn = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.txt_stt_bn = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.dateTimePicker_gio_chi_dinh = new Xem_gio.Chon_ngay();
            this.label31 = new System.Windows.Forms.Label();
            this.DT_gio_bd_bn = new Xem_gio.Chon_ngay();
            this.label32 = new System.Windows.Forms.Label();
            this.DT_gio_kt_bn = new Xem_gio.Chon_ngay();
            this.label33 = new System.Windows.Forms.Label();
            this.DT_gio_rv_bn = new System.Windows.Forms.TextBox();
            this.chk_da_rv_bn = new System.Windows.Forms.CheckBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txt_ma_bs_bn = new System.Windows.Forms.TextBox();
            this.cbo_ten_bs_bn = new System.Windows.Forms.ComboBox();
            this.lbl_manv_bn = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.txt_ma_ktv_bn = new System.Windows.Forms.TextBox();
            this.cbo_ten_ktv_bn = new System.Windows.Forms.ComboBox();
            this.lbl_ma_ktv_bn = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.txt_ma_may_bn = new System.Windows.Forms.TextBox();
            this.cbo_ten_may_bn = new System.Windows.Forms.ComboBox();
            this.lbl_idtt_bn = new System.Windows.Forms.Label();
            this.lbl_makcb_bn = new System.Windows.Forms.Label();
            this.lbl_sophieu_bn = new System.Windows.Forms.Label();
            this.lbl_mahh_bn = new System.Windows.Forms.Label();
            this.btn_luu_sua_bn = new System.Windows.Forms.Button();
            this.btn_xem_thanhtoan = new System.Windows.Forms.Button();
            this.btn_luu_thanhtoan = new System.Windows.Forms.Button();
            this.label37 = new System.Windows.Forms.Label();
            this.txt_phieuthu_thanhtoan = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txt_rvngt = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.txt_ngay_thanhtoan = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.txt_da_sua = new System.Windows.Forms.TextBox();
            this.btn_nap_test = new System.Windows.Forms.Button();
            this.stt_bn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ngaychidinh_bn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ngaygiobd_bn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ngaygiokt_bn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.makcb_cls_bn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tenhh_cls_bn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.manv_cls_bn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.manvktv_cls_bn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mamay_cls_bn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idtt_cls_bn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sophieu_cls_bn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mahh_cls_bn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ketqua_cls_bn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView_cls_bn = new System.Windows.Forms.DataGridView();
            this.STT_cd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sophieu_tt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ngay_tt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.manv_tt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tennv_tt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ketqua_tt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView_chi_dinh_bn = new System.Windows.Forms.DataGridView();
            this.richTextBox_log_loi_bn = new System.Windows.Forms.RichTextBox();
            this.tabPage_doi_nguoi = new System.Windows.Forms.TabPage();
            this.label41 = new System.Windows.Forms.Label();
            this.dateTimePicker_ngay_lam = new Xem_gio.Chon_ngay();
            this.label42 = new System.Windows.Forms.Label();
            this.cbo_ten_nv_cu = new System.Windows.Forms.ComboBox();
            this.label96 = new System.Windows.Forms.Label();
            this.txt_manv_tim_doi = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.cbo_ten_nv_moi = new System.Windows.Forms.ComboBox();
            this.label99 = new System.Windows.Forms.Label();
            this.txt_ma_nv_moi = new System.Windows.Forms.TextBox();
            this.btn_nap_ds_lam = new System.Windows.Forms.Button();
            this.btn_update_nv = new System.Windows.Forms.Button();
            this.dataGridView_ds_lam = new System.Windows.Forms.DataGridView();
            this.tabPage_log_4750 = new System.Windows.Forms.TabPage();
            this.label44 = new System.Windows.Forms.Label();
            this.cbo_dang_xem = new System.Windows.Forms.ComboBox();
            this.label105 = new System.Windows.Forms.Label();
            this.dateTimePicker_ngay_log_4750 = new Xem_gio.Chon_ngay();
            this.cbo_thang_xem = new System.Windows.Forms.ComboBox();
            this.cbo_nam_thanh_toan = new System.Windows.Forms.ComboBox();
            this.label45 = new System.Windows.Forms.Label();
            this.cbo_khoa_rv = new System.Windows.Forms.ComboBox();
            this.label_ten_khoa = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.cbo_loai_loi = new System.Windows.Forms.ComboBox();
            this.label47 = new System.Windows.Forms.Label();
            this.cbo_noi_dung_chi_tiet = new System.Windows.Forms.ComboBox();
            this.btn_nap_loi = new System.Windows.Forms.Button();
            this.btn_bo_loi = new System.Windows.Forms.Button();
            this.label48 = new System.Windows.Forms.Label();
            this.txt_makcb_bo_loi = new System.Windows.Forms.TextBox();
            this.lbl_loai_hs = new System.Windows.Forms.Label();
            this.chk_au_to_get_makcb = new System.Windows.Forms.CheckBox();
            this.button2 = new System.Windows.Forms.Button();
            this.dataGridView_LOG = new System.Windows.Forms.DataGridView();
            this.richTextBox_loi_4750 = new System.Windows.Forms.RichTextBox();
            this.tabPage_giuong = new System.Windows.Forms.TabPage();
            this.label49 = new System.Windows.Forms.Label();
            this.cbo_khoa_xep_giuong = new System.Windows.Forms.ComboBox();
            this.label_ma_kk_giuong = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.dateTimePicker_giuong = new Xem_gio.Chon_ngay();
            this.btn_nap_giuong = new System.Windows.Forms.Button();
            this.stt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.makcb_g = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sogiuong = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tungay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.denngay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.magiuong = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.doituong = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trangthai = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView_giuong = new System.Windows.Forms.DataGridView();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.richTextBox_giuong_trong = new System.Windows.Forms.RichTextBox();
            this.tabPage_the = new System.Windows.Forms.TabPage();
            this.label51 = new System.Windows.Forms.Label();
            this.txt_qr_cccd = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.txt_so_the_tao = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.txt_ho_ten_tao = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.txt_nam_sinh_tao = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.txt_gioi_tao = new System.Windows.Forms.TextBox();
            this.txt_ma_gioi = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.txt_dia_chi_tao = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.txt_ma_kcbbd_tao = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.txt_hantu_tao = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.txt_handen_tao = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.txt_ma_ql_tao = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.txt_ngay_5_nam = new System.Windows.Forms.TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.txt_ma_muc_huong_tao = new System.Windows.Forms.TextBox();
            this.btn_tao_ma = new System.Windows.Forms.Button();
            this.btn_copy_ma = new System.Windows.Forms.Button();
            this.label63 = new System.Windows.Forms.Label();
            this.txt_username_gdbh = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.txt_password_gdbh = new System.Windows.Forms.TextBox();
            this.btn_lay_ttt = new System.Windows.Forms.Button();
            this.label65 = new System.Windows.Forms.Label();
            this.txt_loi = new System.Windows.Forms.TextBox();
            this.maHoSo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maCSKCB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ngayVao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ngayRa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tenBenh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kqDieuTri = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView_lich_su_kcb = new System.Windows.Forms.DataGridView();
            this.userKT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.thoiGianKT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.thongBao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maLoi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView_lich_su_kt = new System.Windows.Forms.DataGridView();
            this.richTextBox_ttthe = new System.Windows.Forms.RichTextBox();
            this.richTextBox_qr_the = new System.Windows.Forms.RichTextBox();
            this.tabPage_cau_hinh = new System.Windows.Forms.TabPage();
            this.label66 = new System.Windows.Forms.Label();
            this.txt_server_130 = new System.Windows.Forms.TextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.txt_username_130 = new System.Windows.Forms.TextBox();
            this.label68 = new System.Windows.Forms.Label();
            this.txt_password_130 = new System.Windows.Forms.TextBox();
            this.label69 = new System.Windows.Forms.Label();
            this.cbo_data_130 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btn_save = new System.Windows.Forms.Button();
            this.label70 = new System.Windows.Forms.Label();
            this.txt_server_his = new System.Windows.Forms.TextBox();
            this.label71 = new System.Windows.Forms.Label();
            this.cbo_data_his = new System.Windows.Forms.ComboBox();
            this.label72 = new System.Windows.Forms.Label();
            this.cbo_phien_ban_his = new System.Windows.Forms.ComboBox();
            this.label73 = new System.Windows.Forms.Label();
            this.txt_ngay_ad_gia = new System.Windows.Forms.TextBox();
            this.label74 = new System.Windows.Forms.Label();
            this.txt_ten_cot_madv = new System.Windows.Forms.TextBox();
            this.label75 = new System.Windows.Forms.Label();
            this.txt_ten_cot_ma_thuoc = new System.Windows.Forms.TextBox();
            this.label76 = new System.Windows.Forms.Label();
            this.txt_bang_ra_vien = new System.Windows.Forms.TextBox();
            this.chk_rvnt = new System.Windows.Forms.CheckBox();
            this.label77 = new System.Windows.Forms.Label();
            this.txt_admin_password = new System.Windows.Forms.TextBox();
            this.button_update = new System.Windows.Forms.Button();
            this.lbl_ProcessorId = new System.Windows.Forms.Label();
            this.richTextBox_sql = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_xem_ngay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_cls_cb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_cls_bn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_chi_dinh_bn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ds_lam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_LOG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_giuong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_lich_su_kcb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_lich_su_kt)).BeginInit();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // tabControl
            this.tabControl.Controls.Add(this.tabPage_hang_ngay);
            this.tabControl.Controls.Add(this.tabPage_can_bo);
            this.tabControl.Controls.Add(this.tabPage_benh_nhan);
            this.tabControl.Controls.Add(this.tabPage_doi_nguoi);
            this.tabControl.Controls.Add(this.tabPage_log_4750);
            this.tabControl.Controls.Add(this.tabPage_giuong);
            this.tabControl.Controls.Add(this.tabPage_the);
            this.tabControl.Controls.Add(this.tabPage_cau_hinh);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(1200, 720);
            // label1
            this.label1.Text = "Từ ngày";
            this.label1.Location = new System.Drawing.Point(6, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 18);
            // dateTimePicker_tu_ngay_xem
            this.dateTimePicker_tu_ngay_xem.CustomFormat = "dd/MM/yyyy";
            this.dateTimePicker_tu_ngay_xem.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_tu_ngay_xem.Location = new System.Drawing.Point(63, 6);
            this.dateTimePicker_tu_ngay_xem.Name = "dateTimePicker_tu_ngay_xem";
            this.dateTimePicker_tu_ngay_xem.Size = new System.Drawing.Size(100, 22);
            this.dateTimePicker_tu_ngay_xem.ValueChanged += new System.EventHandler(this.dateTimePicker_tu_ngay_xem_ValueChanged);
            // label2
            this.label2.Text = "Đến ngày";
            this.label2.Location = new System.Drawing.Point(171, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 18);
            // dateTimePicker_den_ngay_xem
            this.dateTimePicker_den_ngay_xem.CustomFormat = "dd/MM/yyyy";
            this.dateTimePicker_den_ngay_xem.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_den_ngay_xem.Location = new System.Drawing.Point(235, 6);
            this.dateTimePicker_den_ngay_xem.Name = "dateTimePicker_den_ngay_xem";
            this.dateTimePicker_den_ngay_xem.Size = new System.Drawing.Size(100, 22);
            // label3
            this.label3.Text = "Loại";
            this.label3.Location = new System.Drawing.Point(343, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 18);
            // cbo_loai_kt_all
            this.cbo_loai_kt_all.Items.AddRange(new object[] {
            "Tất cả",
            "CĐHA-TDCN",
            "Phẫu thuật - Thủ thuật"});
            this.cbo_loai_kt_all.Text = "Tất cả";
            this.cbo_loai_kt_all.Location = new System.Drawing.Point(379, 6);
            this.cbo_loai_kt_all.Name = "cbo_loai_kt_all";
            this.cbo_loai_kt_all.Size = new System.Drawing.Size(180, 22);
            // label4
            this.label4.Text = "Khoa";
            this.label4.Location = new System.Drawing.Point(567, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 18);
            // cbo_khoa_all
            this.cbo_khoa_all.Location = new System.Drawing.Point(603, 6);
            this.cbo_khoa_all.Name = "cbo_khoa_all";
            this.cbo_khoa_all.Size = new System.Drawing.Size(180, 22);
            this.cbo_khoa_all.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cbo_loai_kt_ngay_MouseClick);
            this.cbo_khoa_all.SelectedIndexChanged += new System.EventHandler(this.cbo_khoa_all_SelectedIndexChanged);
            // lbl_ma_khoa
            this.lbl_ma_khoa.Location = new System.Drawing.Point(791, 6);
            this.lbl_ma_khoa.Name = "lbl_ma_khoa";
            this.lbl_ma_khoa.Size = new System.Drawing.Size(120, 22);
            // bnt_nap_ngay
            this.bnt_nap_ngay.Text = "Nạp";
            this.bnt_nap_ngay.Location = new System.Drawing.Point(919, 6);
            this.bnt_nap_ngay.Name = "bnt_nap_ngay";
            this.bnt_nap_ngay.Size = new System.Drawing.Size(90, 24);
            this.bnt_nap_ngay.Click += new System.EventHandler(this.bnt_nap_ngay_Click);
            // btn_kiem_tra_ngay
            this.btn_kiem_tra_ngay.Text = "Kiểm tra";
            this.btn_kiem_tra_ngay.Location = new System.Drawing.Point(1017, 6);
            this.btn_kiem_tra_ngay.Name = "btn_kiem_tra_ngay";
            this.btn_kiem_tra_ngay.Size = new System.Drawing.Size(90, 24);
            this.btn_kiem_tra_ngay.Click += new System.EventHandler(this.btn_kiem_tra_ngay_Click);
            // btn_loc_loi_all
            this.btn_loc_loi_all.Text = "Lọc lỗi";
            this.btn_loc_loi_all.Location = new System.Drawing.Point(6, 34);
            this.btn_loc_loi_all.Name = "btn_loc_loi_all";
            this.btn_loc_loi_all.Size = new System.Drawing.Size(90, 24);
            this.btn_loc_loi_all.Click += new System.EventHandler(this.btn_loc_loi_all_Click);
            // bnt_xem_lich_kham
            this.bnt_xem_lich_kham.Text = "Lịch khám";
            this.bnt_xem_lich_kham.Visible = false;
            this.bnt_xem_lich_kham.Location = new System.Drawing.Point(104, 34);
            this.bnt_xem_lich_kham.Name = "bnt_xem_lich_kham";
            this.bnt_xem_lich_kham.Size = new System.Drawing.Size(90, 24);
            // chk_auto_check
            this.chk_auto_check.Text = "Tự kiểm tra";
            this.chk_auto_check.Location = new System.Drawing.Point(202, 34);
            this.chk_auto_check.Name = "chk_auto_check";
            this.chk_auto_check.Size = new System.Drawing.Size(110, 22);
            // chk_auto_save
            this.chk_auto_save.Text = "Tự lưu";
            this.chk_auto_save.Location = new System.Drawing.Point(320, 34);
            this.chk_auto_save.Name = "chk_auto_save";
            this.chk_auto_save.Size = new System.Drawing.Size(110, 22);
            // lbl_st
            this.lbl_st.Location = new System.Drawing.Point(438, 34);
            this.lbl_st.Name = "lbl_st";
            this.lbl_st.Size = new System.Drawing.Size(300, 22);
            // lbl_dv
            this.lbl_dv.Location = new System.Drawing.Point(746, 34);
            this.lbl_dv.Name = "lbl_dv";
            this.lbl_dv.Size = new System.Drawing.Size(300, 22);
            // label5
            this.label5.Text = "STT";
            this.label5.Location = new System.Drawing.Point(6, 65);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 18);
            // txt_stt_all
            this.txt_stt_all.Location = new System.Drawing.Point(35, 62);
            this.txt_stt_all.Name = "txt_stt_all";
            this.txt_stt_all.Size = new System.Drawing.Size(50, 22);
            // label6
            this.label6.Text = "Bắt đầu";
            this.label6.Location = new System.Drawing.Point(93, 65);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 18);
            // DT_gio_bd_all
            this.DT_gio_bd_all.CustomFormat = "dd/MM/yyyy HH:mm";
            this.DT_gio_bd_all.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DT_gio_bd_all.Location = new System.Drawing.Point(150, 62);
            this.DT_gio_bd_all.Name = "DT_gio_bd_all";
            this.DT_gio_bd_all.Size = new System.Drawing.Size(130, 22);
            // label8
            this.label8.Text = "Kết thúc";
            this.label8.Location = new System.Drawing.Point(288, 65);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(64, 18);
            // DT_gio_kt_all
            this.DT_gio_kt_all.CustomFormat = "dd/MM/yyyy HH:mm";
            this.DT_gio_kt_all.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DT_gio_kt_all.Location = new System.Drawing.Point(352, 62);
            this.DT_gio_kt_all.Name = "DT_gio_kt_all";
            this.DT_gio_kt_all.Size = new System.Drawing.Size(130, 22);
            // label9
            this.label9.Text = "Ra viện";
            this.label9.Location = new System.Drawing.Point(490, 65);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(57, 18);
            // DT_gio_rv_all
            this.DT_gio_rv_all.Location = new System.Drawing.Point(547, 62);
            this.DT_gio_rv_all.Name = "DT_gio_rv_all";
            this.DT_gio_rv_all.Size = new System.Drawing.Size(120, 22);
            // chk_da_rv_all
            this.chk_da_rv_all.Text = "Đã ra viện";
            this.chk_da_rv_all.Location = new System.Drawing.Point(675, 62);
            this.chk_da_rv_all.Name = "chk_da_rv_all";
            this.chk_da_rv_all.Size = new System.Drawing.Size(110, 22);
            // label10
            this.label10.Text = "Mã BS";
            this.label10.Location = new System.Drawing.Point(793, 65);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(43, 18);
            // txt_ma_bs_all
            this.txt_ma_bs_all.Location = new System.Drawing.Point(836, 62);
            this.txt_ma_bs_all.Name = "txt_ma_bs_all";
            this.txt_ma_bs_all.Size = new System.Drawing.Size(70, 22);
            this.txt_ma_bs_all.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txt_ma_bs_all_MouseClick);
            this.txt_ma_bs_all.TextChanged += new System.EventHandler(this.txt_ma_bs_all_TextChanged);
            // cbo_ten_bs_all
            this.cbo_ten_bs_all.Location = new System.Drawing.Point(914, 62);
            this.cbo_ten_bs_all.Name = "cbo_ten_bs_all";
            this.cbo_ten_bs_all.Size = new System.Drawing.Size(180, 22);
            this.cbo_ten_bs_all.SelectedIndexChanged += new System.EventHandler(this.cbo_ten_bs_all_SelectedIndexChanged);
            this.cbo_ten_bs_all.DropDown += new System.EventHandler(this.cbo_ten_bs_all_DropDown);
            // lbl_manv_all
            this.lbl_manv_all.Location = new System.Drawing.Point(1102, 62);
            this.lbl_manv_all.Name = "lbl_manv_all";
            this.lbl_manv_all.Size = new System.Drawing.Size(60, 22);
            // label11
            this.label11.Text = "Mã KTV";
            this.label11.Location = new System.Drawing.Point(6, 93);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(50, 18);
            // txt_ma_ktv_all
            this.txt_ma_ktv_all.Location = new System.Drawing.Point(56, 90);
            this.txt_ma_ktv_all.Name = "txt_ma_ktv_all";
            this.txt_ma_ktv_all.Size = new System.Drawing.Size(70, 22);
            this.txt_ma_ktv_all.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txt_ma_ktv_all_MouseClick);
            this.txt_ma_ktv_all.TextChanged += new System.EventHandler(this.txt_ma_ktv_all_TextChanged);
            // cbo_ten_ktv_all
            this.cbo_ten_ktv_all.Location = new System.Drawing.Point(134, 90);
            this.cbo_ten_ktv_all.Name = "cbo_ten_ktv_all";
            this.cbo_ten_ktv_all.Size = new System.Drawing.Size(180, 22);
            this.cbo_ten_ktv_all.SelectedIndexChanged += new System.EventHandler(this.cbo_ten_ktv_all_SelectedIndexChanged);
            this.cbo_ten_ktv_all.DropDown += new System.EventHandler(this.cbo_ten_ktv_all_DropDown);
            // lbl_ma_ktv_all
            this.lbl_ma_ktv_all.Location = new System.Drawing.Point(322, 90);
            this.lbl_ma_ktv_all.Name = "lbl_ma_ktv_all";
            this.lbl_ma_ktv_all.Size = new System.Drawing.Size(60, 22);
            // label12
            this.label12.Text = "Mã máy";
            this.label12.Location = new System.Drawing.Point(390, 93);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(50, 18);
            // txt_ma_may_all
            this.txt_ma_may_all.Location = new System.Drawing.Point(440, 90);
            this.txt_ma_may_all.Name = "txt_ma_may_all";
            this.txt_ma_may_all.Size = new System.Drawing.Size(70, 22);
            this.txt_ma_may_all.TextChanged += new System.EventHandler(this.txt_ma_may_all_TextChanged);
            // cbo_ten_may_all
            this.cbo_ten_may_all.Location = new System.Drawing.Point(518, 90);
            this.cbo_ten_may_all.Name = "cbo_ten_may_all";
            this.cbo_ten_may_all.Size = new System.Drawing.Size(180, 22);
            this.cbo_ten_may_all.SelectedIndexChanged += new System.EventHandler(this.cbo_ten_may_all_SelectedIndexChanged);
            this.cbo_ten_may_all.DropDown += new System.EventHandler(this.cbo_ten_may_all_DropDown);
            // lbl_idtt_all
            this.lbl_idtt_all.Location = new System.Drawing.Point(706, 90);
            this.lbl_idtt_all.Name = "lbl_idtt_all";
            this.lbl_idtt_all.Size = new System.Drawing.Size(120, 22);
            // lbl_makcb_all
            this.lbl_makcb_all.Location = new System.Drawing.Point(834, 90);
            this.lbl_makcb_all.Name = "lbl_makcb_all";
            this.lbl_makcb_all.Size = new System.Drawing.Size(120, 22);
            this.lbl_makcb_all.TextChanged += new System.EventHandler(this.lbl_makcb_all_TextChanged);
            this.lbl_makcb_all.Click += new System.EventHandler(this.lbl_makcb_all_Click);
            // lbl_sophieu_all
            this.lbl_sophieu_all.Location = new System.Drawing.Point(962, 90);
            this.lbl_sophieu_all.Name = "lbl_sophieu_all";
            this.lbl_sophieu_all.Size = new System.Drawing.Size(120, 22);
            // lbl_mahh_all
            this.lbl_mahh_all.Location = new System.Drawing.Point(6, 118);
            this.lbl_mahh_all.Name = "lbl_mahh_all";
            this.lbl_mahh_all.Size = new System.Drawing.Size(120, 22);
            // lbl_ngay_cd_all
            this.lbl_ngay_cd_all.Location = new System.Drawing.Point(134, 118);
            this.lbl_ngay_cd_all.Name = "lbl_ngay_cd_all";
            this.lbl_ngay_cd_all.Size = new System.Drawing.Size(120, 22);
            // lbl_st_nv_all
            this.lbl_st_nv_all.Location = new System.Drawing.Point(262, 118);
            this.lbl_st_nv_all.Name = "lbl_st_nv_all";
            this.lbl_st_nv_all.Size = new System.Drawing.Size(200, 22);
            // btn_luu_sua_all
            this.btn_luu_sua_all.Text = "Lưu";
            this.btn_luu_sua_all.Enabled = false;
            this.btn_luu_sua_all.Location = new System.Drawing.Point(470, 118);
            this.btn_luu_sua_all.Name = "btn_luu_sua_all";
            this.btn_luu_sua_all.Size = new System.Drawing.Size(90, 24);
            this.btn_luu_sua_all.Click += new System.EventHandler(this.btn_luu_sua_all_Click);
            // stt_all
            this.stt_all.DataPropertyName = "stt";
            this.stt_all.HeaderText = "stt";
            this.stt_all.Name = "stt_all";
            // ngaychidinh_all
            this.ngaychidinh_all.DataPropertyName = "ngaychidinh";
            this.ngaychidinh_all.HeaderText = "ngaychidinh";
            this.ngaychidinh_all.Name = "ngaychidinh_all";
            // ngaygiobd_all
            this.ngaygiobd_all.DataPropertyName = "ngaygiobd";
            this.ngaygiobd_all.HeaderText = "ngaygiobd";
            this.ngaygiobd_all.Name = "ngaygiobd_all";
            // ngaygiokt_all
            this.ngaygiokt_all.DataPropertyName = "ngaygiokt";
            this.ngaygiokt_all.HeaderText = "ngaygiokt";
            this.ngaygiokt_all.Name = "ngaygiokt_all";
            // makcb_all
            this.makcb_all.DataPropertyName = "makcb";
            this.makcb_all.HeaderText = "makcb";
            this.makcb_all.Name = "makcb_all";
            // tenhh
            this.tenhh.DataPropertyName = "tenhh";
            this.tenhh.HeaderText = "tenhh";
            this.tenhh.Name = "tenhh";
            // manv
            this.manv.DataPropertyName = "manv";
            this.manv.HeaderText = "manv";
            this.manv.Name = "manv";
            // manvktv
            this.manvktv.DataPropertyName = "manvktv";
            this.manvktv.HeaderText = "manvktv";
            this.manvktv.Name = "manvktv";
            // mamay
            this.mamay.DataPropertyName = "mamay";
            this.mamay.HeaderText = "mamay";
            this.mamay.Name = "mamay";
            // idtt
            this.idtt.DataPropertyName = "idtt";
            this.idtt.HeaderText = "idtt";
            this.idtt.Name = "idtt";
            // sophieu
            this.sophieu.DataPropertyName = "sophieu";
            this.sophieu.HeaderText = "sophieu";
            this.sophieu.Name = "sophieu";
            // mahh
            this.mahh.DataPropertyName = "mahh";
            this.mahh.HeaderText = "mahh";
            this.mahh.Name = "mahh";
            // ketqua
            this.ketqua.DataPropertyName = "ketqua";
            this.ketqua.HeaderText = "ketqua";
            this.ketqua.Name = "ketqua";
            // dataGridView_xem_ngay
            this.dataGridView_xem_ngay.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_xem_ngay.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.stt_all,
            this.ngaychidinh_all,
            this.ngaygiobd_all,
            this.ngaygiokt_all,
            this.makcb_all,
            this.tenhh,
            this.manv,
            this.manvktv,
            this.mamay,
            this.idtt,
            this.sophieu,
            this.mahh,
            this.ketqua});
            this.dataGridView_xem_ngay.ReadOnly = true;
            this.dataGridView_xem_ngay.Location = new System.Drawing.Point(6, 150);
            this.dataGridView_xem_ngay.Name = "dataGridView_xem_ngay";
            this.dataGridView_xem_ngay.Size = new System.Drawing.Size(1168, 490);
            this.dataGridView_xem_ngay.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_xem_ngay_RowHeaderMouseClick);
            // tabPage_hang_ngay
            this.tabPage_hang_ngay.Controls.Add(this.label1);
            this.tabPage_hang_ngay.Controls.Add(this.dateTimePicker_tu_ngay_xem);
            this.tabPage_hang_ngay.Controls.Add(this.label2);
            this.tabPage_hang_ngay.Controls.Add(this.dateTimePicker_den_ngay_xem);
            this.tabPage_hang_ngay.Controls.Add(this.label3);
            this.tabPage_hang_ngay.Controls.Add(this.cbo_loai_kt_all);
            this.tabPage_hang_ngay.Controls.Add(this.label4);
            this.tabPage_hang_ngay.Controls.Add(this.cbo_khoa_all);
            this.tabPage_hang_ngay.Controls.Add(this.lbl_ma_khoa);
            this.tabPage_hang_ngay.Controls.Add(this.bnt_nap_ngay);
            this.tabPage_hang_ngay.Controls.Add(this.btn_kiem_tra_ngay);
            this.tabPage_hang_ngay.Controls.Add(this.btn_loc_loi_all);
            this.tabPage_hang_ngay.Controls.Add(this.bnt_xem_lich_kham);
            this.tabPage_hang_ngay.Controls.Add(this.chk_auto_check);
            this.tabPage_hang_ngay.Controls.Add(this.chk_auto_save);
            this.tabPage_hang_ngay.Controls.Add(this.lbl_st);
            this.tabPage_hang_ngay.Controls.Add(this.lbl_dv);
            this.tabPage_hang_ngay.Controls.Add(this.label5);
            this.tabPage_hang_ngay.Controls.Add(this.txt_stt_all);
            this.tabPage_hang_ngay.Controls.Add(this.label6);
            this.tabPage_hang_ngay.Controls.Add(this.DT_gio_bd_all);
            this.tabPage_hang_ngay.Controls.Add(this.label8);
            this.tabPage_hang_ngay.Controls.Add(this.DT_gio_kt_all);
            this.tabPage_hang_ngay.Controls.Add(this.label9);
            this.tabPage_hang_ngay.Controls.Add(this.DT_gio_rv_all);
            this.tabPage_hang_ngay.Controls.Add(this.chk_da_rv_all);
            this.tabPage_hang_ngay.Controls.Add(this.label10);
            this.tabPage_hang_ngay.Controls.Add(this.txt_ma_bs_all);
            this.tabPage_hang_ngay.Controls.Add(this.cbo_ten_bs_all);
            this.tabPage_hang_ngay.Controls.Add(this.lbl_manv_all);
            this.tabPage_hang_ngay.Controls.Add(this.label11);
            this.tabPage_hang_ngay.Controls.Add(this.txt_ma_ktv_all);
            this.tabPage_hang_ngay.Controls.Add(this.cbo_ten_ktv_all);
            this.tabPage_hang_ngay.Controls.Add(this.lbl_ma_ktv_all);
            this.tabPage_hang_ngay.Controls.Add(this.label12);
            this.tabPage_hang_ngay.Controls.Add(this.txt_ma_may_all);
            this.tabPage_hang_ngay.Controls.Add(this.cbo_ten_may_all);
            this.tabPage_hang_ngay.Controls.Add(this.lbl_idtt_all);
            this.tabPage_hang_ngay.Controls.Add(this.lbl_makcb_all);
            this.tabPage_hang_ngay.Controls.Add(this.lbl_sophieu_all);
            this.tabPage_hang_ngay.Controls.Add(this.lbl_mahh_all);
            this.tabPage_hang_ngay.Controls.Add(this.lbl_ngay_cd_all);
            this.tabPage_hang_ngay.Controls.Add(this.lbl_st_nv_all);
            this.tabPage_hang_ngay.Controls.Add(this.btn_luu_sua_all);
            this.tabPage_hang_ngay.Controls.Add(this.dataGridView_xem_ngay);
            this.tabPage_hang_ngay.Location = new System.Drawing.Point(4, 22);
            this.tabPage_hang_ngay.Name = "tabPage_hang_ngay";
            this.tabPage_hang_ngay.Size = new System.Drawing.Size(1192, 694);
            this.tabPage_hang_ngay.Text = "Hằng ngày";
            this.tabPage_hang_ngay.UseVisualStyleBackColor = true;
            // label13
            this.label13.Text = "Khoa";
            this.label13.Location = new System.Drawing.Point(6, 9);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(36, 18);
            // cbo_khoa_cb
            this.cbo_khoa_cb.Location = new System.Drawing.Point(42, 6);
            this.cbo_khoa_cb.Name = "cbo_khoa_cb";
            this.cbo_khoa_cb.Size = new System.Drawing.Size(180, 22);
            this.cbo_khoa_cb.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cbo_khoa_MouseClick);
            this.cbo_khoa_cb.SelectedIndexChanged += new System.EventHandler(this.cbo_khoa_cb_SelectedIndexChanged);
            // lbl_makk_cb
            this.lbl_makk_cb.Location = new System.Drawing.Point(230, 6);
            this.lbl_makk_cb.Name = "lbl_makk_cb";
            this.lbl_makk_cb.Size = new System.Drawing.Size(60, 22);
            // label14
            this.label14.Text = "Cán bộ";
            this.label14.Location = new System.Drawing.Point(298, 9);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(50, 18);
            // cbo_hoten
            this.cbo_hoten.Location = new System.Drawing.Point(348, 6);
            this.cbo_hoten.Name = "cbo_hoten";
            this.cbo_hoten.Size = new System.Drawing.Size(180, 22);
            this.cbo_hoten.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cbo_hoten_MouseClick);
            this.cbo_hoten.SelectedIndexChanged += new System.EventHandler(this.cbo_hoten_SelectedIndexChanged);
            // label15
            this.label15.Text = "Mã NV";
            this.label15.Location = new System.Drawing.Point(536, 9);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(43, 18);
            // txt_manv
            this.txt_manv.Location = new System.Drawing.Point(579, 6);
            this.txt_manv.Name = "txt_manv";
            this.txt_manv.Size = new System.Drawing.Size(80, 22);
            // label16
            this.label16.Text = "CCHN";
            this.label16.Location = new System.Drawing.Point(667, 9);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(36, 18);
            // txt_macchn
            this.txt_macchn.Location = new System.Drawing.Point(703, 6);
            this.txt_macchn.Name = "txt_macchn";
            this.txt_macchn.Size = new System.Drawing.Size(120, 22);
            // label18
            this.label18.Text = "Ngày";
            this.label18.Location = new System.Drawing.Point(831, 9);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(36, 18);
            // txt_ngay_cb
            this.txt_ngay_cb.CustomFormat = "dd/MM/yyyy";
            this.txt_ngay_cb.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txt_ngay_cb.Location = new System.Drawing.Point(867, 6);
            this.txt_ngay_cb.Name = "txt_ngay_cb";
            this.txt_ngay_cb.Size = new System.Drawing.Size(100, 22);
            this.txt_ngay_cb.ValueChanged += new System.EventHandler(this.txt_ngay_cb_ValueChanged);
            // button_xem_cb
            this.button_xem_cb.Text = "Xem";
            this.button_xem_cb.Location = new System.Drawing.Point(975, 6);
            this.button_xem_cb.Name = "button_xem_cb";
            this.button_xem_cb.Size = new System.Drawing.Size(90, 24);
            this.button_xem_cb.Click += new System.EventHandler(this.button_xem_cb_Click);
            // button_kt_cb
            this.button_kt_cb.Text = "Kiểm tra";
            this.button_kt_cb.Location = new System.Drawing.Point(1073, 6);
            this.button_kt_cb.Name = "button_kt_cb";
            this.button_kt_cb.Size = new System.Drawing.Size(90, 24);
            this.button_kt_cb.Click += new System.EventHandler(this.button_kt_cb_Click);
            // chk_auto_check_cb
            this.chk_auto_check_cb.Text = "Tự kiểm tra";
            this.chk_auto_check_cb.Location = new System.Drawing.Point(6, 34);
            this.chk_auto_check_cb.Name = "chk_auto_check_cb";
            this.chk_auto_check_cb.Size = new System.Drawing.Size(110, 22);
            // lbl_tong
            this.lbl_tong.Location = new System.Drawing.Point(124, 34);
            this.lbl_tong.Name = "lbl_tong";
            this.lbl_tong.Size = new System.Drawing.Size(120, 22);
            // lbl_ten_dv
            this.lbl_ten_dv.Location = new System.Drawing.Point(252, 34);
            this.lbl_ten_dv.Name = "lbl_ten_dv";
            this.lbl_ten_dv.Size = new System.Drawing.Size(300, 22);
            // label19
            this.label19.Text = "STT";
            this.label19.Location = new System.Drawing.Point(6, 65);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(29, 18);
            // txt_stt_cb
            this.txt_stt_cb.Location = new System.Drawing.Point(35, 62);
            this.txt_stt_cb.Name = "txt_stt_cb";
            this.txt_stt_cb.Size = new System.Drawing.Size(50, 22);
            // label20
            this.label20.Text = "Bắt đầu";
            this.label20.Location = new System.Drawing.Point(93, 65);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(57, 18);
            // DT_gio_bd_cb
            this.DT_gio_bd_cb.CustomFormat = "dd/MM/yyyy HH:mm";
            this.DT_gio_bd_cb.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DT_gio_bd_cb.Location = new System.Drawing.Point(150, 62);
            this.DT_gio_bd_cb.Name = "DT_gio_bd_cb";
            this.DT_gio_bd_cb.Size = new System.Drawing.Size(130, 22);
            // label21
            this.label21.Text = "Kết thúc";
            this.label21.Location = new System.Drawing.Point(288, 65);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(64, 18);
            // DT_gio_kt_cb
            this.DT_gio_kt_cb.CustomFormat = "dd/MM/yyyy HH:mm";
            this.DT_gio_kt_cb.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DT_gio_kt_cb.Location = new System.Drawing.Point(352, 62);
            this.DT_gio_kt_cb.Name = "DT_gio_kt_cb";
            this.DT_gio_kt_cb.Size = new System.Drawing.Size(130, 22);
            // label22
            this.label22.Text = "Ra viện";
            this.label22.Location = new System.Drawing.Point(490, 65);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(57, 18);
            // DT_gio_rv_cb
            this.DT_gio_rv_cb.Location = new System.Drawing.Point(547, 62);
            this.DT_gio_rv_cb.Name = "DT_gio_rv_cb";
            this.DT_gio_rv_cb.Size = new System.Drawing.Size(120, 22);
            // chk_da_rv_cb
            this.chk_da_rv_cb.Text = "Đã ra viện";
            this.chk_da_rv_cb.Location = new System.Drawing.Point(675, 62);
            this.chk_da_rv_cb.Name = "chk_da_rv_cb";
            this.chk_da_rv_cb.Size = new System.Drawing.Size(110, 22);
            // label24
            this.label24.Text = "Mã BS";
            this.label24.Location = new System.Drawing.Point(793, 65);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(43, 18);
            // txt_ma_bs_cb
            this.txt_ma_bs_cb.Location = new System.Drawing.Point(836, 62);
            this.txt_ma_bs_cb.Name = "txt_ma_bs_cb";
            this.txt_ma_bs_cb.Size = new System.Drawing.Size(70, 22);
            this.txt_ma_bs_cb.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txt_ma_bs_cb_MouseClick);
            this.txt_ma_bs_cb.TextChanged += new System.EventHandler(this.txt_ma_bs_cb_TextChanged);
            // cbo_ten_bs_cb
            this.cbo_ten_bs_cb.Location = new System.Drawing.Point(914, 62);
            this.cbo_ten_bs_cb.Name = "cbo_ten_bs_cb";
            this.cbo_ten_bs_cb.Size = new System.Drawing.Size(180, 22);
            this.cbo_ten_bs_cb.SelectedIndexChanged += new System.EventHandler(this.cbo_ten_bs_cb_SelectedIndexChanged);
            this.cbo_ten_bs_cb.DropDown += new System.EventHandler(this.cbo_ten_bs_cb_DropDown);
            // lbl_manv_cb
            this.lbl_manv_cb.Location = new System.Drawing.Point(1102, 62);
            this.lbl_manv_cb.Name = "lbl_manv_cb";
            this.lbl_manv_cb.Size = new System.Drawing.Size(60, 22);
            // label25
            this.label25.Text = "Mã KTV";
            this.label25.Location = new System.Drawing.Point(6, 93);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(50, 18);
            // txt_ma_ktv_cb
            this.txt_ma_ktv_cb.Location = new System.Drawing.Point(56, 90);
            this.txt_ma_ktv_cb.Name = "txt_ma_ktv_cb";
            this.txt_ma_ktv_cb.Size = new System.Drawing.Size(70, 22);
            this.txt_ma_ktv_cb.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txt_ma_ktv_cb_MouseClick);
            this.txt_ma_ktv_cb.TextChanged += new System.EventHandler(this.txt_ma_ktv_cb_TextChanged);
            // cbo_ten_ktv_cb
            this.cbo_ten_ktv_cb.Location = new System.Drawing.Point(134, 90);
            this.cbo_ten_ktv_cb.Name = "cbo_ten_ktv_cb";
            this.cbo_ten_ktv_cb.Size = new System.Drawing.Size(180, 22);
            this.cbo_ten_ktv_cb.SelectedIndexChanged += new System.EventHandler(this.cbo_ten_ktv_cb_SelectedIndexChanged);
            this.cbo_ten_ktv_cb.DropDown += new System.EventHandler(this.cbo_ten_ktv_cb_DropDown);
            this.cbo_ten_ktv_cb.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cbo_ten_ktv_cb_MouseClick);
            // lbl_ma_ktv_cb
            this.lbl_ma_ktv_cb.Location = new System.Drawing.Point(322, 90);
            this.lbl_ma_ktv_cb.Name = "lbl_ma_ktv_cb";
            this.lbl_ma_ktv_cb.Size = new System.Drawing.Size(60, 22);
            // label26
            this.label26.Text = "Mã máy";
            this.label26.Location = new System.Drawing.Point(390, 93);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(50, 18);
            // txt_ma_may_cb
            this.txt_ma_may_cb.Location = new System.Drawing.Point(440, 90);
            this.txt_ma_may_cb.Name = "txt_ma_may_cb";
            this.txt_ma_may_cb.Size = new System.Drawing.Size(70, 22);
            this.txt_ma_may_cb.TextChanged += new System.EventHandler(this.txt_ma_may_cb_TextChanged);
            // cbo_ten_may_cb
            this.cbo_ten_may_cb.Location = new System.Drawing.Point(518, 90);
            this.cbo_ten_may_cb.Name = "cbo_ten_may_cb";
            this.cbo_ten_may_cb.Size = new System.Drawing.Size(180, 22);
            this.cbo_ten_may_cb.SelectedIndexChanged += new System.EventHandler(this.cbo_ten_may_cb_SelectedIndexChanged);
            this.cbo_ten_may_cb.DropDown += new System.EventHandler(this.cbo_ten_may_cb_DropDown);
            // lbl_idtt_cb
            this.lbl_idtt_cb.Location = new System.Drawing.Point(706, 90);
            this.lbl_idtt_cb.Name = "lbl_idtt_cb";
            this.lbl_idtt_cb.Size = new System.Drawing.Size(120, 22);
            // lbl_makcb_cb
            this.lbl_makcb_cb.Location = new System.Drawing.Point(834, 90);
            this.lbl_makcb_cb.Name = "lbl_makcb_cb";
            this.lbl_makcb_cb.Size = new System.Drawing.Size(120, 22);
            this.lbl_makcb_cb.TextChanged += new System.EventHandler(this.lbl_makcb_cb_TextChanged);
            this.lbl_makcb_cb.Click += new System.EventHandler(this.lbl_makcb_cb_Click);
            // lbl_sophieu_cb
            this.lbl_sophieu_cb.Location = new System.Drawing.Point(962, 90);
            this.lbl_sophieu_cb.Name = "lbl_sophieu_cb";
            this.lbl_sophieu_cb.Size = new System.Drawing.Size(120, 22);
            // lbl_mahh_cb
            this.lbl_mahh_cb.Location = new System.Drawing.Point(6, 118);
            this.lbl_mahh_cb.Name = "lbl_mahh_cb";
            this.lbl_mahh_cb.Size = new System.Drawing.Size(120, 22);
            // lbl_ngay_cd_cb
            this.lbl_ngay_cd_cb.Location = new System.Drawing.Point(134, 118);
            this.lbl_ngay_cd_cb.Name = "lbl_ngay_cd_cb";
            this.lbl_ngay_cd_cb.Size = new System.Drawing.Size(120, 22);
            // lbl_st_nv_cb
            this.lbl_st_nv_cb.Location = new System.Drawing.Point(262, 118);
            this.lbl_st_nv_cb.Name = "lbl_st_nv_cb";
            this.lbl_st_nv_cb.Size = new System.Drawing.Size(200, 22);
            // btn_luu_sua_cb
            this.btn_luu_sua_cb.Text = "Lưu";
            this.btn_luu_sua_cb.Enabled = false;
            this.btn_luu_sua_cb.Location = new System.Drawing.Point(470, 118);
            this.btn_luu_sua_cb.Name = "btn_luu_sua_cb";
            this.btn_luu_sua_cb.Size = new System.Drawing.Size(90, 24);
            this.btn_luu_sua_cb.Click += new System.EventHandler(this.btn_luu_sua_cb_Click);
            // stt01
            this.stt01.DataPropertyName = "stt";
            this.stt01.HeaderText = "stt";
            this.stt01.Name = "stt01";
            // ngaygiocdcb
            this.ngaygiocdcb.DataPropertyName = "ngaychidinh";
            this.ngaygiocdcb.HeaderText = "ngaychidinh";
            this.ngaygiocdcb.Name = "ngaygiocdcb";
            // ngaygiobdclscb
            this.ngaygiobdclscb.DataPropertyName = "ngaygiobd";
            this.ngaygiobdclscb.HeaderText = "ngaygiobd";
            this.ngaygiobdclscb.Name = "ngaygiobdclscb";
            // ngaygioktclscb
            this.ngaygioktclscb.DataPropertyName = "ngaygiokt";
            this.ngaygioktclscb.HeaderText = "ngaygiokt";
            this.ngaygioktclscb.Name = "ngaygioktclscb";
            // makcb
            this.makcb.DataPropertyName = "makcb";
            this.makcb.HeaderText = "makcb";
            this.makcb.Name = "makcb";
            // tenhh01
            this.tenhh01.DataPropertyName = "tenhh";
            this.tenhh01.HeaderText = "tenhh";
            this.tenhh01.Name = "tenhh01";
            // manv_cls_cb
            this.manv_cls_cb.DataPropertyName = "manv";
            this.manv_cls_cb.HeaderText = "manv";
            this.manv_cls_cb.Name = "manv";
            // manvktv_cls_cb
            this.manvktv_cls_cb.DataPropertyName = "manvktv";
            this.manvktv_cls_cb.HeaderText = "manvktv";
            this.manvktv_cls_cb.Name = "manvktv";
            // mamay_cls_cb
            this.mamay_cls_cb.DataPropertyName = "mamay";
            this.mamay_cls_cb.HeaderText = "mamay";
            this.mamay_cls_cb.Name = "mamay";
            // idtt_cls_cb
            this.idtt_cls_cb.DataPropertyName = "idtt";
            this.idtt_cls_cb.HeaderText = "idtt";
            this.idtt_cls_cb.Name = "idtt";
            // sophieu_cls_cb
            this.sophieu_cls_cb.DataPropertyName = "sophieu";
            this.sophieu_cls_cb.HeaderText = "sophieu";
            this.sophieu_cls_cb.Name = "sophieu";
            // mahh_cls_cb
            this.mahh_cls_cb.DataPropertyName = "mahh";
            this.mahh_cls_cb.HeaderText = "mahh";
            this.mahh_cls_cb.Name = "mahh";
            // ketqua_cls_cb
            this.ketqua_cls_cb.DataPropertyName = "ketqua";
            this.ketqua_cls_cb.HeaderText = "ketqua";
            this.ketqua_cls_cb.Name = "ketqua";
            // dataGridView_cls_cb
            this.dataGridView_cls_cb.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_cls_cb.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.stt01,
            this.ngaygiocdcb,
            this.ngaygiobdclscb,
            this.ngaygioktclscb,
            this.makcb,
            this.tenhh01,
            this.manv_cls_cb,
            this.manvktv_cls_cb,
            this.mamay_cls_cb,
            this.idtt_cls_cb,
            this.sophieu_cls_cb,
            this.mahh_cls_cb,
            this.ketqua_cls_cb});
            this.dataGridView_cls_cb.ReadOnly = true;
            this.dataGridView_cls_cb.Location = new System.Drawing.Point(6, 150);
            this.dataGridView_cls_cb.Name = "dataGridView_cls_cb";
            this.dataGridView_cls_cb.Size = new System.Drawing.Size(1168, 490);
            this.dataGridView_cls_cb.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_cls_cb_RowHeaderMouseClick);
            // tabPage_can_bo
            this.tabPage_can_bo.Controls.Add(this.label13);
            this.tabPage_can_bo.Controls.Add(this.cbo_khoa_cb);
            this.tabPage_can_bo.Controls.Add(this.lbl_makk_cb);
            this.tabPage_can_bo.Controls.Add(this.label14);
            this.tabPage_can_bo.Controls.Add(this.cbo_hoten);
            this.tabPage_can_bo.Controls.Add(this.label15);
            this.tabPage_can_bo.Controls.Add(this.txt_manv);
            this.tabPage_can_bo.Controls.Add(this.label16);
            this.tabPage_can_bo.Controls.Add(this.txt_macchn);
            this.tabPage_can_bo.Controls.Add(this.label18);
            this.tabPage_can_bo.Controls.Add(this.txt_ngay_cb);
            this.tabPage_can_bo.Controls.Add(this.button_xem_cb);
            this.tabPage_can_bo.Controls.Add(this.button_kt_cb);
            this.tabPage_can_bo.Controls.Add(this.chk_auto_check_cb);
            this.tabPage_can_bo.Controls.Add(this.lbl_tong);
            this.tabPage_can_bo.Controls.Add(this.lbl_ten_dv);
            this.tabPage_can_bo.Controls.Add(this.label19);
            this.tabPage_can_bo.Controls.Add(this.txt_stt_cb);
            this.tabPage_can_bo.Controls.Add(this.label20);
            this.tabPage_can_bo.Controls.Add(this.DT_gio_bd_cb);
            this.tabPage_can_bo.Controls.Add(this.label21);
            this.tabPage_can_bo.Controls.Add(this.DT_gio_kt_cb);
            this.tabPage_can_bo.Controls.Add(this.label22);
            this.tabPage_can_bo.Controls.Add(this.DT_gio_rv_cb);
            this.tabPage_can_bo.Controls.Add(this.chk_da_rv_cb);
            this.tabPage_can_bo.Controls.Add(this.label24);
            this.tabPage_can_bo.Controls.Add(this.txt_ma_bs_cb);
            this.tabPage_can_bo.Controls.Add(this.cbo_ten_bs_cb);
            this.tabPage_can_bo.Controls.Add(this.lbl_manv_cb);
            this.tabPage_can_bo.Controls.Add(this.label25);
            this.tabPage_can_bo.Controls.Add(this.txt_ma_ktv_cb);
            this.tabPage_can_bo.Controls.Add(this.cbo_ten_ktv_cb);
            this.tabPage_can_bo.Controls.Add(this.lbl_ma_ktv_cb);
            this.tabPage_can_bo.Controls.Add(this.label26);
            this.tabPage_can_bo.Controls.Add(this.txt_ma_may_cb);
            this.tabPage_can_bo.Controls.Add(this.cbo_ten_may_cb);
            this.tabPage_can_bo.Controls.Add(this.lbl_idtt_cb);
            this.tabPage_can_bo.Controls.Add(this.lbl_makcb_cb);
            this.tabPage_can_bo.Controls.Add(this.lbl_sophieu_cb);
            this.tabPage_can_bo.Controls.Add(this.lbl_mahh_cb);
            this.tabPage_can_bo.Controls.Add(this.lbl_ngay_cd_cb);
            this.tabPage_can_bo.Controls.Add(this.lbl_st_nv_cb);
            this.tabPage_can_bo.Controls.Add(this.btn_luu_sua_cb);
            this.tabPage_can_bo.Controls.Add(this.dataGridView_cls_cb);
            this.tabPage_can_bo.Location = new System.Drawing.Point(4, 22);
            this.tabPage_can_bo.Name = "tabPage_can_bo";
            this.tabPage_can_bo.Size = new System.Drawing.Size(1192, 694);
            this.tabPage_can_bo.Text = "Cán bộ";
            this.tabPage_can_bo.UseVisualStyleBackColor = true;
            // label27
            this.label27.Text = "Mã KCB";
            this.label27.Location = new System.Drawing.Point(6, 9);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(50, 18);
            // txt_makcb
            this.txt_makcb.Location = new System.Drawing.Point(56, 6);
            this.txt_makcb.Name = "txt_makcb";
            this.txt_makcb.Size = new System.Drawing.Size(120, 22);
            this.txt_makcb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_makcb_KeyDown);
            this.txt_makcb.TextChanged += new System.EventHandler(this.txt_makcb_TextChanged);
            // lbl_copy_makcb
            this.lbl_copy_makcb.Location = new System.Drawing.Point(184, 6);
            this.lbl_copy_makcb.Name = "lbl_copy_makcb";
            this.lbl_copy_makcb.Size = new System.Drawing.Size(50, 22);
            // label28
            this.label28.Text = "Họ tên";
            this.label28.Location = new System.Drawing.Point(242, 9);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(50, 18);
            // txt_ho_ten_bn
            this.txt_ho_ten_bn.Location = new System.Drawing.Point(292, 6);
            this.txt_ho_ten_bn.Name = "txt_ho_ten_bn";
            this.txt_ho_ten_bn.Size = new System.Drawing.Size(200, 22);
            // button_xem_bn
            this.button_xem_bn.Text = "Xem";
            this.button_xem_bn.Location = new System.Drawing.Point(500, 6);
            this.button_xem_bn.Name = "button_xem_bn";
            this.button_xem_bn.Size = new System.Drawing.Size(90, 24);
            this.button_xem_bn.Click += new System.EventHandler(this.button_xem_bn_Click);
            // button_kt_bn
            this.button_kt_bn.Text = "Kiểm tra";
            this.button_kt_bn.Location = new System.Drawing.Point(598, 6);
            this.button_kt_bn.Name = "button_kt_bn";
            this.button_kt_bn.Size = new System.Drawing.Size(90, 24);
            this.button_kt_bn.Click += new System.EventHandler(this.button_kt_bn_Click);
            // chk_kiemtra_bn
            this.chk_kiemtra_bn.Text = "Tự kiểm tra";
            this.chk_kiemtra_bn.Location = new System.Drawing.Point(696, 6);
            this.chk_kiemtra_bn.Name = "chk_kiemtra_bn";
            this.chk_kiemtra_bn.Size = new System.Drawing.Size(110, 22);
            // chk_kiem_tra_gio_chi_dinh
            this.chk_kiem_tra_gio_chi_dinh.Text = "Giờ chỉ định";
            this.chk_kiem_tra_gio_chi_dinh.Location = new System.Drawing.Point(814, 6);
            this.chk_kiem_tra_gio_chi_dinh.Name = "chk_kiem_tra_gio_chi_dinh";
            this.chk_kiem_tra_gio_chi_dinh.Size = new System.Drawing.Size(110, 22);
            this.chk_kiem_tra_gio_chi_dinh.CheckedChanged += new System.EventHandler(this.chk_kiem_tra_gio_chi_dinh_CheckedChanged);
            // chk_kt_xet_nghiem
            this.chk_kt_xet_nghiem.Text = "Xét nghiệm";
            this.chk_kt_xet_nghiem.Location = new System.Drawing.Point(932, 6);
            this.chk_kt_xet_nghiem.Name = "chk_kt_xet_nghiem";
            this.chk_kt_xet_nghiem.Size = new System.Drawing.Size(110, 22);
            // chk_auto
            this.chk_auto.Text = "Tự nạp";
            this.chk_auto.Location = new System.Drawing.Point(1050, 6);
            this.chk_auto.Name = "chk_auto";
            this.chk_auto.Size = new System.Drawing.Size(110, 22);
            // chk_sua_gio_cd
            this.chk_sua_gio_cd.Text = "Sửa giờ CĐ";
            this.chk_sua_gio_cd.Enabled = false;
            this.chk_sua_gio_cd.Location = new System.Drawing.Point(6, 34);
            this.chk_sua_gio_cd.Name = "chk_sua_gio_cd";
            this.chk_sua_gio_cd.Size = new System.Drawing.Size(110, 22);
            // lbl_st_bn
            this.lbl_st_bn.Location = new System.Drawing.Point(124, 34);
            this.lbl_st_bn.Name = "lbl_st_bn";
            this.lbl_st_bn.Size = new System.Drawing.Size(250, 22);
            // lbl_st_nv_bn
            this.lbl_st_nv_bn.Location = new System.Drawing.Point(382, 34);
            this.lbl_st_nv_bn.Name = "lbl_st_nv_bn";
            this.lbl_st_nv_bn.Size = new System.Drawing.Size(200, 22);
            // label29
            this.label29.Text = "STT";
            this.label29.Location = new System.Drawing.Point(6, 65);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(29, 18);
            // txt_stt_bn
            this.txt_stt_bn.Location = new System.Drawing.Point(35, 62);
            this.txt_stt_bn.Name = "txt_stt_bn";
            this.txt_stt_bn.Size = new System.Drawing.Size(50, 22);
            // label30
            this.label30.Text = "Chỉ định";
            this.label30.Location = new System.Drawing.Point(93, 65);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(64, 18);
            // dateTimePicker_gio_chi_dinh
            this.dateTimePicker_gio_chi_dinh.CustomFormat = "dd/MM/yyyy HH:mm";
            this.dateTimePicker_gio_chi_dinh.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_gio_chi_dinh.Location = new System.Drawing.Point(157, 62);
            this.dateTimePicker_gio_chi_dinh.Name = "dateTimePicker_gio_chi_dinh";
            this.dateTimePicker_gio_chi_dinh.Size = new System.Drawing.Size(130, 22);
            // label31
            this.label31.Text = "Bắt đầu";
            this.label31.Location = new System.Drawing.Point(295, 65);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(57, 18);
            // DT_gio_bd_bn
            this.DT_gio_bd_bn.CustomFormat = "dd/MM/yyyy HH:mm";
            this.DT_gio_bd_bn.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DT_gio_bd_bn.Location = new System.Drawing.Point(352, 62);
            this.DT_gio_bd_bn.Name = "DT_gio_bd_bn";
            this.DT_gio_bd_bn.Size = new System.Drawing.Size(130, 22);
            // label32
            this.label32.Text = "Kết thúc";
            this.label32.Location = new System.Drawing.Point(490, 65);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(64, 18);
            // DT_gio_kt_bn
            this.DT_gio_kt_bn.CustomFormat = "dd/MM/yyyy HH:mm";
            this.DT_gio_kt_bn.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DT_gio_kt_bn.Location = new System.Drawing.Point(554, 62);
            this.DT_gio_kt_bn.Name = "DT_gio_kt_bn";
            this.DT_gio_kt_bn.Size = new System.Drawing.Size(130, 22);
            // label33
            this.label33.Text = "Ra viện";
            this.label33.Location = new System.Drawing.Point(692, 65);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(57, 18);
            // DT_gio_rv_bn
            this.DT_gio_rv_bn.Location = new System.Drawing.Point(749, 62);
            this.DT_gio_rv_bn.Name = "DT_gio_rv_bn";
            this.DT_gio_rv_bn.Size = new System.Drawing.Size(120, 22);
            // chk_da_rv_bn
            this.chk_da_rv_bn.Text = "Đã ra viện";
            this.chk_da_rv_bn.Location = new System.Drawing.Point(877, 62);
            this.chk_da_rv_bn.Name = "chk_da_rv_bn";
            this.chk_da_rv_bn.Size = new System.Drawing.Size(110, 22);
            // label34
            this.label34.Text = "Mã BS";
            this.label34.Location = new System.Drawing.Point(995, 65);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(43, 18);
            // txt_ma_bs_bn
            this.txt_ma_bs_bn.Location = new System.Drawing.Point(1038, 62);
            this.txt_ma_bs_bn.Name = "txt_ma_bs_bn";
            this.txt_ma_bs_bn.Size = new System.Drawing.Size(70, 22);
            this.txt_ma_bs_bn.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txt_ma_bs_bn_MouseClick);
            this.txt_ma_bs_bn.TextChanged += new System.EventHandler(this.txt_ma_bs_bn_TextChanged);
            // cbo_ten_bs_bn
            this.cbo_ten_bs_bn.Location = new System.Drawing.Point(6, 90);
            this.cbo_ten_bs_bn.Name = "cbo_ten_bs_bn";
            this.cbo_ten_bs_bn.Size = new System.Drawing.Size(180, 22);
            this.cbo_ten_bs_bn.SelectedIndexChanged += new System.EventHandler(this.cbo_ten_bs_bn_SelectedIndexChanged);
            this.cbo_ten_bs_bn.DropDown += new System.EventHandler(this.cbo_ten_bs_bn_DropDown);
            // lbl_manv_bn
            this.lbl_manv_bn.Location = new System.Drawing.Point(194, 90);
            this.lbl_manv_bn.Name = "lbl_manv_bn";
            this.lbl_manv_bn.Size = new System.Drawing.Size(60, 22);
            // label35
            this.label35.Text = "Mã KTV";
            this.label35.Location = new System.Drawing.Point(262, 93);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(50, 18);
            // txt_ma_ktv_bn
            this.txt_ma_ktv_bn.Location = new System.Drawing.Point(312, 90);
            this.txt_ma_ktv_bn.Name = "txt_ma_ktv_bn";
            this.txt_ma_ktv_bn.Size = new System.Drawing.Size(70, 22);
            this.txt_ma_ktv_bn.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txt_ma_ktv_bn_MouseClick);
            this.txt_ma_ktv_bn.TextChanged += new System.EventHandler(this.txt_ma_ktv_bn_TextChanged);
            // cbo_ten_ktv_bn
            this.cbo_ten_ktv_bn.Location = new System.Drawing.Point(390, 90);
            this.cbo_ten_ktv_bn.Name = "cbo_ten_ktv_bn";
            this.cbo_ten_ktv_bn.Size = new System.Drawing.Size(180, 22);
            this.cbo_ten_ktv_bn.SelectedIndexChanged += new System.EventHandler(this.cbo_ten_ktv_bn_SelectedIndexChanged);
            this.cbo_ten_ktv_bn.DropDown += new System.EventHandler(this.cbo_ten_ktv_bn_DropDown);
            // lbl_ma_ktv_bn
            this.lbl_ma_ktv_bn.Location = new System.Drawing.Point(578, 90);
            this.lbl_ma_ktv_bn.Name = "lbl_ma_ktv_bn";
            this.lbl_ma_ktv_bn.Size = new System.Drawing.Size(60, 22);
            // label36
            this.label36.Text = "Mã máy";
            this.label36.Location = new System.Drawing.Point(646, 93);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(50, 18);
            // txt_ma_may_bn
            this.txt_ma_may_bn.Location = new System.Drawing.Point(696, 90);
            this.txt_ma_may_bn.Name = "txt_ma_may_bn";
            this.txt_ma_may_bn.Size = new System.Drawing.Size(70, 22);
            this.txt_ma_may_bn.TextChanged += new System.EventHandler(this.txt_ma_may_bn_TextChanged);
            // cbo_ten_may_bn
            this.cbo_ten_may_bn.Location = new System.Drawing.Point(774, 90);
            this.cbo_ten_may_bn.Name = "cbo_ten_may_bn";
            this.cbo_ten_may_bn.Size = new System.Drawing.Size(180, 22);
            this.cbo_ten_may_bn.SelectedIndexChanged += new System.EventHandler(this.cbo_ten_may_bn_SelectedIndexChanged);
            this.cbo_ten_may_bn.DropDown += new System.EventHandler(this.cbo_ten_may_bn_DropDown);
            // lbl_idtt_bn
            this.lbl_idtt_bn.Location = new System.Drawing.Point(962, 90);
            this.lbl_idtt_bn.Name = "lbl_idtt_bn";
            this.lbl_idtt_bn.Size = new System.Drawing.Size(120, 22);
            // lbl_makcb_bn
            this.lbl_makcb_bn.Location = new System.Drawing.Point(6, 118);
            this.lbl_makcb_bn.Name = "lbl_makcb_bn";
            this.lbl_makcb_bn.Size = new System.Drawing.Size(120, 22);
            // lbl_sophieu_bn
            this.lbl_sophieu_bn.Location = new System.Drawing.Point(134, 118);
            this.lbl_sophieu_bn.Name = "lbl_sophieu_bn";
            this.lbl_sophieu_bn.Size = new System.Drawing.Size(120, 22);
            // lbl_mahh_bn
            this.lbl_mahh_bn.Location = new System.Drawing.Point(262, 118);
            this.lbl_mahh_bn.Name = "lbl_mahh_bn";
            this.lbl_mahh_bn.Size = new System.Drawing.Size(120, 22);
            // btn_luu_sua_bn
            this.btn_luu_sua_bn.Text = "Lưu";
            this.btn_luu_sua_bn.Enabled = false;
            this.btn_luu_sua_bn.Location = new System.Drawing.Point(390, 118);
            this.btn_luu_sua_bn.Name = "btn_luu_sua_bn";
            this.btn_luu_sua_bn.Size = new System.Drawing.Size(90, 24);
            this.btn_luu_sua_bn.Click += new System.EventHandler(this.btn_luu_sua_bn_Click);
            // btn_xem_thanhtoan
            this.btn_xem_thanhtoan.Text = "Xem TT";
            this.btn_xem_thanhtoan.Visible = false;
            this.btn_xem_thanhtoan.Location = new System.Drawing.Point(6, 146);
            this.btn_xem_thanhtoan.Name = "btn_xem_thanhtoan";
            this.btn_xem_thanhtoan.Size = new System.Drawing.Size(90, 24);
            this.btn_xem_thanhtoan.Click += new System.EventHandler(this.btn_xem_thanhtoan_Click);
            // btn_luu_thanhtoan
            this.btn_luu_thanhtoan.Text = "Lưu TT";
            this.btn_luu_thanhtoan.Visible = false;
            this.btn_luu_thanhtoan.Location = new System.Drawing.Point(104, 146);
            this.btn_luu_thanhtoan.Name = "btn_luu_thanhtoan";
            this.btn_luu_thanhtoan.Size = new System.Drawing.Size(90, 24);
            this.btn_luu_thanhtoan.Click += new System.EventHandler(this.btn_luu_thanhtoan_Click_1);
            // label37
            this.label37.Text = "Phiếu thu";
            this.label37.Location = new System.Drawing.Point(202, 149);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(71, 18);
            // txt_phieuthu_thanhtoan
            this.txt_phieuthu_thanhtoan.Location = new System.Drawing.Point(273, 146);
            this.txt_phieuthu_thanhtoan.Name = "txt_phieuthu_thanhtoan";
            this.txt_phieuthu_thanhtoan.Size = new System.Drawing.Size(140, 22);
            // label38
            this.label38.Text = "Ra viện";
            this.label38.Location = new System.Drawing.Point(421, 149);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(57, 18);
            // txt_rvngt
            this.txt_rvngt.Location = new System.Drawing.Point(478, 146);
            this.txt_rvngt.Name = "txt_rvngt";
            this.txt_rvngt.Size = new System.Drawing.Size(140, 22);
            // label39
            this.label39.Text = "Thanh toán";
            this.label39.Location = new System.Drawing.Point(626, 149);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(78, 18);
            // txt_ngay_thanhtoan
            this.txt_ngay_thanhtoan.Location = new System.Drawing.Point(704, 146);
            this.txt_ngay_thanhtoan.Name = "txt_ngay_thanhtoan";
            this.txt_ngay_thanhtoan.Size = new System.Drawing.Size(140, 22);
            // label40
            this.label40.Text = "Đã sửa";
            this.label40.Location = new System.Drawing.Point(852, 149);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(50, 18);
            // txt_da_sua
            this.txt_da_sua.Location = new System.Drawing.Point(902, 146);
            this.txt_da_sua.Name = "txt_da_sua";
            this.txt_da_sua.Size = new System.Drawing.Size(150, 22);
            // btn_nap_test
            this.btn_nap_test.Text = "Xóa";
            this.btn_nap_test.Visible = false;
            this.btn_nap_test.Location = new System.Drawing.Point(1060, 146);
            this.btn_nap_test.Name = "btn_nap_test";
            this.btn_nap_test.Size = new System.Drawing.Size(90, 24);
            this.btn_nap_test.Click += new System.EventHandler(this.btn_nap_test_Click);
            // stt_bn
            this.stt_bn.DataPropertyName = "stt";
            this.stt_bn.HeaderText = "stt";
            this.stt_bn.Name = "stt_bn";
            // ngaychidinh_bn
            this.ngaychidinh_bn.DataPropertyName = "ngaychidinh";
            this.ngaychidinh_bn.HeaderText = "ngaychidinh";
            this.ngaychidinh_bn.Name = "ngaychidinh_bn";
            // ngaygiobd_bn
            this.ngaygiobd_bn.DataPropertyName = "ngaygiobd";
            this.ngaygiobd_bn.HeaderText = "ngaygiobd";
            this.ngaygiobd_bn.Name = "ngaygiobd_bn";
            // ngaygiokt_bn
            this.ngaygiokt_bn.DataPropertyName = "ngaygiokt";
            this.ngaygiokt_bn.HeaderText = "ngaygiokt";
            this.ngaygiokt_bn.Name = "ngaygiokt_bn";
            // makcb_cls_bn
            this.makcb_cls_bn.DataPropertyName = "makcb";
            this.makcb_cls_bn.HeaderText = "makcb";
            this.makcb_cls_bn.Name = "makcb";
            // tenhh_cls_bn
            this.tenhh_cls_bn.DataPropertyName = "tenhh";
            this.tenhh_cls_bn.HeaderText = "tenhh";
            this.tenhh_cls_bn.Name = "tenhh";
            // manv_cls_bn
            this.manv_cls_bn.DataPropertyName = "manv";
            this.manv_cls_bn.HeaderText = "manv";
            this.manv_cls_bn.Name = "manv";
            // manvktv_cls_bn
            this.manvktv_cls_bn.DataPropertyName = "manvktv";
            this.manvktv_cls_bn.HeaderText = "manvktv";
            this.manvktv_cls_bn.Name = "manvktv";
            // mamay_cls_bn
            this.mamay_cls_bn.DataPropertyName = "mamay";
            this.mamay_cls_bn.HeaderText = "mamay";
            this.mamay_cls_bn.Name = "mamay";
            // idtt_cls_bn
            this.idtt_cls_bn.DataPropertyName = "idtt";
            this.idtt_cls_bn.HeaderText = "idtt";
            this.idtt_cls_bn.Name = "idtt";
            // sophieu_cls_bn
            this.sophieu_cls_bn.DataPropertyName = "sophieu";
            this.sophieu_cls_bn.HeaderText = "sophieu";
            this.sophieu_cls_bn.Name = "sophieu";
            // mahh_cls_bn
            this.mahh_cls_bn.DataPropertyName = "mahh";
            this.mahh_cls_bn.HeaderText = "mahh";
            this.mahh_cls_bn.Name = "mahh";
            // ketqua_cls_bn
            this.ketqua_cls_bn.DataPropertyName = "ketqua";
            this.ketqua_cls_bn.HeaderText = "ketqua";
            this.ketqua_cls_bn.Name = "ketqua";
            // dataGridView_cls_bn
            this.dataGridView_cls_bn.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_cls_bn.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.stt_bn,
            this.ngaychidinh_bn,
            this.ngaygiobd_bn,
            this.ngaygiokt_bn,
            this.makcb_cls_bn,
            this.tenhh_cls_bn,
            this.manv_cls_bn,
            this.manvktv_cls_bn,
            this.mamay_cls_bn,
            this.idtt_cls_bn,
            this.sophieu_cls_bn,
            this.mahh_cls_bn,
            this.ketqua_cls_bn});
            this.dataGridView_cls_bn.ReadOnly = true;
            this.dataGridView_cls_bn.Location = new System.Drawing.Point(6, 178);
            this.dataGridView_cls_bn.Name = "dataGridView_cls_bn";
            this.dataGridView_cls_bn.Size = new System.Drawing.Size(800, 462);
            this.dataGridView_cls_bn.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_cls_bn_RowHeaderMouseClick);
            // STT_cd
            this.STT_cd.DataPropertyName = "STT_cd";
            this.STT_cd.HeaderText = "STT_cd";
            this.STT_cd.Name = "STT_cd";
            // sophieu_tt
            this.sophieu_tt.DataPropertyName = "sophieu";
            this.sophieu_tt.HeaderText = "sophieu";
            this.sophieu_tt.Name = "sophieu_tt";
            // ngay_tt
            this.ngay_tt.DataPropertyName = "ngay";
            this.ngay_tt.HeaderText = "ngay";
            this.ngay_tt.Name = "ngay_tt";
            // manv_tt
            this.manv_tt.DataPropertyName = "manv";
            this.manv_tt.HeaderText = "manv";
            this.manv_tt.Name = "manv_tt";
            // tennv_tt
            this.tennv_tt.DataPropertyName = "tennv";
            this.tennv_tt.HeaderText = "tennv";
            this.tennv_tt.Name = "tennv_tt";
            // ketqua_tt
            this.ketqua_tt.HeaderText = "ketqua_tt";
            this.ketqua_tt.Name = "ketqua_tt";
            // dataGridView_chi_dinh_bn
            this.dataGridView_chi_dinh_bn.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_chi_dinh_bn.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.STT_cd,
            this.sophieu_tt,
            this.ngay_tt,
            this.manv_tt,
            this.tennv_tt,
            this.ketqua_tt});
            this.dataGridView_chi_dinh_bn.Visible = false;
            this.dataGridView_chi_dinh_bn.Location = new System.Drawing.Point(812, 178);
            this.dataGridView_chi_dinh_bn.Name = "dataGridView_chi_dinh_bn";
            this.dataGridView_chi_dinh_bn.Size = new System.Drawing.Size(362, 225);
            // richTextBox_log_loi_bn
            this.richTextBox_log_loi_bn.Location = new System.Drawing.Point(812, 409);
            this.richTextBox_log_loi_bn.Name = "richTextBox_log_loi_bn";
            this.richTextBox_log_loi_bn.Size = new System.Drawing.Size(362, 225);
            // tabPage_benh_nhan
            this.tabPage_benh_nhan.Controls.Add(this.label27);
            this.tabPage_benh_nhan.Controls.Add(this.txt_makcb);
            this.tabPage_benh_nhan.Controls.Add(this.lbl_copy_makcb);
            this.tabPage_benh_nhan.Controls.Add(this.label28);
            this.tabPage_benh_nhan.Controls.Add(this.txt_ho_ten_bn);
            this.tabPage_benh_nhan.Controls.Add(this.button_xem_bn);
            this.tabPage_benh_nhan.Controls.Add(this.button_kt_bn);
            this.tabPage_benh_nhan.Controls.Add(this.chk_kiemtra_bn);
            this.tabPage_benh_nhan.Controls.Add(this.chk_kiem_tra_gio_chi_dinh);
            this.tabPage_benh_nhan.Controls.Add(this.chk_kt_xet_nghiem);
            this.tabPage_benh_nhan.Controls.Add(this.chk_auto);
            this.tabPage_benh_nhan.Controls.Add(this.chk_sua_gio_cd);
            this.tabPage_benh_nhan.Controls.Add(this.lbl_st_bn);
            this.tabPage_benh_nhan.Controls.Add(this.lbl_st_nv_bn);
            this.tabPage_benh_nhan.Controls.Add(this.label29);
            this.tabPage_benh_nhan.Controls.Add(this.txt_stt_bn);
            this.tabPage_benh_nhan.Controls.Add(this.label30);
            this.tabPage_benh_nhan.Controls.Add(this.dateTimePicker_gio_chi_dinh);
            this.tabPage_benh_nhan.Controls.Add(this.label31);
            this.tabPage_benh_nhan.Controls.Add(this.DT_gio_bd_bn);
            this.tabPage_benh_nhan.Controls.Add(this.label32);
            this.tabPage_benh_nhan.Controls.Add(this.DT_gio_kt_bn);
            this.tabPage_benh_nhan.Controls.Add(this.label33);
            this.tabPage_benh_nhan.Controls.Add(this.DT_gio_rv_bn);
            this.tabPage_benh_nhan.Controls.Add(this.chk_da_rv_bn);
            this.tabPage_benh_nhan.Controls.Add(this.label34);
            this.tabPage_benh_nhan.Controls.Add(this.txt_ma_bs_bn);
            this.tabPage_benh_nhan.Controls.Add(this.cbo_ten_bs_bn);
            this.tabPage_benh_nhan.Controls.Add(this.lbl_manv_bn);
            this.tabPage_benh_nhan.Controls.Add(this.label35);
            this.tabPage_benh_nhan.Controls.Add(this.txt_ma_ktv_bn);
            this.tabPage_benh_nhan.Controls.Add(this.cbo_ten_ktv_bn);
            this.tabPage_benh_nhan.Controls.Add(this.lbl_ma_ktv_bn);
            this.tabPage_benh_nhan.Controls.Add(this.label36);
            this.tabPage_benh_nhan.Controls.Add(this.txt_ma_may_bn);
            this.tabPage_benh_nhan.Controls.Add(this.cbo_ten_may_bn);
            this.tabPage_benh_nhan.Controls.Add(this.lbl_idtt_bn);
            this.tabPage_benh_nhan.Controls.Add(this.lbl_makcb_bn);
            this.tabPage_benh_nhan.Controls.Add(this.lbl_sophieu_bn);
            this.tabPage_benh_nhan.Controls.Add(this.lbl_mahh_bn);
            this.tabPage_benh_nhan.Controls.Add(this.btn_luu_sua_bn);
            this.tabPage_benh_nhan.Controls.Add(this.btn_xem_thanhtoan);
            this.tabPage_benh_nhan.Controls.Add(this.btn_luu_thanhtoan);
            this.tabPage_benh_nhan.Controls.Add(this.label37);
            this.tabPage_benh_nhan.Controls.Add(this.txt_phieuthu_thanhtoan);
            this.tabPage_benh_nhan.Controls.Add(this.label38);
            this.tabPage_benh_nhan.Controls.Add(this.txt_rvngt);
            this.tabPage_benh_nhan.Controls.Add(this.label39);
            this.tabPage_benh_nhan.Controls.Add(this.txt_ngay_thanhtoan);
            this.tabPage_benh_nhan.Controls.Add(this.label40);
            this.tabPage_benh_nhan.Controls.Add(this.txt_da_sua);
            this.tabPage_benh_nhan.Controls.Add(this.btn_nap_test);
            this.tabPage_benh_nhan.Controls.Add(this.dataGridView_cls_bn);
            this.tabPage_benh_nhan.Controls.Add(this.dataGridView_chi_dinh_bn);
            this.tabPage_benh_nhan.Controls.Add(this.richTextBox_log_loi_bn);
            this.tabPage_benh_nhan.Location = new System.Drawing.Point(4, 22);
            this.tabPage_benh_nhan.Name = "tabPage_benh_nhan";
            this.tabPage_benh_nhan.Size = new System.Drawing.Size(1192, 694);
            this.tabPage_benh_nhan.Text = "Bệnh nhân";
            this.tabPage_benh_nhan.UseVisualStyleBackColor = true;
            // label41
            this.label41.Text = "Ngày làm";
            this.label41.Location = new System.Drawing.Point(6, 9);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(64, 18);
            // dateTimePicker_ngay_lam
            this.dateTimePicker_ngay_lam.CustomFormat = "dd/MM/yyyy";
            this.dateTimePicker_ngay_lam.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_ngay_lam.Location = new System.Drawing.Point(70, 6);
            this.dateTimePicker_ngay_lam.Name = "dateTimePicker_ngay_lam";
            this.dateTimePicker_ngay_lam.Size = new System.Drawing.Size(100, 22);
            // label42
            this.label42.Text = "NV cũ";
            this.label42.Location = new System.Drawing.Point(178, 9);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(43, 18);
            // cbo_ten_nv_cu
            this.cbo_ten_nv_cu.Location = new System.Drawing.Point(221, 6);
            this.cbo_ten_nv_cu.Name = "cbo_ten_nv_cu";
            this.cbo_ten_nv_cu.Size = new System.Drawing.Size(220, 22);
            this.cbo_ten_nv_cu.SelectedIndexChanged += new System.EventHandler(this.cbo_ten_nv_cu_SelectedIndexChanged);
            // label96
            this.label96.Text = "Tìm";
            this.label96.Location = new System.Drawing.Point(449, 6);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(40, 22);
            this.label96.Click += new System.EventHandler(this.label96_Click);
            // txt_manv_tim_doi
            this.txt_manv_tim_doi.Location = new System.Drawing.Point(497, 6);
            this.txt_manv_tim_doi.Name = "txt_manv_tim_doi";
            this.txt_manv_tim_doi.Size = new System.Drawing.Size(80, 22);
            // label43
            this.label43.Text = "NV mới";
            this.label43.Location = new System.Drawing.Point(585, 9);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(50, 18);
            // cbo_ten_nv_moi
            this.cbo_ten_nv_moi.Location = new System.Drawing.Point(635, 6);
            this.cbo_ten_nv_moi.Name = "cbo_ten_nv_moi";
            this.cbo_ten_nv_moi.Size = new System.Drawing.Size(220, 22);
            this.cbo_ten_nv_moi.SelectedIndexChanged += new System.EventHandler(this.cbo_ten_nv_moi_SelectedIndexChanged);
            // label99
            this.label99.Text = "Tìm";
            this.label99.Location = new System.Drawing.Point(863, 6);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(40, 22);
            this.label99.Click += new System.EventHandler(this.label99_Click);
            // txt_ma_nv_moi
            this.txt_ma_nv_moi.Location = new System.Drawing.Point(911, 6);
            this.txt_ma_nv_moi.Name = "txt_ma_nv_moi";
            this.txt_ma_nv_moi.Size = new System.Drawing.Size(80, 22);
            this.txt_ma_nv_moi.TextChanged += new System.EventHandler(this.txt_ma_nv_moi_TextChanged);
            // btn_nap_ds_lam
            this.btn_nap_ds_lam.Text = "Nạp DS";
            this.btn_nap_ds_lam.Location = new System.Drawing.Point(999, 6);
            this.btn_nap_ds_lam.Name = "btn_nap_ds_lam";
            this.btn_nap_ds_lam.Size = new System.Drawing.Size(90, 24);
            this.btn_nap_ds_lam.Click += new System.EventHandler(this.btn_nap_ds_lam_Click);
            // btn_update_nv
            this.btn_update_nv.Text = "Đổi";
            this.btn_update_nv.Enabled = false;
            this.btn_update_nv.Location = new System.Drawing.Point(6, 34);
            this.btn_update_nv.Name = "btn_update_nv";
            this.btn_update_nv.Size = new System.Drawing.Size(90, 24);
            this.btn_update_nv.Click += new System.EventHandler(this.btn_update_nv_Click);
            // dataGridView_ds_lam
            this.dataGridView_ds_lam.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_ds_lam.Location = new System.Drawing.Point(6, 66);
            this.dataGridView_ds_lam.Name = "dataGridView_ds_lam";
            this.dataGridView_ds_lam.Size = new System.Drawing.Size(1168, 574);
            // tabPage_doi_nguoi
            this.tabPage_doi_nguoi.Controls.Add(this.label41);
            this.tabPage_doi_nguoi.Controls.Add(this.dateTimePicker_ngay_lam);
            this.tabPage_doi_nguoi.Controls.Add(this.label42);
            this.tabPage_doi_nguoi.Controls.Add(this.cbo_ten_nv_cu);
            this.tabPage_doi_nguoi.Controls.Add(this.label96);
            this.tabPage_doi_nguoi.Controls.Add(this.txt_manv_tim_doi);
            this.tabPage_doi_nguoi.Controls.Add(this.label43);
            this.tabPage_doi_nguoi.Controls.Add(this.cbo_ten_nv_moi);
            this.tabPage_doi_nguoi.Controls.Add(this.label99);
            this.tabPage_doi_nguoi.Controls.Add(this.txt_ma_nv_moi);
            this.tabPage_doi_nguoi.Controls.Add(this.btn_nap_ds_lam);
            this.tabPage_doi_nguoi.Controls.Add(this.btn_update_nv);
            this.tabPage_doi_nguoi.Controls.Add(this.dataGridView_ds_lam);
            this.tabPage_doi_nguoi.Location = new System.Drawing.Point(4, 22);
            this.tabPage_doi_nguoi.Name = "tabPage_doi_nguoi";
            this.tabPage_doi_nguoi.Size = new System.Drawing.Size(1192, 694);
            this.tabPage_doi_nguoi.Text = "Đổi người";
            this.tabPage_doi_nguoi.UseVisualStyleBackColor = true;
            // label44
            this.label44.Text = "Xem";
            this.label44.Location = new System.Drawing.Point(6, 9);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(29, 18);
            // cbo_dang_xem
            this.cbo_dang_xem.Items.AddRange(new object[] {
            "Xem theo ngày",
            "Xem theo tháng"});
            this.cbo_dang_xem.Text = "Xem theo ngày";
            this.cbo_dang_xem.Location = new System.Drawing.Point(35, 6);
            this.cbo_dang_xem.Name = "cbo_dang_xem";
            this.cbo_dang_xem.Size = new System.Drawing.Size(180, 22);
            this.cbo_dang_xem.SelectedIndexChanged += new System.EventHandler(this.cbo_dang_xem_SelectedIndexChanged);
            // label105
            this.label105.Text = "Ngày thanh toán";
            this.label105.Location = new System.Drawing.Point(223, 6);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(120, 22);
            // dateTimePicker_ngay_log_4750
            this.dateTimePicker_ngay_log_4750.CustomFormat = "dd/MM/yyyy";
            this.dateTimePicker_ngay_log_4750.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_ngay_log_4750.Location = new System.Drawing.Point(351, 6);
            this.dateTimePicker_ngay_log_4750.Name = "dateTimePicker_ngay_log_4750";
            this.dateTimePicker_ngay_log_4750.Size = new System.Drawing.Size(100, 22);
            // cbo_thang_xem
            this.cbo_thang_xem.Items.AddRange(new object[] {
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12"});
            this.cbo_thang_xem.Visible = false;
            this.cbo_thang_xem.Location = new System.Drawing.Point(459, 6);
            this.cbo_thang_xem.Name = "cbo_thang_xem";
            this.cbo_thang_xem.Size = new System.Drawing.Size(50, 22);
            // cbo_nam_thanh_toan
            this.cbo_nam_thanh_toan.Visible = false;
            this.cbo_nam_thanh_toan.Location = new System.Drawing.Point(517, 6);
            this.cbo_nam_thanh_toan.Name = "cbo_nam_thanh_toan";
            this.cbo_nam_thanh_toan.Size = new System.Drawing.Size(70, 22);
            // label45
            this.label45.Text = "Khoa";
            this.label45.Location = new System.Drawing.Point(595, 9);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(36, 18);
            // cbo_khoa_rv
            this.cbo_khoa_rv.Location = new System.Drawing.Point(631, 6);
            this.cbo_khoa_rv.Name = "cbo_khoa_rv";
            this.cbo_khoa_rv.Size = new System.Drawing.Size(180, 22);
            this.cbo_khoa_rv.DropDown += new System.EventHandler(this.cbo_khoa_rv_DropDown);
            this.cbo_khoa_rv.SelectedIndexChanged += new System.EventHandler(this.cbo_khoa_rv_SelectedIndexChanged);
            // label_ten_khoa
            this.label_ten_khoa.Location = new System.Drawing.Point(819, 6);
            this.label_ten_khoa.Name = "label_ten_khoa";
            this.label_ten_khoa.Size = new System.Drawing.Size(120, 22);
            // label46
            this.label46.Text = "Loại lỗi";
            this.label46.Location = new System.Drawing.Point(6, 37);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(64, 18);
            // cbo_loai_loi
            this.cbo_loai_loi.Items.AddRange(new object[] {
            "Chưa bỏ lỗi"});
            this.cbo_loai_loi.Location = new System.Drawing.Point(70, 34);
            this.cbo_loai_loi.Name = "cbo_loai_loi";
            this.cbo_loai_loi.Size = new System.Drawing.Size(180, 22);
            // label47
            this.label47.Text = "Nội dung";
            this.label47.Location = new System.Drawing.Point(258, 37);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(64, 18);
            // cbo_noi_dung_chi_tiet
            this.cbo_noi_dung_chi_tiet.Location = new System.Drawing.Point(322, 34);
            this.cbo_noi_dung_chi_tiet.Name = "cbo_noi_dung_chi_tiet";
            this.cbo_noi_dung_chi_tiet.Size = new System.Drawing.Size(180, 22);
            // btn_nap_loi
            this.btn_nap_loi.Text = "Nạp lỗi";
            this.btn_nap_loi.Location = new System.Drawing.Point(510, 34);
            this.btn_nap_loi.Name = "btn_nap_loi";
            this.btn_nap_loi.Size = new System.Drawing.Size(90, 24);
            this.btn_nap_loi.Click += new System.EventHandler(this.btn_nap_loi_Click);
            // btn_bo_loi
            this.btn_bo_loi.Text = "Bỏ lỗi";
            this.btn_bo_loi.Enabled = false;
            this.btn_bo_loi.Location = new System.Drawing.Point(608, 34);
            this.btn_bo_loi.Name = "btn_bo_loi";
            this.btn_bo_loi.Size = new System.Drawing.Size(90, 24);
            this.btn_bo_loi.Click += new System.EventHandler(this.btn_bo_loi_Click);
            // label48
            this.label48.Text = "Mã LK";
            this.label48.Location = new System.Drawing.Point(706, 37);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(43, 18);
            // txt_makcb_bo_loi
            this.txt_makcb_bo_loi.Location = new System.Drawing.Point(749, 34);
            this.txt_makcb_bo_loi.Name = "txt_makcb_bo_loi";
            this.txt_makcb_bo_loi.Size = new System.Drawing.Size(120, 22);
            // lbl_loai_hs
            this.lbl_loai_hs.Location = new System.Drawing.Point(877, 34);
            this.lbl_loai_hs.Name = "lbl_loai_hs";
            this.lbl_loai_hs.Size = new System.Drawing.Size(60, 22);
            // chk_au_to_get_makcb
            this.chk_au_to_get_makcb.Text = "Lấy mã LK";
            this.chk_au_to_get_makcb.Location = new System.Drawing.Point(945, 34);
            this.chk_au_to_get_makcb.Name = "chk_au_to_get_makcb";
            this.chk_au_to_get_makcb.Size = new System.Drawing.Size(110, 22);
            // button2
            this.button2.Text = "Copy DS mã LK";
            this.button2.Location = new System.Drawing.Point(6, 62);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(120, 24);
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // dataGridView_LOG
            this.dataGridView_LOG.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_LOG.ReadOnly = true;
            this.dataGridView_LOG.Location = new System.Drawing.Point(6, 94);
            this.dataGridView_LOG.Name = "dataGridView_LOG";
            this.dataGridView_LOG.Size = new System.Drawing.Size(800, 546);
            this.dataGridView_LOG.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // richTextBox_loi_4750
            this.richTextBox_loi_4750.Location = new System.Drawing.Point(812, 94);
            this.richTextBox_loi_4750.Name = "richTextBox_loi_4750";
            this.richTextBox_loi_4750.Size = new System.Drawing.Size(362, 540);
            // tabPage_log_4750
            this.tabPage_log_4750.Controls.Add(this.label44);
            this.tabPage_log_4750.Controls.Add(this.cbo_dang_xem);
            this.tabPage_log_4750.Controls.Add(this.label105);
            this.tabPage_log_4750.Controls.Add(this.dateTimePicker_ngay_log_4750);
            this.tabPage_log_4750.Controls.Add(this.cbo_thang_xem);
            this.tabPage_log_4750.Controls.Add(this.cbo_nam_thanh_toan);
            this.tabPage_log_4750.Controls.Add(this.label45);
            this.tabPage_log_4750.Controls.Add(this.cbo_khoa_rv);
            this.tabPage_log_4750.Controls.Add(this.label_ten_khoa);
            this.tabPage_log_4750.Controls.Add(this.label46);
            this.tabPage_log_4750.Controls.Add(this.cbo_loai_loi);
            this.tabPage_log_4750.Controls.Add(this.label47);
            this.tabPage_log_4750.Controls.Add(this.cbo_noi_dung_chi_tiet);
            this.tabPage_log_4750.Controls.Add(this.btn_nap_loi);
            this.tabPage_log_4750.Controls.Add(this.btn_bo_loi);
            this.tabPage_log_4750.Controls.Add(this.label48);
            this.tabPage_log_4750.Controls.Add(this.txt_makcb_bo_loi);
            this.tabPage_log_4750.Controls.Add(this.lbl_loai_hs);
            this.tabPage_log_4750.Controls.Add(this.chk_au_to_get_makcb);
            this.tabPage_log_4750.Controls.Add(this.button2);
            this.tabPage_log_4750.Controls.Add(this.dataGridView_LOG);
            this.tabPage_log_4750.Controls.Add(this.richTextBox_loi_4750);
            this.tabPage_log_4750.Location = new System.Drawing.Point(4, 22);
            this.tabPage_log_4750.Name = "tabPage_log_4750";
            this.tabPage_log_4750.Size = new System.Drawing.Size(1192, 694);
            this.tabPage_log_4750.Text = "Lỗi 4750";
            this.tabPage_log_4750.UseVisualStyleBackColor = true;
            // label49
            this.label49.Text = "Khoa";
            this.label49.Location = new System.Drawing.Point(6, 9);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(36, 18);
            // cbo_khoa_xep_giuong
            this.cbo_khoa_xep_giuong.Location = new System.Drawing.Point(42, 6);
            this.cbo_khoa_xep_giuong.Name = "cbo_khoa_xep_giuong";
            this.cbo_khoa_xep_giuong.Size = new System.Drawing.Size(220, 22);
            this.cbo_khoa_xep_giuong.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cbo_khoa_xep_giuong_MouseClick);
            this.cbo_khoa_xep_giuong.SelectedIndexChanged += new System.EventHandler(this.cbo_khoa_xep_giuong_SelectedIndexChanged);
            // label_ma_kk_giuong
            this.label_ma_kk_giuong.Location = new System.Drawing.Point(270, 6);
            this.label_ma_kk_giuong.Name = "label_ma_kk_giuong";
            this.label_ma_kk_giuong.Size = new System.Drawing.Size(60, 22);
            // label50
            this.label50.Text = "Ngày";
            this.label50.Location = new System.Drawing.Point(338, 9);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(36, 18);
            // dateTimePicker_giuong
            this.dateTimePicker_giuong.CustomFormat = "dd/MM/yyyy";
            this.dateTimePicker_giuong.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_giuong.Location = new System.Drawing.Point(374, 6);
            this.dateTimePicker_giuong.Name = "dateTimePicker_giuong";
            this.dateTimePicker_giuong.Size = new System.Drawing.Size(100, 22);
            // btn_nap_giuong
            this.btn_nap_giuong.Text = "Nạp";
            this.btn_nap_giuong.Location = new System.Drawing.Point(482, 6);
            this.btn_nap_giuong.Name = "btn_nap_giuong";
            this.btn_nap_giuong.Size = new System.Drawing.Size(90, 24);
            this.btn_nap_giuong.Click += new System.EventHandler(this.btn_nap_giuong_Click);
            // stt
            this.stt.DataPropertyName = "STT";
            this.stt.HeaderText = "STT";
            this.stt.Name = "stt";
            // makcb_g
            this.makcb_g.DataPropertyName = "makcb";
            this.makcb_g.HeaderText = "makcb";
            this.makcb_g.Name = "makcb_g";
            // sogiuong
            this.sogiuong.DataPropertyName = "sogiuong";
            this.sogiuong.HeaderText = "sogiuong";
            this.sogiuong.Name = "sogiuong";
            // tungay
            this.tungay.DataPropertyName = "tungay";
            this.tungay.HeaderText = "tungay";
            this.tungay.Name = "tungay";
            // denngay
            this.denngay.DataPropertyName = "denngay";
            this.denngay.HeaderText = "denngay";
            this.denngay.Name = "denngay";
            // magiuong
            this.magiuong.DataPropertyName = "magiuong";
            this.magiuong.HeaderText = "magiuong";
            this.magiuong.Name = "magiuong";
            // doituong
            this.doituong.HeaderText = "doituong";
            this.doituong.Name = "doituong";
            // trangthai
            this.trangthai.HeaderText = "trangthai";
            this.trangthai.Name = "trangthai";
            // dataGridView_giuong
            this.dataGridView_giuong.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_giuong.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.stt,
            this.makcb_g,
            this.sogiuong,
            this.tungay,
            this.denngay,
            this.magiuong,
            this.doituong,
            this.trangthai});
            this.dataGridView_giuong.Location = new System.Drawing.Point(6, 38);
            this.dataGridView_giuong.Name = "dataGridView_giuong";
            this.dataGridView_giuong.Size = new System.Drawing.Size(800, 602);
            // richTextBox1
            this.richTextBox1.Location = new System.Drawing.Point(812, 38);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(362, 295);
            // richTextBox_giuong_trong
            this.richTextBox_giuong_trong.Location = new System.Drawing.Point(812, 339);
            this.richTextBox_giuong_trong.Name = "richTextBox_giuong_trong";
            this.richTextBox_giuong_trong.Size = new System.Drawing.Size(362, 295);
            // tabPage_giuong
            this.tabPage_giuong.Controls.Add(this.label49);
            this.tabPage_giuong.Controls.Add(this.cbo_khoa_xep_giuong);
            this.tabPage_giuong.Controls.Add(this.label_ma_kk_giuong);
            this.tabPage_giuong.Controls.Add(this.label50);
            this.tabPage_giuong.Controls.Add(this.dateTimePicker_giuong);
            this.tabPage_giuong.Controls.Add(this.btn_nap_giuong);
            this.tabPage_giuong.Controls.Add(this.dataGridView_giuong);
            this.tabPage_giuong.Controls.Add(this.richTextBox1);
            this.tabPage_giuong.Controls.Add(this.richTextBox_giuong_trong);
            this.tabPage_giuong.Location = new System.Drawing.Point(4, 22);
            this.tabPage_giuong.Name = "tabPage_giuong";
            this.tabPage_giuong.Size = new System.Drawing.Size(1192, 694);
            this.tabPage_giuong.Text = "Xếp giường";
            this.tabPage_giuong.UseVisualStyleBackColor = true;
            // label51
            this.label51.Text = "QR CCCD";
            this.label51.Location = new System.Drawing.Point(6, 9);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(57, 18);
            // txt_qr_cccd
            this.txt_qr_cccd.Location = new System.Drawing.Point(63, 6);
            this.txt_qr_cccd.Name = "txt_qr_cccd";
            this.txt_qr_cccd.Size = new System.Drawing.Size(400, 22);
            this.txt_qr_cccd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_qr_cccd_KeyDown);
            // label52
            this.label52.Text = "Số thẻ";
            this.label52.Location = new System.Drawing.Point(6, 37);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(50, 18);
            // txt_so_the_tao
            this.txt_so_the_tao.Location = new System.Drawing.Point(56, 34);
            this.txt_so_the_tao.Name = "txt_so_the_tao";
            this.txt_so_the_tao.Size = new System.Drawing.Size(120, 22);
            this.txt_so_the_tao.TextChanged += new System.EventHandler(this.txt_so_the_tao_TextChanged);
            // label53
            this.label53.Text = "Họ tên";
            this.label53.Location = new System.Drawing.Point(184, 37);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(50, 18);
            // txt_ho_ten_tao
            this.txt_ho_ten_tao.Location = new System.Drawing.Point(234, 34);
            this.txt_ho_ten_tao.Name = "txt_ho_ten_tao";
            this.txt_ho_ten_tao.Size = new System.Drawing.Size(180, 22);
            // label54
            this.label54.Text = "Năm sinh";
            this.label54.Location = new System.Drawing.Point(422, 37);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(64, 18);
            // txt_nam_sinh_tao
            this.txt_nam_sinh_tao.Location = new System.Drawing.Point(486, 34);
            this.txt_nam_sinh_tao.Name = "txt_nam_sinh_tao";
            this.txt_nam_sinh_tao.Size = new System.Drawing.Size(80, 22);
            // label55
            this.label55.Text = "Giới";
            this.label55.Location = new System.Drawing.Point(574, 37);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(36, 18);
            // txt_gioi_tao
            this.txt_gioi_tao.Location = new System.Drawing.Point(610, 34);
            this.txt_gioi_tao.Name = "txt_gioi_tao";
            this.txt_gioi_tao.Size = new System.Drawing.Size(50, 22);
            this.txt_gioi_tao.TextChanged += new System.EventHandler(this.txt_gioi_tao_TextChanged);
            // txt_ma_gioi
            this.txt_ma_gioi.Location = new System.Drawing.Point(668, 34);
            this.txt_ma_gioi.Name = "txt_ma_gioi";
            this.txt_ma_gioi.Size = new System.Drawing.Size(30, 22);
            // label56
            this.label56.Text = "Địa chỉ";
            this.label56.Location = new System.Drawing.Point(706, 37);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(57, 18);
            // txt_dia_chi_tao
            this.txt_dia_chi_tao.Location = new System.Drawing.Point(763, 34);
            this.txt_dia_chi_tao.Name = "txt_dia_chi_tao";
            this.txt_dia_chi_tao.Size = new System.Drawing.Size(250, 22);
            // label57
            this.label57.Text = "KCBBĐ";
            this.label57.Location = new System.Drawing.Point(1021, 37);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(43, 18);
            // txt_ma_kcbbd_tao
            this.txt_ma_kcbbd_tao.Location = new System.Drawing.Point(1064, 34);
            this.txt_ma_kcbbd_tao.Name = "txt_ma_kcbbd_tao";
            this.txt_ma_kcbbd_tao.Size = new System.Drawing.Size(70, 22);
            // label58
            this.label58.Text = "Từ";
            this.label58.Location = new System.Drawing.Point(6, 65);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(22, 18);
            // txt_hantu_tao
            this.txt_hantu_tao.Location = new System.Drawing.Point(28, 62);
            this.txt_hantu_tao.Name = "txt_hantu_tao";
            this.txt_hantu_tao.Size = new System.Drawing.Size(90, 22);
            // label59
            this.label59.Text = "Đến";
            this.label59.Location = new System.Drawing.Point(126, 65);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(29, 18);
            // txt_handen_tao
            this.txt_handen_tao.Location = new System.Drawing.Point(155, 62);
            this.txt_handen_tao.Name = "txt_handen_tao";
            this.txt_handen_tao.Size = new System.Drawing.Size(90, 22);
            // label60
            this.label60.Text = "Mã BHXH";
            this.label60.Location = new System.Drawing.Point(253, 65);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(57, 18);
            // txt_ma_ql_tao
            this.txt_ma_ql_tao.Location = new System.Drawing.Point(310, 62);
            this.txt_ma_ql_tao.Name = "txt_ma_ql_tao";
            this.txt_ma_ql_tao.Size = new System.Drawing.Size(120, 22);
            // label61
            this.label61.Text = "Đủ 5 năm";
            this.label61.Location = new System.Drawing.Point(438, 65);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(64, 18);
            // txt_ngay_5_nam
            this.txt_ngay_5_nam.Location = new System.Drawing.Point(502, 62);
            this.txt_ngay_5_nam.Name = "txt_ngay_5_nam";
            this.txt_ngay_5_nam.Size = new System.Drawing.Size(90, 22);
            // label62
            this.label62.Text = "Mức hưởng";
            this.label62.Location = new System.Drawing.Point(600, 65);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(71, 18);
            // txt_ma_muc_huong_tao
            this.txt_ma_muc_huong_tao.Location = new System.Drawing.Point(671, 62);
            this.txt_ma_muc_huong_tao.Name = "txt_ma_muc_huong_tao";
            this.txt_ma_muc_huong_tao.Size = new System.Drawing.Size(40, 22);
            // btn_tao_ma
            this.btn_tao_ma.Text = "Tạo mã";
            this.btn_tao_ma.Enabled = false;
            this.btn_tao_ma.Location = new System.Drawing.Point(719, 62);
            this.btn_tao_ma.Name = "btn_tao_ma";
            this.btn_tao_ma.Size = new System.Drawing.Size(90, 24);
            this.btn_tao_ma.Click += new System.EventHandler(this.btn_tao_ma_Click);
            // btn_copy_ma
            this.btn_copy_ma.Text = "Copy mã";
            this.btn_copy_ma.Location = new System.Drawing.Point(817, 62);
            this.btn_copy_ma.Name = "btn_copy_ma";
            this.btn_copy_ma.Size = new System.Drawing.Size(90, 24);
            this.btn_copy_ma.Click += new System.EventHandler(this.btn_copy_ma_Click);
            // label63
            this.label63.Text = "Tài khoản";
            this.label63.Location = new System.Drawing.Point(6, 93);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(71, 18);
            // txt_username_gdbh
            this.txt_username_gdbh.Location = new System.Drawing.Point(77, 90);
            this.txt_username_gdbh.Name = "txt_username_gdbh";
            this.txt_username_gdbh.Size = new System.Drawing.Size(120, 22);
            // label64
            this.label64.Text = "Mật khẩu";
            this.label64.Location = new System.Drawing.Point(205, 93);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(64, 18);
            // txt_password_gdbh
            this.txt_password_gdbh.PasswordChar = '*';
            this.txt_password_gdbh.Location = new System.Drawing.Point(269, 90);
            this.txt_password_gdbh.Name = "txt_password_gdbh";
            this.txt_password_gdbh.Size = new System.Drawing.Size(120, 22);
            // btn_lay_ttt
            this.btn_lay_ttt.Text = "Lấy TT thẻ";
            this.btn_lay_ttt.Location = new System.Drawing.Point(397, 90);
            this.btn_lay_ttt.Name = "btn_lay_ttt";
            this.btn_lay_ttt.Size = new System.Drawing.Size(90, 24);
            this.btn_lay_ttt.Click += new System.EventHandler(this.btn_lay_ttt_Click);
            // label65
            this.label65.Text = "Kết quả";
            this.label65.Location = new System.Drawing.Point(495, 93);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(57, 18);
            // txt_loi
            this.txt_loi.Location = new System.Drawing.Point(552, 90);
            this.txt_loi.Name = "txt_loi";
            this.txt_loi.Size = new System.Drawing.Size(400, 22);
            // maHoSo
            this.maHoSo.HeaderText = "maHoSo";
            this.maHoSo.Name = "maHoSo";
            // maCSKCB
            this.maCSKCB.HeaderText = "maCSKCB";
            this.maCSKCB.Name = "maCSKCB";
            // ngayVao
            this.ngayVao.HeaderText = "ngayVao";
            this.ngayVao.Name = "ngayVao";
            // ngayRa
            this.ngayRa.HeaderText = "ngayRa";
            this.ngayRa.Name = "ngayRa";
            // tenBenh
            this.tenBenh.HeaderText = "tenBenh";
            this.tenBenh.Name = "tenBenh";
            // kqDieuTri
            this.kqDieuTri.HeaderText = "kqDieuTri";
            this.kqDieuTri.Name = "kqDieuTri";
            // dataGridView_lich_su_kcb
            this.dataGridView_lich_su_kcb.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_lich_su_kcb.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.maHoSo,
            this.maCSKCB,
            this.ngayVao,
            this.ngayRa,
            this.tenBenh,
            this.kqDieuTri});
            this.dataGridView_lich_su_kcb.ReadOnly = true;
            this.dataGridView_lich_su_kcb.Location = new System.Drawing.Point(6, 122);
            this.dataGridView_lich_su_kcb.Name = "dataGridView_lich_su_kcb";
            this.dataGridView_lich_su_kcb.Size = new System.Drawing.Size(800, 518);
            // userKT
            this.userKT.HeaderText = "userKT";
            this.userKT.Name = "userKT";
            // thoiGianKT
            this.thoiGianKT.HeaderText = "thoiGianKT";
            this.thoiGianKT.Name = "thoiGianKT";
            // thongBao
            this.thongBao.HeaderText = "thongBao";
            this.thongBao.Name = "thongBao";
            // maLoi
            this.maLoi.HeaderText = "maLoi";
            this.maLoi.Name = "maLoi";
            // dataGridView_lich_su_kt
            this.dataGridView_lich_su_kt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_lich_su_kt.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.userKT,
            this.thoiGianKT,
            this.thongBao,
            this.maLoi});
            this.dataGridView_lich_su_kt.ReadOnly = true;
            this.dataGridView_lich_su_kt.Location = new System.Drawing.Point(812, 122);
            this.dataGridView_lich_su_kt.Name = "dataGridView_lich_su_kt";
            this.dataGridView_lich_su_kt.Size = new System.Drawing.Size(362, 166);
            // richTextBox_ttthe
            this.richTextBox_ttthe.Location = new System.Drawing.Point(812, 294);
            this.richTextBox_ttthe.Name = "richTextBox_ttthe";
            this.richTextBox_ttthe.Size = new System.Drawing.Size(362, 166);
            // richTextBox_qr_the
            this.richTextBox_qr_the.Location = new System.Drawing.Point(812, 466);
            this.richTextBox_qr_the.Name = "richTextBox_qr_the";
            this.richTextBox_qr_the.Size = new System.Drawing.Size(362, 166);
            // tabPage_the
            this.tabPage_the.Controls.Add(this.label51);
            this.tabPage_the.Controls.Add(this.txt_qr_cccd);
            this.tabPage_the.Controls.Add(this.label52);
            this.tabPage_the.Controls.Add(this.txt_so_the_tao);
            this.tabPage_the.Controls.Add(this.label53);
            this.tabPage_the.Controls.Add(this.txt_ho_ten_tao);
            this.tabPage_the.Controls.Add(this.label54);
            this.tabPage_the.Controls.Add(this.txt_nam_sinh_tao);
            this.tabPage_the.Controls.Add(this.label55);
            this.tabPage_the.Controls.Add(this.txt_gioi_tao);
            this.tabPage_the.Controls.Add(this.txt_ma_gioi);
            this.tabPage_the.Controls.Add(this.label56);
            this.tabPage_the.Controls.Add(this.txt_dia_chi_tao);
            this.tabPage_the.Controls.Add(this.label57);
            this.tabPage_the.Controls.Add(this.txt_ma_kcbbd_tao);
            this.tabPage_the.Controls.Add(this.label58);
            this.tabPage_the.Controls.Add(this.txt_hantu_tao);
            this.tabPage_the.Controls.Add(this.label59);
            this.tabPage_the.Controls.Add(this.txt_handen_tao);
            this.tabPage_the.Controls.Add(this.label60);
            this.tabPage_the.Controls.Add(this.txt_ma_ql_tao);
            this.tabPage_the.Controls.Add(this.label61);
            this.tabPage_the.Controls.Add(this.txt_ngay_5_nam);
            this.tabPage_the.Controls.Add(this.label62);
            this.tabPage_the.Controls.Add(this.txt_ma_muc_huong_tao);
            this.tabPage_the.Controls.Add(this.btn_tao_ma);
            this.tabPage_the.Controls.Add(this.btn_copy_ma);
            this.tabPage_the.Controls.Add(this.label63);
            this.tabPage_the.Controls.Add(this.txt_username_gdbh);
            this.tabPage_the.Controls.Add(this.label64);
            this.tabPage_the.Controls.Add(this.txt_password_gdbh);
            this.tabPage_the.Controls.Add(this.btn_lay_ttt);
            this.tabPage_the.Controls.Add(this.label65);
            this.tabPage_the.Controls.Add(this.txt_loi);
            this.tabPage_the.Controls.Add(this.dataGridView_lich_su_kcb);
            this.tabPage_the.Controls.Add(this.dataGridView_lich_su_kt);
            this.tabPage_the.Controls.Add(this.richTextBox_ttthe);
            this.tabPage_the.Controls.Add(this.richTextBox_qr_the);
            this.tabPage_the.Location = new System.Drawing.Point(4, 22);
            this.tabPage_the.Name = "tabPage_the";
            this.tabPage_the.Size = new System.Drawing.Size(1192, 694);
            this.tabPage_the.Text = "Thẻ BHYT";
            this.tabPage_the.UseVisualStyleBackColor = true;
            // label66
            this.label66.Text = "Máy chủ";
            this.label66.Location = new System.Drawing.Point(6, 9);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(57, 18);
            // txt_server_130
            this.txt_server_130.Location = new System.Drawing.Point(63, 6);
            this.txt_server_130.Name = "txt_server_130";
            this.txt_server_130.Size = new System.Drawing.Size(120, 22);
            // label67
            this.label67.Text = "Tài khoản";
            this.label67.Location = new System.Drawing.Point(191, 9);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(71, 18);
            // txt_username_130
            this.txt_username_130.Location = new System.Drawing.Point(262, 6);
            this.txt_username_130.Name = "txt_username_130";
            this.txt_username_130.Size = new System.Drawing.Size(120, 22);
            // label68
            this.label68.Text = "Mật khẩu";
            this.label68.Location = new System.Drawing.Point(390, 9);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(64, 18);
            // txt_password_130
            this.txt_password_130.PasswordChar = '*';
            this.txt_password_130.Location = new System.Drawing.Point(454, 6);
            this.txt_password_130.Name = "txt_password_130";
            this.txt_password_130.Size = new System.Drawing.Size(120, 22);
            // label69
            this.label69.Text = "CSDL 4750";
            this.label69.Location = new System.Drawing.Point(582, 9);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(71, 18);
            // cbo_data_130
            this.cbo_data_130.Location = new System.Drawing.Point(653, 6);
            this.cbo_data_130.Name = "cbo_data_130";
            this.cbo_data_130.Size = new System.Drawing.Size(180, 22);
            // label7
            this.label7.Text = "Kết nối";
            this.label7.Location = new System.Drawing.Point(841, 6);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 22);
            this.label7.Click += new System.EventHandler(this.label7_Click);
            // btn_save
            this.btn_save.Text = "Lưu";
            this.btn_save.Enabled = false;
            this.btn_save.Location = new System.Drawing.Point(909, 6);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(90, 24);
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // label70
            this.label70.Text = "Máy chủ HIS";
            this.label70.Location = new System.Drawing.Point(6, 37);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(85, 18);
            // txt_server_his
            this.txt_server_his.Location = new System.Drawing.Point(91, 34);
            this.txt_server_his.Name = "txt_server_his";
            this.txt_server_his.Size = new System.Drawing.Size(120, 22);
            // label71
            this.label71.Text = "CSDL HIS";
            this.label71.Location = new System.Drawing.Point(219, 37);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(64, 18);
            // cbo_data_his
            this.cbo_data_his.Location = new System.Drawing.Point(283, 34);
            this.cbo_data_his.Name = "cbo_data_his";
            this.cbo_data_his.Size = new System.Drawing.Size(180, 22);
            // label72
            this.label72.Text = "Phiên bản";
            this.label72.Location = new System.Drawing.Point(471, 37);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(71, 18);
            // cbo_phien_ban_his
            this.cbo_phien_ban_his.Items.AddRange(new object[] {
            "3.0",
            "6.0"});
            this.cbo_phien_ban_his.Text = "3.0";
            this.cbo_phien_ban_his.Location = new System.Drawing.Point(542, 34);
            this.cbo_phien_ban_his.Name = "cbo_phien_ban_his";
            this.cbo_phien_ban_his.Size = new System.Drawing.Size(60, 22);
            // label73
            this.label73.Text = "Cột tên DV";
            this.label73.Location = new System.Drawing.Point(610, 37);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(78, 18);
            // txt_ngay_ad_gia
            this.txt_ngay_ad_gia.Text = "tenbhyt";
            this.txt_ngay_ad_gia.Location = new System.Drawing.Point(688, 34);
            this.txt_ngay_ad_gia.Name = "txt_ngay_ad_gia";
            this.txt_ngay_ad_gia.Size = new System.Drawing.Size(120, 22);
            // label74
            this.label74.Text = "Cột mã DV";
            this.label74.Location = new System.Drawing.Point(816, 37);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(71, 18);
            // txt_ten_cot_madv
            this.txt_ten_cot_madv.Text = "mabhyt";
            this.txt_ten_cot_madv.Location = new System.Drawing.Point(887, 34);
            this.txt_ten_cot_madv.Name = "txt_ten_cot_madv";
            this.txt_ten_cot_madv.Size = new System.Drawing.Size(120, 22);
            // label75
            this.label75.Text = "Cột mã thuốc";
            this.label75.Location = new System.Drawing.Point(6, 65);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(92, 18);
            // txt_ten_cot_ma_thuoc
            this.txt_ten_cot_ma_thuoc.Text = "mabhyt";
            this.txt_ten_cot_ma_thuoc.Location = new System.Drawing.Point(98, 62);
            this.txt_ten_cot_ma_thuoc.Name = "txt_ten_cot_ma_thuoc";
            this.txt_ten_cot_ma_thuoc.Size = new System.Drawing.Size(120, 22);
            // label76
            this.label76.Text = "Bảng ra viện";
            this.label76.Location = new System.Drawing.Point(226, 65);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(92, 18);
            // txt_bang_ra_vien
            this.txt_bang_ra_vien.Location = new System.Drawing.Point(318, 62);
            this.txt_bang_ra_vien.Name = "txt_bang_ra_vien";
            this.txt_bang_ra_vien.Size = new System.Drawing.Size(120, 22);
            // chk_rvnt
            this.chk_rvnt.Text = "Ra viện NT";
            this.chk_rvnt.Location = new System.Drawing.Point(446, 62);
            this.chk_rvnt.Name = "chk_rvnt";
            this.chk_rvnt.Size = new System.Drawing.Size(110, 22);
            // label77
            this.label77.Text = "Mã quản trị";
            this.label77.Location = new System.Drawing.Point(6, 93);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(85, 18);
            // txt_admin_password
            this.txt_admin_password.PasswordChar = '*';
            this.txt_admin_password.Location = new System.Drawing.Point(91, 90);
            this.txt_admin_password.Name = "txt_admin_password";
            this.txt_admin_password.Size = new System.Drawing.Size(120, 22);
            this.txt_admin_password.TextChanged += new System.EventHandler(this.txt_admin_password_TextChanged);
            // button_update
            this.button_update.Text = "Cập nhật";
            this.button_update.Location = new System.Drawing.Point(219, 90);
            this.button_update.Name = "button_update";
            this.button_update.Size = new System.Drawing.Size(90, 24);
            this.button_update.Click += new System.EventHandler(this.button_update_Click);
            // lbl_ProcessorId
            this.lbl_ProcessorId.Location = new System.Drawing.Point(317, 90);
            this.lbl_ProcessorId.Name = "lbl_ProcessorId";
            this.lbl_ProcessorId.Size = new System.Drawing.Size(200, 22);
            // richTextBox_sql
            this.richTextBox_sql.Location = new System.Drawing.Point(6, 122);
            this.richTextBox_sql.Name = "richTextBox_sql";
            this.richTextBox_sql.Size = new System.Drawing.Size(1168, 518);
            // tabPage_cau_hinh
            this.tabPage_cau_hinh.Controls.Add(this.label66);
            this.tabPage_cau_hinh.Controls.Add(this.txt_server_130);
            this.tabPage_cau_hinh.Controls.Add(this.label67);
            this.tabPage_cau_hinh.Controls.Add(this.txt_username_130);
            this.tabPage_cau_hinh.Controls.Add(this.label68);
            this.tabPage_cau_hinh.Controls.Add(this.txt_password_130);
            this.tabPage_cau_hinh.Controls.Add(this.label69);
            this.tabPage_cau_hinh.Controls.Add(this.cbo_data_130);
            this.tabPage_cau_hinh.Controls.Add(this.label7);
            this.tabPage_cau_hinh.Controls.Add(this.btn_save);
            this.tabPage_cau_hinh.Controls.Add(this.label70);
            this.tabPage_cau_hinh.Controls.Add(this.txt_server_his);
            this.tabPage_cau_hinh.Controls.Add(this.label71);
            this.tabPage_cau_hinh.Controls.Add(this.cbo_data_his);
            this.tabPage_cau_hinh.Controls.Add(this.label72);
            this.tabPage_cau_hinh.Controls.Add(this.cbo_phien_ban_his);
            this.tabPage_cau_hinh.Controls.Add(this.label73);
            this.tabPage_cau_hinh.Controls.Add(this.txt_ngay_ad_gia);
            this.tabPage_cau_hinh.Controls.Add(this.label74);
            this.tabPage_cau_hinh.Controls.Add(this.txt_ten_cot_madv);
            this.tabPage_cau_hinh.Controls.Add(this.label75);
            this.tabPage_cau_hinh.Controls.Add(this.txt_ten_cot_ma_thuoc);
            this.tabPage_cau_hinh.Controls.Add(this.label76);
            this.tabPage_cau_hinh.Controls.Add(this.txt_bang_ra_vien);
            this.tabPage_cau_hinh.Controls.Add(this.chk_rvnt);
            this.tabPage_cau_hinh.Controls.Add(this.label77);
            this.tabPage_cau_hinh.Controls.Add(this.txt_admin_password);
            this.tabPage_cau_hinh.Controls.Add(this.button_update);
            this.tabPage_cau_hinh.Controls.Add(this.lbl_ProcessorId);
            this.tabPage_cau_hinh.Controls.Add(this.richTextBox_sql);
            this.tabPage_cau_hinh.Location = new System.Drawing.Point(4, 22);
            this.tabPage_cau_hinh.Name = "tabPage_cau_hinh";
            this.tabPage_cau_hinh.Size = new System.Drawing.Size(1192, 694);
            this.tabPage_cau_hinh.Text = "Cấu hình";
            this.tabPage_cau_hinh.UseVisualStyleBackColor = true;
            // Form_xem_gio
            this.ClientSize = new System.Drawing.Size(1200, 720);
            this.Controls.Add(this.tabControl);
            this.Name = "Form_xem_gio";
            this.Text = "Xem giờ";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_xem_gio_FormClosed);
            this.Load += new System.EventHandler(this.Form_xem_gio_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_xem_ngay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_cls_cb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_cls_bn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_chi_dinh_bn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ds_lam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_LOG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_giuong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_lich_su_kcb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_lich_su_kt)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage_hang_ngay;
        private System.Windows.Forms.Label label1;
        private Xem_gio.Chon_ngay dateTimePicker_tu_ngay_xem;
        private System.Windows.Forms.Label label2;
        private Xem_gio.Chon_ngay dateTimePicker_den_ngay_xem;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbo_loai_kt_all;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbo_khoa_all;
        private System.Windows.Forms.Label lbl_ma_khoa;
        private System.Windows.Forms.Button bnt_nap_ngay;
        private System.Windows.Forms.Button btn_kiem_tra_ngay;
        private System.Windows.Forms.Button btn_loc_loi_all;
        private System.Windows.Forms.Button bnt_xem_lich_kham;
        private System.Windows.Forms.CheckBox chk_auto_check;
        private System.Windows.Forms.CheckBox chk_auto_save;
        private System.Windows.Forms.Label lbl_st;
        private System.Windows.Forms.Label lbl_dv;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_stt_all;
        private System.Windows.Forms.Label label6;
        private Xem_gio.Chon_ngay DT_gio_bd_all;
        private System.Windows.Forms.Label label8;
        private Xem_gio.Chon_ngay DT_gio_kt_all;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox DT_gio_rv_all;
        private System.Windows.Forms.CheckBox chk_da_rv_all;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txt_ma_bs_all;
        private System.Windows.Forms.ComboBox cbo_ten_bs_all;
        private System.Windows.Forms.Label lbl_manv_all;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txt_ma_ktv_all;
        private System.Windows.Forms.ComboBox cbo_ten_ktv_all;
        private System.Windows.Forms.Label lbl_ma_ktv_all;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txt_ma_may_all;
        private System.Windows.Forms.ComboBox cbo_ten_may_all;
        private System.Windows.Forms.Label lbl_idtt_all;
        private System.Windows.Forms.Label lbl_makcb_all;
        private System.Windows.Forms.Label lbl_sophieu_all;
        private System.Windows.Forms.Label lbl_mahh_all;
        private System.Windows.Forms.Label lbl_ngay_cd_all;
        private System.Windows.Forms.Label lbl_st_nv_all;
        private System.Windows.Forms.Button btn_luu_sua_all;
        private System.Windows.Forms.DataGridViewTextBoxColumn stt_all;
        private System.Windows.Forms.DataGridViewTextBoxColumn ngaychidinh_all;
        private System.Windows.Forms.DataGridViewTextBoxColumn ngaygiobd_all;
        private System.Windows.Forms.DataGridViewTextBoxColumn ngaygiokt_all;
        private System.Windows.Forms.DataGridViewTextBoxColumn makcb_all;
        private System.Windows.Forms.DataGridViewTextBoxColumn tenhh;
        private System.Windows.Forms.DataGridViewTextBoxColumn manv;
        private System.Windows.Forms.DataGridViewTextBoxColumn manvktv;
        private System.Windows.Forms.DataGridViewTextBoxColumn mamay;
        private System.Windows.Forms.DataGridViewTextBoxColumn idtt;
        private System.Windows.Forms.DataGridViewTextBoxColumn sophieu;
        private System.Windows.Forms.DataGridViewTextBoxColumn mahh;
        private System.Windows.Forms.DataGridViewTextBoxColumn ketqua;
        private System.Windows.Forms.DataGridView dataGridView_xem_ngay;
        private System.Windows.Forms.TabPage tabPage_can_bo;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cbo_khoa_cb;
        private System.Windows.Forms.Label lbl_makk_cb;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cbo_hoten;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txt_manv;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txt_macchn;
        private System.Windows.Forms.Label label18;
        private Xem_gio.Chon_ngay txt_ngay_cb;
        private System.Windows.Forms.Button button_xem_cb;
        private System.Windows.Forms.Button button_kt_cb;
        private System.Windows.Forms.CheckBox chk_auto_check_cb;
        private System.Windows.Forms.Label lbl_tong;
        private System.Windows.Forms.Label lbl_ten_dv;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txt_stt_cb;
        private System.Windows.Forms.Label label20;
        private Xem_gio.Chon_ngay DT_gio_bd_cb;
        private System.Windows.Forms.Label label21;
        private Xem_gio.Chon_ngay DT_gio_kt_cb;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox DT_gio_rv_cb;
        private System.Windows.Forms.CheckBox chk_da_rv_cb;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txt_ma_bs_cb;
        private System.Windows.Forms.ComboBox cbo_ten_bs_cb;
        private System.Windows.Forms.Label lbl_manv_cb;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txt_ma_ktv_cb;
        private System.Windows.Forms.ComboBox cbo_ten_ktv_cb;
        private System.Windows.Forms.Label lbl_ma_ktv_cb;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txt_ma_may_cb;
        private System.Windows.Forms.ComboBox cbo_ten_may_cb;
        private System.Windows.Forms.Label lbl_idtt_cb;
        private System.Windows.Forms.Label lbl_makcb_cb;
        private System.Windows.Forms.Label lbl_sophieu_cb;
        private System.Windows.Forms.Label lbl_mahh_cb;
        private System.Windows.Forms.Label lbl_ngay_cd_cb;
        private System.Windows.Forms.Label lbl_st_nv_cb;
        private System.Windows.Forms.Button btn_luu_sua_cb;
        private System.Windows.Forms.DataGridViewTextBoxColumn stt01;
        private System.Windows.Forms.DataGridViewTextBoxColumn ngaygiocdcb;
        private System.Windows.Forms.DataGridViewTextBoxColumn ngaygiobdclscb;
        private System.Windows.Forms.DataGridViewTextBoxColumn ngaygioktclscb;
        private System.Windows.Forms.DataGridViewTextBoxColumn makcb;
        private System.Windows.Forms.DataGridViewTextBoxColumn tenhh01;
        private System.Windows.Forms.DataGridViewTextBoxColumn manv_cls_cb;
        private System.Windows.Forms.DataGridViewTextBoxColumn manvktv_cls_cb;
        private System.Windows.Forms.DataGridViewTextBoxColumn mamay_cls_cb;
        private System.Windows.Forms.DataGridViewTextBoxColumn idtt_cls_cb;
        private System.Windows.Forms.DataGridViewTextBoxColumn sophieu_cls_cb;
        private System.Windows.Forms.DataGridViewTextBoxColumn mahh_cls_cb;
        private System.Windows.Forms.DataGridViewTextBoxColumn ketqua_cls_cb;
        private System.Windows.Forms.DataGridView dataGridView_cls_cb;
        private System.Windows.Forms.TabPage tabPage_benh_nhan;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txt_makcb;
        private System.Windows.Forms.Label lbl_copy_makcb;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txt_ho_ten_bn;
        private System.Windows.Forms.Button button_xem_bn;
        private System.Windows.Forms.Button button_kt_bn;
        private System.Windows.Forms.CheckBox chk_kiemtra_bn;
        private System.Windows.Forms.CheckBox chk_kiem_tra_gio_chi_dinh;
        private System.Windows.Forms.CheckBox chk_kt_xet_nghiem;
        private System.Windows.Forms.CheckBox chk_auto;
        private System.Windows.Forms.CheckBox chk_sua_gio_cd;
        private System.Windows.Forms.Label lbl_st_bn;
        private System.Windows.Forms.Label lbl_st_nv_bn;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox txt_stt_bn;
        private System.Windows.Forms.Label label30;
        private Xem_gio.Chon_ngay dateTimePicker_gio_chi_dinh;
        private System.Windows.Forms.Label label31;
        private Xem_gio.Chon_ngay DT_gio_bd_bn;
        private System.Windows.Forms.Label label32;
        private Xem_gio.Chon_ngay DT_gio_kt_bn;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox DT_gio_rv_bn;
        private System.Windows.Forms.CheckBox chk_da_rv_bn;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox txt_ma_bs_bn;
        private System.Windows.Forms.ComboBox cbo_ten_bs_bn;
        private System.Windows.Forms.Label lbl_manv_bn;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox txt_ma_ktv_bn;
        private System.Windows.Forms.ComboBox cbo_ten_ktv_bn;
        private System.Windows.Forms.Label lbl_ma_ktv_bn;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox txt_ma_may_bn;
        private System.Windows.Forms.ComboBox cbo_ten_may_bn;
        private System.Windows.Forms.Label lbl_idtt_bn;
        private System.Windows.Forms.Label lbl_makcb_bn;
        private System.Windows.Forms.Label lbl_sophieu_bn;
        private System.Windows.Forms.Label lbl_mahh_bn;
        private System.Windows.Forms.Button btn_luu_sua_bn;
        private System.Windows.Forms.Button btn_xem_thanhtoan;
        private System.Windows.Forms.Button btn_luu_thanhtoan;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txt_phieuthu_thanhtoan;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox txt_rvngt;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox txt_ngay_thanhtoan;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox txt_da_sua;
        private System.Windows.Forms.Button btn_nap_test;
        private System.Windows.Forms.DataGridViewTextBoxColumn stt_bn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ngaychidinh_bn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ngaygiobd_bn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ngaygiokt_bn;
        private System.Windows.Forms.DataGridViewTextBoxColumn makcb_cls_bn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tenhh_cls_bn;
        private System.Windows.Forms.DataGridViewTextBoxColumn manv_cls_bn;
        private System.Windows.Forms.DataGridViewTextBoxColumn manvktv_cls_bn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mamay_cls_bn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idtt_cls_bn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sophieu_cls_bn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mahh_cls_bn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ketqua_cls_bn;
        private System.Windows.Forms.DataGridView dataGridView_cls_bn;
        private System.Windows.Forms.DataGridViewTextBoxColumn STT_cd;
        private System.Windows.Forms.DataGridViewTextBoxColumn sophieu_tt;
        private System.Windows.Forms.DataGridViewTextBoxColumn ngay_tt;
        private System.Windows.Forms.DataGridViewTextBoxColumn manv_tt;
        private System.Windows.Forms.DataGridViewTextBoxColumn tennv_tt;
        private System.Windows.Forms.DataGridViewTextBoxColumn ketqua_tt;
        private System.Windows.Forms.DataGridView dataGridView_chi_dinh_bn;
        private System.Windows.Forms.RichTextBox richTextBox_log_loi_bn;
        private System.Windows.Forms.TabPage tabPage_doi_nguoi;
        private System.Windows.Forms.Label label41;
        private Xem_gio.Chon_ngay dateTimePicker_ngay_lam;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.ComboBox cbo_ten_nv_cu;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.TextBox txt_manv_tim_doi;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.ComboBox cbo_ten_nv_moi;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.TextBox txt_ma_nv_moi;
        private System.Windows.Forms.Button btn_nap_ds_lam;
        private System.Windows.Forms.Button btn_update_nv;
        private System.Windows.Forms.DataGridView dataGridView_ds_lam;
        private System.Windows.Forms.TabPage tabPage_log_4750;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.ComboBox cbo_dang_xem;
        private System.Windows.Forms.Label label105;
        private Xem_gio.Chon_ngay dateTimePicker_ngay_log_4750;
        private System.Windows.Forms.ComboBox cbo_thang_xem;
        private System.Windows.Forms.ComboBox cbo_nam_thanh_toan;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.ComboBox cbo_khoa_rv;
        private System.Windows.Forms.Label label_ten_khoa;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.ComboBox cbo_loai_loi;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.ComboBox cbo_noi_dung_chi_tiet;
        private System.Windows.Forms.Button btn_nap_loi;
        private System.Windows.Forms.Button btn_bo_loi;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox txt_makcb_bo_loi;
        private System.Windows.Forms.Label lbl_loai_hs;
        private System.Windows.Forms.CheckBox chk_au_to_get_makcb;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.DataGridView dataGridView_LOG;
        private System.Windows.Forms.RichTextBox richTextBox_loi_4750;
        private System.Windows.Forms.TabPage tabPage_giuong;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.ComboBox cbo_khoa_xep_giuong;
        private System.Windows.Forms.Label label_ma_kk_giuong;
        private System.Windows.Forms.Label label50;
        private Xem_gio.Chon_ngay dateTimePicker_giuong;
        private System.Windows.Forms.Button btn_nap_giuong;
        private System.Windows.Forms.DataGridViewTextBoxColumn stt;
        private System.Windows.Forms.DataGridViewTextBoxColumn makcb_g;
        private System.Windows.Forms.DataGridViewTextBoxColumn sogiuong;
        private System.Windows.Forms.DataGridViewTextBoxColumn tungay;
        private System.Windows.Forms.DataGridViewTextBoxColumn denngay;
        private System.Windows.Forms.DataGridViewTextBoxColumn magiuong;
        private System.Windows.Forms.DataGridViewTextBoxColumn doituong;
        private System.Windows.Forms.DataGridViewTextBoxColumn trangthai;
        private System.Windows.Forms.DataGridView dataGridView_giuong;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.RichTextBox richTextBox_giuong_trong;
        private System.Windows.Forms.TabPage tabPage_the;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox txt_qr_cccd;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox txt_so_the_tao;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.TextBox txt_ho_ten_tao;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox txt_nam_sinh_tao;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TextBox txt_gioi_tao;
        private System.Windows.Forms.TextBox txt_ma_gioi;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.TextBox txt_dia_chi_tao;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.TextBox txt_ma_kcbbd_tao;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.TextBox txt_hantu_tao;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.TextBox txt_handen_tao;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.TextBox txt_ma_ql_tao;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TextBox txt_ngay_5_nam;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.TextBox txt_ma_muc_huong_tao;
        private System.Windows.Forms.Button btn_tao_ma;
        private System.Windows.Forms.Button btn_copy_ma;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.TextBox txt_username_gdbh;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox txt_password_gdbh;
        private System.Windows.Forms.Button btn_lay_ttt;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.TextBox txt_loi;
        private System.Windows.Forms.DataGridViewTextBoxColumn maHoSo;
        private System.Windows.Forms.DataGridViewTextBoxColumn maCSKCB;
        private System.Windows.Forms.DataGridViewTextBoxColumn ngayVao;
        private System.Windows.Forms.DataGridViewTextBoxColumn ngayRa;
        private System.Windows.Forms.DataGridViewTextBoxColumn tenBenh;
        private System.Windows.Forms.DataGridViewTextBoxColumn kqDieuTri;
        private System.Windows.Forms.DataGridView dataGridView_lich_su_kcb;
        private System.Windows.Forms.DataGridViewTextBoxColumn userKT;
        private System.Windows.Forms.DataGridViewTextBoxColumn thoiGianKT;
        private System.Windows.Forms.DataGridViewTextBoxColumn thongBao;
        private System.Windows.Forms.DataGridViewTextBoxColumn maLoi;
        private System.Windows.Forms.DataGridView dataGridView_lich_su_kt;
        private System.Windows.Forms.RichTextBox richTextBox_ttthe;
        private System.Windows.Forms.RichTextBox richTextBox_qr_the;
        private System.Windows.Forms.TabPage tabPage_cau_hinh;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.TextBox txt_server_130;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.TextBox txt_username_130;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.TextBox txt_password_130;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.ComboBox cbo_data_130;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.TextBox txt_server_his;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.ComboBox cbo_data_his;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.ComboBox cbo_phien_ban_his;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.TextBox txt_ngay_ad_gia;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.TextBox txt_ten_cot_madv;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.TextBox txt_ten_cot_ma_thuoc;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.TextBox txt_bang_ra_vien;
        private System.Windows.Forms.CheckBox chk_rvnt;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.TextBox txt_admin_password;
        private System.Windows.Forms.Button button_update;
        private System.Windows.Forms.Label lbl_ProcessorId;
        private System.Windows.Forms.RichTextBox richTextBox_sql;
    }
}
