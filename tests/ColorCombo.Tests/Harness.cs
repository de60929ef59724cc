using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ColorCombo.Properties;
using NUnit.Framework;

namespace ColorCombo.Tests
{
    /// <summary>
    /// Reaches Form1's private members by reflection, pumps the message queue so that background
    /// workers complete, and answers modal dialogs. Every test starts from the settings' defaults.
    /// </summary>
    public abstract class Harness
    {
        protected static readonly string Dir = Path.GetDirectoryName(typeof(Form1).Assembly.Location);
        internal Settings MySettings = Settings.Default;
        protected Form1 form;

        [SetUp]
        public void ResetSettings()
        {
            MySettings.Reset();
            MySettings.UpgradeSettings = false;
            MySettings.IconSetPath = Dir + "/images/set1/";
        }

        [TearDown]
        public void CloseForm()
        {
            if (form == null) return;
            Set("systemShutdown", true);
            foreach (var name in new[] { "BWgetWeatherData", "BWcheckForInternetConnection", "backgroundWorker1" })
            {
                var worker = Get<System.ComponentModel.BackgroundWorker>(name);
                Pump(() => !worker.IsBusy);
            }
            form.Dispose();
            form = null;
        }

        protected static object Call(object target, string method, params object[] args)
        {
            var info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            try
            {
                return info.Invoke(target, args.Length == 0 && info.GetParameters().Length == 2 ? new object[] { null, EventArgs.Empty } : args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        protected static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        protected void Set(string name, object value)
        {
            typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, value);
        }

        protected T Get<T>(string name)
        {
            return Field<T>(form, name);
        }

        protected string Text(string label)
        {
            return Get<Control>(label).Text;
        }

        /// <summary>Handles queued messages until the condition holds, at most the given seconds.</summary>
        protected static bool Pump(Func<bool> until, double seconds = 20)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (until()) return true;
                Thread.Sleep(20);
            }
            return until();
        }

        /// <summary>
        /// Runs the action; each modal form that appears meanwhile is handed to answer, which
        /// closes it and returns true, or returns false to be asked again. Returns the titles of
        /// the modal forms answered, in order.
        /// </summary>
        protected static string[] Answering(Action action, Func<Form, bool> answer)
        {
            var seen = new System.Collections.Generic.List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (var modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    if (answer(modal)) seen.Add(modal.Text);
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return seen.ToArray();
        }

        protected static bool Close(Form dialog)
        {
            dialog.Close();
            return true;
        }

        protected static T Child<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>A new main window, before Load, once its connection check has ended.</summary>
        protected Form1 NewForm()
        {
            form = new Form1();
            var check = Get<System.ComponentModel.BackgroundWorker>("BWcheckForInternetConnection");
            Pump(() => !check.IsBusy);
            return form;
        }

        protected string DataSave
        {
            get { return Get<string>("dataSave"); }
        }
    }
}
