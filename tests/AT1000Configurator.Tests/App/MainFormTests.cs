/*
 * Exercises the main window end to end: each test opens MainForm through MainFormDriver.Run on the
 * UI thread and clicks its toolbar items, menu items and buttons, found by their field names.
 * Tests queue answers to modal dialogs with Answer or AnswerFile before the click that shows them.
 * They then check the status bar, the form's ProfileSet or what the device sent back. Device
 * commands finish in the background, so tests that talk to the device call WaitIdle before
 * asserting. The GpsSerialPort singleton is shared by every test, and Run reselects the default
 * port each time the list holds it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using AT1000Configurator.Common;
using AT1000Configurator.Configuration;
using AT1000Configurator.Configuration.ControlsEx;
using AT1000Configurator.Protocol;
using AT1000Configurator.Tests.Protocol;
using Jalterex.ModuleConfiguration.AT1000;
using Xunit;
using static AT1000Configurator.Tests.App.MainFormDriver;

namespace AT1000Configurator.Tests.App
{
    /// <summary>
    /// One test a job of the main window.
    /// </summary>
    public class MainFormTests
    {
        /// <summary>
        /// Reads the text from the application's own resources, so assertions compare with exactly
        /// what the form shows; ResourceManager.GetString gives null for a name it does not know.
        /// </summary>
        static string Text(string name)
        {
            return new ResourceManager("AT1000Configurator.Properties.Resources", typeof(MainForm).Assembly).GetString(name);
        }

        /// <summary>
        /// A fresh GUID per call gives each test its own XML path under the temp folder, so runs
        /// never read each other's files.
        /// </summary>
        static string TempFile()
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
        }

        /// <summary>
        /// The device profile editor is nested two levels down: the form's
        /// deviceProfileUserControl1 field holds a control whose deviceProfileDataUserControl1
        /// field is the panel with MinPeriod and SendPeriod.
        /// </summary>
        static DeviceProfileDataUserControl DevicePanel(MainForm form)
        {
            return Get<DeviceProfileDataUserControl>(Get<object>(form, "deviceProfileUserControl1"), "deviceProfileDataUserControl1");
        }

        static void WaitIdle(MainForm form)
        {
            // A device command counts as finished once the toolbar is enabled again and the port
            // no longer reports busy; WaitFor pumps messages meanwhile, so replies marshalled to
            // the UI thread can run, and it throws TimeoutException after 30 s.
            WaitFor(() => Get<ToolStrip>(form, "toolStrip1").Enabled && !GpsSerialPort.Instance.IsBusy);
        }

        [Fact]
        public void Job01_StartOpensTheWindowTitledSizedAndPlacedWithThePortList()
        {
            Run(form =>
            {
                Assert.EndsWith("Ver 1.1.2.0", form.Text);
                Assert.Equal(new Size(733, 502), form.Size);
                Assert.Equal(new Point(100, 100), form.Location);
                // Port comes from the AT1000_PORT environment variable; the list must hold it
                // straight after startup, with no rescan.
                Assert.Contains(Port, Get<ToolStripComboBox>(form, "comPortComboBox").Items.Cast<string>());
            });
        }

        [Fact]
        public void Job02_RescanListsTheDevicePortAndChoosingItSetsTheSerialPort()
        {
            // StandIn starts a second device with default options after the form has built its
            // port list, so that port must be missing until a rescan.
            Run(form => StandIn("", port =>
            {
                ToolStripComboBox ports = Get<ToolStripComboBox>(form, "comPortComboBox");
                Assert.DoesNotContain(port, ports.Items.Cast<string>());
                Click(form, "rescanComToolStripButton");
                Assert.Contains(port, ports.Items.Cast<string>());
                // Choosing the item must reach GpsSerialPort.Instance.PortName, the name later
                // device commands use.
                ports.SelectedItem = port;
                Assert.Equal(port, GpsSerialPort.Instance.PortName);
            }));
        }

        [Fact]
        public void Job03_DefaultLoadsIntoBothPanels()
        {
            Run(form =>
            {
                Click(form, "toolStripMenuItem2");
                // The expected values come from BuildManufacturerProfile(2), so the menu item and
                // this call must agree on the GPRS APN and the first row of ProfileData.
                ProfileSet expected = DefaultProfileBuilder.BuildManufacturerProfile(2);
                Assert.Equal(expected.Tables["Gprs"].Rows[0]["Apn"].ToString(), Box(form, "GprsApn").Text);
                Assert.Equal(expected.Tables["ProfileData"].Rows[0]["MinPeriod"], DevicePanel(form).MinPeriod);
                Assert.True(Get<ToolStripButton>(form, "writeToFlashStripButton").Enabled);
            });
        }

        [Fact]
        public void Job04_LoadFileTakesThisVersionAndRefusesAnother()
        {
            // Builds a profile file from BuildManufacturerProfile(1), stamped with the given
            // version and APN, and returns its new temp path.
            Func<string, string, string> write = (version, apn) =>
            {
                ProfileSet profile = DefaultProfileBuilder.BuildManufacturerProfile(1);
                // Rows.Add with one value fills the first column of Parameters, the version column
                // that Job05 reads back.
                profile.Tables["Parameters"].Rows.Add(version);
                profile.Tables["Gprs"].Rows[0]["Apn"] = apn;
                string path = TempFile();
                profile.WriteXml(path);
                return path;
            };
            // One file carries the version the window title shows; the other carries an older one.
            string good = write("1.1.2.0", "loaded.apn"), other = write("1.0.9.0", "other.apn");
            Run(form =>
            {
                AnswerFile(good);
                Click(form, "loadFromFileStripButton");
                Assert.Equal("loaded.apn", Box(form, "GprsApn").Text);
                AnswerFile(other);
                Click(form, "loadFromFileStripButton");
                // A refused load reports the file's version through the WrongVersionLoadedProfile
                // text and leaves the profile from the good file in place, as the next assertion
                // checks.
                Assert.Equal(string.Format(Text("WrongVersionLoadedProfile"), "1.0.9.0"), Status(form));
                Assert.Equal("loaded.apn", Profile(form).Tables["Gprs"].Rows[0]["Apn"]);
            });
        }

        [Fact]
        public void Job05_SaveFileStampsTheVersionAndLoadsBackEqual()
        {
            string path = TempFile();
            Run(form =>
            {
                // Starts from the profile that toolStripMenuItem1 loads, as several tests below
                // do.
                Click(form, "toolStripMenuItem1");
                // Only the text box is changed, so the save must gather panel values into the
                // profile before writing.
                Box(form, "GprsApn").Text = "saved.apn";
                AnswerFile(path);
                Click(form, "saveToFileStripButton");
                Assert.Equal(Text("ProfileSaved"), Status(form));
                // The copy is taken after saving, so it already holds the stamped version;
                // CompareProfile, a private method invoked by reflection, must then find the
                // reloaded profile equal to it.
                ProfileSet saved = (ProfileSet)Profile(form).Copy();
                AnswerFile(path);
                Click(form, "loadFromFileStripButton");
                Assert.Equal(Text("ProfileLoaded"), Status(form));
                Assert.Equal("1.1.2.0", Profile(form).Tables["Parameters"].Rows[0]["Version"]);
                Assert.Equal("saved.apn", Profile(form).Tables["Gprs"].Rows[0]["Apn"]);
                Assert.True(Call<bool>(form, "CompareProfile", saved));
            });
        }

        [Fact]
        public void Job06_ReadFromFlashFillsThePanelsAndTheBatteryLevel()
        {
            Run(form =>
            {
                Click(form, "readFromFlashStripButton");
                WaitIdle(form);
                Assert.Equal(Text("ProfileReceived"), Status(form));
                // The expectations come from the profile the port last read, not from fixed
                // values, so any device content passes.
                ProfileSet read = GpsSerialPort.Instance.LastProfileReadFromFlash;
                Assert.Equal(read.Tables["Gprs"].Rows[0]["Apn"].ToString(), Box(form, "GprsApn").Text);
                Assert.Equal(read.Tables["ProfileData"].Rows[0]["MinPeriod"], DevicePanel(form).MinPeriod);
                // Reading from flash must also update the battery panel, so its label no longer
                // shows the initial 0%.
                Assert.NotEqual("0%", Get<Label>(Get<object>(form, "batteryUserControl"), "levelLabel").Text);
            });
        }

        [Fact]
        public void Job07_WriteToFlashSendsTheEditReadsItBackAndShowsRefusedMatrixEntries()
        {
            Run(form =>
            {
                Click(form, "toolStripMenuItem1");
                Box(form, "GprsApn").Text = "written.apn";
                Box(form, "SmsPassword").Text = "";
                // Changes the first column of the fourth PCMatrix row, the one entry the matrix
                // form is expected to mark after writing.
                Profile(form).Tables["PCMatrix"].Rows[3][0] = "5";
                bool[] marked = null;
                // A box counts as marked when its background differs from the default window
                // colour; the form is closed so the write can finish.
                Answer<MatrixForm>(f => { marked = Get<TextBox[]>(f, "matrixTextBoxes").Select(b => b.BackColor != SystemColors.Window).ToArray(); f.Close(); });
                Click(form, "writeToFlashStripButton");
                WaitIdle(form);
                Assert.Equal(Text("ProfileValidatedFine"), Status(form));
                // The APN read back after the write must be the edited one, which shows the edit
                // reached the device.
                Assert.Equal("written.apn", GpsSerialPort.Instance.LastProfileReadFromFlash.Tables["Gprs"].Rows[0]["Apn"]);
                Assert.Equal(new[] { false, false, false, true }, marked);
            });
        }

        [Fact]
        public void Job08_GetImeiShowsTheDevicesImei()
        {
            Run(form =>
            {
                // The toolbar button and the menu item must both show the IMEI; an answer is
                // queued in each pass because one Answer handles only the next form shown.
                foreach (string item in new[] { "toolStripButton1", "toolStripMenuItem4" })
                {
                    string imei = null;
                    Answer<IMEIForm>(f => { imei = Get<TextBox>(f, "imeiTextBox").Text; f.Close(); });
                    Click(form, item);
                    WaitIdle(form);
                    Assert.Equal("356938035643809", imei);
                }
            });
        }

        [Fact]
        public void Job09_DeviceStartupIsReported()
        {
            Run(form =>
            {
                Click(form, "startToolStripButton");
                WaitIdle(form);
                // This status text is a literal, not one of the resource strings.
                Assert.Equal("Device started!", Status(form));
            });
        }

        [Fact]
        public void Job10_BatteryLevelFollowsTheDeviceAndResetsAfterConfirmation()
        {
            Run(form =>
            {
                Click(form, "toolStripMenuItem1");
                BatteryUserControl battery = Get<BatteryUserControl>(form, "batteryUserControl");
                Label level = Get<Label>(battery, "levelLabel");
                Click(battery, "button2");
                WaitIdle(form);
                // The test expects each battery query to report one percent less than the one
                // before.
                int first = int.Parse(level.Text.TrimEnd('%'));
                Click(battery, "button2");
                WaitIdle(form);
                Assert.Equal(first - 1 + "%", level.Text);
                // button1 asks for confirmation before resetting, so Yes is queued first; after
                // the reset the label reads 100%.
                Answer(DialogResult.Yes);
                Click(battery, "button1");
                WaitIdle(form);
                Assert.Equal(Text("BatteryResetedSeccsessfuly"), Status(form));
                Assert.Equal("100%", level.Text);
                // With no handler subscribed, both buttons do nothing.
                BatteryUserControl unsubscribed = new BatteryUserControl();
                Click(unsubscribed, "button2");
                // An answer is queued for the confirmation that button1 may show, so the test
                // cannot block on a modal box.
                Answer(DialogResult.Yes);
                Click(unsubscribed, "button1");
            });
        }

        [Fact]
        public void Job11_LogShowsThePortTraffic()
        {
            Run(form =>
            {
                Click(form, "toolStripMenuItem1");
                // A battery query makes traffic for the log to show.
                Click(Get<BatteryUserControl>(form, "batteryUserControl"), "button2");
                WaitIdle(form);
                string[] lines = null;
                Answer<PortLogForm>(f => { lines = Get<TextBox>(f, "historyTextBox").Lines; f.Close(); });
                Click(form, "statusStripButton1");
                // Sent commands appear with "->" and replies with "<-", so one line of each proves
                // both directions were logged.
                Assert.Contains(lines, line => line.Contains("-> .battery_left"));
                Assert.Contains(lines, line => line.Contains("<- Battery left:"));
            });
        }

        [Fact]
        public void Job12_GlobalPanelAndItsDialogsPostIntoTheProfile()
        {
            Run(form =>
            {
                Click(form, "toolStripMenuItem1");
                Box(form, "GprsApn").Text = "panel.apn";
                Box(form, "GPSAqTimeoutTimeout").Text = "321";
                // CollectNewestData is private; calling it copies the panel's boxes into the
                // profile without a save or a write.
                Call<object>(form, "CollectNewestData");
                ProfileSet profile = Profile(form);
                Assert.Equal("panel.apn", profile.Tables["Gprs"].Rows[0]["Apn"]);
                // The timeout is stored as an unsigned integer, so the text "321" must be parsed
                // into 321u, not kept as a string.
                Assert.Equal(321u, profile.Tables["GPSAqTimeout"].Rows[0]["Timeout"]);
                ProfileSet before = (ProfileSet)profile.Copy();
                int opened = 0;
                foreach (string button in new[] { "opButton", "profileButton", "ioButton", "geoZoneButton", "msButton", "authPhoneButton" })
                {
                    // Each dialog is accepted without changes, and the counter shows that all six
                    // buttons opened a form; CompareProfile then confirms that accepting them left
                    // the profile unchanged.
                    Answer<Form>(f => { opened++; Click(f, "acceptBtn"); });
                    Click(form, button);
                }
                Assert.Equal(6, opened);
                Assert.True(Call<bool>(form, "CompareProfile", before));
            });
        }

        [Fact]
        public void Job13_DeviceProfilesSwitchKeepTheirEditsAndTakeWeekTimes()
        {
            Run(form =>
            {
                Click(form, "toolStripMenuItem1");
                object switcher = Get<object>(Get<object>(form, "deviceProfileUserControl1"), "profileSwitcherUserControl1");
                DeviceProfileDataUserControl panel = DevicePanel(form);
                // Switching away from profile 2 must post its edited MinPeriod into the second
                // ProfileData row, and switching back shows the first row's value again.
                Click(switcher, "prof2Btn");
                panel.MinPeriod = 77;
                Click(switcher, "prof1Btn");
                Assert.Equal(77u, Profile(form).Tables["ProfileData"].Rows[1]["MinPeriod"]);
                Assert.Equal(Profile(form).Tables["ProfileData"].Rows[0]["MinPeriod"], panel.MinPeriod);
                // AqWeekTime is kept as comma-separated fields; only the first should change after
                // toggling the first day.
                string before = Profile(form).Tables["ProfileData"].Rows[0]["AqWeekTime"].ToString();
                Answer<WeekTimeForm>(f =>
                {
                    WeekTimeUserControl week = Get<WeekTimeUserControl>(f, "weekTimeUserControl");
                    CheckedListBox days = Get<CheckedListBox>(week, "daysCheckedListBox");
                    DataGridView slots = Get<DataGridView>(week, "timeGridView");
                    // The room of a control is the height of its bounds clipped to its parent's
                    // client area, so a control pushed out of view has none.
                    Func<Control, int> room = c => Rectangle.Intersect(c.Bounds, c.Parent.ClientRectangle).Height;
                    Assert.True(room(days) >= days.ItemHeight, "no room for the week days");
                    Assert.True(room(slots) >= slots.ColumnHeadersHeight + slots.RowTemplate.Height, "no room for the time slots");
                    // Maps the grid's bounds into the week control's coordinates to check that its
                    // right edge, where the scrollbar sits, stays inside the window.
                    Rectangle shown = week.RectangleToClient(slots.Parent.RectangleToScreen(slots.Bounds));
                    Assert.True(shown.Right <= week.ClientSize.Width, "the time slots' scrollbar lies outside the window");
                    days.SetItemChecked(0, !days.GetItemChecked(0));
                    Click(f, "acceptButton");
                });
                // The answer queued above runs on the next form shown after this click.
                Click(panel, "saveButton");
                string after = Profile(form).Tables["ProfileData"].Rows[0]["AqWeekTime"].ToString();
                Assert.NotEqual(before.Split(',')[0], after.Split(',')[0]);
                Assert.Equal(before.Split(',').Skip(1), after.Split(',').Skip(1));
                // Typed: 4 and 5 into the cleared min period (it shows "0"), 1 and 2 after a send period of "0".
                TextBox min = Get<TextBox>(panel, "minPeriodTextBox"), send = Get<TextBox>(panel, "sendPeriodTextBox");
                // Clearing the box leaves it showing "0", as the comment above says; the caret
                // then sits after it.
                min.SelectAll();
                min.SelectedText = "";
                Type(min, "45");
                panel.SendPeriod = 0;
                // The caret is put at the end, so the typed keys follow the "0".
                send.SelectionStart = send.TextLength;
                Type(send, "12");
                Assert.Equal(new[] { 45u, 12u }, new[] { panel.MinPeriod, panel.SendPeriod });
            });
        }

        [Fact]
        public void Job14_FirmwareThatDoesNotFitIsReportedAndEndsTheProgram()
        {
            // StandIn passes "--firmware 1.3" to a second device, and the form is pointed at that
            // device's port.
            StandIn("--firmware 1.3", port => Run(form =>
            {
                Click(form, "rescanComToolStripButton");
                Get<ToolStripComboBox>(form, "comPortComboBox").SelectedItem = port;
                string message = null;
                bool onUiThread = false;
                // Reads the message text from the field msgbox_text of Mono's message box form and
                // records whether it runs on the UI thread, then answers OK.
                Answer<Form>(f => { message = Get<string>(f, "msgbox_text"); onUiThread = !f.InvokeRequired; f.DialogResult = DialogResult.OK; });
                using (PortEvents events = new PortEvents(port))
                {
                    Click(form, "toolStripButton1");
                    // The firmware error ends the program, so the wait is for the form to close or
                    // hide rather than for the toolbar.
                    WaitFor(() => form.IsDisposed || !form.Visible);
                    // Added after the form's handler, these hear ProfileReceived only if it did not throw.
                    events.Wait<ProfileReceivedEventArgs>("ProfileReceived");
                }
                Assert.Equal(string.Format(Text("FirmwareError"), "1.1.3.x"), message);
                // The reply comes from the port, yet the error box must be shown on the UI thread.
                Assert.True(onUiThread);
            }));
        }

        [Fact]
        public void Job14_MissingDeviceAndClosedPortAreReportedInTheStatusBar()
        {
            // With "--no-device" the port opens but no device answers, which must give
            // DeviceNotFoundMsg.
            StandIn("--no-device", port => Run(form =>
            {
                Click(form, "rescanComToolStripButton");
                Get<ToolStripComboBox>(form, "comPortComboBox").SelectedItem = port;
                Click(form, "readFromFlashStripButton");
                WaitIdle(form);
                Assert.Equal(Text("DeviceNotFoundMsg"), Status(form));
                // Setting a port name that does not exist straight on the singleton, bypassing the
                // list, makes the open fail and must give PortNotOpened.
                GpsSerialPort.Instance.PortName = port + "-gone";
                Click(form, "readFromFlashStripButton");
                WaitIdle(form);
                Assert.Equal(Text("PortNotOpened"), Status(form));
            }));
        }

        [Fact]
        public void Job15_UnsavedChangesAreOfferedForSavingOnLoadAndClose()
        {
            Run(form =>
            {
                int offered = 0;
                Click(form, "toolStripMenuItem1");
                // Adding a phone number makes the profile differ from the loaded one, so loading
                // another profile must offer to save first.
                Profile(form).Tables["PhoneNumber"].Rows.Add("+385910000000");
                Answer<Form>(f => { offered++; f.DialogResult = DialogResult.No; });
                Click(form, "toolStripMenuItem2");
                Assert.Equal(1, offered);
                Box(form, "GprsApn").Text = "unsaved.apn";
                // Cancelling the file dialog must leave the edit unsaved and say so in the status
                // bar.
                AnswerFile(null);
                Click(form, "saveToFileStripButton");
                Assert.Equal(Text("ProfileNotSaved"), Status(form));
                Answer<Form>(f => { offered++; f.DialogResult = DialogResult.No; });
                // Closing with the APN edit still unsaved must offer to save a second time; Run's
                // cleanup still unhooks the closed form.
                form.Close();
                Assert.Equal(2, offered);
            });
        }
    }
}
