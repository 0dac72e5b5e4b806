using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using NUnit.Framework;

namespace hadeeth.Tests
{
    /// <summary>
    /// Each test runs in a new temporary folder that holds a fresh 0Tasshilnnn.mdb made from the
    /// repo's SQL file, since the forms' Data Source is relative to the current folder.
    /// </summary>
    public abstract class FormTest
    {
        protected List<string> messages = new List<string>();
        private string home, folder;

        [SetUp]
        public void MakeDatabase()
        {
            home = Environment.CurrentDirectory;
            folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            Environment.CurrentDirectory = folder;
            Sql(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../db/0Tasshilnnn.sql")));
            search.mystring = "";
            messages.Clear();
        }

        [TearDown]
        public void RemoveDatabase()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            Environment.CurrentDirectory = home;
            Directory.Delete(folder, true);
        }

        /// <summary>Runs SQL on the test's database and returns the first column of the first row.</summary>
        protected static object Sql(string text)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=0Tasshilnnn.mdb"))
            {
                connection.Open();
                return new SqliteCommand(text, connection).ExecuteScalar();
            }
        }

        protected static T Get<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        protected static string Text(Form form, string name)
        {
            return form.Controls.Find(name, true)[0].Text;
        }

        protected static void Click(Form form, string name)
        {
            Get<Button>(form, name).PerformClick();
        }

        protected static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        protected static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>Raises KeyPress on a box and tells whether the key was swallowed.</summary>
        protected static bool Key(Control box, char key)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(key);
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { e });
            return e.Handled;
        }

        /// <summary>
        /// Runs act while a timer answers the modal windows that it opens: a message box has its
        /// text recorded in messages; any other window is handed to onDialog first. Each is then
        /// closed with OK.
        /// </summary>
        protected void Modal(Action act, Action<Form> onDialog = null)
        {
            HashSet<Form> seen = new HashSet<Form>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                List<Form> open = Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !seen.Contains(f)).ToList();
                List<Form> boxes = open.Where(f => f.GetType().Name == "MessageBoxForm").ToList();
                // A window waits while a message box that it opened is still up.
                foreach (Form form in boxes.Count > 0 ? boxes : open)
                {
                    seen.Add(form);
                    if (boxes.Count > 0)
                        messages.Add((string)Field(form, "msgbox_text"));
                    else if (onDialog != null)
                        onDialog(form);
                    form.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            try
            {
                act();
            }
            finally
            {
                timer.Dispose();
            }
        }

        protected newhadeeth Open()
        {
            newhadeeth form = new newhadeeth();
            Modal(form.Show);
            return form;
        }
    }
}
