using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using Scheduler;
using Xunit;

namespace Scheduler.Tests
{
    // The main window's dialogs, driven through their controls and handlers (not shown).
    public class MainPartsTests
    {
        static T Ctl<T>(Form f, string name)
        {
            return (T)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        static void Click(Form f, string handler)
        {
            f.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
        }

        // frmContainer saves these members to SystemVariables, EnableWorkgroup as "1" or "0".
        [Fact]
        public void WorkgroupSettingsAfterOk()
        {
            frmDataBaseConfiguration on = new frmDataBaseConfiguration(true);
            Ctl<ComboBox>(on, "DatabaseType").SelectedIndex = 0;
            Ctl<TextBox>(on, "DatabaseName").Text = "tt";
            Ctl<TextBox>(on, "ServerName").Text = "srv";
            Ctl<TextBox>(on, "UserName").Text = "u";
            Ctl<TextBox>(on, "Password").Text = "p";
            Ctl<TextBox>(on, "PortNumber").Text = "1433";
            Click(on, "OkBtn_Click");
            Assert.Equal(DialogResult.OK, on.DialogResult);
            Assert.Equal(1, on.EnableWorkgroup);
            Assert.Equal(new string[] { "SQL Server", "tt", "srv", "u", "p", "1433" },
                new string[] { on.databaseType, on.databaseName, on.serverName, on.userName, on.password, on.portNumber });

            frmDataBaseConfiguration off = new frmDataBaseConfiguration(true);
            Ctl<CheckBox>(off, "EnableChk").Checked = false;
            Assert.False(Ctl<TextBox>(off, "ServerName").Enabled);
            Click(off, "OkBtn_Click");
            Assert.Equal(0, off.EnableWorkgroup);
        }

        // File > Export: result is the ticked labels in list order, which customExport writes as columns.
        [Fact]
        public void CsvExportKeepsTickedFieldsInOrder()
        {
            frmCSVExport f = new frmCSVExport(1);
            CheckedListBox list = Ctl<CheckedListBox>(f, "FieldList");
            for (int i = 3; i < list.Items.Count; i++)
            {
                list.SetItemChecked(i, false);
            }
            list.SelectedIndex = 1;                 // Course Name goes first
            Click(f, "UpBtn_Click");
            list.SetItemChecked(2, false);          // Section Name out
            Ctl<CheckBox>(f, "GroupSimilarChk").Checked = true;
            Click(f, "OkBtn_Click");
            Assert.Equal(DialogResult.OK, f.DialogResult);
            Assert.Equal(new object[] { "Course Name", "Course Code" }, f.result.ToArray());
            Assert.True(f.includeHeader);
            Assert.True(f.groupSimilarCourse);
        }

        // Print options: the stored list comes back unchanged on OK, with the three flags given.
        [Fact]
        public void PrintFieldListComesBackAsGiven()
        {
            ArrayList fields = new ArrayList(new string[] { "Room", "Lecturer" });
            frmCSVExport f = new frmCSVExport(2, fields, true, false, true);
            Assert.False(Ctl<CheckBox>(f, "PagePerLecturerChk").Visible);
            Click(f, "OkBtn_Click");
            Assert.Equal(fields.ToArray(), f.result.ToArray());
            Assert.Equal(new bool[] { true, false, true }, new bool[] { f.groupSimilarCourse, f.pagePerLecturer, f.showOneMerge });
        }

        // ExportScheduleToWeb reads exportType[0..7] and takes the prefix "x-" for font size 0.
        [Fact]
        public void WebExportOptionsAfterOk()
        {
            frmExportWeb f = new frmExportWeb(90, 10, new ArrayList());
            Ctl<CheckBox>(f, "Page1").Checked = false;
            Ctl<CheckBox>(f, "Page4").Checked = true;
            Ctl<CheckBox>(f, "Page8").Checked = true;
            Ctl<CheckBox>(f, "Include2").Checked = true;
            Ctl<RadioButton>(f, "ShortTime").Checked = true;
            Ctl<RadioButton>(f, "SmallFont").Checked = true;
            Click(f, "OkBtn_Click");
            Assert.Equal(DialogResult.OK, f.DialogResult);
            Assert.Equal(new object[] { false, false, false, true, false, false, false, true }, f.exportType.ToArray());
            Assert.True(f.SectionName);
            Assert.False(f.TimeStructureFormat);
            Assert.Equal(0, f.fontSize);
            Assert.Equal(1, f.TimeFormat);
            Assert.Equal(90, f.TimeGap);
        }
    }
}
