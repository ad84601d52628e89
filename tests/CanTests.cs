/*
 * Each test signs in through GiaoDien, drives Form1 as a user would, and closes the window in
 * finally with Dong so that ports and sign-in windows don't carry into the next test. The weighing
 * tests write a scale frame into the device file behind the scale port and hand it to Form1's
 * handler. They then check the current weight, the weight fields and the lines written to the
 * display-board log. The last two tests check how the goods weight, impurities and price follow
 * from the fields, and when TẠO MỚI may clear them.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static canmi.Tests.GiaoDien;

namespace canmi.Tests
{
    // jobs 6, 7 and 10: the scale, the display board and the fields that follow the weights
    public class CanTests
    {
        /// <summary>
        /// Output of the display-board port lands in this file; tests note its length before a
        /// weighing and read only what was appended after it.
        /// </summary>
        const String tepBangDiem = "/tmp/canmi-board.log";

        // the scale sends one frame; Mono never raises DataReceived, so the test calls the handler as .NET would
        static void GuiKhung(Form1 f, int kg)
        {
            // Old bytes are discarded first so that BytesToRead counts only the frame written
            // below.
            SerialPort can = (SerialPort)Truong(f, "_serialPort");
            can.DiscardInBuffer();
            using (FileStream thietBi = new FileStream("/tmp/canmi-scale-dev", FileMode.Open, FileAccess.Write))
            {
                // A frame is "P+", the weight zero-padded to six digits, then CR LF; for 12345
                // that is "P+012345\r\n", 10 bytes.
                byte[] khung = Encoding.ASCII.GetBytes(String.Format("P+{0:D6}\r\n", kg));
                thietBi.Write(khung, 0, khung.Length);
            }
            // Waits for all 10 bytes, so the handler reads a whole frame rather than part of one.
            Cho(() => can.BytesToRead >= 10);
            // The port is passed as the sender and the event args as null.
            typeof(Form1).GetMethod("sp_DataReceived", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { can, null });
        }

        static String BangDiemTu(long viTri)
        {
            // FileShare.ReadWrite lets this open succeed while the file may still be held open for
            // writing; the seek skips output from earlier weighings.
            using (FileStream tep = new FileStream(tepBangDiem, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                tep.Seek(viTri, SeekOrigin.Begin);
                return new StreamReader(tep, Encoding.ASCII).ReadToEnd();
            }
        }

        [Fact]
        public void NhanSoCan_HaiLanCanVaBangDiem()
        {
            Form1 f = DangNhap("an");
            try
            {
                // The log length before this weighing, so only the new board line is searched.
                long viTri = new FileInfo(tepBangDiem).Length;
                NhanCan(f);
                GuiKhung(f, 12345);
                // 12345 × ratio 1.02 = 12591.9, rounded 12592, its last digit made 0
                Assert.Equal("12590", Truong(f, "soCanHienTai"));
                Cho(() => BangDiemTu(viTri).Contains("=00125901\r"));
                // The weight is shown with a thousands separator, and the date label of the first
                // weighing gets filled in.
                Cho(() => Tim(f, "TLCan1").Text == "12,590" && Tim(f, "lblDate1").Text != "");
                DungCan(f);

                // Second weighing; the goods weight is the first less the second, 12,590 − 4,560 =
                // 8,030.
                viTri = new FileInfo(tepBangDiem).Length;
                NhanCan(f);
                GuiKhung(f, 4567);
                Assert.Equal(4560, Convert.ToDouble(Truong(f, "soCanHienTai")));
                Cho(() => BangDiemTu(viTri).Contains("=00045601\r"));
                Cho(() => Tim(f, "TLCan2").Text == "4,560" && Tim(f, "lblDate2").Text != "");
                Assert.Equal("8,030", Tim(f, "TLHang").Text);
                DungCan(f);
            }
            finally
            {
                Dong(f);
            }
        }

        [Fact]
        public void NhanSoCan_XeDaCanXacTruoc()
        {
            Form1 f = DangNhap("an");
            try
            {
                CheckBox canXac = (CheckBox)Tim(f, "chkCanXac");
                canXac.Checked = true;
                Assert.True(Tim(f, "txtTLXacXe").Enabled);
                Tim(f, "txtTLXacXe").Text = "";
                // The box is emptied first so the typed digits aren't added to old text; the
                // finished entry is shown as "15,000".
                Go(f, "txtTLXacXe", "15000");
                Assert.Equal("15,000", Tim(f, "txtTLXacXe").Text);

                NhanCan(f);
                GuiKhung(f, 20000);
                // With the empty truck entered beforehand, one weighing fills both: 20000 × 1.02 =
                // 20,400 in TLCan1, the typed 15,000 in TLCan2, and 20,400 − 15,000 = 5,400 of
                // goods.
                Cho(() => Tim(f, "TLCan1").Text == "20,400" && Tim(f, "TLCan2").Text == "15,000" && Tim(f, "TLHang").Text == "5,400");
                DungCan(f);

                // after a first weighing the box can't be checked
                canXac.Checked = false;
                // Once a first weighing exists, checking the box is undone and the empty-truck
                // field stays disabled.
                canXac.Checked = true;
                Assert.False(canXac.Checked);
                Assert.False(Tim(f, "txtTLXacXe").Enabled);
            }
            finally
            {
                Dong(f);
            }
        }

        [Fact]
        public void TrongLuongVaThanhTienTheoCacTruong()
        {
            Form1 f = DangNhap("an");
            try
            {
                // Setting Text directly is enough for Form1 to recompute the weights: 20,000 −
                // 5,000 = 15,000, with no impurities yet.
                Tim(f, "TLCan1").Text = "20,000";
                Tim(f, "TLCan2").Text = "5,000";
                Assert.Equal(new[] { "15,000", "0", "15,000" }, new[] { Tim(f, "TLHang").Text, Tim(f, "TLTapChat").Text, Tim(f, "TLThucTe").Text });

                Tim(f, "txtTapChat").Text = "2";
                Tim(f, "txtDonGia").Text = "1000";
                // An impurity of 2 on 15,000 gives 300 (2 percent), leaving 14,700; at a price of
                // 1,000 that is 14,700,000.
                Assert.Equal(new[] { "300", "14,700", "1,000", "14,700,000" },
                    new[] { Tim(f, "TLTapChat").Text, Tim(f, "TLThucTe").Text, Tim(f, "txtDonGia").Text, Tim(f, "txtThanhTien").Text });

                // an empty truck weighed first: the goods are the second weighing less the first
                Tim(f, "TLCan2").Text = "25,000";
                // 25,000 − 20,000 = 5,000 of goods; 2 percent is 100, leaving 4,900, and at 1,000
                // each that gives 4,900,000.
                Assert.Equal(new[] { "5,000", "100", "4,900", "4,900,000" },
                    new[] { Tim(f, "TLHang").Text, Tim(f, "TLTapChat").Text, Tim(f, "TLThucTe").Text, Tim(f, "txtThanhTien").Text });

                Tim(f, "txtTapChat").Text = "";
                // An empty impurity box counts as 0, so the real weight is the whole 5,000.
                Assert.Equal(new[] { "0", "5,000", "5,000,000" }, new[] { Tim(f, "TLTapChat").Text, Tim(f, "TLThucTe").Text, Tim(f, "txtThanhTien").Text });

                // a price typed key by key keeps its digits in order
                Tim(f, "txtDonGia").Text = "";
                Go(f, "txtDonGia", "12000");
                // 5,000 × 12,000 = 60,000,000.
                Assert.Equal(new[] { "12,000", "60,000,000" }, new[] { Tim(f, "txtDonGia").Text, Tim(f, "txtThanhTien").Text });
            }
            finally
            {
                Dong(f);
            }
        }

        [Fact]
        public void TaoMoi_XoaCacTruongNhungKhongKhiDangCan()
        {
            // The invoice is added before sign-in so that it is in the grid when the window loads.
            String soHoaDon = ThemHoaDon("51C-00010");
            Form1 f = DangNhap("an");
            try
            {
                Tim(f, "txtSoXe").Text = "51C-00110";
                NhanCan(f);
                // While the scale is being read, TẠO MỚI only shows this message and keeps the
                // plate.
                Assert.Equal(new[] { "Vui lòng dừng nhận cân trước khi tạo mới hóa đơn." }, TraLoiHopThoai(() => Nhan(f, "btnTaoMoi")));
                Assert.Equal("51C-00110", Tim(f, "txtSoXe").Text);
                ChonHoaDon(f, soHoaDon);
                // Choosing a row while reading doesn't fill the invoice field.
                Assert.Equal("", Tim(f, "txtHoaDon").Text);
                DungCan(f);

                ChonHoaDon(f, soHoaDon);
                Nhan(f, "btnTaoMoi");
                // After the reading stops, TẠO MỚI empties the text fields and sets both weights
                // back to "0".
                Assert.Equal(new[] { "", "", "0", "0", "", "" },
                    new[] { "txtHoaDon", "txtSoXe", "TLCan1", "TLCan2", "lblDate1", "lblDate2" }.Select(x => Tim(f, x).Text));
            }
            finally
            {
                Dong(f);
            }
        }
    }
}
