using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace canmi.Tests
{
    // Drives canmi's windows as its users do, with the stand-ins of stubs/standins.sh running.
    static class GiaoDien
    {
        public static readonly String thuMucDuLieu = Environment.GetEnvironmentVariable("CANMI_DATA") ?? "/tmp/canmi-data";

        /// <summary>
        /// A static constructor, so this runs before any helper here is used, and so before any
        /// window opens.
        /// </summary>
        static GiaoDien()
        {
            // xunit's AppDomain under Mono has no separator at the end of BaseDirectory, which the program's
            // own start has and its settings paths (BaseDirectory + "Cai Dat\\...") rest on
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy",
                BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
            // Appends the separator only when it is missing.
            if (!setup.ApplicationBase.EndsWith("/"))
            {
                setup.ApplicationBase += "/";
            }
        }

        // signs in through Login and gives the main window it opens
        public static Form1 DangNhap(String ten)
        {
            Login l = new Login();
            l.Show();
            ((TextBox)Tim(l, "txtTenNV")).Text = ten;
            Nhan(l, "btnDangNhap");
            // Single fails if sign-in opened no main window, or if an earlier test left one open.
            Form1 f = Application.OpenForms.OfType<Form1>().Single();
            // The window counts as ready only once the status shows the greeting.
            Cho(() => Tim(f, "status").Text.Contains("Welcome"));
            return f;
        }

        // closes the main window and the sign-in windows left, without ending the test process
        public static void Dong(Form1 f)
        {
            if (!f.IsDisposed)
            {
                // Reading is stopped through the button, as a user would, before the window is
                // closed.
                if ((bool)Truong(f, "dangCan"))
                {
                    DungCan(f);
                }
                f.Close();
            }
            // ToList copies the list, since disposing a form removes it from OpenForms during the
            // loop.
            foreach (Login l in Application.OpenForms.OfType<Login>().ToList())
            {
                l.Dispose();
            }
        }

        // NHẬN SỐ CÂN: starts reading the scale
        public static void NhanCan(Form1 f)
        {
            Nhan(f, "btnNhanSoCan");
            // Ready only when the button reads DỪNG and thread t is running.
            Cho(() => (bool)Truong(f, "dangCan") && Tim(f, "btnNhanSoCan").Text == "DỪNG" 
                && Truong(f, "t") is System.Threading.Thread t && t.IsAlive);
        }

        // DỪNG: stops reading the scale, and waits for the reading thread to end and the status to say so
        public static void DungCan(Form1 f)
        {
            Nhan(f, "btnNhanSoCan");
            Cho(() => !(bool)Truong(f, "dangCan") && !((System.Threading.Thread)Truong(f, "t")).IsAlive
                && Tim(f, "status").Text == "Thông Báo: Đã ngừng cân.");
        }

        public static Control Tim(Form f, String ten)
        {
            // Searches nested controls. An unknown name throws IndexOutOfRangeException.
            return f.Controls.Find(ten, true)[0];
        }

        public static void Nhan(Form f, String ten)
        {
            ((Button)Tim(f, ten)).PerformClick();
        }

        // types the text into a box a key at a time, at the caret, as the user does
        public static void Go(Form f, String ten, String chu)
        {
            TextBox o = (TextBox)Tim(f, ten);
            foreach (char c in chu)
            {
                // SelectedText inserts at the caret, so each character makes its own change, as a
                // keystroke does.
                o.SelectedText = c.ToString();
            }
        }

        public static object Truong(object o, String ten)
        {
            // Looks only at private instance fields. A wrong name gives a NullReferenceException.
            return o.GetType().GetField(ten, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        public static void DatTruong(object o, String ten, object giaTri)
        {
            o.GetType().GetField(ten, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, giaTri);
        }

        // pumps the window messages until the condition holds
        public static void Cho(Func<bool> dieuKien, int giay = 20)
        {
            Stopwatch dongHo = Stopwatch.StartNew();
            while (!dieuKien())
            {
                // Default limit is 20 s.
                if (dongHo.Elapsed.TotalSeconds > giay)
                {
                    throw new TimeoutException("condition not met in " + giay + " s");
                }
                // Lets the window handle its messages while the test thread waits; work posted to
                // the UI thread would never run otherwise.
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        // runs an action that opens modal windows and answers each, OK where it has an OK, once dongKhi
        // holds for it; gives the text of each message box met
        public static List<String> TraLoiHopThoai(Action hanhDong, Func<Form, bool> dongKhi = null)
        {
            List<String> thongBao = new List<String>();
            // A Forms timer ticks on the UI thread, inside the modal loop that the action is
            // blocked in.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // ToList is needed because answering a window closes it and changes OpenForms.
                foreach (Form hop in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList())
                {
                    if (dongKhi != null && !dongKhi(hop))
                    {
                        continue;
                    }
                    // Only windows with a private msgbox_text field add text; other modal windows
                    // are still answered.
                    FieldInfo chu = hop.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (chu != null)
                    {
                        thongBao.Add((String)chu.GetValue(hop));
                    }
                    if (hop.AcceptButton != null)
                    {
                        hop.AcceptButton.PerformClick();
                    }
                    else
                    {
                        hop.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                hanhDong();
            }
            finally
            {
                timer.Stop();
                // Stopped even when the action throws, so later modal windows are not answered by
                // a stale timer.
                timer.Dispose();
            }
            return thongBao;
        }

        // the invoices of all stations on the server stand-in, one line each
        public static List<String> HoaDonTrenServer()
        {
            String tep = Path.Combine(thuMucDuLieu, "baocao.txt");
            // A missing file means no invoices. Blank lines are skipped.
            return File.Exists(tep) ? File.ReadAllLines(tep).Where(x => x != "").ToList() : new List<String>();
        }

        // stores an invoice on the server stand-in as the server keeps it, and gives its number
        public static String ThemHoaDon(String soXe)
        {
            // The station name plus 12 hex digits of a new Guid, so invoice numbers don't collide
            // across tests.
            String soHoaDon = "TRAMCAN1" + Guid.NewGuid().ToString("N").Substring(0, 12);
            // Seventeen fields: 0 station, 1 number, 2 plate, 3 customer, 4 goods, 7–9 the two
            // weighings and the goods weight, 14 the amount, 15 the user, 16 the note. They agree:
            // 2% of 15,000 is 300.
            File.AppendAllText(Path.Combine(thuMucDuLieu, "baocao.txt"), "TRAMCAN1|" + soHoaDon + "|" + soXe +
                "|Nguyễn Văn Bình|Sỏi|10/12/2026 08:00:00|10/12/2026 08:30:00|20,000|5,000|15,000|2|300|14,700|1,000|14,700,000|AN|ghi chú\n");
            return soHoaDon;
        }

        // the grid row of an invoice, or null
        public static DataGridViewRow DongLuoi(Form1 f, String soHoaDon)
        {
            // Cell 1 holds the invoice number. SingleOrDefault throws if the number appears twice.
            return ((DataGridView)Tim(f, "dgv")).Rows.Cast<DataGridViewRow>().SingleOrDefault(x => (String)x.Cells[1].Value == soHoaDon);
        }

        // chooses the grid row of an invoice, as a click on it does
        public static void ChonHoaDon(Form1 f, String soHoaDon)
        {
            DataGridView dgv = (DataGridView)Tim(f, "dgv");
            // Null when the invoice is not in the grid; row.Selected then throws.
            DataGridViewRow row = DongLuoi(f, soHoaDon);
            dgv.ClearSelection();
            row.Selected = true;
            // OnCellClick raises CellClick, which fills the form's fields as a real click would.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(dgv, new object[] { new DataGridViewCellEventArgs(1, row.Index) });
        }
    }
}
