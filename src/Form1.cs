using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Web;
using System.IO;
using System.Net;
using System.Text;
using System.IO.Ports;
using System.Threading;

using System.Drawing;
using System.Drawing.Printing;

namespace canmi
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Keeps the name passed in for the employee column of saved records and for the nhanVien
        /// query parameter, and shows it upper-cased in the greeting label; the name must not be
        /// null because ToUpper is called on it.
        /// </summary>
        public Form1(String nvien)
        {
            InitializeComponent();
            tenNV = nvien;
            lblNV.Text = "XIN CHÀO, " + nvien.ToUpper();
        }
        /// <summary>
        /// Stops the polling thread held in t, closes whichever serial ports are open, and then
        /// shows a fresh Login window while this form hides itself. Only the thread stored in t is
        /// aborted; the short-lived thread that btnNhanSoCan_Click starts to decide the next state
        /// ends on its own.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // dừng luồng nhận số cân
            if (t != null)
            {
                t.Abort();
            }

            // Close _serialPort
            if (_serialPort.IsOpen)
            {
                // Each port is closed and disposed only if its Open call in load_Can or
                // load_BangDiem succeeded; a port that failed to open is left as it is.
                _serialPort.Close();
                _serialPort.Dispose();
            }
            if (_serialPortBangDiem.IsOpen)
            {
                _serialPortBangDiem.Close();
                _serialPortBangDiem.Dispose();
            }

            Login l = new Login();
            l.Show();
            this.Hide();
        }
        /// <summary>
        /// Posts a status-line message through Invoke so it can be called from the background
        /// threads in btnNhanSoCan_Click as well as from UI handlers; Invoke blocks the caller
        /// until the UI thread has updated the label, and it needs the label's window handle to
        /// exist, which holds once the form is loading.
        /// </summary>
        private void guiThongBao(String text)
        {
            status.Invoke(new MethodInvoker(delegate
            {
                status.Text = "Thông Báo: " + text;
            }));
        }
        /// <summary>
        /// Startup order matters: the station name must be read before loadBaoCao and the ratio
        /// request because both put it in their URL, and the server address must be known before
        /// any HTTP call. The second port is opened before the scale port, so the target of
        /// sp_DataReceived's writes is ready, or has failed, before readings start arriving.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // load tên trạm cân

            String path = AppDomain.CurrentDomain.BaseDirectory + "Cai Dat\\tencan.tct";

            // A missing station-name file ends the process; an existing but empty file is accepted
            // and leaves tramCan empty and the label showing its designer text.
            if (File.Exists(path))
            {
                String ten = File.ReadAllText(path);
                if (ten != "")
                {
                    tramCan = ten;
                    tenTramCan.Text = ten;
                }
            }
            else
            {
                MessageBox.Show("Chưa đặt tên trạm cân!");
                // Application.Exit only asks the message loops to end and would let Load carry on,
                // so Environment.Exit(0) follows to stop the process at once; the same pair is
                // used by every settings loader below.
                Application.Exit();
                System.Environment.Exit(0);
            }

            // load địa chỉ máy chủ

            path = AppDomain.CurrentDomain.BaseDirectory + "Cai Dat\\server.tct";

            // Unlike the station name, the server file is optional: when it is missing or empty
            // the address keeps the value the field was initialised with.
            if (File.Exists(path))
            {
                String diaChiServer = File.ReadAllText(path);
                if (diaChiServer != "")
                {
                    server = diaChiServer;
                }
            }

            // Each of these loaders ends the process on a missing or malformed settings file, so
            // when the web loaders run both ports are configured and the ticket header fields are
            // set.
            load_BangDiem();        // bảng điểm
            load_Can();             // cân
            load_PhieuIn();         // thông tin phiếu in

            // These three requests each show their own message on failure and return, so an
            // unreachable server leaves the combos and grid empty but still lets the form open.
            loadDanhSachHangHoa();
            loadDanhSachKhachHang();

            loadBaoCao();

            // lấy ra giá trị ratio

            try
            {
                // The server answers layRatio.php with a plain number as text; it is parsed with
                // the current culture, and any network or parse failure falls back to a ratio of
                // 1, which leaves first-weighing readings unscaled in sp_DataReceived.
                String baseURL = server + "/canmi/layRatio.php?tenTramCan=" + tramCan;
                WebClient client = new WebClient();
                client.Encoding = System.Text.Encoding.UTF8;
                string downloadString = client.DownloadString(baseURL);
                ratio = Convert.ToDouble(downloadString);
            }
            catch
            {
                // ratio = 1, không chỉnh
                ratio = 1;
            }

            guiThongBao("Welcome Chương Trình Cân");
        }
        /// <summary>
        /// Reads can.tct as PORT|BAUD, for example COM3|9600 giving port COM3 at 9600 baud, with 8
        /// data bits, no parity, one stop bit and no handshake. Fields after the second are
        /// ignored, and a file without a '|' or with a non-numeric baud rate throws inside the try
        /// and ends the process.
        /// </summary>
        private void load_Can()
        {
            String path = AppDomain.CurrentDomain.BaseDirectory + "Cai Dat\\can.tct";

            if (File.Exists(path))
            {
                String pathData = File.ReadAllText(path);

                try
                {
                    // pathData keeps any trailing newline from the file, so a line break after the
                    // baud rate reaches Int32.Parse, which accepts surrounding whitespace.
                    _serialPort.PortName = pathData.Split('|')[0];
                    _serialPort.BaudRate = Int32.Parse(pathData.Split('|')[1]);
                    _serialPort.Parity = Parity.None;
                    _serialPort.DataBits = 8;
                    _serialPort.StopBits = StopBits.One;
                    _serialPort.Handshake = Handshake.None;
                    // ReadTimeout applies to blocking reads only; sp_DataReceived reads just the
                    // bytes already reported by BytesToRead.
                    _serialPort.ReadTimeout = 3000;

                    // The handler is attached before Open, so no reading arrives unhandled; it
                    // stays attached even when Open below fails, in which case the port raises no
                    // data events.
                    _serialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(sp_DataReceived);

                }
                catch
                {
                    MessageBox.Show("Thông số cân không chính xác!");
                    Application.Exit();
                    System.Environment.Exit(0);
                }
            }
            else
            {
                MessageBox.Show("Chưa cài đặt thông số cân!");
                Application.Exit();
                System.Environment.Exit(0);
            }

            // A port that cannot be opened only produces a message: the form stays usable for
            // editing and printing, but soCanHienTai stays at "0" and polling shows 0.
            try
            {
                _serialPort.Open();
            }
            catch
            {
                MessageBox.Show("Không thể kết nối tới cân!");
            }
        }
        /// <summary>
        /// Configures the second port from bangdiem.tct in the same PORT|BAUD form as load_Can, but
        /// attaches no DataReceived handler: this port is only written to, by sp_DataReceived.
        /// </summary>
        private void load_BangDiem()
        {
            String path = AppDomain.CurrentDomain.BaseDirectory + "Cai Dat\\bangdiem.tct";

            if (File.Exists(path))
            {
                String pathData = File.ReadAllText(path);

                try
                {
                    _serialPortBangDiem.PortName = pathData.Split('|')[0];
                    _serialPortBangDiem.BaudRate = Int32.Parse(pathData.Split('|')[1]);
                    _serialPortBangDiem.Parity = Parity.None;
                    _serialPortBangDiem.DataBits = 8;
                    _serialPortBangDiem.StopBits = StopBits.One;
                    _serialPortBangDiem.Handshake = Handshake.None;
                    _serialPortBangDiem.ReadTimeout = 3000;
                }
                catch
                {
                    MessageBox.Show("Thông số bảng điểm không chính xác!");
                    Application.Exit();
                    System.Environment.Exit(0);
                }
            }
            else
            {
                MessageBox.Show("Chưa cài đặt thông số bảng điểm!");
                Application.Exit();
                System.Environment.Exit(0);
            }

            // If Open fails the program keeps running; the later WriteLine calls in
            // sp_DataReceived then throw and are swallowed there, after soCanHienTai has already
            // been updated.
            try
            {
                _serialPortBangDiem.Open();
            }
            catch
            {
                MessageBox.Show("Không thể kết nối tới bảng điểm!");
            }
        }
        /// <summary>
        /// Reads four '|'-separated ticket header fields from phieuin.tct: the first three are
        /// printed centred at the top of each ticket and the fourth is printed in front of the date
        /// line above the signatures. Fewer than four fields throws on the index and ends the
        /// process; extra fields are ignored, and a trailing newline in the file stays part of
        /// kyTen.
        /// </summary>
        private void load_PhieuIn()
        {
            String path = AppDomain.CurrentDomain.BaseDirectory + "Cai Dat\\phieuin.tct";

            if (File.Exists(path))
            {
                String pathData = File.ReadAllText(path);

                try
                {
                    tenCty = pathData.Split('|')[0];
                    diaChi = pathData.Split('|')[1];
                    sdt = pathData.Split('|')[2];
                    kyTen = pathData.Split('|')[3];
                }
                catch
                {
                    MessageBox.Show("Thông tin phiếu in không chính xác!");
                    Application.Exit();
                    System.Environment.Exit(0);
                }
            }
            else
            {
                MessageBox.Show("Chưa cài đặt thông tin phiếu in!");
                Application.Exit();
                System.Environment.Exit(0);
            }
        }
        /// <summary>
        /// Rebuilds the grid from xemBaoCao.php for this station. The grid is cleared before the
        /// request, so a failed request leaves it empty rather than showing stale rows.
        /// </summary>
        private void loadBaoCao()
        {
            dgv.Rows.Clear();

            String baseURL = server + "/canmi/xemBaoCao.php?tenTramCan=" + tramCan;

            String downloadString = "";
            try
            {
                WebClient client = new WebClient();
                client.Encoding = System.Text.Encoding.UTF8;
                downloadString = client.DownloadString(baseURL);
            }
            catch
            {
                MessageBox.Show("Không thể kết nối tới máy chủ!");
                return;
            }

            // Records are separated by the whole string "<>", so a lone '<' or '>' inside a field
            // does not split a record; empty pieces, such as the one after a trailing "<>", are
            // skipped below.
            string[] hdList = downloadString.Split(new[] { "<>" }, StringSplitOptions.None);

            foreach(String hd in hdList)
            {
                if (hd != "")
                {
                    // Rows.Add returns the new row's index, and because the grid was just cleared
                    // the STT column counts 1, 2, 3 in the order the server sent the records.
                    int i = dgv.Rows.Add();

                    // STT
                    dgv.Rows[i].Cells[0].Value = (i + 1).ToString();

                    // sốHoáĐơn | sốXe | tênKH | tênHH | ngàyVào | ngàyRa | cân1 | cân2 | TLHàng | %TạpChất | TLTạpChất | TLThực | đơnGiá | thànhTiền        
                    dgv.Rows[i].Cells[1].Value = hd.Split('|')[0];
                    // Every non-empty record needs at least sixteen '|' fields; a shorter one
                    // makes this indexing throw, and nothing in this method catches it. Each line
                    // re-splits the record, so a field containing '|' shifts every later column.
                    dgv.Rows[i].Cells[2].Value = hd.Split('|')[1];
                    dgv.Rows[i].Cells[3].Value = hd.Split('|')[2];
                    dgv.Rows[i].Cells[4].Value = hd.Split('|')[3];
                    dgv.Rows[i].Cells[5].Value = hd.Split('|')[4];
                    dgv.Rows[i].Cells[6].Value = hd.Split('|')[5];
                    dgv.Rows[i].Cells[7].Value = hd.Split('|')[6];
                    dgv.Rows[i].Cells[8].Value = hd.Split('|')[7];
                    dgv.Rows[i].Cells[9].Value = hd.Split('|')[8];
                    dgv.Rows[i].Cells[10].Value = hd.Split('|')[9];
                    dgv.Rows[i].Cells[11].Value = hd.Split('|')[10];
                    dgv.Rows[i].Cells[12].Value = hd.Split('|')[11];
                    dgv.Rows[i].Cells[13].Value = hd.Split('|')[12];
                    dgv.Rows[i].Cells[14].Value = hd.Split('|')[13];
                    // Beyond the fields listed above, field 14 fills the employee column and field
                    // 15 the note column.
                    dgv.Rows[i].Cells[15].Value = hd.Split('|')[14];
                    dgv.Rows[i].Cells[16].Value = hd.Split('|')[15];
                }
            }

            try
            {
                // Scrolls to the newest row; with no rows the index is -1, which the grid rejects,
                // and the empty catch absorbs that.
                dgv.FirstDisplayedScrollingRowIndex = dgv.RowCount - 1;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Fills the goods combo from layHangHoa.php, whose records are separated by "&lt;&gt;"
        /// with '|' between fields; only the second field is shown, so each record must contain a
        /// '|' or the indexing throws uncaught. Duplicate names are added as many times as they
        /// appear.
        /// </summary>
        private void loadDanhSachHangHoa()
        {
            cbbHH.Items.Clear();

            String baseURL = server + "/canmi/layHangHoa.php";

            String downloadString = "";
            try
            {
                WebClient client = new WebClient();
                client.Encoding = System.Text.Encoding.UTF8;
                downloadString = client.DownloadString(baseURL);
            }
            catch
            {
                MessageBox.Show("Không thể kết nối tới máy chủ!");
                return;
            }

            string[] hdList = downloadString.Split(new[] { "<>" }, StringSplitOptions.None);

            foreach (String hh in hdList)
            {
                if (hh != "")
                {
                    cbbHH.Items.Add(hh.Split('|')[1]);
                }
            }

            // Preselecting the first entry gives cbbHH a non-empty Text, so the save checks pass
            // without a manual choice; after a failed request the combo stays empty and saving
            // will ask for a selection.
            if (cbbHH.Items.Count > 0)
            {
                try
                {
                    cbbHH.SelectedIndex = 0;
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// Same protocol and rules as loadDanhSachHangHoa, but reading layKhachHang.php into the
        /// customer combo.
        /// </summary>
        private void loadDanhSachKhachHang()
        {
            cbbKH.Items.Clear();

            String baseURL = server + "/canmi/layKhachHang.php";

            String downloadString = "";
            try
            {
                WebClient client = new WebClient();
                client.Encoding = System.Text.Encoding.UTF8;
                downloadString = client.DownloadString(baseURL);
            }
            catch
            {
                MessageBox.Show("Không thể kết nối tới máy chủ!");
                return;
            }

            string[] hdList = downloadString.Split(new[] { "<>" }, StringSplitOptions.None);

            foreach (String hh in hdList)
            {
                if (hh != "")
                {
                    cbbKH.Items.Add(hh.Split('|')[1]);
                }
            }

            if (cbbKH.Items.Count > 0)
            {
                try
                {
                    cbbKH.SelectedIndex = 0;
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// Saves the form as one record: with no invoice number on the form it creates a new
        /// record, otherwise it resends the record whose number is shown, then clears the
        /// per-vehicle fields. The weight check rejects only when both boxes show "0", so a record
        /// with just the first weight can be saved, later selected in the grid, weighed a second
        /// time and saved again through the update branch.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // kiểm tra xem cân chưa mà đã save vào dữ liệu? hehe
            if (TLCan1.Text == "0" && TLCan2.Text == "0")
            {
                MessageBox.Show("Vui Lòng Cân Xe Trước Khi Lưu!");
            }
            else if (txtSoXe.Text == "")
            {
                MessageBox.Show("Vui Lòng Điền Số Xe Trước Khi Lưu!");
            }
            else if (cbbHH.Text == "")
            {
                MessageBox.Show("Vui Lòng Chọn Hàng Hóa Trước Khi Lưu!");
            }
            else if (cbbKH.Text == "")
            {
                MessageBox.Show("Vui Lòng Chọn Khách Hàng Trước Khi Lưu!");
            }
            else
            {
                // trường hợp hóa đơn mới hoàn toàn (chứ không phải add thêm vào hóa đơn cũ)

                if (txtHoaDon.Text == "")
                {
                    // New invoice numbers are the station name followed by 14 digits of local time
                    // (year, month, day, hour, minute, second), so two saves from one station
                    // within the same second would get the same number.
                    String soHoaDon = tramCan + String.Format("{0:yyyyMMddHHmmss}", DateTime.Now);

                    // themBaoCao.php is called with GET for both new and existing records; only
                    // the soHoaDon value differs. Text fields are URL-encoded, while the weights
                    // and amounts are sent exactly as displayed, with the culture's group
                    // separators, and ratio as formatted by double.ToString.
                    String baseURL = server + "/canmi/themBaoCao.php?tenTramCan=" + tramCan +
                        "&soHoaDon=" + soHoaDon +
                        "&soXe=" + HttpUtility.UrlEncode(txtSoXe.Text) +
                        "&khachHang=" + HttpUtility.UrlEncode(cbbKH.Text) +
                        "&hangHoa=" + HttpUtility.UrlEncode(cbbHH.Text) +
                        "&ngayVao=" + HttpUtility.UrlEncode(lblDate1.Text) +
                        "&ngayRa=" + HttpUtility.UrlEncode(lblDate2.Text) +
                        "&TLCan1=" + TLCan1.Text +
                        "&TLCan2=" + TLCan2.Text +
                        "&TLHang=" + TLHang.Text +
                        "&phanTramTapChat=" + txtTapChat.Text +
                        "&TLTapChat=" + TLTapChat.Text +
                        "&TLThucTe=" + TLThucTe.Text +
                        "&donGia=" + txtDonGia.Text +
                        "&thanhTien=" + txtThanhTien.Text +
                        "&nhanVien=" + HttpUtility.UrlEncode(tenNV) +
                        "&ghiChu=" + HttpUtility.UrlEncode(txtGhiChu.Text) +
                        "&ratio=" + ratio.ToString();

                    try
                    {
                        WebClient client = new WebClient();
                        client.Encoding = System.Text.Encoding.UTF8;
                        String responseString = client.DownloadString(baseURL);

                        // Only the exact reply "error" counts as a refusal and is reported on the
                        // status line; any other reply, including an empty one, is taken as
                        // success. Network exceptions get a message box instead, and in both cases
                        // the grid and form are left untouched so the user can try again.
                        if (responseString == "error")
                        {
                            guiThongBao("Không thể thêm dữ liệu lên server.");
                            return;
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Không thể thêm dữ liệu lên server.");
                        return;
                    }

                    // The local row is appended only after the server accepted the record, keeping
                    // the grid in step with the server without a reload; its STT is the new row
                    // index plus one.
                    int i = dgv.Rows.Add();

                    dgv.Rows[i].Cells[0].Value = (i + 1).ToString();
                    dgv.Rows[i].Cells[1].Value = soHoaDon;
                    dgv.Rows[i].Cells[2].Value = txtSoXe.Text;
                    dgv.Rows[i].Cells[3].Value = cbbKH.Text;
                    dgv.Rows[i].Cells[4].Value = cbbHH.Text;
                    dgv.Rows[i].Cells[5].Value = lblDate1.Text;
                    dgv.Rows[i].Cells[6].Value = lblDate2.Text;
                    dgv.Rows[i].Cells[7].Value = TLCan1.Text;
                    dgv.Rows[i].Cells[8].Value = TLCan2.Text;
                    dgv.Rows[i].Cells[9].Value = TLHang.Text;
                    dgv.Rows[i].Cells[10].Value = txtTapChat.Text;
                    dgv.Rows[i].Cells[11].Value = TLTapChat.Text;
                    dgv.Rows[i].Cells[12].Value = TLThucTe.Text;
                    dgv.Rows[i].Cells[13].Value = txtDonGia.Text;
                    dgv.Rows[i].Cells[14].Value = txtThanhTien.Text;
                    dgv.Rows[i].Cells[15].Value = tenNV;
                    dgv.Rows[i].Cells[16].Value = txtGhiChu.Text;

                    // Clears only the per-vehicle fields; goods, customer, impurity percentage,
                    // unit price and note stay for the next vehicle. Setting TLCan2 fires
                    // TLCan2_TextChanged, which cascades through TLHang, TLTapChat, TLThucTe and
                    // txtThanhTien, but only when its text actually changes.
                    txtHoaDon.Text = "";
                    TLCan1.Text = "0";
                    TLCan2.Text = "0";
                    lblDate1.Text = "";
                    lblDate2.Text = "";
                    txtSoXe.Text = "";

                    guiThongBao("Lưu Dữ Liệu Thành Công!");
                }
                else
                {
                    // tìm hóa đơn trong datagridview;
                    int r = 0;
                    // Looks up the grid row whose invoice column equals the number on the form;
                    // the first match wins and the loop stops there.
                    Boolean oke = false;

                    for (int i = 0; i < dgv.Rows.Count; ++i)
                    {
                        if (dgv.Rows[i].Cells[1].Value.ToString() == txtHoaDon.Text)
                        {
                            r = i;
                            oke = true;
                            break;
                        }
                    }

                    // xét xem có tìm đc ko? :3
                    if (oke == true)
                    {
                        // cập nhật vào server trước

                        String baseURL = server + "/canmi/themBaoCao.php?tenTramCan=" + tramCan +
                            "&soHoaDon=" + txtHoaDon.Text +
                            "&soXe=" + HttpUtility.UrlEncode(txtSoXe.Text) +
                            "&khachHang=" + HttpUtility.UrlEncode(cbbKH.Text) +
                            "&hangHoa=" + HttpUtility.UrlEncode(cbbHH.Text) +
                            "&ngayVao=" + HttpUtility.UrlEncode(lblDate1.Text) +
                            "&ngayRa=" + HttpUtility.UrlEncode(lblDate2.Text) +
                            "&TLCan1=" + TLCan1.Text +
                            "&TLCan2=" + TLCan2.Text +
                            "&TLHang=" + TLHang.Text +
                            "&phanTramTapChat=" + txtTapChat.Text +
                            "&TLTapChat=" + TLTapChat.Text +
                            "&TLThucTe=" + TLThucTe.Text +
                            "&donGia=" + txtDonGia.Text +
                            "&thanhTien=" + txtThanhTien.Text +
                            "&nhanVien=" + HttpUtility.UrlEncode(tenNV) +
                            "&ghiChu=" + HttpUtility.UrlEncode(txtGhiChu.Text) +
                            "&ratio=" + ratio.ToString();

                        // The server is updated first and the grid row only afterwards, so a
                        // failed request leaves the displayed row as it was.
                        try
                        {
                            WebClient client = new WebClient();
                            client.Encoding = System.Text.Encoding.UTF8;
                            String responseString = client.DownloadString(baseURL);

                            if (responseString == "error")
                            {
                                guiThongBao("Không thể cập nhật dữ liệu lên server.");
                                return;
                            }
                        }
                        catch
                        {
                            MessageBox.Show("Không thể cập nhật dữ liệu lên server.");
                            return;
                        }

                        // Columns 0 and 1 keep the row's position and invoice number; every other
                        // column is overwritten, including the employee column, which takes the
                        // name of whoever is signed in now.
                        dgv.Rows[r].Cells[2].Value = txtSoXe.Text;
                        dgv.Rows[r].Cells[3].Value = cbbKH.Text;
                        dgv.Rows[r].Cells[4].Value = cbbHH.Text;
                        dgv.Rows[r].Cells[5].Value = lblDate1.Text;
                        dgv.Rows[r].Cells[6].Value = lblDate2.Text;
                        dgv.Rows[r].Cells[7].Value = TLCan1.Text;
                        dgv.Rows[r].Cells[8].Value = TLCan2.Text;
                        dgv.Rows[r].Cells[9].Value = TLHang.Text;
                        dgv.Rows[r].Cells[10].Value = txtTapChat.Text;
                        dgv.Rows[r].Cells[11].Value = TLTapChat.Text;
                        dgv.Rows[r].Cells[12].Value = TLThucTe.Text;
                        dgv.Rows[r].Cells[13].Value = txtDonGia.Text;
                        dgv.Rows[r].Cells[14].Value = txtThanhTien.Text;
                        dgv.Rows[r].Cells[15].Value = tenNV;
                        dgv.Rows[r].Cells[16].Value = txtGhiChu.Text;
                    }
                    else
                    {
                        // Reached when the number on the form matches no grid row; nothing is sent
                        // and the form keeps its contents, so nothing entered is lost.
                        MessageBox.Show("Đã xảy ra trục trặc, không thể lưu.");
                        return;
                    }

                    txtHoaDon.Text = "";
                    TLCan1.Text = "0";
                    TLCan2.Text = "0";
                    lblDate1.Text = "";
                    lblDate2.Text = "";
                    txtSoXe.Text = "";

                    guiThongBao("Đã Cập Nhật Dữ Liệu Thành Công!");
                }

                try
                {
                    // Runs after either branch: shows the newest row, and the empty catch absorbs
                    // the -1 index of an empty grid.
                    dgv.FirstDisplayedScrollingRowIndex = dgv.RowCount - 1;
                }
                catch
                {

                }

                // With the selection cleared, printing and deleting need the user to click a row
                // again, since those buttons check for a selected row.
                dgv.ClearSelection();
            }
        }
        /// <summary>
        /// Save logic keyed on the weights rather than on the invoice box: with only the first
        /// weight present it always creates a new record, and with a second weight it updates the
        /// row whose number is on the form or, when none matches, creates a new one.
        /// </summary>
        private void btnSave_Click2(object sender, EventArgs e)
        {
            // xet xem 2 trường hợp
            // vì đây là lưu, btn này chỉ lưu thôi nên nếu chỉ cân có 1 lần thì sẽ tạo 1 hóa đơn mới để lưu lại thông số cân
            // những lần sau sẽ cập nhật lại được

            if (TLCan2.Text == "0")
            {
                // chưa cân lần 2
                if (TLCan1.Text == "0")
                {
                    // có dsmh nào ở đây đâu mà lưu
                    MessageBox.Show("Vui Lòng Cân Xe Trước Khi Lưu!");
                }
                else
                {
                    // The same text checks as btnSave_Click are repeated in each branch because
                    // the weight test comes first here.
                    if (txtSoXe.Text == "")
                    {
                        MessageBox.Show("Vui Lòng Điền Số Xe Trước Khi Lưu!");
                    }
                    else if (cbbHH.Text == "")
                    {
                        MessageBox.Show("Vui Lòng Chọn Hàng Hóa Trước Khi Lưu!");
                    }
                    else if (cbbKH.Text == "")
                    {
                        MessageBox.Show("Vui Lòng Chọn Khách Hàng Trước Khi Lưu!");
                    }
                    else
                    {
                        // tạo ra hóa đơn mới nào :3
                        String soHoaDon = tramCan + String.Format("{0:yyyyMMddHHmmss}", DateTime.Now);

                        String baseURL = server + "/canmi/themBaoCao.php?tenTramCan=" + tramCan +
                            "&soHoaDon=" + soHoaDon +
                            "&soXe=" + HttpUtility.UrlEncode(txtSoXe.Text) +
                            "&khachHang=" + HttpUtility.UrlEncode(cbbKH.Text) +
                            "&hangHoa=" + HttpUtility.UrlEncode(cbbHH.Text) +
                            "&ngayVao=" + HttpUtility.UrlEncode(lblDate1.Text) +
                            "&ngayRa=" + HttpUtility.UrlEncode(lblDate2.Text) +
                            "&TLCan1=" + TLCan1.Text +
                            "&TLCan2=" + TLCan2.Text +
                            "&TLHang=" + TLHang.Text +
                            "&phanTramTapChat=" + txtTapChat.Text +
                            "&TLTapChat=" + TLTapChat.Text +
                            "&TLThucTe=" + TLThucTe.Text +
                            "&donGia=" + txtDonGia.Text +
                            "&thanhTien=" + txtThanhTien.Text +
                            "&nhanVien=" + HttpUtility.UrlEncode(tenNV) +
                            "&ghiChu=" + HttpUtility.UrlEncode(txtGhiChu.Text) +
                            "&ratio=" + ratio.ToString();

                        try
                        {
                            WebClient client = new WebClient();
                            client.Encoding = System.Text.Encoding.UTF8;
                            String responseString = client.DownloadString(baseURL);

                            if (responseString == "error")
                            {
                                guiThongBao("Không thể thêm dữ liệu lên server.");
                                return;
                            }
                        }
                        catch
                        {
                            MessageBox.Show("Không thể thêm dữ liệu lên server.");
                            return;
                        }

                        int i = dgv.Rows.Add();

                        dgv.Rows[i].Cells[0].Value = (i + 1).ToString();
                        dgv.Rows[i].Cells[1].Value = soHoaDon;
                        dgv.Rows[i].Cells[2].Value = txtSoXe.Text;
                        dgv.Rows[i].Cells[3].Value = cbbKH.Text;
                        dgv.Rows[i].Cells[4].Value = cbbHH.Text;
                        dgv.Rows[i].Cells[5].Value = lblDate1.Text;
                        dgv.Rows[i].Cells[6].Value = lblDate2.Text;
                        dgv.Rows[i].Cells[7].Value = TLCan1.Text;
                        dgv.Rows[i].Cells[8].Value = TLCan2.Text;
                        dgv.Rows[i].Cells[9].Value = TLHang.Text;
                        dgv.Rows[i].Cells[10].Value = txtTapChat.Text;
                        dgv.Rows[i].Cells[11].Value = TLTapChat.Text;
                        dgv.Rows[i].Cells[12].Value = TLThucTe.Text;
                        dgv.Rows[i].Cells[13].Value = txtDonGia.Text;
                        dgv.Rows[i].Cells[14].Value = txtThanhTien.Text;
                        dgv.Rows[i].Cells[15].Value = tenNV;
                        dgv.Rows[i].Cells[16].Value = txtGhiChu.Text;

                        txtHoaDon.Text = "";
                        TLCan1.Text = "0";
                        TLCan2.Text = "0";
                        lblDate1.Text = "";
                        lblDate2.Text = "";
                        txtSoXe.Text = "";
                    }
                }
            }
            else
            {
                if (txtSoXe.Text == "")
                {
                    MessageBox.Show("Vui Lòng Điền Số Xe Trước Khi Lưu!");
                }
                else if (cbbHH.Text == "")
                {
                    MessageBox.Show("Vui Lòng Chọn Hàng Hóa Trước Khi Lưu!");
                }
                else if (cbbKH.Text == "")
                {
                    MessageBox.Show("Vui Lòng Chọn Khách Hàng Trước Khi Lưu!");
                }
                else
                {
                    int r = 0;
                    Boolean oke = false;

                    for (int i = 0; i < dgv.Rows.Count; ++i)
                    {
                        if (dgv.Rows[i].Cells[1].Value.ToString() == txtHoaDon.Text)
                        {
                            r = i;
                            oke = true;
                            break;
                        }
                    }

                    // Found rows are updated on the server first and in the grid afterwards, as in
                    // btnSave_Click.
                    if (oke == true)
                    {
                        // cập nhật vào server trước

                        String baseURL = server + "/canmi/themBaoCao.php?tenTramCan=" + tramCan +
                            "&soHoaDon=" + txtHoaDon.Text +
                            "&soXe=" + HttpUtility.UrlEncode(txtSoXe.Text) +
                            "&khachHang=" + HttpUtility.UrlEncode(cbbKH.Text) +
                            "&hangHoa=" + HttpUtility.UrlEncode(cbbHH.Text) +
                            "&ngayVao=" + HttpUtility.UrlEncode(lblDate1.Text) +
                            "&ngayRa=" + HttpUtility.UrlEncode(lblDate2.Text) +
                            "&TLCan1=" + TLCan1.Text +
                            "&TLCan2=" + TLCan2.Text +
                            "&TLHang=" + TLHang.Text +
                            "&phanTramTapChat=" + txtTapChat.Text +
                            "&TLTapChat=" + TLTapChat.Text +
                            "&TLThucTe=" + TLThucTe.Text +
                            "&donGia=" + txtDonGia.Text +
                            "&thanhTien=" + txtThanhTien.Text +
                            "&nhanVien=" + HttpUtility.UrlEncode(tenNV) +
                            "&ghiChu=" + HttpUtility.UrlEncode(txtGhiChu.Text) +
                            "&ratio=" + ratio.ToString();

                        try
                        {
                            WebClient client = new WebClient();
                            client.Encoding = System.Text.Encoding.UTF8;
                            String responseString = client.DownloadString(baseURL);
                            if (responseString == "error")
                            {
                                guiThongBao("Không thể cập nhật dữ liệu lên server.");
                                return;
                            }
                        }
                        catch
                        {
                            MessageBox.Show("Không thể cập nhật dữ liệu lên server.");
                            return;
                        }

                        dgv.Rows[r].Cells[2].Value = txtSoXe.Text;
                        dgv.Rows[r].Cells[3].Value = cbbKH.Text;
                        dgv.Rows[r].Cells[4].Value = cbbHH.Text;
                        dgv.Rows[r].Cells[5].Value = lblDate1.Text;
                        dgv.Rows[r].Cells[6].Value = lblDate2.Text;
                        dgv.Rows[r].Cells[7].Value = TLCan1.Text;
                        dgv.Rows[r].Cells[8].Value = TLCan2.Text;
                        dgv.Rows[r].Cells[9].Value = TLHang.Text;
                        dgv.Rows[r].Cells[10].Value = txtTapChat.Text;
                        dgv.Rows[r].Cells[11].Value = TLTapChat.Text;
                        dgv.Rows[r].Cells[12].Value = TLThucTe.Text;
                        dgv.Rows[r].Cells[13].Value = txtDonGia.Text;
                        dgv.Rows[r].Cells[14].Value = txtThanhTien.Text;
                        dgv.Rows[r].Cells[15].Value = tenNV;
                        dgv.Rows[r].Cells[16].Value = txtGhiChu.Text;
                    }
                    else
                    {
                        // nếu ko tìm thấy thì tạo cái mới hên
                        String soHoaDon = tramCan + String.Format("{0:yyyyMMddHHmmss}", DateTime.Now);

                        // When no row carries the form's number, a fresh number is built from the
                        // station name and the current second, just as in the first-weight branch
                        // above.
                        String baseURL = server + "/canmi/themBaoCao.php?tenTramCan=" + tramCan +
                            "&soHoaDon=" + soHoaDon +
                            "&soXe=" + HttpUtility.UrlEncode(txtSoXe.Text) +
                            "&khachHang=" + HttpUtility.UrlEncode(cbbKH.Text) +
                            "&hangHoa=" + HttpUtility.UrlEncode(cbbHH.Text) +
                            "&ngayVao=" + HttpUtility.UrlEncode(lblDate1.Text) +
                            "&ngayRa=" + HttpUtility.UrlEncode(lblDate2.Text) +
                            "&TLCan1=" + TLCan1.Text +
                            "&TLCan2=" + TLCan2.Text +
                            "&TLHang=" + TLHang.Text +
                            "&phanTramTapChat=" + txtTapChat.Text +
                            "&TLTapChat=" + TLTapChat.Text +
                            "&TLThucTe=" + TLThucTe.Text +
                            "&donGia=" + txtDonGia.Text +
                            "&thanhTien=" + txtThanhTien.Text +
                            "&nhanVien=" + HttpUtility.UrlEncode(tenNV) +
                            "&ghiChu=" + HttpUtility.UrlEncode(txtGhiChu.Text) +
                            "&ratio=" + ratio.ToString();

                        try
                        {
                            WebClient client = new WebClient();
                            client.Encoding = System.Text.Encoding.UTF8;
                            String responseString = client.DownloadString(baseURL);

                            if (responseString == "error")
                            {
                                guiThongBao("Không thể thêm dữ liệu lên server.");
                                return;
                            }
                        }
                        catch
                        {
                            MessageBox.Show("Không thể thêm dữ liệu lên server.");
                            return;
                        }

                        r = dgv.Rows.Add();

                        dgv.Rows[r].Cells[0].Value = (r + 1).ToString();
                        dgv.Rows[r].Cells[1].Value = soHoaDon;
                        dgv.Rows[r].Cells[2].Value = txtSoXe.Text;
                        dgv.Rows[r].Cells[3].Value = cbbKH.Text;
                        dgv.Rows[r].Cells[4].Value = cbbHH.Text;
                        dgv.Rows[r].Cells[5].Value = lblDate1.Text;
                        dgv.Rows[r].Cells[6].Value = lblDate2.Text;
                        dgv.Rows[r].Cells[7].Value = TLCan1.Text;
                        dgv.Rows[r].Cells[8].Value = TLCan2.Text;
                        dgv.Rows[r].Cells[9].Value = TLHang.Text;
                        dgv.Rows[r].Cells[10].Value = txtTapChat.Text;
                        dgv.Rows[r].Cells[11].Value = TLTapChat.Text;
                        dgv.Rows[r].Cells[12].Value = TLThucTe.Text;
                        dgv.Rows[r].Cells[13].Value = txtDonGia.Text;
                        dgv.Rows[r].Cells[14].Value = txtThanhTien.Text;
                        dgv.Rows[r].Cells[15].Value = tenNV;
                        dgv.Rows[r].Cells[16].Value = txtGhiChu.Text;
                    }

                    txtHoaDon.Text = "";
                    TLCan1.Text = "0";
                    TLCan2.Text = "0";
                    lblDate1.Text = "";
                    lblDate2.Text = "";
                    txtSoXe.Text = "";
                }
            }

            // Unlike btnSave_Click this path neither scrolls the grid nor reports success; it only
            // clears the selection.
            dgv.ClearSelection();
        }
        /// <summary>
        /// Toggles reading from the scale, using the button caption as the state: with "NHẬN SỐ
        /// CÂN" it starts a polling thread for the first weight if TLCan1 is "0", or for the second
        /// weight if only TLCan2 is "0"; with "DỪNG" it aborts that thread, leaving the last
        /// reading in place as the recorded weight. The decision runs on a new background thread,
        /// so every control change goes through Invoke.
        /// </summary>
        private void btnNhanSoCan_Click(object sender, EventArgs e)
        {
            (new Thread(() =>
            {
                if (btnNhanSoCan.Text == "NHẬN SỐ CÂN")
                {
                    // có 2 trường hợp, 1 là cân lần 1, 2 là cân lần 2

                    if (TLCan1.Text == "0")
                    {
                        // cân lần 1

                        btnNhanSoCan.Invoke(new MethodInvoker(delegate
                        {
                            // The caption is the only state the next click reads, so it is
                            // switched to the stop caption before polling starts.
                            btnNhanSoCan.Text = "DỪNG";
                            btnNhanSoCan.ForeColor = Color.Red;
                        }));

                        // canLan1 tells sp_DataReceived to scale incoming readings by ratio, so
                        // only the first weight is corrected; dangCan blocks new records and row
                        // loading until polling stops.
                        canLan1 = true;
                        dangCan = true;

                        guiThongBao("Đang lấy khối lượng từ cân ...");

                        // Polling loop: every 500 ms it copies the latest value from
                        // sp_DataReceived into TLCan1 with group separators ("12340" becomes
                        // "12,340" in an English culture) and stamps the time in lblDate1; it
                        // never ends by itself and is stopped only by Abort.
                        t = new Thread(() =>
                        {
                            while (true)
                            {
                                lblDate1.Invoke(new MethodInvoker(delegate
                                {
                                    TLCan1.Text = String.Format("{0:n0}", Convert.ToDouble(soCanHienTai));
                                    lblDate1.Text = String.Format("{0:dd/MM/yyyy HH:mm:ss}", DateTime.Now);
                                }));

                                // With the tare option ticked, the typed tare weight is written as
                                // the second weight on every tick, so TLCan2_TextChanged keeps
                                // recomputing the goods weight against the live first weight; an
                                // unparsable tare leaves TLCan2 at "0" and lblDate2 unchanged.
                                if (chkCanXac.Checked)
                                {
                                    lblDate2.Invoke(new MethodInvoker(delegate
                                    {
                                        // Resetting to "0" first means that with a non-zero tare
                                        // the text changes twice per tick, so the calculation
                                        // chain runs twice each time.
                                        TLCan2.Text = "0";
                                        try
                                        {
                                            TLCan2.Text = String.Format("{0:n0}", Convert.ToDouble(txtTLXacXe.Text));
                                            lblDate2.Text = String.Format("{0:dd/MM/yyyy HH:mm:ss}", DateTime.Now);
                                        }
                                        catch { }
                                    }));
                                }
                                Thread.Sleep(500);
                            }
                        });

                        t.Start();
                    }
                    else if (TLCan1.Text != "0")
                    {
                        // A record with both weights set cannot be weighed again here; the user
                        // has to start a new record or select another row.
                        if (TLCan2.Text != "0")
                        {
                            MessageBox.Show("Đã cân đủ 2 lần!");
                        }
                        else
                        {
                            // cân lần 2

                            btnNhanSoCan.Invoke(new MethodInvoker(delegate
                            {
                                btnNhanSoCan.Text = "DỪNG";
                                btnNhanSoCan.ForeColor = Color.Red;
                            }));

                            // False keeps the second reading unscaled, because sp_DataReceived
                            // applies ratio only while canLan1 is true.
                            canLan1 = false;
                            dangCan = true;

                            guiThongBao("Đang lấy khối lượng từ cân ...");

                            // Second-weight polling works like the first but writes TLCan2 and
                            // lblDate2; each change to TLCan2 recalculates goods weight, impurity,
                            // net weight and amount through the TextChanged chain.
                            t = new Thread(() =>
                            {
                                while (true)
                                {
                                    lblDate2.Invoke(new MethodInvoker(delegate
                                    {
                                        TLCan2.Text = String.Format("{0:n0}", Convert.ToDouble(soCanHienTai));
                                        lblDate2.Text = String.Format("{0:dd/MM/yyyy HH:mm:ss}", DateTime.Now);
                                    }));

                                    Thread.Sleep(500);
                                }
                            });

                            t.Start();
                        }
                    }
                }
                else if (btnNhanSoCan.Text == "DỪNG")
                {
                    // Stopping keeps whatever the boxes showed at the last tick; that value
                    // becomes the recorded weight for this record.
                    btnNhanSoCan.Invoke(new MethodInvoker(delegate
                    {
                        btnNhanSoCan.Text = "NHẬN SỐ CÂN";
                        btnNhanSoCan.ForeColor = Color.Black;
                        btnNhanSoCan.Enabled = true;
                    }));

                    try
                    {
                        if (t != null)
                        {
                            // Any exception thrown by Abort is ignored, and dangCan is cleared
                            // regardless.
                            t.Abort();
                        }
                    }
                    catch { }

                    dangCan = false;
                    guiThongBao("Đã ngừng cân.");
                }
            })).Start();
        }
        /// <summary>
        /// Runs on the serial port's event thread for each chunk of scale data: it takes the six
        /// characters after the first '+', rounds the reading to tens, stores it in soCanHienTai
        /// for the polling thread, and forwards a fixed-width frame of the same value to the second
        /// port. Every failure, from a short chunk to a closed second port, is swallowed, so a bad
        /// chunk just leaves the previous reading in place.
        /// </summary>
        private void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                SerialPort sp = (SerialPort)sender;
                // Reads only what is already buffered, so a chunk may hold part of a scale message
                // or several of them; only the first '+' in the chunk is used.
                byte[] buf = new byte[sp.BytesToRead];

                sp.Read(buf, 0, buf.Count());

                string data = Encoding.UTF8.GetString(buf);

                // dữ liệu rỗng hoặc số âm thì không đọc
                if (!(data.Length < 50 && !data.Contains("P+")) || data.Contains("B"))
                {
                    // The test above passes when the chunk is at least 50 characters long,
                    // contains "P+", or contains "B"; shorter chunks without either marker are
                    // dropped.
                    int viTri = data.IndexOf("+");
                    if (viTri >= 0)
                    {
                        // Takes exactly six characters after the '+'; if fewer remain, Substring
                        // throws and the catch drops the chunk. Trim removes padding spaces, and a
                        // field of only spaces fails in the parsing or Remove below.
                        String saoKe = data.Substring(viTri + 1, 6);
                        saoKe = saoKe.Trim();

                        // nếu là lần 1
                        if (canLan1)
                        {
                            // First weighing: the raw value is scaled by ratio and rounded to an
                            // integer (Convert.ToInt32 sends halves to the even neighbour), then
                            // its last digit is replaced by 0. Example: "012345" with ratio 1.02
                            // gives 12591.9, rounded to 12592, stored as "12590"; with ratio 1 it
                            // becomes "12340".
                            saoKe = Convert.ToInt32(Convert.ToDouble(saoKe) * ratio).ToString();
                            saoKe = saoKe.Remove(saoKe.Length - 1, 1);    // xóa ký tự cuối cùng của chuỗi
                            saoKe = saoKe + "0";
                            soCanHienTai = saoKe;
                        }
                        else
                        {
                            saoKe = saoKe.Remove(saoKe.Length - 1, 1);    // xóa ký tự cuối cùng của chuỗi
                            saoKe = saoKe + "0";
                            soCanHienTai = saoKe;
                        }

                        // thêm vào các số 0
                        while (saoKe.Length < 6)
                        {
                            // Pads to six digits for the outgoing frame only, since soCanHienTai
                            // already holds the unpadded value; "12340" becomes "012340".
                            saoKe = "0" + saoKe;
                        }

                        // The frame is "=0", the six digits, '1' and a carriage return, for
                        // example "=00123401" then '\r'; WriteLine appends the port's NewLine
                        // string after it.
                        String dataToSend = "=0" + saoKe + '1' + '\r';

                        // This write comes after soCanHienTai is updated, so polling still sees
                        // new readings when the second port is unavailable and the write throws.
                        // The 500 ms sleep that follows holds this event thread between chunks and
                        // is skipped when the write throws.
                        _serialPortBangDiem.WriteLine(dataToSend);
                    }
                }

                // delay
                Thread.Sleep(500);
            }
            catch
            {

            }
        }

        private delegate void SetTextDeleg(string text);

        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        private void TLCan2_TextChanged(object sender, EventArgs e)
        {
            double TLCan1z = Convert.ToDouble(TLCan1.Text);
            double TLCan2z = Convert.ToDouble(TLCan2.Text);

            if(TLCan1z > TLCan2z)
            {
                TLHang.Text = String.Format("{0:n0}", (TLCan1z - TLCan2z));
            } else
            {
                TLHang.Text = String.Format("{0:n0}", (TLCan2z - TLCan1z));
            }
        }

        /// <summary>
        /// Derives the impurity weight as TLHang times the percentage over 100, rounded to whole
        /// kilograms with halves going to the even neighbour: 7,780 at 2.5 % gives 194.5, shown as
        /// 194. An empty or non-numeric percentage falls back to "0".
        /// </summary>
        private void TLHang_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double TLTapChatz = Convert.ToDouble(TLHang.Text) * Convert.ToDouble(txtTapChat.Text) / 100;
                TLTapChat.Text = String.Format("{0:n0}", Convert.ToDouble(Convert.ToInt32(TLTapChatz)));
            }
            catch
            {
                TLTapChat.Text = "0";
            }

            // Assigning a text a box already has raises no TextChanged, so when TLTapChat stays
            // "0" TLTapChat_TextChanged would not run; the net weight is copied here directly in
            // that case.
            if (TLTapChat.Text == "0")
            {
                TLThucTe.Text = TLHang.Text;
            }
        }

        /// <summary>
        /// Recomputes the impurity weight when the percentage is edited, with the same rounding;
        /// the net weight follows through TLTapChat_TextChanged only if the displayed impurity text
        /// actually changes. The percentage is parsed with the current culture's decimal separator.
        /// </summary>
        private void txtTapChat_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double TLTapChatz = Convert.ToDouble(TLHang.Text) * Convert.ToDouble(txtTapChat.Text) / 100;
                TLTapChat.Text = String.Format("{0:n0}", Convert.ToDouble(Convert.ToInt32(TLTapChatz)));
            }
            catch {
                TLTapChat.Text = "0";
            }
        }

        /// <summary>
        /// Net weight is goods weight minus impurity weight: 7,780 - 194 = 7,586. Any change here
        /// drives TLThucTe_TextChanged, which prices it.
        /// </summary>
        private void TLTapChat_TextChanged(object sender, EventArgs e)
        {
            TLThucTe.Text = String.Format("{0:n0}", Convert.ToDouble(TLHang.Text) - Convert.ToDouble(TLTapChat.Text));
        }

        /// <summary>
        /// Amount is net weight times unit price, formatted without decimals: 7,586 kg at 5,000
        /// gives 37,930,000. An unparsable weight or price gives "0".
        /// </summary>
        private void TLThucTe_TextChanged(object sender, EventArgs e)
        {
            try
            {
                txtThanhTien.Text = String.Format("{0:n0}", Convert.ToDouble(TLThucTe.Text) * Convert.ToDouble(txtDonGia.Text));
            }
            catch {
                txtThanhTien.Text = "0";
            }
        }

        /// <summary>
        /// Reformats the price as the user types and recalculates the amount. Assigning the
        /// formatted text raises this handler again; that second pass produces the same text, so no
        /// further change follows. The caret is moved to the end because replacing the text resets
        /// it. The n0 format rounds away any decimal part, so in an English culture "5000.6"
        /// becomes "5,001"; empty text fails to parse and gives an amount of "0".
        /// </summary>
        private void txtDonGia_TextChanged(object sender, EventArgs e)
        {
            try
            {
                txtDonGia.Text = String.Format("{0:n0}", Double.Parse(txtDonGia.Text));
                txtDonGia.SelectionStart = txtDonGia.Text.Length;
                txtThanhTien.Text = String.Format("{0:n0}", Convert.ToDouble(TLThucTe.Text) * Convert.ToDouble(txtDonGia.Text));
            }
            catch
            {
                txtThanhTien.Text = "0";
            }
        }

        private void dgv_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            
        }

        /// <summary>
        /// Clears the per-vehicle fields to start a new record, refused while polling runs because
        /// the polling thread would keep writing the weight boxes. Goods, customer, percentage,
        /// price and note stay as they are.
        /// </summary>
        private void btnTaoMoi_Click(object sender, EventArgs e)
        {
            if (dangCan)
            {
                MessageBox.Show("Vui lòng dừng nhận cân trước khi tạo mới hóa đơn.");
            }
            else
            {
                txtHoaDon.Text = "";
                TLCan1.Text = "0";
                TLCan2.Text = "0";
                lblDate1.Text = "";
                lblDate2.Text = "";
                txtSoXe.Text = "";
            }
        }

        /// <summary>
        /// Deletes the selected record on the server through xoaBaoCao.php with the chosen reason,
        /// then from the grid. The first check complains only when nothing is selected but a number
        /// is on the form; with neither, it falls through to the reason check and then loops over
        /// no rows.
        /// </summary>
        private void btnXoa_Click(object sender, EventArgs e)
        {
            if (dgv.SelectedRows.Count == 0 && txtHoaDon.Text != "")
            {
                guiThongBao("Vui Lòng Chọn Dữ Liệu Cần Xóa!");
            }
            else if (cbbLyDoXoa.Text == "")
            {
                MessageBox.Show("Chưa Điền Lý Do Xóa.");
            }
            else
            {
                foreach (DataGridViewRow row in dgv.SelectedRows)
                {
                    // Rows with an empty invoice column are skipped; the grid allows one selected
                    // row at a time, so the loop handles at most one record.
                    if (row.Cells[1].Value.ToString() != "")
                    {
                        String baseURL = server + "/canmi/xoaBaoCao.php?tenTramCan=" + tramCan +
                        "&soHoaDon=" + row.Cells[1].Value.ToString() +
                        "&lyDoXoa=" + HttpUtility.UrlEncode(cbbLyDoXoa.Text.Trim());

                        // Starting from "error" makes a network failure take the same path as a
                        // refusal from the server, so the row is kept.
                        String responseString = "error";
                        try
                        {
                            WebClient client = new WebClient();
                            client.Encoding = System.Text.Encoding.UTF8;
                            responseString = client.DownloadString(baseURL);
                        }
                        catch
                        {
                            MessageBox.Show("Không thể kết nối tới máy chủ!");
                        }

                        if (responseString == "error")
                        {
                            guiThongBao("Xóa Dữ Liệu Thất Bại!");
                            continue;
                        }
                        else
                        {
                            guiThongBao("Xóa Dữ Liệu Thành Công!");
                        }

                        // The row is removed only after the server confirmed the deletion.
                        dgv.Rows.Remove(row);

                        // Clears the per-vehicle fields after a deletion, as after a save.
                        txtHoaDon.Text = "";
                        TLCan1.Text = "0";
                        TLCan2.Text = "0";
                        lblDate1.Text = "";
                        lblDate2.Text = "";
                        txtSoXe.Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// Prints the record through the print dialog. The ticket is drawn from the form's fields
        /// rather than from the grid row, so it shows what dgv_CellClick loaded plus any edits made
        /// since; the row loop only checks that a row with an invoice number is selected.
        /// </summary>
        private void btnIn_Click(object sender, EventArgs e)
        {
            if (dgv.SelectedRows.Count == 0 || txtHoaDon.Text == "")
            {
                guiThongBao("Vui Lòng Chọn Hóa Đơn Cần Xuất Phiếu!");
            }
            else if (cbbHH.Text == "" || cbbKH.Text == "")
            {
                guiThongBao("Khách Hàng Hoặc Hàng Hóa Không Được Bỏ Trống!");
                MessageBox.Show("Khách Hàng Hoặc Hàng Hóa Không Được Bỏ Trống!");
            }
            else
            {
                foreach (DataGridViewRow row in dgv.SelectedRows)
                {
                    if (row.Cells[1].Value.ToString() != "")
                    {
                        // Looks for A5 among the default printer's paper sizes; when that printer
                        // lists no A5, its default paper size is kept. Landscape is set in both
                        // cases.
                        PrinterSettings settings = new PrinterSettings();
                        IEnumerable<PaperSize> paperSizes = settings.PaperSizes.Cast<PaperSize>();
                        PaperSize sizeA5 = paperSizes.FirstOrDefault<PaperSize>(size => size.Kind == PaperKind.A5);

                        printDocument.PrinterSettings = settings;
                        if (sizeA5 != null)
                        {
                            printDocument.DefaultPageSettings.PaperSize = sizeA5;
                        }
                        printDocument.DefaultPageSettings.Landscape = true;

                        printDialog.Document = printDocument;
                        // Printing happens only on OK; PrintPage then draws the whole ticket on
                        // one page because HasMorePages is never set.
                        DialogResult result = printDialog.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            printDocument.Print();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws a single-page ticket in the print graphics' default units of hundredths of an
        /// inch. The rightMargin variable serves as the running vertical offset: it starts at 30
        /// below topMargin of 4 and grows by one large-font line height after each row, with 5, 10
        /// or 15 extra before section breaks.
        /// </summary>
        private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // initial panel to print
            Font printFontSmall = new Font("Times New Roman", 10);
            Font printFontMedium = new Font("Times New Roman", 12);
            Font printFontLarge = new Font("Times New Roman", 14);

            float linesPerPage = 4;

            // Line heights are the font heights plus 4 units of spacing; only the large value is
            // used to advance rows, while the small one sets the height of the right-aligned value
            // boxes.
            float printLineSmall = printFontSmall.GetHeight() + linesPerPage;
            float printLineMedium = printFontMedium.GetHeight() + linesPerPage;
            float printLineLarge = printFontLarge.GetHeight() + linesPerPage;

            float leftMargin = 50;
            float topMargin = linesPerPage;
            float rightMargin = 30;

            StringFormat strFormat = new StringFormat(StringFormatFlags.NoClip);
            StringFormat strCenter = new StringFormat(strFormat);
            StringFormat strFar = new StringFormat(strFormat);

            strCenter.Alignment = StringAlignment.Center;
            strFar.Alignment = StringAlignment.Far;
            strFormat.Alignment = StringAlignment.Near;

            // Each text box is the page width minus 60 wide and one large line tall; NoClip lets
            // text that does not fit still be drawn.
            SizeF panelBound = new SizeF(e.PageSettings.Bounds.Width - rightMargin*2, printLineLarge);
            RectangleF area = new RectangleF(new PointF(leftMargin, topMargin + rightMargin), panelBound);
            Brush brush = Brushes.Black;

            // Header block: company name, address and phone from phieuin.tct, centred, each one
            // large line below the previous.
            e.Graphics.DrawString(tenCty, printFontMedium, brush, area, strCenter);
            rightMargin += printLineLarge;
            area = new RectangleF(new PointF(leftMargin, topMargin + rightMargin), panelBound);
            e.Graphics.DrawString(diaChi, printFontMedium, brush, area, strCenter);
            rightMargin += printLineLarge;
            area = new RectangleF(new PointF(leftMargin, topMargin + rightMargin), panelBound);
            e.Graphics.DrawString(sdt, printFontMedium, brush, area, strCenter);
            rightMargin += printLineLarge + 15;

            area = new RectangleF(new PointF(leftMargin, topMargin + rightMargin), panelBound);
            e.Graphics.DrawString("PHIẾU CÂN XE"
                , new Font("Times New Roman", 16, FontStyle.Bold), brush, area, strCenter);
            rightMargin = rightMargin + printLineLarge + 10;

            // Left column: labels at x 50 and values at x 150; the right column puts its labels at
            // x 450 and values at x 550.
            area = new RectangleF(new PointF(leftMargin, topMargin + rightMargin), panelBound);
            e.Graphics.DrawString("Số Hóa Đơn: ", printFontSmall, brush, area, strFormat);
            e.Graphics.DrawString(txtHoaDon.Text, printFontSmall, brush,
                new RectangleF(new PointF(leftMargin + 100, topMargin + rightMargin), panelBound), strFormat);
            rightMargin += printLineLarge;

            area = new RectangleF(new PointF(leftMargin, topMargin + rightMargin), panelBound);
            e.Graphics.DrawString("Số Xe: ", printFontSmall, brush, area, strFormat);
            e.Graphics.DrawString(txtSoXe.Text, new Font("Times New Roman", 14, FontStyle.Bold), brush,
                new RectangleF(new PointF(leftMargin + 100, topMargin + rightMargin), panelBound), strFormat);
            rightMargin += printLineLarge;

            area = new RectangleF(new PointF(leftMargin, topMargin + rightMargin), panelBound);
            e.Graphics.DrawString("Khách Hàng: ", printFontSmall, brush, area, strFormat);
            e.Graphics.DrawString(cbbKH.Text, printFontSmall, brush,
                new RectangleF(new PointF(leftMargin + 100, topMargin + rightMargin), panelBound), strFormat);
            e.Graphics.DrawString("Ngày Vào: ", printFontSmall, brush,
                new RectangleF(new PointF(leftMargin + 400, topMargin + rightMargin), panelBound), strFormat);
            e.Graphics.DrawString(lblDate1.Text, printFontSmall, brush,
                new RectangleF(new PointF(leftMargin + 500, topMargin + rightMargin), panelBound), strFormat);
            rightMargin += printLineLarge;

            area = new RectangleF(new PointF(leftMargin, topMargin + rightMargin), panelBound);
            e.Graphics.DrawString("Hàng Hóa: ", printFontSmall, brush, area, strFormat);
            e.Graphics.DrawString(cbbHH.Text, printFontSmall, brush,
                new RectangleF(new PointF(leftMargin + 100, topMargin + rightMargin), panelBound), strFormat);
            e.Graphics.DrawString("Ngày Ra: ", printFontSmall, brush,
                new RectangleF(new PointF(leftMargin + 400, topMargin + rightMargin), panelBound), strFormat);
            e.Graphics.DrawString(lblDate2.Text, printFontSmall, brush,
                new RectangleF(new PointF(leftMargin + 500, topMargin + rightMargin), panelBound), strFormat);
            rightMargin = rightMargin + printLineLarge + 10;

            area = new RectangleF(new PointF(leftMargin, topMargin + rightMargin), panelBound);
            e.Graphics.DrawString("Trọng Lượng Xe & Hàng: ", printFontSmall, brush, area, strFormat);
            // Weights are right-aligned in a 100-wide box starting at x 200, so their last digits
            // line up at x 300 whatever their length.
            e.Graphics.DrawString(TLCan1.Text + " kg", new Font("Times New Roman", 12, FontStyle.Bold), brush,
                new RectangleF(new PointF(leftMargin + 150, topMargin + rightMargin), new SizeF(100, printLineSmall)), strFar);
            e.Graphics.DrawString("% Tạp Chất: ", printFontSmall, brush,
                new RectangleF(new PointF(leftMargin + 400, topMargin + rightMargin), panelBound), strFormat);
            e.Graphics.DrawString(txtTapChat.Text + " %", printFontSmall, brush,
                new RectangleF(new PointF(leftMargin + 500, topMargin + rightMargin), panelBound), strFormat);
            rightMargin = rightMargin + printLineLarge;

            area = new RectangleF(new PointF(leftMargin, topMargin + rightMargin), panelBound);
            e.Graphics.DrawString("Trọng Lượng Xe: ", printFontSmall, brush, area, strFormat);
            e.Graphics.DrawString(TLCan2.Text + " kg", new Font("Times New Roman", 12, FontStyle.Bold), brush,
                new RectangleF(new PointF(leftMargin + 150, topMargin + rightMargin), new SizeF(100, printLineSmall)), strFar);
            e.Graphics.DrawString("TL Tạp Chất: ", printFontSmall, brush,
                new RectangleF(new PointF(leftMargin + 400, topMargin + rightMargin), panelBound), strFormat);
            e.Graphics.DrawString(TLTapChat.Text + " kg", new Font("Times New Roman", 12, FontStyle.Bold), brush,
                new RectangleF(new PointF(leftMargin + 500, topMargin + rightMargin), panelBound), strFormat);
            rightMargin += printLineLarge;

            area = new RectangleF(new PointF(leftMargin, topMargin + rightMargin), panelBound);
            e.Graphics.DrawString("Trọng Lượng Hàng: ", printFontSmall, brush, area, strFormat);
            e.Graphics.DrawString(TLHang.Text + " kg", new Font("Times New Roman", 12, FontStyle.Bold), brush,
                new RectangleF(new PointF(leftMargin + 150, topMargin + rightMargin), new SizeF(100, printLineSmall)), strFar);
            e.Graphics.DrawString("Đơn Giá: ", printFontSmall, brush,
                new RectangleF(new PointF(leftMargin + 400, topMargin + rightMargin), panelBound), strFormat);
            // Price and amount start at the right column's label position but are right-aligned in
            // a 220-wide box, so they end at x 670.
            e.Graphics.DrawString(txtDonGia.Text + " VNĐ", new Font("Times New Roman", 12, FontStyle.Bold), brush,
                new RectangleF(new PointF(leftMargin + 400, topMargin + rightMargin), new SizeF(220, printLineSmall)), strFar);
            rightMargin += printLineLarge;

            area = new RectangleF(new PointF(leftMargin, topMargin + rightMargin), panelBound);
            e.Graphics.DrawString("Trọng Lượng Thực Tế: ", printFontSmall, brush, area, strFormat);
            e.Graphics.DrawString(TLThucTe.Text + " kg", new Font("Times New Roman", 12, FontStyle.Bold), brush,
                new RectangleF(new PointF(leftMargin + 150, topMargin + rightMargin), new SizeF(100, printLineSmall)), strFar);
            e.Graphics.DrawString("Thành Tiền: ", printFontSmall, brush,
                new RectangleF(new PointF(leftMargin + 400, topMargin + rightMargin), panelBound), strFormat);
            e.Graphics.DrawString(txtThanhTien.Text + " VNĐ", new Font("Times New Roman", 12, FontStyle.Bold), brush,
                new RectangleF(new PointF(leftMargin + 400, topMargin + rightMargin), new SizeF(220, printLineSmall)), strFar);
            rightMargin = rightMargin + printLineLarge + 10;

            area = new RectangleF(new PointF(leftMargin, topMargin + rightMargin), panelBound);
            // Signature line: the fourth phieuin.tct field followed by the day, month and year at
            // the time of printing, not the weighing dates.
            e.Graphics.DrawString(kyTen + ", Ngày " + String.Format("{0:dd}", DateTime.Now) + " Tháng " + String.Format("{0:MM}", DateTime.Now) + " Năm " + String.Format("{0:yyyy}", DateTime.Now),
                new Font("Times New Roman", 10, FontStyle.Italic), brush,
                new RectangleF(new PointF(leftMargin + 490, topMargin + rightMargin), panelBound), strFormat);
            rightMargin = rightMargin + printLineLarge + 5;

            area = new RectangleF(new PointF(leftMargin + 50, topMargin + rightMargin), panelBound);
            // Signature captions for the customer at x 100 and for the weigher at x 600.
            e.Graphics.DrawString("KHÁCH HÀNG", new Font("Arial", 12, FontStyle.Bold), brush, area, strFormat);
            e.Graphics.DrawString("NGƯỜI CÂN", new Font("Arial", 12, FontStyle.Bold), brush,
                new RectangleF(new PointF(leftMargin + 550, topMargin + rightMargin), panelBound), strFormat);

            printFontSmall.Dispose();
            printFontMedium.Dispose();
            printFontLarge.Dispose();
            strFormat.Dispose();
            strCenter.Dispose();
            strFar.Dispose();
        }

        /// <summary>
        /// Copies the clicked row into the form so it can be edited, printed, deleted or given its
        /// second weight. Clicks are ignored while polling runs so the live weight boxes are not
        /// replaced, and header clicks, with a row index of -1, are skipped.
        /// </summary>
        private void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!dangCan)
            {
                if (dgv.SelectedRows.Count != 0)
                {
                    int i = e.RowIndex;

                    if (i >= 0)
                    {
                        txtHoaDon.Text = dgv.Rows[i].Cells[1].Value.ToString();
                        txtSoXe.Text = dgv.Rows[i].Cells[2].Value.ToString();
                        cbbKH.Text = dgv.Rows[i].Cells[3].Value.ToString();
                        cbbHH.Text = dgv.Rows[i].Cells[4].Value.ToString();
                        lblDate1.Text = dgv.Rows[i].Cells[5].Value.ToString();
                        lblDate2.Text = dgv.Rows[i].Cells[6].Value.ToString();
                        // TLCan1 is set before TLCan2 so the TLCan2_TextChanged recalculation uses
                        // this row's first weight; the derived boxes below are then overwritten
                        // with the stored values, txtThanhTien last, so the form shows what was
                        // saved even where the TextChanged chain computed something else on the
                        // way.
                        TLCan1.Text = dgv.Rows[i].Cells[7].Value.ToString();
                        TLCan2.Text = dgv.Rows[i].Cells[8].Value.ToString();
                        TLHang.Text = dgv.Rows[i].Cells[9].Value.ToString();
                        txtTapChat.Text = dgv.Rows[i].Cells[10].Value.ToString();
                        TLTapChat.Text = dgv.Rows[i].Cells[11].Value.ToString();
                        TLThucTe.Text = dgv.Rows[i].Cells[12].Value.ToString();
                        txtDonGia.Text = dgv.Rows[i].Cells[13].Value.ToString();
                        txtThanhTien.Text = dgv.Rows[i].Cells[14].Value.ToString();
                        // The employee column is not copied back; saving again writes the current
                        // user's name.
                        txtGhiChu.Text = dgv.Rows[i].Cells[16].Value.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Same checks and paper setup as btnIn_Click, but shows the ticket in a maximised preview
        /// window instead of printing.
        /// </summary>
        private void btnInPreview_Click(object sender, EventArgs e)
        {
            if (dgv.SelectedRows.Count == 0 || txtHoaDon.Text == "")
            {
                guiThongBao("Vui Lòng Chọn Hóa Đơn Cần Xuất Phiếu!");
            }
            else if (cbbHH.Text == "" || cbbKH.Text == "")
            {
                guiThongBao("Khách Hàng Hoặc Hàng Hóa Không Được Bỏ Trống!");
                MessageBox.Show("Khách Hàng Hoặc Hàng Hóa Không Được Bỏ Trống!");
            }
            else
            {
                foreach (DataGridViewRow row in dgv.SelectedRows)
                {
                    if (row.Cells[1].Value.ToString() != "")
                    {
                        PrinterSettings settings = new PrinterSettings();
                        IEnumerable<PaperSize> paperSizes = settings.PaperSizes.Cast<PaperSize>();
                        PaperSize sizeA5 = paperSizes.FirstOrDefault<PaperSize>(size => size.Kind == PaperKind.A5);

                        printDocument.PrinterSettings = settings;
                        if (sizeA5 != null)
                        {
                            printDocument.DefaultPageSettings.PaperSize = sizeA5;
                        }
                        printDocument.DefaultPageSettings.Landscape = true;

                        printPreviewDialog.Document = printDocument;
                        printPreviewDialog.WindowState = FormWindowState.Maximized;
                        printPreviewDialog.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Reformats the typed tare weight with group separators and puts the caret at the end; the
        /// re-entrant call caused by this assignment produces the same text and stops. Text that
        /// does not parse is left as typed, and polling then treats the tare as 0.
        /// </summary>
        private void txtTLXacXe_TextChanged(object sender, EventArgs e)
        {
            try
            {
                txtTLXacXe.Text = String.Format("{0:n0}", Double.Parse(txtTLXacXe.Text));
                txtTLXacXe.SelectionStart = txtTLXacXe.Text.Length;
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// The tare option can only be turned on before a first weight exists: with TLCan1 not "0"
        /// the box unticks itself, and that change re-enters this handler through the else branch,
        /// which disables the tare box.
        /// </summary>
        private void chkCanXac_CheckedChanged(object sender, EventArgs e)
        {
            if(chkCanXac.Checked)
            {
                if(TLCan1.Text != "0")
                {
                    chkCanXac.Checked = false;
                    txtTLXacXe.Enabled = false;
                }
                else
                {
                    txtTLXacXe.Enabled = true;
                }
            } else
            {
                txtTLXacXe.Enabled = false;
            }
        }
        
        /// <summary>
        /// Fetches the ratio again without restarting; the new value affects only readings taken
        /// while canLan1 is true, and weights already in the boxes or the grid are unchanged. On
        /// failure ratio is reset to 1 and, unlike at startup, a message is shown.
        /// </summary>
        private void btn_Refresh_Click(object sender, EventArgs e)
        {
            try
            {
                String baseURL = server + "/canmi/layRatio.php?tenTramCan=" + tramCan;
                WebClient client = new WebClient();
                client.Encoding = System.Text.Encoding.UTF8;
                string downloadString = client.DownloadString(baseURL);
                ratio = Convert.ToDouble(downloadString);

                guiThongBao("Đã cập nhật ratio thành công!!!");
            }
            catch
            {
                MessageBox.Show("Không thể kết nối tới server.");
                ratio = 1;
            }
        }
    }
}
