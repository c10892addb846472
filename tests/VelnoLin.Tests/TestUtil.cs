/*
 * Helpers shared by the tests. Start opens the main window with the meter file named in the
 * GLOSSMETER_DEVICE environment variable and processes messages on the test thread until the
 * window is ready. Close disposes it and drains both HCMsgQueue queues, which are static and
 * outlive each form. Field and Call reach private members by reflection, and Modal closes modal
 * windows and collects their text. Test parallelization is turned off for the assembly because the
 * tests share these queues, the environment variable and the UI thread.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using VelnoLin.QueueList;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VelnoLin.Tests
{
    // 测试辅助：按程序方式启动主窗口并在本线程处理消息
    static class TestUtil
    {
        /// <summary>
        /// Runs once before any helper is used. The non-public SetupInformationNoCopy object is
        /// changed directly so the current domain sees the new base. TrimEnd followed by one '/'
        /// leaves exactly one trailing slash.
        /// </summary>
        static TestUtil()
        {
            // xunit's AppDomain base has no trailing '/'; the program's has (ReadIniConfig)
            AppDomainSetup tSetup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(AppDomain.CurrentDomain);
            tSetup.ApplicationBase = tSetup.ApplicationBase.TrimEnd('/') + "/";
        }

        public static MainForm Start(string deviceFile)
        {
            // A null deviceFile removes the variable for the new form.
            Environment.SetEnvironmentVariable("GLOSSMETER_DEVICE", deviceFile);
            MainForm f = new MainForm();
            f.Show();
            // Show returns before initialisation finishes. The loop waits for m_bIsWndInitFlag for
            // up to 5 s, and with a device file it waits up to 10 s more for the limits.
            Pump(() => f.m_bIsWndInitFlag);
            if (deviceFile != null)
                Assert.True(Pump(() => f.m_tLimitModeCfg.m_cSelectAngle != 0, 10000), "the meter's limits were not read");
            return f;
        }

        /// <summary>
        /// Processes queued messages and sleeps about 5 ms between checks. It returns a final
        /// cond(), so a timeout yields false instead of throwing.
        /// </summary>
        public static bool Pump(Func<bool> cond, int ms = 5000)
        {
            DateTime tEnd = DateTime.Now.AddMilliseconds(ms);
            while (!cond() && DateTime.Now < tEnd)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return cond();
        }

        public static void Close(MainForm f)
        {
            f.Close();
            f.Dispose();
            QUERY_NODE tQuery = new QUERY_NODE(64);
            RESPONSE_NODE tResponse = new RESPONSE_NODE(128);
            // Both loops run until the queue reports empty.
            while (HCMsgQueue.GetNodeFromQueryQueue(ref tQuery)) { }
            while (HCMsgQueue.GetNodeFromResponseQueue(ref tResponse)) { }
        }

        public static T Field<T>(object o, string name)
        {
            // Walks up the base types because GetField with NonPublic does not return private
            // fields declared in a base class.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (fi != null)
                    return (T)fi.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static object Call(object o, string method, params object[] args)
        {
            // Picks the first method with this name and argument count, so among same-count
            // overloads the first one found wins. First throws when nothing matches.
            MethodInfo mi = o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .First(m => m.Name == method && m.GetParameters().Length == args.Length);
            return mi.Invoke(o, args);
        }

        public static string DeviceFile(string text)
        {
            // GetTempFileName creates the file, and WriteAllText then overwrites it with text.
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            return path;
        }

        // 运行 act；其间打开的模态窗口由定时器关闭，返回其文字
        public static string Modal(Action act)
        {
            // Collects the text of every modal window closed while act runs; it stays "" if none
            // opened.
            string sText = "";
            System.Windows.Forms.Timer tTimer = new System.Windows.Forms.Timer();
            tTimer.Interval = 300;
            tTimer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    sText += Text(f);
                    f.Close();
                }
            };
            tTimer.Start();
            try
            {
                act();
            }
            finally
            {
                tTimer.Dispose();
            }
            return sText;
        }

        static string Text(Control c)
        {
            FieldInfo fi = c.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            // Appends the control's Text, its private msgbox_text when that field exists, and then
            // the text of all descendants recursively, each followed by a space.
            string sText = c.Text + " " + (fi != null ? fi.GetValue(c) : "") + " ";
            foreach (Control child in c.Controls)
                sText += Text(child);
            return sText;
        }
    }
}
