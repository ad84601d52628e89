/*
 * These xUnit tests drive the form's ticket printing through its private printDocument field and
 * count rendered pages by attaching a PrintPage handler. Printing must render one A5 landscape
 * page and produce a new PDF in the HOME PDF folder. Preview must open a PrintPreviewDialog that
 * renders one page. With no invoice selected, both buttons must only set a status message and
 * render nothing.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using Xunit;
using static canmi.Tests.GiaoDien;

namespace canmi.Tests
{
    // jobs 12 and 13: the weighing ticket, on the cups-pdf printer of stubs/standins.sh
    public class PhieuInTests
    {
        /// <summary>
        /// Read once when the type is first used; if HOME is unset, Path.Combine gets null and the
        /// type fails to initialise.
        /// </summary>
        static readonly String thuMucPdf = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");

        static String[] CacPdf()
        {
            // An empty array for a missing folder lets the before/after comparison work before any
            // PDF exists.
            return Directory.Exists(thuMucPdf) ? Directory.GetFiles(thuMucPdf, "*.pdf") : new String[0];
        }

        [Fact]
        public void XuatPhieu_InMotTrangA5Ngang()
        {
            String soHoaDon = ThemHoaDon("51C-00012");
            Form1 f = DangNhap("an");
            try
            {
                PrintDocument phieu = (PrintDocument)Truong(f, "printDocument");
                int soTrang = 0;
                // Each PrintPage call is one rendered page, so the count equals pages printed.
                phieu.PrintPage += (s, e) => soTrang++;
                // This snapshot is taken before the click, so Except at the end sees only files
                // this print created.
                String[] truoc = CacPdf();
                ChonHoaDon(f, soHoaDon);
                TraLoiHopThoai(() => Nhan(f, "btnIn"));
                Assert.Equal(1, soTrang);
                Assert.Equal(PaperKind.A5, phieu.DefaultPageSettings.PaperSize.Kind);
                Assert.True(phieu.DefaultPageSettings.Landscape);
                Cho(() => CacPdf().Except(truoc).Any(), 60);
            }
            finally
            {
                // Closing in finally keeps a failed assertion from leaving the form open for the
                // next test.
                Dong(f);
            }
        }

        [Fact]
        public void XemTruocPhieu_MoBanXemTruocMotTrang()
        {
            String soHoaDon = ThemHoaDon("51C-00013");
            Form1 f = DangNhap("an");
            try
            {
                int soTrang = 0;
                ((PrintDocument)Truong(f, "printDocument")).PrintPage += (s, e) => soTrang++;
                ChonHoaDon(f, soHoaDon);
                // The predicate picks the dialog to answer: the preview, and only after it has
                // rendered a page.
                TraLoiHopThoai(() => Nhan(f, "btnInPreview"), hop => hop is System.Windows.Forms.PrintPreviewDialog && soTrang > 0);
                Assert.Equal(1, soTrang);
            }
            finally
            {
                Dong(f);
            }
        }

        [Fact]
        public void XuatPhieu_ChuaChonHoaDonBiTuChoi()
        {
            Form1 f = DangNhap("an");
            try
            {
                int soTrang = 0;
                ((PrintDocument)Truong(f, "printDocument")).PrintPage += (s, e) => soTrang++;
                foreach (String nut in new[] { "btnIn", "btnInPreview" })
                {
                    // Clearing the status before each click keeps the first button's message from
                    // satisfying the second assertion.
                    Tim(f, "status").Text = "";
                    Nhan(f, nut);
                    Assert.Equal("Thông Báo: Vui Lòng Chọn Hóa Đơn Cần Xuất Phiếu!", Tim(f, "status").Text);
                }
                // No page rendered shows the refusal came before printing started.
                Assert.Equal(0, soTrang);
            }
            finally
            {
                Dong(f);
            }
        }
    }
}
