// Stand-in for the part of the host that Mono lacks: .NET on Windows raises SerialPort.DataReceived as bytes
// arrive, Mono never does. SerialHost loads canmi.exe from its own folder, and about every 100 ms raises the
// DataReceived event of each open SerialPort field of the open forms that has bytes waiting, so that canmi's
// own handlers run; then it runs canmi's Main. stubs/standins.sh builds it beside canmi.exe.
// Usage: stubs/standins.sh mono src/bin/Debug/net48/SerialHost.exe
using System;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

static class SerialHost
{
    [STAThread]
    static void Main()
    {
        Assembly canmi = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "canmi.exe"));
        MethodInfo onDataReceived = typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.Instance | BindingFlags.NonPublic,
            null, new Type[] { typeof(SerialDataReceivedEventArgs) }, null);
        ConstructorInfo taoSuKien = typeof(SerialDataReceivedEventArgs).GetConstructor(
            BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(SerialData) }, null);

        Thread theoDoi = new Thread(() =>
        {
            while (true)
            {
                Thread.Sleep(100);
                try
                {
                    Form[] cacForm = new Form[Application.OpenForms.Count];
                    ((System.Collections.ICollection)Application.OpenForms).CopyTo(cacForm, 0);
                    foreach (Form form in cacForm)
                    {
                        foreach (FieldInfo truong in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                        {
                            SerialPort cong = truong.GetValue(form) as SerialPort;
                            if (cong != null && cong.IsOpen && cong.BytesToRead > 0)
                            {
                                onDataReceived.Invoke(cong, new object[] { taoSuKien.Invoke(new object[] { SerialData.Chars }) });
                            }
                        }
                    }
                }
                catch { }
            }
        });
        theoDoi.IsBackground = true;
        theoDoi.Start();

        canmi.EntryPoint.Invoke(null, null);
    }
}
