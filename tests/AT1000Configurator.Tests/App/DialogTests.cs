/*
 * Drives the AT1000 configurator's main window through each dialog opened from its global panel
 * and checks what each one posts into the profile. Every test loads Default 1 first. Edit
 * registers an answer for the dialog type, clicks the panel button that opens it, and returns the
 * profile afterwards. The answers set controls or grid cells the way a user would, then press
 * Accept or Discard, and the asserts read the resulting ProfileSet tables.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AT1000Configurator.Configuration;
using Jalterex.ModuleConfiguration.AT1000;
using Xunit;
using static AT1000Configurator.Tests.App.MainFormDriver;

namespace AT1000Configurator.Tests.App
{
    /// <summary>
    /// One test a dialog: an edit made in the dialog that the global panel opens is posted into the
    /// profile on Accept (and left out on Discard).
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// Answers the dialog T that the panel button opens, and returns the profile.
        /// </summary>
        static ProfileSet Edit<T>(MainForm form, string button, System.Action<T> answer) where T : Form
        {
            // The answer is registered before the click that opens the dialog, and the profile is
            // read only after the click returns.
            Answer<T>(answer);
            Click(form, button);
            return Profile(form);
        }

        /// <summary>
        /// Runs body on a main window that holds Default 1.
        /// </summary>
        static void RunOnDefault(System.Action<MainForm> body)
        {
            Run(form =>
            {
                // The menu item is clicked before body runs, so every test starts from the same
                // loaded profile.
                Click(form, "toolStripMenuItem1");
                body(form);
            });
        }

        [Fact]
        public void OPlistDiscardLeavesTheProfileAndAcceptPostsTheEdit()
        {
            RunOnDefault(form =>
            {
                // The first pass sets row 0 to 77 and discards, so row 0 must still differ from
                // 77.
                uint first = (uint)Edit<OPlist>(form, "opButton", f =>
                {
                    Get<DataGridView>(f, "opListDataGridView")[0, 0].Value = 77u;
                    Click(f, "discardBtn");
                }).OP.Rows[0][0];
                Assert.NotEqual(77u, first);
                object shown = null;
                ProfileSet profile = Edit<OPlist>(form, "opButton", f =>
                {
                    DataGridView grid = Get<DataGridView>(f, "opListDataGridView");
                    grid[0, 0].Value = 77u;
                    grid[0, 1].Value = 5u;
                    // Text that is no code is reset to 0.
                    grid.Focus();
                    grid.CurrentCell = grid[0, 1];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = "abc";
                    // Enter is sent through ProcessDialogKey to commit the edit as a key press
                    // would. The typed "abc" then shows as "0", and row 1 posts 0u, not the 5u set
                    // before it.
                    Call<bool>(grid, "ProcessDialogKey", Keys.Enter);
                    shown = grid[0, 1].EditedFormattedValue;
                    Click(f, "acceptBtn");
                });
                Assert.Equal(77u, profile.OP.Rows[0][0]);
                Assert.Equal(0u, profile.OP.Rows[1][0]);
                Assert.Equal("0", shown);
                // The OP table still has its 200 rows; neither edit adds or drops one.
                Assert.Equal(200, profile.OP.Rows.Count);
            });
        }

        [Fact]
        public void MatrixFormPostsItsEntriesWithoutCommas()
        {
            RunOnDefault(form =>
            {
                ProfileSet profile = Edit<MatrixForm>(form, "profileButton", f =>
                {
                    // Entry 3 is typed as "4,9", and the posted row must hold "49" with the comma
                    // left out.
                    Get<TextBox[]>(f, "matrixTextBoxes")[3].Text = "4,9";
                    Click(f, "acceptBtn");
                });
                Assert.Equal("49", profile.PCMatrix.Rows[3][0]);
            });
        }

        [Fact]
        public void IOEventsFormPostsTheModeOfADoubleEventAndTheStateOfASingleOne()
        {
            RunOnDefault(form =>
            {
                ProfileSet profile = Edit<IOEventsForm>(form, "ioButton", f =>
                {
                    Control[] rows = Get<FlowLayoutPanel>(f, "eventsPanel").Controls.Cast<Control>().ToArray();
                    // Row 0 posts Select 3 once thirdRB is checked. Row 2 posts Select 1, with
                    // Level 42 and Delta 45 from its boxes.
                    Get<CheckBox>(rows[0], "enableCB").Checked = true;
                    Get<RadioButton>(rows[0], "thirdRB").Checked = true;
                    Get<CheckBox>(rows[2], "enableCB").Checked = true;
                    Get<TextBox>(rows[2], "levelTB").Text = "42";
                    TextBox delta = Get<TextBox>(rows[2], "deltaTB");
                    // Delta is entered as keystrokes at the end of its box rather than by setting
                    // Text; the posted Delta must come out as 45.
                    delta.SelectionStart = delta.TextLength;
                    Type(delta, "45");
                    Click(f, "acceptBtn");
                });
                Assert.Equal(45, profile.IOevent.Rows[2]["Delta"]);
                // A level box hidden by the constructor stays hidden through a mode change.
                IOeventDouble noLevel = new IOeventDouble("a", "b", "c", 0, 1, 0, 0, 10, false, true, true);
                // Checking thirdRB and then firstRB changes the mode twice. Afterwards levelTB
                // must be hidden and deltaTB shown.
                Get<RadioButton>(noLevel, "thirdRB").Checked = true;
                Get<RadioButton>(noLevel, "firstRB").Checked = true;
                Assert.Equal(new[] { false, true }, new[] { Get<TextBox>(noLevel, "levelTB").Visible, Get<TextBox>(noLevel, "deltaTB").Visible });
                Assert.Equal(15, profile.IOevent.Rows.Count);
                Assert.Equal((byte)3, profile.IOevent.Rows[0]["Select"]);
                Assert.Equal((byte)1, profile.IOevent.Rows[2]["Select"]);
                Assert.Equal(42, profile.IOevent.Rows[2]["Level"]);
            });
        }

        [Fact]
        public void GeofencingFormPostsBorderAndZones()
        {
            RunOnDefault(form =>
            {
                ProfileSet profile = Edit<GeofencingForm>(form, "geoZoneButton", f =>
                {
                    Get<NumericUpDown>(f, "borderNumericUpDown").Value = 250;
                    // Grid cell column 1, row 3 is read back as the X of GeofencingZone row 3,
                    // compared to three decimal places.
                    Get<DataGridView>(f, "zonesDataGridView")[1, 3].Value = 45.5;
                    Click(f, "acceptBtn");
                });
                // FrameBorderSize holds a uint, so the check uses 250u, though the NumericUpDown
                // was given the decimal 250.
                Assert.Equal(250u, profile.Geofence.Rows[0]["FrameBorderSize"]);
                Assert.Equal(10, profile.GeofencingZone.Rows.Count);
                Assert.Equal(45.5, (double)profile.GeofencingZone.Rows[3]["X"], 3);
            });
        }

        [Fact]
        public void MovementSensorFormPostsIntoTheColumnsItWasReadFrom()
        {
            RunOnDefault(form =>
            {
                ProfileSet profile = Edit<MovementSensorForm>(form, "msButton", f =>
                {
                    // Unchecking the box posts "0" into Enabled. The three value boxes go in order
                    // into ScanTimer, MSmask and MovStateTimer, each as a uint.
                    Get<CheckBox>(f, "enabledCheckBox").Checked = false;
                    NumericUpDown[] values = Get<NumericUpDown[]>(f, "valueNumericUpDowns");
                    values[0].Value = 11;
                    values[1].Value = 22;
                    values[2].Value = 33;
                    Click(f, "acceptBtn");
                });
                DataRow row = profile.MovementSensor.Rows[0];
                Assert.Equal("0", row["Enabled"].ToString());
                Assert.Equal(new object[] { 11u, 22u, 33u }, new[] { row["ScanTimer"], row["MSmask"], row["MovStateTimer"] });
            });
        }

        [Fact]
        public void AuthorizedPhonesFormPostsAnAddedNumber()
        {
            RunOnDefault(form =>
            {
                // The count taken before the edit lets the assert skip the numbers the profile
                // already held and compare only the added ones.
                int before = Profile(form).PhoneNumber.Rows.Count;
                ProfileSet profile = Edit<AuthorizedPhonesForm>(form, "authPhoneButton", f =>
                {
                    // As a user types: into the new row, Return, the next number, Return, then Accept.
                    DataGridView grid = Get<DataGridView>(f, "phonesDataGridView");
                    grid.Focus();
                    grid.CurrentCell = grid[0, grid.NewRowIndex];
                    foreach (string number in new[] { "+38640123456", "+38641987654" })
                    {
                        // Each pass edits the current new row; the Enter that follows commits that
                        // number before the next one is typed.
                        grid.BeginEdit(true);
                        grid.EditingControl.Text = number;
                        Call<bool>(grid, "ProcessDialogKey", Keys.Enter);
                    }
                    Get<Button>(f, "acceptBtn").Focus();
                    Click(f, "acceptBtn");
                });
                Assert.Equal(new object[] { "+38640123456", "+38641987654" },
                    profile.PhoneNumber.Rows.Cast<DataRow>().Skip(before).Select(r => r["PhoneNo"]));
            });
        }
    }
}
