/*
 * Gives the tests one UI thread and reflection access to private members of forms. The static
 * constructor starts an STA thread that runs a message loop around a hidden host form, and every
 * Run call marshals work onto it through Invoke. MainFixture builds the main window once on that
 * thread and starts the registration stub. When the run ends, it restores the INI and deletes the
 * registration file and logs. MainCollection shares the fixture with every class in the "main"
 * collection, so those classes also do not run in parallel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GarbeLia;
using Xunit;

namespace GarbeLia.Tests
{
    /// <summary>
    /// 所有窗体都在一个带消息循环的界面线程上创建和操作
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Invoke needs a control whose handle lives on the UI thread; this form serves only that
        /// purpose.
        /// </summary>
        private static Form host;

        static Ui()
        {
            ManualResetEvent ready = new ManualResetEvent(false);
            Form form = null;
            Thread thread = new Thread(() =>
            {
                form = new Form();
                // Reading Handle creates the window handle on this thread before the constructor
                // is released, so Invoke from other threads works.
                IntPtr handle = form.Handle;
                ready.Set();
                // Application.Run without a form keeps the loop alive for the life of the process;
                // the thread is a background thread, so it does not hold the run open.
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            host = form;
        }

        public static void Run(Action action)
        {
            host.Invoke(action);
        }

        public static T Run<T>(Func<T> func)
        {
            return (T)host.Invoke(func);
        }

        /// <summary>
        /// 在界面线程上运行，关闭期间弹出的消息框，返回消息框个数；dialog操作弹出的模式窗体
        /// </summary>
        public static int Boxes(Action action, Action<Form> dialog = null)
        {
            // count is touched only on the UI thread, so it needs no lock.
            int count = 0;
            Run(() =>
            {
                // A WinForms timer ticks on the UI thread even while action is blocked in a modal
                // dialog or message box, because the modal loop keeps pumping messages.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // Message boxes are recognised by the type name of their form.
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            count++;
                            f.Close();
                        }
                        else if (dialog != null && f.Modal)
                        {
                            // dialog is cleared before it runs, so a later tick, or a dialog that
                            // drive opens itself, is not driven a second time.
                            Action<Form> drive = dialog;
                            dialog = null;
                            drive(f);
                        }
                    }
                };
                timer.Start();
                // The timer is disposed even when action throws, so no ticks reach later tests.
                try { action(); }
                finally { timer.Dispose(); }
            });
            return count;
        }

        public static T Get<T>(object obj, string name)
        {
            // Finds instance or static fields of any visibility; a wrong name makes GetField
            // return null, and the call then throws.
            return (T)obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obj);
        }

        public static object Call(object obj, string name, params object[] args)
        {
            try
            {
                return obj.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(obj, args);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the handler's own exception so assertions see it rather than the
                // reflection wrapper.
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// 调用窗体或按钮的单击事件处理
        /// </summary>
        public static void Click(object obj, string handler)
        {
            // Handlers take a sender and EventArgs; the sender passed is null.
            Call(obj, handler, null, EventArgs.Empty);
        }
    }

    /// <summary>
    /// 启动一次主窗体（从不关闭），结束时恢复INI并删除注册文件和日志
    /// </summary>
    public class MainFixture : IDisposable
    {
        public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly string IniPath = Path.Combine(Dir, "WmsRegServerSet.INI");
        /// <summary>
        /// The INI text is captured before any test changes it, and RestoreIni writes it back.
        /// </summary>
        private readonly string iniText = File.ReadAllText(IniPath);
        public FrmMdiMain Main;
        public List<string> StartLog;

        public MainFixture()
        {
            // Deleting the registration file first makes the window start unregistered.
            File.Delete(FrmMdiMain.regName);
            new RegServerStub.RegServer(Path.Combine(Dir, "products.json")).Start(IPAddress.Loopback, 6007);
            Ui.Run(() =>
            {
                Main = new FrmMdiMain();
                Main.Show();
                // timerBar is stopped so the status-bar text changes only when a test asks for it.
                Ui.Get<System.Windows.Forms.Timer>(Main, "timerBar").Enabled = false;
                // StartLog keeps the lines written during startup, before any test adds more.
                StartLog = Log();
            });
        }

        /// <summary>
        /// 运行日志列表，最新的在前
        /// </summary>
        public List<string> Log()
        {
            return Ui.Run(() => Ui.Get<ListBox>(Main, "lstRunningInfo").Items.Cast<string>().ToList());
        }

        public void RestoreIni()
        {
            File.WriteAllText(IniPath, iniText);
        }

        public void Dispose()
        {
            Ui.Run(() => Main.Dispose());
            RestoreIni();
            File.Delete(FrmMdiMain.regName);
            if (Directory.Exists(Path.Combine(Dir, "Log"))) Directory.Delete(Path.Combine(Dir, "Log"), true);
        }
    }

    [CollectionDefinition("main")]
    public class MainCollection : ICollectionFixture<MainFixture>
    {
    }
}
