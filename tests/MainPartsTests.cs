/*
 * Drives three main-window dialogs the way a user would: each test sets controls fetched by name
 * through Get, runs a handler through Click, then reads the public members the dialog exposes.
 * Controls must be set before OkBtn_Click, because the asserted members are read only after it
 * runs.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Scheduler;
using Xunit;

namespace Scheduler.Tests
{
    // The main window's dialogs, driven through their controls and handlers (not shown).
    public class MainPartsTests : Support
    {
        // frmContainer saves these members to SystemVariables, EnableWorkgroup as "1" or "0".
        [Fact]
        public void WorkgroupSettingsAfterOk()
        {
            // This instance leaves EnableChk as constructed, so EnableWorkgroup 1 below relies on
            // the box starting ticked; DatabaseType index 0 must read back as "SQL Server".
            frmDataBaseConfiguration on = new frmDataBaseConfiguration(true);
            Get<ComboBox>(on, "DatabaseType").SelectedIndex = 0;
            Get<TextBox>(on, "DatabaseName").Text = "tt";
            Get<TextBox>(on, "ServerName").Text = "srv";
            Get<TextBox>(on, "UserName").Text = "u";
            Get<TextBox>(on, "Password").Text = "p";
            Get<TextBox>(on, "PortNumber").Text = "1433";
            Click(on, "OkBtn_Click");
            Assert.Equal(DialogResult.OK, on.DialogResult);
            Assert.Equal(1, on.EnableWorkgroup);
            // Each text field comes back exactly as typed, and the port number stays a string.
            Assert.Equal(new string[] { "SQL Server", "tt", "srv", "u", "p", "1433" },
                new string[] { on.databaseType, on.databaseName, on.serverName, on.userName, on.password, on.portNumber });

            frmDataBaseConfiguration off = new frmDataBaseConfiguration(true);
            // Unticking EnableChk disables ServerName at once, before any OK is clicked.
            Get<CheckBox>(off, "EnableChk").Checked = false;
            Assert.False(Get<TextBox>(off, "ServerName").Enabled);
            Click(off, "OkBtn_Click");
            Assert.Equal(0, off.EnableWorkgroup);
        }

        // File > Export: result is the ticked labels in list order, which customExport writes as columns.
        [Fact]
        public void CsvExportKeepsTickedFieldsInOrder()
        {
            frmCSVExport f = new frmCSVExport(1);
            CheckedListBox list = Get<CheckedListBox>(f, "FieldList");
            // Every item from index 3 on is unticked; if the list opens as Course Code, Course
            // Name, Section Name, moving index 1 up and unticking index 2 leaves Course Name,
            // Course Code, as asserted.
            for (int i = 3; i < list.Items.Count; i++)
            {
                list.SetItemChecked(i, false);
            }
            list.SelectedIndex = 1;                 // Course Name goes first
            Click(f, "UpBtn_Click");
            list.SetItemChecked(2, false);          // Section Name out
            Get<CheckBox>(f, "GroupSimilarChk").Checked = true;
            Click(f, "OkBtn_Click");
            Assert.Equal(DialogResult.OK, f.DialogResult);
            Assert.Equal(new object[] { "Course Name", "Course Code" }, f.result.ToArray());
            // No header control is touched here, so true is the dialog's starting state.
            Assert.True(f.includeHeader);
            Assert.True(f.groupSimilarCourse);
        }

        // Print options: the stored list comes back unchanged on OK, with the three flags given.
        [Fact]
        public void PrintFieldListComesBackAsGiven()
        {
            ArrayList fields = new ArrayList(new string[] { "Room", "Lecturer" });
            // Mode 2 takes the stored field list and three flags, which come back as
            // groupSimilarCourse, pagePerLecturer and showOneMerge; the flag for the hidden
            // PagePerLecturerChk still returns as given.
            frmCSVExport f = new frmCSVExport(2, fields, true, false, true);
            Assert.False(Get<CheckBox>(f, "PagePerLecturerChk").Visible);
            Click(f, "OkBtn_Click");
            Assert.Equal(fields.ToArray(), f.result.ToArray());
            Assert.Equal(new bool[] { true, false, true }, new bool[] { f.groupSimilarCourse, f.pagePerLecturer, f.showOneMerge });
        }

        // ExportScheduleToWeb reads exportType[0..7] and takes the prefix "x-" for font size 0.
        [Fact]
        public void WebExportOptionsAfterOk()
        {
            // The first argument comes back as TimeGap.
            frmExportWeb f = new frmExportWeb(90, 10, new ArrayList());
            Get<CheckBox>(f, "Page1").Checked = false;
            Get<CheckBox>(f, "Page4").Checked = true;
            Get<CheckBox>(f, "Page8").Checked = true;
            Get<CheckBox>(f, "Include2").Checked = true;
            Get<RadioButton>(f, "ShortTime").Checked = true;
            Get<RadioButton>(f, "SmallFont").Checked = true;
            Click(f, "OkBtn_Click");
            Assert.Equal(DialogResult.OK, f.DialogResult);
            // Page4 and Page8 land at indices 3 and 7; every other entry comes back false, Page1
            // included once it is unticked.
            Assert.Equal(new object[] { false, false, false, true, false, false, false, true }, f.exportType.ToArray());
            Assert.True(f.SectionName);
            Assert.False(f.TimeStructureFormat);
            Assert.Equal(0, f.fontSize);
            Assert.Equal(1, f.TimeFormat);
            Assert.Equal(90, f.TimeGap);
        }
    }
}
