/*
 * These tests check what Form1 reads from and writes to the data files in thuMucDuLieu. They cover
 * the goods and customer lists, this station's invoice history, the ratio, saving new and edited
 * invoices, the checks made before saving, filling fields from a chosen row, and deleting with a
 * reason. Each invoice is one line of 17 fields split by '|'; ThemHoaDon appends lines before
 * sign-in so they show in the grid when the window loads. Server failures are forced by pointing
 * Form1's server field at an address where nothing answers, and the message each failure shows is
 * checked.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static canmi.Tests.GiaoDien;

namespace canmi.Tests
{
    // jobs 3, 4, 5, 8, 9 and 11: what Form1 takes from and sends to the company's server (its stand-in)
    public class MayChuTests
    {
        static String[] Ten(String tep)
        {
            // Field 1 of each non-empty line is the name the combo boxes are expected to list, in
            // the file's order.
            return File.ReadAllLines(Path.Combine(thuMucDuLieu, tep)).Where(x => x != "").Select(x => x.Split('|')[1]).ToArray();
        }

        static String[] TrenServer(String soHoaDon)
        {
            // Gives the fields of the only line with this invoice number in field 1, or null when
            // there is none; more than one such line makes SingleOrDefault throw.
            return HoaDonTrenServer().Select(x => x.Split('|')).SingleOrDefault(x => x[1] == soHoaDon);
        }

        [Fact]
        public void MoManHinhChinh_LayHangHoaVaKhachHang()
        {
            Form1 f = DangNhap("an");
            try
            {
                Assert.Equal(Ten("hanghoa.txt"), ((ComboBox)Tim(f, "cbbHH")).Items.Cast<String>());
                Assert.Equal(Ten("khachhang.txt"), ((ComboBox)Tim(f, "cbbKH")).Items.Cast<String>());
            }
            finally
            {
                Dong(f);
            }
        }

        [Fact]
        public void MoManHinhChinh_LayLichSuCanCuaTram()
        {
            String soHoaDon = ThemHoaDon("51C-00004");
            // A line of another station, padded with 14 "|x" to the 17 fields of an invoice, which
            // the grid must leave out.
            File.AppendAllText(Path.Combine(thuMucDuLieu, "baocao.txt"), "TRAMKHAC|TRAMKHAC1|60A-1" + String.Concat(Enumerable.Repeat("|x", 14)) + "\n");
            Form1 f = DangNhap("an");
            try
            {
                DataGridViewRow dong = DongLuoi(f, soHoaDon);
                // Grid cells use the same indexes as the fields of the line: 2 plate, 3 customer,
                // 4 goods, 14 total, 16 note.
                Assert.Equal(new object[] { "51C-00004", "Nguyễn Văn Bình", "Sỏi" }, new[] { dong.Cells[2].Value, dong.Cells[3].Value, dong.Cells[4].Value });
                Assert.Equal("14,700,000", dong.Cells[14].Value);
                Assert.Equal("ghi chú", dong.Cells[16].Value);
                Assert.Null(DongLuoi(f, "TRAMKHAC1"));
            }
            finally
            {
                Dong(f);
            }
        }

        [Fact]
        public void Ratio_LayKhiMoVaKhiRefresh()
        {
            String tep = Path.Combine(thuMucDuLieu, "ratio.txt");
            // ratio.txt is saved and written back in finally, since the test rewrites it.
            String cu = File.ReadAllText(tep);
            Form1 f = DangNhap("an");
            try
            {
                Assert.Equal(1.02, (double)Truong(f, "ratio"));
                File.WriteAllText(tep, "TRAMCAN1|1.05\n");
                Nhan(f, "btn_Refresh");
                // The refresh button reads the ratio again, so the rewritten 1.05 replaces the
                // 1.02 read at start.
                Assert.Equal(1.05, (double)Truong(f, "ratio"));

                DatTruong(f, "server", "http://127.0.0.1:9");
                Assert.Equal(new[] { "Không thể kết nối tới server." }, TraLoiHopThoai(() => Nhan(f, "btn_Refresh")));
                // When the server can't be reached, the refresh shows this message and the ratio
                // falls back to 1.0.
                Assert.Equal(1.0, (double)Truong(f, "ratio"));
            }
            finally
            {
                File.WriteAllText(tep, cu);
                Dong(f);
            }
        }

        [Fact]
        public void LuuLai_HoaDonMoiRoiCapNhat()
        {
            Form1 f = DangNhap("an");
            try
            {
                // The plate comes from the clock's ticks so that Single below finds only the line
                // saved by this run.
                String soXe = "51C-" + DateTime.Now.Ticks % 100000;
                Tim(f, "TLCan1").Text = "20,000";
                Tim(f, "TLCan2").Text = "5,000";
                Tim(f, "txtSoXe").Text = soXe;
                Nhan(f, "btnSave");

                String[] hoaDon = HoaDonTrenServer().Select(x => x.Split('|')).Single(x => x[2] == soXe);
                // The saved line holds the station, customer, goods, the three weights and the
                // staff name as it was typed.
                Assert.Equal(new[] { "TRAMCAN1", Tim(f, "cbbKH").Text, Tim(f, "cbbHH").Text, "20,000", "5,000", "15,000", "an" },
                    new[] { hoaDon[0], hoaDon[3], hoaDon[4], hoaDon[7], hoaDon[8], hoaDon[9], hoaDon[15] });
                Assert.Equal(soXe, DongLuoi(f, hoaDon[1]).Cells[2].Value);
                // After a save the plate field is emptied for the next truck.
                Assert.Equal("", Tim(f, "txtSoXe").Text);

                // Saving with a chosen invoice updates its line's note, field 16, rather than
                // adding a new line.
                ChonHoaDon(f, hoaDon[1]);
                Tim(f, "txtGhiChu").Text = "đã sửa";
                Nhan(f, "btnSave");
                Assert.Equal("đã sửa", TrenServer(hoaDon[1])[16]);
                Assert.Equal("đã sửa", DongLuoi(f, hoaDon[1]).Cells[16].Value);
            }
            finally
            {
                Dong(f);
            }
        }

        [Fact]
        public void LuuLai_ThieuThongTinHoacKhongLuuDuocBiTuChoi()
        {
            String daLuu = ThemHoaDon("51C-00014");
            Form1 f = DangNhap("an");
            String server = (String)Truong(f, "server");
            try
            {
                int soDong = ((DataGridView)Tim(f, "dgv")).Rows.Count;
                int soHoaDon = HoaDonTrenServer().Count;
                // The checks come in order: a weight, then a plate, then goods, then customer;
                // each attempt shows only the first one that fails.
                Assert.Equal(new[] { "Vui Lòng Cân Xe Trước Khi Lưu!" }, TraLoiHopThoai(() => Nhan(f, "btnSave")));

                Tim(f, "TLCan1").Text = "20,000";
                Assert.Equal(new[] { "Vui Lòng Điền Số Xe Trước Khi Lưu!" }, TraLoiHopThoai(() => Nhan(f, "btnSave")));

                Tim(f, "txtSoXe").Text = "51C-00008";
                Tim(f, "cbbHH").Text = "";
                Assert.Equal(new[] { "Vui Lòng Chọn Hàng Hóa Trước Khi Lưu!" }, TraLoiHopThoai(() => Nhan(f, "btnSave")));

                Tim(f, "cbbHH").Text = "Sỏi";
                Tim(f, "cbbKH").Text = "";
                Assert.Equal(new[] { "Vui Lòng Chọn Khách Hàng Trước Khi Lưu!" }, TraLoiHopThoai(() => Nhan(f, "btnSave")));

                // the server can't store it: nothing is shown as saved and the fields stay
                Tim(f, "cbbKH").Text = "Nguyễn Văn Bình";
                DatTruong(f, "server", "http://127.0.0.1:9");
                // If adding to the server fails, the fields keep what was entered.
                Assert.Equal(new[] { "Không thể thêm dữ liệu lên server." }, TraLoiHopThoai(() => Nhan(f, "btnSave")));
                Assert.Equal("51C-00008", Tim(f, "txtSoXe").Text);

                ChonHoaDon(f, daLuu);
                Tim(f, "txtGhiChu").Text = "đã sửa";
                // If updating fails, the invoice stays chosen and the grid keeps the old note.
                Assert.Equal(new[] { "Không thể cập nhật dữ liệu lên server." }, TraLoiHopThoai(() => Nhan(f, "btnSave")));
                Assert.Equal(new object[] { daLuu, "ghi chú" }, new[] { Tim(f, "txtHoaDon").Text, DongLuoi(f, daLuu).Cells[16].Value });

                // the invoice being edited is not in the grid
                DatTruong(f, "server", server);
                Tim(f, "txtHoaDon").Text = "TRAMCAN1KHONGCO";
                // An invoice number not in the grid gets a general message and leaves the field
                // and the status as they were.
                Assert.Equal(new[] { "Đã xảy ra trục trặc, không thể lưu." }, TraLoiHopThoai(() => Nhan(f, "btnSave")));
                Assert.Equal(new[] { "TRAMCAN1KHONGCO", "Thông Báo: Welcome Chương Trình Cân" }, new[] { Tim(f, "txtHoaDon").Text, Tim(f, "status").Text });

                // None of the failed saves added a grid row or a line to the server.
                Assert.Equal(soDong, ((DataGridView)Tim(f, "dgv")).Rows.Count);
                Assert.Equal(soHoaDon, HoaDonTrenServer().Count);
            }
            finally
            {
                Dong(f);
            }
        }

        [Fact]
        public void ChonHoaDon_DienCacTruong()
        {
            String soHoaDon = ThemHoaDon("51C-00009");
            Form1 f = DangNhap("an");
            try
            {
                ChonHoaDon(f, soHoaDon);
                Assert.Equal(new[] { soHoaDon, "51C-00009", "Nguyễn Văn Bình", "Sỏi", "20,000", "5,000", "15,000", "14,700", "14,700,000", "ghi chú" },
                    new[] { "txtHoaDon", "txtSoXe", "cbbKH", "cbbHH", "TLCan1", "TLCan2", "TLHang", "TLThucTe", "txtThanhTien", "txtGhiChu" }.Select(x => Tim(f, x).Text));
            }
            finally
            {
                Dong(f);
            }
        }

        [Fact]
        public void Xoa_CoLyDoThiXoaKhongCoThiTuChoi()
        {
            String soHoaDon = ThemHoaDon("51C-00011");
            String conLai = ThemHoaDon("51C-00012");
            Form1 f = DangNhap("an");
            try
            {
                ChonHoaDon(f, conLai);
                // Without a reason the delete is refused, and the invoice stays both on the server
                // and in the grid.
                Assert.Equal(new[] { "Chưa Điền Lý Do Xóa." }, TraLoiHopThoai(() => Nhan(f, "btnXoa")));
                Assert.NotNull(TrenServer(conLai));
                Assert.NotNull(DongLuoi(f, conLai));

                ChonHoaDon(f, soHoaDon);
                ((ComboBox)Tim(f, "cbbLyDoXoa")).SelectedIndex = 0;
                // With a reason chosen, the invoice leaves the server file and the grid, and a
                // line with the reason, station and invoice number is appended to xoa.txt.
                Nhan(f, "btnXoa");
                Assert.Null(TrenServer(soHoaDon));
                Assert.Null(DongLuoi(f, soHoaDon));
                Assert.Contains("|Sai Số Cân|TRAMCAN1|" + soHoaDon + "|", File.ReadAllLines(Path.Combine(thuMucDuLieu, "xoa.txt")).Last());
                Assert.Equal("Thông Báo: Xóa Dữ Liệu Thành Công!", Tim(f, "status").Text);
            }
            finally
            {
                Dong(f);
            }
        }
    }
}
