extern alias sched;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using OleDbConnection = sched::System.Data.OleDb.OleDbConnection;
using OleDbCommand = sched::System.Data.OleDb.OleDbCommand;

// The forms share one message loop thread and one database file: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Scheduler.Tests
{
    // What the tests use to reach the forms' own members and handlers, and the database.
    public class Support : IDisposable
    {
        // After each test, the fonts, brushes and graphics that its forms left are freed while
        // nothing draws, not by the finalizer thread while the next test draws (the test host's
        // crashes show libgdiplus's heap corrupted).
        public void Dispose()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        // A private field or method of the form's own type or of a type it derives from.
        static FieldInfo Field(object f, string name)
        {
            for (Type t = f.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (fi != null) return fi;
            }
            throw new MissingFieldException(name);
        }

        protected static T Get<T>(object f, string name)
        {
            return (T)Field(f, name).GetValue(f);
        }

        protected static void Set(object f, string name, object value)
        {
            Field(f, name).SetValue(f, value);
        }

        protected static object Call(object f, string name, params object[] args)
        {
            for (Type t = f.GetType(); t != null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length == args.Length)
                        return m.Invoke(f, args);
            throw new MissingMethodException(name);
        }

        protected static object Click(object f, string handler)
        {
            return Call(f, handler, null, EventArgs.Empty);
        }

        // Runs the action answering every message box it shows with this button, as the user would;
        // the text of each box answered is added to said when one is given.
        protected static object Answering(string button, Func<object> action, List<string> said = null)
        {
            List<Form> seen = new List<Form>();
            Timer t = new Timer();
            t.Interval = 50;
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f.GetType().Name.Contains("MessageBox"))
                        foreach (Control c in f.Controls)
                            if (c is Button && c.Text.Replace("&", "") == button)
                            {
                                if (said != null && !seen.Contains(f)) said.Add(Get<string>(f, "msgbox_text"));
                                seen.Add(f);
                                ((Button)c).PerformClick();
                                return;
                            }
            };
            t.Start();
            try
            {
                return action();
            }
            finally
            {
                t.Stop();
            }
        }

        // Runs the action; the first open form of type T it shows is handed to fill (then closed if
        // still open), as the user would fill and close it. A failure of fill, or no such form shown,
        // is raised once the action is back, so a test can't hang on the dialog.
        protected static object Driving<T>(Action<T> fill, Func<object> action) where T : Form
        {
            Exception failed = null;
            bool shown = false;
            Timer t = new Timer();
            t.Interval = 50;
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f is T && f.Visible)
                    {
                        t.Stop();
                        shown = true;
                        try { fill((T)f); }
                        catch (Exception ex) { failed = ex; }
                        if (f.Visible) f.Close();
                        return;
                    }
            };
            t.Start();
            object result;
            try
            {
                result = action();
            }
            finally
            {
                t.Stop();
            }
            if (failed != null) throw new Exception("in " + typeof(T).Name, failed);
            Assert.True(shown, typeof(T).Name + " not shown");
            return result;
        }

        // Runs open while a timer answers the file dialog it shows (Mono's own dialog form) with
        // this full file name, as the user types it and presses Save or Open.
        protected static void InFileDialog(string file, Action open)
        {
            Timer t = new Timer();
            t.Interval = 50;
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f.GetType().FullName.Contains("CommonDialog") && f.Visible)
                    {
                        foreach (Control c in f.Controls)
                            if (c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle != ComboBoxStyle.DropDownList)
                                c.Text = file;
                        foreach (Control c in f.Controls)
                            if (c is Button && (c.Text == "Save" || c.Text == "Open"))
                                ((Button)c).PerformClick();
                        return;
                    }
            };
            t.Start();
            try { open(); }
            finally { t.Stop(); }
        }

        // A control of the form given a value as the user types it (a NumericUpDown's Value, else Text).
        protected static void Text(Form f, string name, string value)
        {
            Control c = Get<Control>(f, name);
            if (c is NumericUpDown) ((NumericUpDown)c).Value = Convert.ToDecimal(value);
            else c.Text = value;
        }

        // A toolbar's button pressed, through the form's handler of that toolbar.
        protected static object Tool(object f, string toolbar, string handler, int button)
        {
            ToolBar bar = Get<ToolBar>(f, toolbar);
            return Call(f, handler, bar, new ToolBarButtonClickEventArgs(bar.Buttons[button]));
        }

        // The first node of the tree (at any depth) that matches, or of this text.
        protected static TreeNode Node(TreeNodeCollection nodes, Predicate<TreeNode> match)
        {
            foreach (TreeNode n in nodes)
            {
                if (match(n)) return n;
                TreeNode found = Node(n.Nodes, match);
                if (found != null) return found;
            }
            return null;
        }

        protected static TreeNode Node(TreeNodeCollection nodes, string text)
        {
            return Node(nodes, n => n.Text == text);
        }

        // A fresh tag for a test's own data.
        protected static string Tag()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        // The main window behind the licence check, disposed after the test.
        protected static void Run(Action<frmContainer> test)
        {
            frmContainer main = ContainerTests.OpenContainer();
            try
            {
                test(main);
            }
            finally
            {
                main.Dispose();
            }
        }

        protected static object Db(string sql, params object[] values)
        {
            OleDbConnection conn = new OleDbConnection((string)new AppSettingsReader().GetValue("oleDbConnection1.ConnectionString", typeof(string)));
            OleDbCommand cmd = new OleDbCommand(sql, conn);
            foreach (object v in values)
                cmd.Parameters.AddWithValue("?", v);
            conn.Open();
            object result = cmd.ExecuteScalar();
            conn.Close();
            return result;
        }

    }
}
