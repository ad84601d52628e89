/*
 * These tests check signing in and the main window's start and close. They cover the greeting and
 * title, the station settings read from the "Cai Dat" folder into Form1's fields and serial ports,
 * and the refusal of an empty name. They also check that closing the main window mid-reading ends
 * the reading thread without an unhandled exception, closes both ports and shows Login again.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static canmi.Tests.GiaoDien;

namespace canmi.Tests
{
    public class DangNhapTests
    {
        [Fact]
        public void DangNhap_MoManHinhChinhVoiLoiChao()
        {
            Form1 f = DangNhap("an");
            try
            {
                Assert.Equal("CHƯƠNG TRÌNH CÂN - 20/12/2019", f.Text);
                // The greeting shows the typed name in capitals: "an" becomes "AN".
                Assert.Equal("XIN CHÀO, AN", Tim(f, "lblNV").Text);
                Assert.Equal("TRAMCAN1", Tim(f, "tenTramCan").Text);
                // Login stays open but hidden while the main window is shown.
                Assert.False(Application.OpenForms.OfType<Login>().Single().Visible);
            }
            finally
            {
                Dong(f);
            }
        }

        [Fact]
        public void MoManHinhChinh_DocCaiDatTram()
        {
            Form1 f = DangNhap("an");
            try
            {
                // The path relies on BaseDirectory ending in a separator, which GiaoDien's static
                // constructor ensures.
                String thuMuc = AppDomain.CurrentDomain.BaseDirectory + "Cai Dat/";
                Assert.Equal(File.ReadAllText(thuMuc + "server.tct"), Truong(f, "server"));
                // phieuin.tct holds four values split by '|', in the order tenCty, diaChi, sdt,
                // kyTen.
                Assert.Equal(File.ReadAllText(thuMuc + "phieuin.tct").Split('|'), new[] { "tenCty", "diaChi", "sdt", "kyTen" }.Select(x => Truong(f, x)));
                Assert.Equal("/tmp/canmi-scale", ((SerialPort)Truong(f, "_serialPort")).PortName);
                Assert.Equal("/tmp/canmi-board", ((SerialPort)Truong(f, "_serialPortBangDiem")).PortName);
                Assert.Equal(9600, ((SerialPort)Truong(f, "_serialPort")).BaudRate);
            }
            finally
            {
                Dong(f);
            }
        }

        [Fact]
        public void DangNhap_TenRongBiTuChoi()
        {
            // Login is built directly because the name must stay empty; TraLoiHopThoai answers the
            // message box so that PerformClick returns.
            Login l = new Login();
            l.Show();
            try
            {
                Assert.Equal(new[] { "Vui Lòng Nhập Tên Nhân Viên!" }, TraLoiHopThoai(() => Nhan(l, "btnDangNhap")));
                Assert.Empty(Application.OpenForms.OfType<Form1>());
                Assert.True(l.Visible);
            }
            finally
            {
                // No main window was opened, so only the Login needs disposing.
                l.Dispose();
            }
        }

        [Fact]
        public void DongManHinhChinh_DongCongVaTroLaiDangNhap()
        {
            Form1 f = DangNhap("an");
            // The ports are kept so that their state can still be checked after the window closes.
            SerialPort can = (SerialPort)Truong(f, "_serialPort");
            SerialPort bangDiem = (SerialPort)Truong(f, "_serialPortBangDiem");
            Assert.True(can.IsOpen && bangDiem.IsOpen);
            try
            {
                // closed while the scale is being read: the reading stops with the window, with no fault
                NhanCan(f);
                // The reading thread is kept, and any exception left unhandled as it ends is
                // caught in loi.
                System.Threading.Thread doc = (System.Threading.Thread)Truong(f, "t");
                Object loi = null;
                UnhandledExceptionEventHandler bat = (s, e) => loi = e.ExceptionObject;
                AppDomain.CurrentDomain.UnhandledException += bat;
                f.Close();
                Cho(() => !doc.IsAlive);
                // The handler is removed again before the assertions so it doesn't outlive this
                // test.
                AppDomain.CurrentDomain.UnhandledException -= bat;
                Assert.Null(loi);
                Assert.False(can.IsOpen || bangDiem.IsOpen);
                Assert.Single(Application.OpenForms.OfType<Login>(), l => l.Visible);
            }
            finally
            {
                // Dong skips the already closed window and disposes the Login shown again.
                Dong(f);
            }
        }
    }
}
