using System;

namespace canmi
{
    partial class Form1
    {
        private System.Windows.Forms.Label tenTramCan;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbbKH;
        private System.Windows.Forms.ComboBox cbbHH;
        private System.Windows.Forms.TextBox txtGhiChu;
        private System.Windows.Forms.TextBox txtDonGia;
        private System.Windows.Forms.TextBox txtTapChat;
        private System.Windows.Forms.TextBox txtSoXe;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnNhanSoCan;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblNV;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnIn;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnTaoMoi;
        private System.Windows.Forms.TextBox txtHoaDon;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label status;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblDate1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label lblDate2;
        private System.Windows.Forms.TextBox TLCan2;
        private System.Windows.Forms.TextBox TLCan1;
        private System.Windows.Forms.TextBox TLHang;
        private System.Windows.Forms.TextBox TLThucTe;
        private System.Windows.Forms.TextBox TLTapChat;
        private System.Windows.Forms.TextBox txtThanhTien;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button btnXoa;
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
        private System.Windows.Forms.PrintDialog printDialog;
        private System.Windows.Forms.Button btnInPreview;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvSTT;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvSoHoaDon;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvSoXe;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvKH;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHH;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvNgayVao;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvNgayRa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvCan1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvCan2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvTLHang;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvTapChat;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvTLTapChat;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvTLTT;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvDonGia;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvThanhTien;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvNV;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvGhiChu;
        private System.Windows.Forms.ComboBox cbbLyDoXoa;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox txtTLXacXe;
        private System.Windows.Forms.CheckBox chkCanXac;
        private System.Windows.Forms.Button btn_Refresh;

        private System.Threading.Thread t = null;
        private System.IO.Ports.SerialPort _serialPort = new System.IO.Ports.SerialPort();
        private System.IO.Ports.SerialPort _serialPortBangDiem = new System.IO.Ports.SerialPort();

        private bool dangCan = false;
        private bool dangNhanCan = false;
        private bool coTheDung = false;
        private bool canLan1 = true;
        private String tramCan = "";
        private String server = "http://203.0.113.10";
        private String tenNV = "";
        private double ratio = 1.0;

        private String tenCty = "";
        private String diaChi = "";
        private String sdt = "";
        private String kyTen = "";

        private String soCanHienTai = "0";

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.tenTramCan = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.TLTapChat = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbbLyDoXoa = new System.Windows.Forms.ComboBox();
            this.btnXoa = new System.Windows.Forms.Button();
            this.btnInPreview = new System.Windows.Forms.Button();
            this.btnIn = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnTaoMoi = new System.Windows.Forms.Button();
            this.cbbKH = new System.Windows.Forms.ComboBox();
            this.cbbHH = new System.Windows.Forms.ComboBox();
            this.txtGhiChu = new System.Windows.Forms.TextBox();
            this.txtDonGia = new System.Windows.Forms.TextBox();
            this.txtTapChat = new System.Windows.Forms.TextBox();
            this.txtHoaDon = new System.Windows.Forms.TextBox();
            this.txtSoXe = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txtThanhTien = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblDate2 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.TLCan2 = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.lblDate1 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.TLCan1 = new System.Windows.Forms.TextBox();
            this.btnNhanSoCan = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.TLHang = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.TLThucTe = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.dgvSTT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvSoHoaDon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvSoXe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvKH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvNgayVao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvNgayRa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvCan1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvCan2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvTLHang = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvTapChat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvTLTapChat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvTLTT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvDonGia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvThanhTien = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvNV = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvGhiChu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblNV = new System.Windows.Forms.Label();
            this.status = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.panel4 = new System.Windows.Forms.Panel();
            this.chkCanXac = new System.Windows.Forms.CheckBox();
            this.txtTLXacXe = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.btn_Refresh = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tenTramCan
            // 
            this.tenTramCan.AutoSize = true;
            this.tenTramCan.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tenTramCan.ForeColor = System.Drawing.Color.Red;
            this.tenTramCan.Location = new System.Drawing.Point(12, 9);
            this.tenTramCan.Name = "tenTramCan";
            this.tenTramCan.Size = new System.Drawing.Size(106, 21);
            this.tenTramCan.TabIndex = 0;
            this.tenTramCan.Text = "TRẠM CÂN 1";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.TLTapChat);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.cbbKH);
            this.groupBox1.Controls.Add(this.cbbHH);
            this.groupBox1.Controls.Add(this.txtGhiChu);
            this.groupBox1.Controls.Add(this.txtDonGia);
            this.groupBox1.Controls.Add(this.txtTapChat);
            this.groupBox1.Controls.Add(this.txtHoaDon);
            this.groupBox1.Controls.Add(this.txtSoXe);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.panel5);
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.btnNhanSoCan);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Controls.Add(this.panel6);
            this.groupBox1.Controls.Add(this.panel8);
            this.groupBox1.Location = new System.Drawing.Point(12, 39);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1071, 336);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // TLTapChat
            // 
            this.TLTapChat.BackColor = System.Drawing.SystemColors.InfoText;
            this.TLTapChat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TLTapChat.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TLTapChat.ForeColor = System.Drawing.Color.Lime;
            this.TLTapChat.HideSelection = false;
            this.TLTapChat.Location = new System.Drawing.Point(834, 156);
            this.TLTapChat.Name = "TLTapChat";
            this.TLTapChat.ReadOnly = true;
            this.TLTapChat.Size = new System.Drawing.Size(190, 36);
            this.TLTapChat.TabIndex = 9999;
            this.TLTapChat.Text = "0";
            this.TLTapChat.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TLTapChat.TextChanged += new System.EventHandler(this.TLTapChat_TextChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbbLyDoXoa);
            this.groupBox2.Controls.Add(this.btnXoa);
            this.groupBox2.Controls.Add(this.btnInPreview);
            this.groupBox2.Controls.Add(this.btnIn);
            this.groupBox2.Controls.Add(this.btnSave);
            this.groupBox2.Controls.Add(this.btnTaoMoi);
            this.groupBox2.Location = new System.Drawing.Point(6, 277);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(810, 53);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            // 
            // cbbLyDoXoa
            // 
            this.cbbLyDoXoa.DropDownWidth = 350;
            this.cbbLyDoXoa.FormattingEnabled = true;
            this.cbbLyDoXoa.Items.AddRange(new object[] {
            "Sai Số Cân",
            "Sai Số Xe",
            "Sai Hàng Hóa",
            "Sai Khách Hàng",
            "Sai % Tạp Chất",
            "Sai Đơn Giá"});
            this.cbbLyDoXoa.Location = new System.Drawing.Point(601, 18);
            this.cbbLyDoXoa.Name = "cbbLyDoXoa";
            this.cbbLyDoXoa.Size = new System.Drawing.Size(203, 29);
            this.cbbLyDoXoa.TabIndex = 11;
            // 
            // btnXoa
            // 
            this.btnXoa.ForeColor = System.Drawing.Color.Red;
            this.btnXoa.Image = global::canmi.Properties.Resources.delete_icon;
            this.btnXoa.Location = new System.Drawing.Point(527, 18);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(68, 28);
            this.btnXoa.TabIndex = 10;
            this.btnXoa.Text = "XÓA";
            this.btnXoa.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnXoa.UseVisualStyleBackColor = true;
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // btnInPreview
            // 
            this.btnInPreview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnInPreview.Image = global::canmi.Properties.Resources.Actions_document_print_preview_icon;
            this.btnInPreview.Location = new System.Drawing.Point(352, 18);
            this.btnInPreview.Name = "btnInPreview";
            this.btnInPreview.Size = new System.Drawing.Size(169, 28);
            this.btnInPreview.TabIndex = 10;
            this.btnInPreview.Text = "XEM TRƯỚC PHIẾU";
            this.btnInPreview.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnInPreview.UseVisualStyleBackColor = true;
            this.btnInPreview.Click += new System.EventHandler(this.btnInPreview_Click);
            // 
            // btnIn
            // 
            this.btnIn.Image = global::canmi.Properties.Resources.print_icon;
            this.btnIn.Location = new System.Drawing.Point(219, 18);
            this.btnIn.Name = "btnIn";
            this.btnIn.Size = new System.Drawing.Size(127, 28);
            this.btnIn.TabIndex = 10;
            this.btnIn.Text = "XUẤT PHIẾU";
            this.btnIn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnIn.UseVisualStyleBackColor = true;
            this.btnIn.Click += new System.EventHandler(this.btnIn_Click);
            // 
            // btnSave
            // 
            this.btnSave.ForeColor = System.Drawing.Color.Blue;
            this.btnSave.Image = global::canmi.Properties.Resources.Save_icon__1_;
            this.btnSave.Location = new System.Drawing.Point(119, 19);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(94, 28);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "LƯU LẠI";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnTaoMoi
            // 
            this.btnTaoMoi.ForeColor = System.Drawing.Color.Green;
            this.btnTaoMoi.Image = global::canmi.Properties.Resources.new_file_icon1;
            this.btnTaoMoi.Location = new System.Drawing.Point(6, 18);
            this.btnTaoMoi.Name = "btnTaoMoi";
            this.btnTaoMoi.Size = new System.Drawing.Size(106, 28);
            this.btnTaoMoi.TabIndex = 8;
            this.btnTaoMoi.Text = "TẠO MỚI";
            this.btnTaoMoi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnTaoMoi.UseVisualStyleBackColor = true;
            this.btnTaoMoi.Click += new System.EventHandler(this.btnTaoMoi_Click);
            // 
            // cbbKH
            // 
            this.cbbKH.FormattingEnabled = true;
            this.cbbKH.Location = new System.Drawing.Point(191, 210);
            this.cbbKH.Name = "cbbKH";
            this.cbbKH.Size = new System.Drawing.Size(272, 29);
            this.cbbKH.TabIndex = 4;
            // 
            // cbbHH
            // 
            this.cbbHH.FormattingEnabled = true;
            this.cbbHH.Location = new System.Drawing.Point(191, 176);
            this.cbbHH.Name = "cbbHH";
            this.cbbHH.Size = new System.Drawing.Size(272, 29);
            this.cbbHH.TabIndex = 3;
            // 
            // txtGhiChu
            // 
            this.txtGhiChu.Location = new System.Drawing.Point(191, 245);
            this.txtGhiChu.Name = "txtGhiChu";
            this.txtGhiChu.Size = new System.Drawing.Size(410, 29);
            this.txtGhiChu.TabIndex = 5;
            // 
            // txtDonGia
            // 
            this.txtDonGia.Location = new System.Drawing.Point(834, 206);
            this.txtDonGia.Name = "txtDonGia";
            this.txtDonGia.Size = new System.Drawing.Size(191, 29);
            this.txtDonGia.TabIndex = 7;
            this.txtDonGia.Text = "0";
            this.txtDonGia.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDonGia.TextChanged += new System.EventHandler(this.txtDonGia_TextChanged);
            // 
            // txtTapChat
            // 
            this.txtTapChat.Location = new System.Drawing.Point(671, 159);
            this.txtTapChat.Name = "txtTapChat";
            this.txtTapChat.Size = new System.Drawing.Size(112, 29);
            this.txtTapChat.TabIndex = 6;
            this.txtTapChat.Text = "0";
            this.txtTapChat.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTapChat.TextChanged += new System.EventHandler(this.txtTapChat_TextChanged);
            // 
            // txtHoaDon
            // 
            this.txtHoaDon.Enabled = false;
            this.txtHoaDon.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHoaDon.Location = new System.Drawing.Point(16, 97);
            this.txtHoaDon.Name = "txtHoaDon";
            this.txtHoaDon.Size = new System.Drawing.Size(153, 25);
            this.txtHoaDon.TabIndex = 1;
            this.txtHoaDon.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtSoXe
            // 
            this.txtSoXe.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSoXe.Location = new System.Drawing.Point(191, 141);
            this.txtSoXe.Name = "txtSoXe";
            this.txtSoXe.Size = new System.Drawing.Size(171, 29);
            this.txtSoXe.TabIndex = 2;
            this.txtSoXe.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(97, 248);
            this.label5.Name = "label5";
            this.label5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label5.Size = new System.Drawing.Size(72, 21);
            this.label5.TabIndex = 2;
            this.label5.Text = "GHI CHÚ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(60, 213);
            this.label4.Name = "label4";
            this.label4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label4.Size = new System.Drawing.Size(109, 21);
            this.label4.TabIndex = 2;
            this.label4.Text = "KHÁCH HÀNG";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(787, 161);
            this.label12.Name = "label12";
            this.label12.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label12.Size = new System.Drawing.Size(43, 21);
            this.label12.TabIndex = 2;
            this.label12.Text = "<=>";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(1027, 168);
            this.label11.Name = "label11";
            this.label11.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label11.Size = new System.Drawing.Size(29, 21);
            this.label11.TabIndex = 2;
            this.label11.Text = "KG";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(1027, 211);
            this.label14.Name = "label14";
            this.label14.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label14.Size = new System.Drawing.Size(43, 21);
            this.label14.TabIndex = 2;
            this.label14.Text = "VNĐ";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(1027, 265);
            this.label10.Name = "label10";
            this.label10.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label10.Size = new System.Drawing.Size(43, 21);
            this.label10.TabIndex = 2;
            this.label10.Text = "VNĐ";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(723, 256);
            this.label9.Name = "label9";
            this.label9.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label9.Size = new System.Drawing.Size(98, 21);
            this.label9.TabIndex = 2;
            this.label9.Text = "THÀNH TIỀN";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(746, 209);
            this.label7.Name = "label7";
            this.label7.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label7.Size = new System.Drawing.Size(74, 21);
            this.label7.TabIndex = 2;
            this.label7.Text = "ĐƠN GIÁ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(78, 179);
            this.label3.Name = "label3";
            this.label3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label3.Size = new System.Drawing.Size(91, 21);
            this.label3.TabIndex = 2;
            this.label3.Text = "HÀNG HÓA";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(15, 73);
            this.label13.Name = "label13";
            this.label13.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label13.Size = new System.Drawing.Size(107, 21);
            this.label13.TabIndex = 2;
            this.label13.Text = "SỐ HÓA ĐƠN";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(557, 164);
            this.label6.Name = "label6";
            this.label6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label6.Size = new System.Drawing.Size(107, 21);
            this.label6.TabIndex = 2;
            this.label6.Text = "TẠP CHẤT (%)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(117, 144);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label2.Size = new System.Drawing.Size(52, 21);
            this.label2.TabIndex = 2;
            this.label2.Text = "SỐ XE";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.SystemColors.Desktop;
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.txtThanhTien);
            this.panel5.Location = new System.Drawing.Point(835, 247);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(190, 55);
            this.panel5.TabIndex = 1;
            // 
            // txtThanhTien
            // 
            this.txtThanhTien.BackColor = System.Drawing.SystemColors.InfoText;
            this.txtThanhTien.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtThanhTien.Font = new System.Drawing.Font("Segoe UI", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtThanhTien.ForeColor = System.Drawing.Color.Lime;
            this.txtThanhTien.HideSelection = false;
            this.txtThanhTien.Location = new System.Drawing.Point(-1, 4);
            this.txtThanhTien.Name = "txtThanhTien";
            this.txtThanhTien.ReadOnly = true;
            this.txtThanhTien.Size = new System.Drawing.Size(190, 39);
            this.txtThanhTien.TabIndex = 9999;
            this.txtThanhTien.Text = "0";
            this.txtThanhTien.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.lblDate2);
            this.panel2.Controls.Add(this.panel9);
            this.panel2.Location = new System.Drawing.Point(392, 18);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(163, 108);
            this.panel2.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(38, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 21);
            this.label1.TabIndex = 3;
            this.label1.Text = "Cân Lần 2";
            // 
            // lblDate2
            // 
            this.lblDate2.AutoSize = true;
            this.lblDate2.ForeColor = System.Drawing.Color.Blue;
            this.lblDate2.Location = new System.Drawing.Point(3, 82);
            this.lblDate2.Name = "lblDate2";
            this.lblDate2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDate2.Size = new System.Drawing.Size(0, 21);
            this.lblDate2.TabIndex = 2;
            this.lblDate2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panel9.Controls.Add(this.TLCan2);
            this.panel9.Location = new System.Drawing.Point(-1, 29);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(163, 50);
            this.panel9.TabIndex = 1;
            // 
            // TLCan2
            // 
            this.TLCan2.BackColor = System.Drawing.SystemColors.InfoText;
            this.TLCan2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TLCan2.Font = new System.Drawing.Font("Segoe UI", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TLCan2.ForeColor = System.Drawing.Color.Lime;
            this.TLCan2.HideSelection = false;
            this.TLCan2.Location = new System.Drawing.Point(0, 2);
            this.TLCan2.Name = "TLCan2";
            this.TLCan2.ReadOnly = true;
            this.TLCan2.Size = new System.Drawing.Size(160, 43);
            this.TLCan2.TabIndex = 9999;
            this.TLCan2.Text = "0";
            this.TLCan2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TLCan2.TextChanged += new System.EventHandler(this.TLCan2_TextChanged);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.lblDate1);
            this.panel1.Controls.Add(this.panel7);
            this.panel1.Location = new System.Drawing.Point(200, 18);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(163, 108);
            this.panel1.TabIndex = 1;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(40, 4);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(83, 21);
            this.label16.TabIndex = 3;
            this.label16.Text = "Cân Lần 1";
            // 
            // lblDate1
            // 
            this.lblDate1.AutoSize = true;
            this.lblDate1.ForeColor = System.Drawing.Color.Blue;
            this.lblDate1.Location = new System.Drawing.Point(3, 82);
            this.lblDate1.Name = "lblDate1";
            this.lblDate1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDate1.Size = new System.Drawing.Size(0, 21);
            this.lblDate1.TabIndex = 2;
            this.lblDate1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panel7.Controls.Add(this.TLCan1);
            this.panel7.Location = new System.Drawing.Point(0, 29);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(163, 50);
            this.panel7.TabIndex = 1;
            // 
            // TLCan1
            // 
            this.TLCan1.BackColor = System.Drawing.SystemColors.InfoText;
            this.TLCan1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TLCan1.Font = new System.Drawing.Font("Segoe UI", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TLCan1.ForeColor = System.Drawing.Color.Lime;
            this.TLCan1.HideSelection = false;
            this.TLCan1.Location = new System.Drawing.Point(1, 2);
            this.TLCan1.Name = "TLCan1";
            this.TLCan1.ReadOnly = true;
            this.TLCan1.Size = new System.Drawing.Size(160, 43);
            this.TLCan1.TabIndex = 9999;
            this.TLCan1.Text = "0";
            this.TLCan1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnNhanSoCan
            // 
            this.btnNhanSoCan.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNhanSoCan.Location = new System.Drawing.Point(16, 16);
            this.btnNhanSoCan.Name = "btnNhanSoCan";
            this.btnNhanSoCan.Size = new System.Drawing.Size(153, 42);
            this.btnNhanSoCan.TabIndex = 0;
            this.btnNhanSoCan.Text = "NHẬN SỐ CÂN";
            this.btnNhanSoCan.UseVisualStyleBackColor = true;
            this.btnNhanSoCan.Click += new System.EventHandler(this.btnNhanSoCan_Click);
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.panel10);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Location = new System.Drawing.Point(582, 18);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(182, 108);
            this.panel3.TabIndex = 1;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panel10.Controls.Add(this.TLHang);
            this.panel10.Location = new System.Drawing.Point(-1, 29);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(182, 78);
            this.panel10.TabIndex = 1;
            // 
            // TLHang
            // 
            this.TLHang.BackColor = System.Drawing.SystemColors.InfoText;
            this.TLHang.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TLHang.Font = new System.Drawing.Font("Segoe UI", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TLHang.ForeColor = System.Drawing.Color.Lime;
            this.TLHang.HideSelection = false;
            this.TLHang.Location = new System.Drawing.Point(0, 10);
            this.TLHang.Name = "TLHang";
            this.TLHang.ReadOnly = true;
            this.TLHang.Size = new System.Drawing.Size(182, 54);
            this.TLHang.TabIndex = 9999;
            this.TLHang.Text = "0";
            this.TLHang.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TLHang.TextChanged += new System.EventHandler(this.TLHang_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(2, 5);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(177, 21);
            this.label8.TabIndex = 3;
            this.label8.Text = "TRỌNG LƯỢNG HÀNG";
            // 
            // panel6
            // 
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.panel11);
            this.panel6.Controls.Add(this.label17);
            this.panel6.Location = new System.Drawing.Point(795, 18);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(231, 108);
            this.panel6.TabIndex = 1;
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panel11.Controls.Add(this.TLThucTe);
            this.panel11.Location = new System.Drawing.Point(-1, 29);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(231, 78);
            this.panel11.TabIndex = 1;
            // 
            // TLThucTe
            // 
            this.TLThucTe.BackColor = System.Drawing.SystemColors.InfoText;
            this.TLThucTe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TLThucTe.Font = new System.Drawing.Font("Segoe UI", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TLThucTe.ForeColor = System.Drawing.Color.Lime;
            this.TLThucTe.HideSelection = false;
            this.TLThucTe.Location = new System.Drawing.Point(0, 10);
            this.TLThucTe.Name = "TLThucTe";
            this.TLThucTe.ReadOnly = true;
            this.TLThucTe.Size = new System.Drawing.Size(231, 54);
            this.TLThucTe.TabIndex = 9999;
            this.TLThucTe.Text = "0";
            this.TLThucTe.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TLThucTe.TextChanged += new System.EventHandler(this.TLThucTe_TextChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(17, 5);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(196, 21);
            this.label17.TabIndex = 3;
            this.label17.Text = "TRỌNG LƯỢNG THỰC TẾ";
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel8.Location = new System.Drawing.Point(191, 13);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(847, 121);
            this.panel8.TabIndex = 1;
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeColumns = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvSTT,
            this.dgvSoHoaDon,
            this.dgvSoXe,
            this.dgvKH,
            this.dgvHH,
            this.dgvNgayVao,
            this.dgvNgayRa,
            this.dgvCan1,
            this.dgvCan2,
            this.dgvTLHang,
            this.dgvTapChat,
            this.dgvTLTapChat,
            this.dgvTLTT,
            this.dgvDonGia,
            this.dgvThanhTien,
            this.dgvNV,
            this.dgvGhiChu});
            this.dgv.Location = new System.Drawing.Point(12, 382);
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(1071, 369);
            this.dgv.TabIndex = 2;
            this.dgv.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellClick);
            // 
            // dgvSTT
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvSTT.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSTT.HeaderText = "STT";
            this.dgvSTT.Name = "dgvSTT";
            this.dgvSTT.ReadOnly = true;
            this.dgvSTT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgvSTT.Width = 40;
            // 
            // dgvSoHoaDon
            // 
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvSoHoaDon.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSoHoaDon.HeaderText = "Số Hóa Đơn";
            this.dgvSoHoaDon.Name = "dgvSoHoaDon";
            this.dgvSoHoaDon.ReadOnly = true;
            this.dgvSoHoaDon.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgvSoHoaDon.Width = 120;
            // 
            // dgvSoXe
            // 
            this.dgvSoXe.HeaderText = "Số Xe";
            this.dgvSoXe.Name = "dgvSoXe";
            this.dgvSoXe.ReadOnly = true;
            this.dgvSoXe.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvKH
            // 
            this.dgvKH.HeaderText = "Khách Hàng";
            this.dgvKH.Name = "dgvKH";
            this.dgvKH.ReadOnly = true;
            this.dgvKH.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvHH
            // 
            this.dgvHH.HeaderText = "Hàng Hóa";
            this.dgvHH.Name = "dgvHH";
            this.dgvHH.ReadOnly = true;
            this.dgvHH.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvNgayVao
            // 
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvNgayVao.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvNgayVao.HeaderText = "Ngày Vào";
            this.dgvNgayVao.Name = "dgvNgayVao";
            this.dgvNgayVao.ReadOnly = true;
            this.dgvNgayVao.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgvNgayVao.Width = 130;
            // 
            // dgvNgayRa
            // 
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvNgayRa.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvNgayRa.HeaderText = "Ngày Ra";
            this.dgvNgayRa.Name = "dgvNgayRa";
            this.dgvNgayRa.ReadOnly = true;
            this.dgvNgayRa.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgvNgayRa.Width = 130;
            // 
            // dgvCan1
            // 
            this.dgvCan1.HeaderText = "TL Cân Lần 1 (kg)";
            this.dgvCan1.Name = "dgvCan1";
            this.dgvCan1.ReadOnly = true;
            this.dgvCan1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvCan2
            // 
            this.dgvCan2.HeaderText = "TL Cân Lần 2 (kg)";
            this.dgvCan2.Name = "dgvCan2";
            this.dgvCan2.ReadOnly = true;
            this.dgvCan2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvTLHang
            // 
            this.dgvTLHang.HeaderText = "TL Hàng";
            this.dgvTLHang.Name = "dgvTLHang";
            this.dgvTLHang.ReadOnly = true;
            this.dgvTLHang.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvTapChat
            // 
            this.dgvTapChat.HeaderText = "% Tạp Chất";
            this.dgvTapChat.Name = "dgvTapChat";
            this.dgvTapChat.ReadOnly = true;
            this.dgvTapChat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvTLTapChat
            // 
            this.dgvTLTapChat.HeaderText = "TL Tạp Chất (kg)";
            this.dgvTLTapChat.Name = "dgvTLTapChat";
            this.dgvTLTapChat.ReadOnly = true;
            this.dgvTLTapChat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvTLTT
            // 
            this.dgvTLTT.HeaderText = "TL Thực Tế (kg)";
            this.dgvTLTT.Name = "dgvTLTT";
            this.dgvTLTT.ReadOnly = true;
            this.dgvTLTT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvDonGia
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dgvDonGia.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvDonGia.HeaderText = "Đơn Giá";
            this.dgvDonGia.Name = "dgvDonGia";
            this.dgvDonGia.ReadOnly = true;
            this.dgvDonGia.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvThanhTien
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dgvThanhTien.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvThanhTien.HeaderText = "Thành Tiền";
            this.dgvThanhTien.Name = "dgvThanhTien";
            this.dgvThanhTien.ReadOnly = true;
            this.dgvThanhTien.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvNV
            // 
            this.dgvNV.HeaderText = "Nhân Viên";
            this.dgvNV.Name = "dgvNV";
            this.dgvNV.ReadOnly = true;
            this.dgvNV.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvGhiChu
            // 
            this.dgvGhiChu.HeaderText = "Ghi Chú";
            this.dgvGhiChu.Name = "dgvGhiChu";
            this.dgvGhiChu.ReadOnly = true;
            this.dgvGhiChu.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgvGhiChu.Width = 200;
            // 
            // lblNV
            // 
            this.lblNV.AutoSize = true;
            this.lblNV.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNV.ForeColor = System.Drawing.Color.Blue;
            this.lblNV.Location = new System.Drawing.Point(826, 9);
            this.lblNV.Name = "lblNV";
            this.lblNV.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblNV.Size = new System.Drawing.Size(198, 21);
            this.lblNV.TabIndex = 0;
            this.lblNV.Text = "XIN CHÀO, NHÂN VIÊN 1";
            this.lblNV.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // status
            // 
            this.status.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.status.AutoSize = true;
            this.status.Location = new System.Drawing.Point(12, 757);
            this.status.Name = "status";
            this.status.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.status.Size = new System.Drawing.Size(87, 21);
            this.status.TabIndex = 2;
            this.status.Text = "Thông Báo:";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 120000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // printPreviewDialog
            // 
            this.printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog.Document = this.printDocument;
            this.printPreviewDialog.Enabled = true;
            this.printPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog.Icon")));
            this.printPreviewDialog.Name = "printPreviewDialog";
            this.printPreviewDialog.Visible = false;
            // 
            // printDialog
            // 
            this.printDialog.AllowSelection = true;
            this.printDialog.AllowSomePages = true;
            this.printDialog.ShowHelp = true;
            this.printDialog.UseEXDialog = true;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.chkCanXac);
            this.panel4.Controls.Add(this.txtTLXacXe);
            this.panel4.Controls.Add(this.label15);
            this.panel4.Location = new System.Drawing.Point(203, 9);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(469, 37);
            this.panel4.TabIndex = 3;
            // 
            // chkCanXac
            // 
            this.chkCanXac.AutoSize = true;
            this.chkCanXac.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCanXac.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.chkCanXac.Location = new System.Drawing.Point(1, -1);
            this.chkCanXac.Name = "chkCanXac";
            this.chkCanXac.Size = new System.Drawing.Size(254, 36);
            this.chkCanXac.TabIndex = 1;
            this.chkCanXac.Text = "Đã Cân Xác Xe Trước";
            this.chkCanXac.UseVisualStyleBackColor = true;
            this.chkCanXac.CheckedChanged += new System.EventHandler(this.chkCanXac_CheckedChanged);
            // 
            // txtTLXacXe
            // 
            this.txtTLXacXe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTLXacXe.Enabled = false;
            this.txtTLXacXe.Location = new System.Drawing.Point(257, 3);
            this.txtTLXacXe.Name = "txtTLXacXe";
            this.txtTLXacXe.Size = new System.Drawing.Size(169, 29);
            this.txtTLXacXe.TabIndex = 7;
            this.txtTLXacXe.Text = "0";
            this.txtTLXacXe.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTLXacXe.TextChanged += new System.EventHandler(this.txtTLXacXe_TextChanged);
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(428, 8);
            this.label15.Name = "label15";
            this.label15.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label15.Size = new System.Drawing.Size(29, 21);
            this.label15.TabIndex = 2;
            this.label15.Text = "KG";
            // 
            // btn_Refresh
            // 
            this.btn_Refresh.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Refresh.Location = new System.Drawing.Point(678, 9);
            this.btn_Refresh.Name = "btn_Refresh";
            this.btn_Refresh.Size = new System.Drawing.Size(128, 37);
            this.btn_Refresh.TabIndex = 4;
            this.btn_Refresh.Text = "Refresh";
            this.btn_Refresh.UseVisualStyleBackColor = true;
            this.btn_Refresh.Click += new System.EventHandler(this.btn_Refresh_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1095, 784);
            this.Controls.Add(this.btn_Refresh);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblNV);
            this.Controls.Add(this.tenTramCan);
            this.Controls.Add(this.status);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CHƯƠNG TRÌNH CÂN - 20/12/2019";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
