extern alias sched;
using System;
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
    public class Support
    {
        protected static T Get<T>(object f, string name)
        {
            return (T)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        protected static void Set(object f, string name, object value)
        {
            f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, value);
        }

        protected static object Call(object f, string name, params object[] args)
        {
            foreach (MethodInfo m in f.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance))
                if (m.Name == name && m.GetParameters().Length == args.Length)
                    return m.Invoke(f, args);
            throw new MissingMethodException(name);
        }

        protected static object Click(object f, string handler)
        {
            return Call(f, handler, null, EventArgs.Empty);
        }

        // Runs the action answering every message box it shows with this button, as the user would.
        protected static object Answering(string button, Func<object> action)
        {
            Timer t = new Timer();
            t.Interval = 50;
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f.GetType().Name.Contains("MessageBox"))
                        foreach (Control c in f.Controls)
                            if (c is Button && c.Text.Replace("&", "") == button)
                            {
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
