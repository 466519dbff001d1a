using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using Scheduler;
using Xunit;

namespace Scheduler.Tests
{
    public class DialogTests
    {
        // The dialogs are driven as their callers see them: controls set, then the OK handler.
        static object Control(object form, string name)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (f != null) return f.GetValue(form);
            }
            throw new ArgumentException(name);
        }

        static void Click(object form, string handler)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
                if (m != null) { m.Invoke(form, new object[] { null, EventArgs.Empty }); return; }
            }
            throw new ArgumentException(handler);
        }

        // Closes the message box a refused OK shows, and counts it.
        static int ClickDismissingMessages(Form form, string handler)
        {
            int shown = 0;
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f != form && f.GetType().Name.Contains("MessageBox")) { shown++; f.Close(); break; }
                }
            };
            timer.Start();
            Click(form, handler);
            timer.Stop();
            return shown;
        }

        [Fact]
        public void InputBoxGivesTheTypedNumber()
        {
            // frmSchedule.20: the class size of a group, read with Convert.ToInt32.
            frmInputBox form = new frmInputBox("Enter the Class Size", "", "Change Class Size in Group", true, true, "");
            ((TextBox)Control(form, "InputTxt")).Text = "35";
            Click(form, "OkBtn_Click");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(35, Convert.ToInt32(form.inputResult));
        }

        [Theory]
        [InlineData("")]        // mandatory box left empty
        [InlineData("abc")]     // not a number
        [InlineData("0")]       // not above 0
        public void InputBoxRefusesABadNumber(string text)
        {
            frmInputBox form = new frmInputBox("Enter the number of sections", "", "Add multiple sections", true, true, "");
            ((TextBox)Control(form, "InputTxt")).Text = text;
            Assert.Equal(1, ClickDismissingMessages(form, "OkBtn_Click"));
            Assert.NotEqual(DialogResult.OK, form.DialogResult);
            Assert.Null(form.inputResult);
        }

        [Fact]
        public void OptionalInputBoxAcceptsEmptyText()
        {
            // frmCourseManagement: "Leave blank for auto assign".
            frmInputBox form = new frmInputBox("Enter the section name with # to be replaced by number.",
                " Example: Class # (Leave blank for auto assign)", "Add multiple sections", false, false, "");
            Click(form, "OkBtn_Click");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal("", form.inputResult);
        }

        class FewForm : frmSelectFew
        {
            public FewForm() { AddItem("R1", false); AddItem("R2", true); AddItem("R3", false); }
            public ArrayList Selected { get { return selectedItems; } }
            public ArrayList Unselected { get { return unselectedItems; } }
        }

        [Fact]
        public void SelectFewHandsBackBothListsAfterMoves()
        {
            // frmSchedule.20 hides the selected keys and shows the unselected ones.
            FewForm form = new FewForm();
            ListBox shown = (ListBox)Control(form, "ShownList");
            ListBox hidden = (ListBox)Control(form, "HiddenList");
            shown.SetSelected(shown.Items.IndexOf("R3"), true);
            Click(form, "MoveRightBtn_Click");
            hidden.SetSelected(hidden.Items.IndexOf("R2"), true);
            Click(form, "MoveLeftBtn_Click");
            Click(form, "OkBtn_Click");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(new object[] { "R3" }, form.Selected.ToArray());
            Assert.Equal(new object[] { "R1", "R2" }, form.Unselected.ToArray());

            Click(form, "MoveAllRightBtn_Click");
            Click(form, "OkBtn_Click");
            Assert.Equal(3, form.Selected.Count);
            Assert.Empty(form.Unselected);
        }

        [Fact]
        public void GenerateScheduleGivesAttemptsOrMinusOne()
        {
            // frmSchedule.14: -1 means the attempts set in the timetable.
            frmGenerateSchedule form = new frmGenerateSchedule();
            Click(form, "OkBtn_Click");
            Assert.Equal(-1, form.generateQuality);

            ((RadioButton)Control(form, "AttemptsRadio")).Checked = true;
            ((NumericUpDown)Control(form, "AttemptsNum")).Value = 25;
            Click(form, "OkBtn_Click");
            Assert.Equal(25, form.generateQuality);
        }

        [Fact]
        public void MergeTimetableOptionsFollowTheirBoxes()
        {
            frmMergeTimetable form = new frmMergeTimetable();
            ((CheckBox)Control(form, "AllowClashChk")).Checked = true;
            ((CheckBox)Control(form, "SynchronizeChk")).Checked = true;
            Click(form, "OkBtn_Click");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.True(form.allowClash && form.synchronizeWhenComplete);
            Assert.False(form.mergeNonEmpty || form.ignoreCapacityConstraint || form.ignoreRoomType || form.spanBreak);
        }
    }
}
