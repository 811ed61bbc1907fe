/*
 * Connects the device's serial link (the GpsSerialPort singleton) to the panels that edit one
 * ProfileSet held in _profile. A profile comes from a file, a built-in default or a read from the
 * device. The panels show it, and CollectData copies edits back before it is saved or written.
 * Each device command first calls BeforeSerialPortAction to lock the toolbar and panels, then
 * starts a port call whose answer comes back later as a port event. Those events may be raised off
 * the UI thread, so their handlers marshal through Invoke and end with AfterSerialPortAction to
 * unlock. _lastSaved is the baseline that CompareProfile checks to decide whether to offer a save
 * before the profile is replaced or the window closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using System.Globalization;
using AT1000Configurator.Common;
using AT1000Configurator.Protocol;
using Jalterex.Logging;
using AT1000Configurator.Configuration.UserControls;
using AT1000Configurator.Configuration;
using System.Data;
using System.Reflection;
using Jalterex.ModuleConfiguration.AT1000;


namespace AT1000Configurator
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Takes one argument so the IMEI handler can hand its value to Control.Invoke(Delegate,
        /// object[]).
        /// </summary>
        private delegate void SingleParamMethodInvoker(object parameter);

        /// <summary>
        /// Created in the constructor, so it is null until the first MainForm exists.
        /// </summary>
        private static ILog _log;
        /// <summary>
        /// Set by each constructor call, so Instance returns the most recently built form.
        /// </summary>
        private static MainForm _instance;

        /// <summary>
        /// Built in the constructor and used in four ways: as the stamp written into saved files,
        /// as the check for loaded files, as the argument to port calls, and (Minor and Build only)
        /// as the check against the device firmware.
        /// </summary>
        static Version softwareVersion = null;

        /// <summary>
        /// The shared port singleton; every device exchange goes through it and reports back
        /// through the events wired in the constructor.
        /// </summary>
        private GpsSerialPort _port;
        /// <summary>
        /// The profile being edited. It stays null until a file, a default or a device read
        /// supplies one, and the panels and edit dialogs read and write its tables directly.
        /// </summary>
        private ProfileSet _profile;
        /// <summary>
        /// Holds a copy taken just before SendProfile sends _profile.
        /// </summary>
        private ProfileSet _profileBeforeWrite;
        /// <summary>
        /// Set by BackUpProfile before a device read and restored by RestoreProfileBackup if the
        /// read fails; stays null when there was no valid profile to keep.
        /// </summary>
        private ProfileSet _backup;
        /// <summary>
        /// Only ever set to true, by a file load, a default or a successful device read;
        /// AfterSerialPortAction, UpdateControlls and CollectNewestData do nothing profile-related
        /// until then.
        /// </summary>
        private bool profileLoaded = false;
        /// <summary>
        /// Baseline for unsaved-change detection. It starts as an empty profile and is replaced by
        /// a copy of _profile after each save, file load, default load, successful read and
        /// successful validation.
        /// </summary>
        private ProfileSet _lastSaved;



        /// <summary>
        /// The order matters: InitializeComponent must create the controls before the window is
        /// sized or any control's events are wired.
        /// </summary>
        public MainForm()
        {
            _instance = this;
            _log = LogManager.GetLogger(GetType());
             
            if (_log.IsDebugEnabled)
            {
                _log.Debug("Constructing MainForm.");
            }

            InitializeComponent();
            this.Size = new System.Drawing.Size(Properties.Settings.Default.MainFormWidth,Properties.Settings.Default.MainFormHeight);
            // Manual, or the window manager's default place would override the setting.
            this.StartPosition = FormStartPosition.Manual;
            this.Location = Properties.Settings.Default.MainFormLocation;
            string[] firmVersion = Properties.Settings.Default.FirmwareVersion.Split('.');
            softwareVersion = new Version(Assembly.GetExecutingAssembly().GetName().Version.Major, Convert.ToInt32(firmVersion[0]), Convert.ToInt32(firmVersion[1]), Assembly.GetExecutingAssembly().GetName().Version.Revision);
            Assembly.GetExecutingAssembly().GetName().Version = softwareVersion;
            // The title shows the full four-part version built above.
            this.Text = string.Format("{0}Ver {1}", Constants.MainTitle, softwareVersion);

            // Gives CompareProfile a baseline before any profile exists.
            _lastSaved = DefaultProfileBuilder.BuildEmptyProfile();
            // Port events may arrive on a thread other than the UI thread, which is why their
            // handlers below go through Invoke.
            _port = GpsSerialPort.Instance;
            _port.Error += new EventHandler<GpsSerialPortErrorEventArgs>(_port_Error);
            _port.DeviceFound += new EventHandler<DeviceFoundEventArgs>(_port_DeviceFound);
            _port.ProfileReceived += new EventHandler<ProfileReceivedEventArgs>(_port_ProfileReceived);
            _port.ProfileSent += new EventHandler<ProfileSentEventArgs>(_port_ProfileSent);
            _port.ImeiReceived += new EventHandler<ImeiReceivedEventArgs>(_port_ImeiReceived);
            _port.FirmwareVersionReceived += new EventHandler<FirmwareVersionReceivedEventArgs>(_port_FirmwareVersionReceived);
            _port.Timeout+=new EventHandler(_port_Timeout);
            _port.MisVersion += new EventHandler(_port_MisVersion);
            _port.ProfileNotLoaded += new EventHandler<ProfileNotLoadedEventArgs>(_port_profileNotLoaded);
            _port.WrongPacketCount += new EventHandler(_posrt_wrongPacketCount);
            _port.ProfileValidated += new EventHandler<ProfileReceivedEventArgs>(_port_profileValidated);
            _port.BatteryLevelRecived += new EventHandler<BatteryLevelEventArgs>(_port_batteryLevelRecived);
            _port.BatteryCounterResetConfirmRecived += new EventHandler(_port_batteryCounterResetConfirmRecived);
            _port.DeviceStartedUp += new EventHandler<DeviceStartupEventArgs>(_port_DeviceStartedUp);

            // Each panel button opens a modal dialog over one table of _profile; see the
            // ConfigurationPanels region.
            globalParametersUserControl.OPButtonClic += new EventHandler(_gpuc_opButtunCLick);
            globalParametersUserControl.ProfileButtonClick += new EventHandler(_gpuc_profileButtunCLic);
            globalParametersUserControl.IOButtonClick += new EventHandler(_gpuc_ioButtunCLic);
            globalParametersUserControl.GeoZoneButtonClick += new EventHandler(_gpuc_geoZoneButtunCLic);
            globalParametersUserControl.MSButtonClick += new EventHandler(_gpuc_msButtunCLic);
            globalParametersUserControl.AuthPhoneButtonClick += new EventHandler(_gpuc_authPhoneButtunCLic);

            // The battery buttons send commands straight to the device; the answers come back
            // through BatteryLevelRecived and BatteryCounterResetConfirmRecived.
            batteryUserControl.ResetButtonClick += new EventHandler(_battery_resetButtonClicked);
            batteryUserControl.RefreshButtonClick += new EventHandler(_battery_refreshButtonClicked);

            // Filling the list selects the first port, which sets _port.PortName through
            // comPortComboBox_SelectedIndexChanged.
            ScanForCOMPorts();

            // These stay disabled until a profile is loaded; UpdateControlls and
            // AfterSerialPortAction turn them on.
            saveToFileStripButton.Enabled = false;
            writeToFlashStripButton.Enabled = false;
            splitContainer.Enabled = false;
            cleanStatusBar();

            if (_log.IsDebugEnabled)
            {
                _log.Debug("MainForm created.");
            }
            batteryUserControl.BatteryLevel = 0;

        }

        /// <summary>
        /// Gets main form instance.
        /// </summary>
        public static MainForm Instance
        {
            get { return _instance; }
        }

        private void startToolStripButton_Click(object sender, EventArgs e)
        {
            DeviceStartup();
        }

        /// <summary>
        /// Each selection change points the port at the chosen name, including the first-port
        /// selection made by ScanForCOMPorts.
        /// </summary>
        private void comPortComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            _port.PortName = comPortComboBox.SelectedItem.ToString();
        }

        private void toolStripButtonGetIMEI_Click(object sender, EventArgs e)
        {
            GetImeiInternal();
        }

        private void saveToFileStripButton_Click(object sender, EventArgs e)
        {
            saveToFile();
        }

        private void loadFromFileStripButton_Click(object sender, EventArgs e)
        {
            loadFromFile();
        }

        private void loadDefaultStripButton_Click(object sender, EventArgs e)
        {
        }

        private void readFromFlashStripButton_Click(object sender, EventArgs e)
        {
            readProfileFromFlash();
        }
        /// <summary>
        /// The three Defaults menu entries map to manufacturer profiles 1, 2 and 3.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            LoadDefaultProfile(1);
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            LoadDefaultProfile(2);
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            LoadDefaultProfile(3);
        }

        private void writeToFlashStripButton_Click(object sender, EventArgs e)
        {
            WriteProfileToFlash();
        }

        private void statusStripButton1_Click(object sender, EventArgs e)
        {
            ShowPortLog();
        }

        /// <summary>
        /// Offers to save unsaved edits. The window closes whatever the answer, since e.Cancel is
        /// never set.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            CheckProfileForChanges();
        }

        private void rescanComToolStripButton_Click(object sender, EventArgs e)
        {
            ScanForCOMPorts();
        }

        /// <summary>
        /// The Defaults menu entry and the toolbar button both start the same IMEI request.
        /// </summary>
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            GetImeiInternal();
        }

        private void deviceProfileUserControl1_Load(object sender, EventArgs e)
        {
            
        }

        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
            GetImeiInternal();
        }


#region Methods
        /// <summary>
        /// Replaces every row of the OP table with copies of opTable's rows, so both tables must
        /// have the same column layout. AcceptChanges then marks every row in the whole set as
        /// unchanged.
        /// </summary>
        public void PostBackOPTable(DataTable opTable)
        {
            _profile.Tables["OP"].Rows.Clear();
            for (int i = 0; i < opTable.Rows.Count; i++)
            {
                _profile.Tables["OP"].Rows.Add(opTable.Rows[i].ItemArray);
            }
            _profile.AcceptChanges();
        }

        /// <summary>
        /// Writes only the first column of the first four PCMatrix rows, so that table must already
        /// hold at least four rows. Unlike the other PostBack methods, this one leaves the row
        /// states as they are.
        /// </summary>
        public void PostBackMatrixForm(string matrix1, string matrix2, string matrix3, string matrix4)
        {
            _profile.Tables["PCMatrix"].Rows[0][0] = matrix1;
            _profile.Tables["PCMatrix"].Rows[1][0] = matrix2;
            _profile.Tables["PCMatrix"].Rows[2][0] = matrix3;
            _profile.Tables["PCMatrix"].Rows[3][0] = matrix4;
        }

        public void PostBackIOevents(DataTable ioTable)
        {
            _profile.Tables["IOevent"].Rows.Clear();
            for (int i = 0; i < ioTable.Rows.Count; i++)
            {
                _profile.Tables["IOevent"].Rows.Add(ioTable.Rows[i].ItemArray);
            }
            _profile.AcceptChanges();
        }

        /// <summary>
        /// Enabled is stored as the string "1" or "0", which is the form _gpuc_msButtunCLic checks.
        /// Mapping: timeout goes to MSmask and average goes to MovStateTimer, matching the order in
        /// which _gpuc_msButtunCLic reads them back out.
        /// </summary>
        public void PostBackMovementSensorsForm(bool enable, uint scanTimer, uint timeout, uint average)
        {
            if(enable)
            {
                _profile.Tables["MovementSensor"].Rows[0]["Enabled"]="1";
            }
            else
            {
                _profile.Tables["MovementSensor"].Rows[0]["Enabled"]="0";
            }
            _profile.Tables["MovementSensor"].Rows[0]["MSmask"]=timeout;
            _profile.Tables["MovementSensor"].Rows[0]["ScanTimer"]=scanTimer;
            _profile.Tables["MovementSensor"].Rows[0]["MovStateTimer"]=average;
        }

        /// <summary>
        /// Only the PhoneNo column of each incoming row is copied.
        /// </summary>
        public void PostBackPhoneNumberForm(DataTable phoneNumTable)
        {
            _profile.Tables["PhoneNumber"].Rows.Clear();
            for (int i = 0; i < phoneNumTable.Rows.Count; i++)
            {
                _profile.Tables["PhoneNumber"].Rows.Add(new Object[] { phoneNumTable.Rows[i]["PhoneNo"]});
            }
            _profile.AcceptChanges();
        }

        /// <summary>
        /// The border goes into the single Geofence row, and the zone list is replaced wholesale.
        /// </summary>
        public void PostBackGeofencingForm(uint border, DataTable geoTable)
        {
            _profile.Tables["Geofence"].Rows[0]["FrameBorderSize"] = border;
            _profile.Tables["GeofencingZone"].Rows.Clear();
            for (int i = 0; i < geoTable.Rows.Count; i++)
            {
                _profile.Tables["GeofencingZone"].Rows.Add(geoTable.Rows[i].ItemArray);
            }
            _profile.AcceptChanges();
        }

        private void ScanForCOMPorts()
        {
            comPortComboBox.Items.Clear();
            // Only names starting with "COM", or under /dev/tty as Mono gives them, are listed;
            // CompareCOMPorts can't sort the latter, so they stay unsorted.
            string[] ports = Array.FindAll<string>(SerialPort.GetPortNames(), (str => str.StartsWith("COM") || str.StartsWith("/dev/tty")));
            // If the comparer throws, Array.Sort reports it as an exception caught here, and the
            // names are then shown as the array stands.
            try
            {
                Array.Sort<string>(ports, CompareCOMPorts);
            }
            catch
            {
                LogManager.GetLogger("Protocol.PanelInfo").Warn(
                    "Com port sorting error, showing unsorted");
            }            
            comPortComboBox.Items.AddRange(ports);
            // Kept at least 1, because the property rejects values below 1 when no ports are
            // found.
            comPortComboBox.MaxDropDownItems = Math.Max(ports.Length, 1);
            // With no ports nothing is selected, so PortName keeps its earlier value.
            if (comPortComboBox.Items.Count > 0)
            {
                comPortComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Compares by the number after the first three characters, so "COM9" sorts before "COM10"
        /// (9 - 10 = -1), where plain string order would put it after. A name with no number there
        /// throws FormatException.
        /// </summary>
        public static int CompareCOMPorts(string port1, string port2)
        {
            int intPort1 = Int32.Parse(port1.Substring(3));
            int intPort2 = Int32.Parse(port2.Substring(3));
            return intPort1 - intPort2;
        }

        /// <summary>
        /// Ignored while the port is busy. Otherwise the UI is locked until _port_DeviceStartedUp
        /// reports the result.
        /// </summary>
        private void DeviceStartup()
        {
            if (!_port.IsBusy)
            {
                BeforeSerialPortAction();
                cleanStatusBar();
                _port.DeviceStartup();
            }
        }

        /// <summary>
        /// Lets code running on any thread lock the UI; Invoke blocks until the UI thread has run
        /// the call.
        /// </summary>
        private void InvokeBeforeSerialPortAction()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(BeforeSerialPortAction));
            }
            else
            {
                BeforeSerialPortAction();
            }
        }

        /// <summary>
        /// The unlocking counterpart, called by nearly every port event handler once an exchange
        /// ends.
        /// </summary>
        private void InvokeAfterSerialPortAction()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(AfterSerialPortAction));
            }
            else
            {
                AfterSerialPortAction();
            }
        }

        /// <summary>
        /// Locks both the toolbar and the panels, so no second command can start and no edit can
        /// happen while an exchange is in progress.
        /// </summary>
        private void BeforeSerialPortAction()
        {
            toolStrip1.Enabled = false;
            splitContainer.Enabled = false;
        }

        /// <summary>
        /// The toolbar always comes back, but the panels and the Save and Write buttons return only
        /// once a profile is loaded; otherwise Save and Write stay off.
        /// </summary>
        private void AfterSerialPortAction()
        {
            toolStrip1.Enabled = true;
            if (profileLoaded)
            {
                UpdateControlls();
                splitContainer.Enabled = true;
                globalParametersUserControl.Update();
                deviceProfileUserControl1.Update();
                saveToFileStripButton.Enabled = true;
                writeToFlashStripButton.Enabled = true;
            }
            else
            {
                saveToFileStripButton.Enabled = false;
                writeToFlashStripButton.Enabled = false;
            }
        }

        /// <summary>
        /// Collects the panels' values first so the file holds what is on screen. It then stamps
        /// Parameters with softwareVersion, adding a row if the table is empty, or overwriting the
        /// Version of row 0 otherwise.
        /// </summary>
        private void saveToFile()
        {
            CollectNewestData();
            // Version writing and update
            if (_profile.Tables["Parameters"].Rows.Count == 0)
                _profile.Tables["Parameters"].Rows.Add(new Object[] { softwareVersion});
            else
                _profile.Tables["Parameters"].Rows[0]["Version"] = softwareVersion;
            _profile.AcceptChanges();

            if (new FileManager().SaveProfileToFile(_profile))
            {
                setInfoStatusBar(Properties.Resources.ProfileSaved);
                // On success the baseline becomes a copy of what was written, so
                // CheckProfileForChanges stops prompting until the next edit.
                _lastSaved.Clear();
                _lastSaved = (ProfileSet)_profile.Copy();
            }
            else
            {
                setWarningStatusBar(Properties.Resources.ProfileNotSaved);
            }
            // Reapplies the enable state even though no port was used.
            AfterSerialPortAction();
        }

        /// <summary>
        /// Offers to save the current profile before it may be replaced. A null result gives the
        /// not-loaded warning. A version mismatch leaves _profile as it was, and
        /// CheckLoadedProfileVersion shows its own warning.
        /// </summary>
        private void loadFromFile()
        {
            CheckProfileForChanges();
            ProfileSet profile = new FileManager().LoadProfileFromFile();
            if (profile != null)
            {
                if (CheckLoadedProfileVersion(profile))
                {
                    _profile = profile;
                    profileLoaded = true;
                    setInfoStatusBar(Properties.Resources.ProfileLoaded);
                    UpdateControlls();
                    _lastSaved.Clear();
                    _lastSaved = (ProfileSet)_profile.Copy();
                }
            }
            else
            {
                setWarningStatusBar(Properties.Resources.ProfileNotLoaded);
            }
        }

        private bool CheckLoadedProfileVersion(ProfileSet profile)
        {
            if (profile.Parameters.Rows[0]["Version"].ToString() != softwareVersion.ToString())
            {
                if (_log.IsDebugEnabled)
                {
                    _log.Debug("Loaded file is not from this version.");
                }
                setWarningStatusBar(String.Format(Properties.Resources.WrongVersionLoadedProfile, profile.Parameters.Rows[0]["Version"].ToString()));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Green marks success; setWarningStatusBar uses red; cleanStatusBar restores the system
        /// colour and empty text.
        /// </summary>
        private void setInfoStatusBar(string input)
        {
            statusBar.BackColor = System.Drawing.Color.Green;
            statusBar.Text = input;
        }

        private void setWarningStatusBar(string input)
        {
            statusBar.BackColor = System.Drawing.Color.Red;
            statusBar.Text = input;
        }

        private void cleanStatusBar()
        {
            statusBar.Text = "";
            statusBar.BackColor = System.Drawing.SystemColors.Control;
        }

        /// <summary>
        /// Does nothing until a profile is loaded. Otherwise it rebinds both panels to the current
        /// _profile, which is needed after _profile is replaced by a load, default or device read.
        /// </summary>
        private void UpdateControlls()
        {
            if (profileLoaded)
            {
                splitContainer.Enabled = true;
                globalParametersUserControl.Profile = _profile;
                globalParametersUserControl.Update();
                deviceProfileUserControl1.Profile = _profile;
                deviceProfileUserControl1.Update();
                saveToFileStripButton.Enabled = true;
                writeToFlashStripButton.Enabled = true;
            }
        }

        /// <summary>
        /// Copies both panels' current values into _profile, and only when a profile is loaded;
        /// every save, write and change check calls this first.
        /// </summary>
        private void CollectNewestData()
        {
            if (profileLoaded)
            {
                this.Focus();
                globalParametersUserControl.CollectData(_profile);
                deviceProfileUserControl1.CollectData(_profile);
            }
        }

        private void ClearControlls()
        {
            globalParametersUserControl.ClearControlls();
            deviceProfileUserControl1.ClearControlls();
        }

        private void ChangeFirmware(string firmware)
        {
            firmwareStatusBox.Text = string.Format(Properties.Resources.Firmware, firmware);
            string[] firmwareParts = firmware.Split('.');
            if (Convert.ToInt32(firmwareParts[0]) != softwareVersion.Minor || Convert.ToInt32(firmwareParts[1]) != softwareVersion.Build)
            {
                string soft = string.Format("1.{0}.{1}.x", firmwareParts[0], firmwareParts[1]);
                string err = String.Format(Properties.Resources.FirmwareError, soft);
                System.Windows.Forms.MessageBox.Show(err, Properties.Resources.ErrorMessageTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                Application.Exit();
            }

        }

        /// <summary>
        /// Shows the port's exchange history in a modal window that is disposed when it closes.
        /// </summary>
        private void ShowPortLog()
        {
            using (PortLogForm log = new PortLogForm(_port.GetHistory))
            {
                log.ShowDialog(this);
            }
        }

        /// <summary>
        /// Clears the backup first, then keeps a copy only of a valid profile, so a failed read
        /// with no valid earlier profile has nothing to restore.
        /// </summary>
        private void BackUpProfile()
        {
            _backup = null;
            if (_profile != null && ProfileValidator.IsProfileValid(_profile))
            {
                _backup = (ProfileSet)_profile.Copy();
            }
        }

        /// <summary>
        /// Returns false when no valid backup exists. In that case _profile keeps whatever it held
        /// after the read attempt.
        /// </summary>
        private bool RestoreProfileBackup()
        {
            
            if (_backup != null && ProfileValidator.IsProfileValid(_backup))
            {
                _profile = (ProfileSet)_backup.Copy();
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Prompts only when all three hold: a profile exists, it differs from _lastSaved, and Save
        /// is enabled. Yes runs saveToFile; No leaves the profile unsaved and lets the caller go
        /// on.
        /// </summary>
        private void CheckProfileForChanges()
        {
            CollectNewestData();
            if (_profile != null && !CompareProfile(_lastSaved) && saveToFileStripButton.Enabled == true)
            {
                DialogResult dialog = System.Windows.Forms.MessageBox.Show(Properties.Resources.SaveWarning, "", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                if (dialog == DialogResult.Yes)
                {
                    saveToFile();
                }
            }
        }

        /// <summary>
        /// Compares _profile with p cell by cell, walking _profile's tables. The Version column is
        /// skipped, so restamping on save never counts as a change. p must have every table of
        /// _profile and as many columns in each. A table other than Parameters (whose Version row
        /// the device read-back lacks) with another number of rows is a change.
        /// </summary>
        private bool CompareProfile(ProfileSet p)
        {
            // A null or invalid p counts as different, so an invalid baseline always leads to a
            // save prompt.
            if (p == null || !ProfileValidator.IsProfileValid(p))
            {
                return false;
            }
            bool match = true;

            foreach (DataTable tb in _profile.Tables)
            {
                // Parameters is exempt from the row-count check, but its rows are still compared
                // cell by cell below.
                if (tb.TableName != "Parameters" && tb.Rows.Count != p.Tables[tb.TableName].Rows.Count)
                {
                    return false;
                }
                for (int i = 0; i < tb.Rows.Count; i++)
                {
                    for (int a = 0; a < tb.Columns.Count; a++)
                    {
                        if (tb.Columns[a].ColumnName != "Version")
                        {
                            // Doubles count as equal within Constants.AllowedFloatError, so small
                            // float drift after a device round trip is not a change. Every other
                            // value is compared by its ToString text.
                            if ((tb.Rows[i][a] is System.Double) && Math.Abs((double)tb.Rows[i][a] - (double)p.Tables[tb.TableName].Rows[i][a]) > Constants.AllowedFloatError)
                            {
                                // The loops go on after a mismatch, but the result stays false.
                                match = false;
                            }
                            if (!(tb.Rows[i][a] is System.Double) && (tb.Rows[i][a].ToString() != p.Tables[tb.TableName].Rows[i][a].ToString()))
                            {
                                match = false;
                            }
                        }
                    }
                }
            }
            return match;
        }

        /// <summary>
        /// Ignored while busy. The IMEI comes back through _port_ImeiReceived, which also unlocks
        /// the UI.
        /// </summary>
        private void GetImeiInternal()
        {
            if (!_port.IsBusy)
            {
                BeforeSerialPortAction();
                cleanStatusBar();
                _port.GetImei(softwareVersion.ToString());
            }
        }

        private void UpdateFirmwareVersion()
        {
            if (!_port.IsBusy)
            {
                _port.GetFirmwareVersion();
            }
        }

        /// <summary>
        /// The save prompt runs before the busy check, so it can appear even when no read then
        /// starts. The current profile is backed up before the read in case the read fails. An
        /// empty ProfileSet is passed when none exists, and the result arrives in
        /// _port_ProfileReceived.
        /// </summary>
        private void readProfileFromFlash()
        {
            CheckProfileForChanges();
            if(!_port.IsBusy)
            {
                if (_log.IsDebugEnabled)
                {
                    _log.DebugFormat("readProfileFromFlash(). Reading profile data from device's flash.");
                }
                InvokeBeforeSerialPortAction();
                BackUpProfile();
                setInfoStatusBar(string.Format(CultureInfo.CurrentCulture, Properties.Resources.ReadingProfileStatusMsg));
                if (_profile == null)
                {
                    _profile = new ProfileSet();
                }
                _port.ReadProfile(_profile, softwareVersion.ToString());
            }
        }

        /// <summary>
        /// Takes the latest panel values and sends only a valid profile. The write goes on in three
        /// steps: _port_ProfileSent starts a read-back with ValidateSent, and
        /// _port_profileValidated compares that read-back with _profile.
        /// </summary>
        private void WriteProfileToFlash()
        {
            this.Focus();
            CollectNewestData();
            if(!_port.IsBusy)
            {
                if (ProfileValidator.IsProfileValid(_profile))
                {
                    InvokeBeforeSerialPortAction();
                    setInfoStatusBar(string.Format(CultureInfo.CurrentCulture, Properties.Resources.SavingProfileToFlashStatusMsg));
                    _profileBeforeWrite = (ProfileSet)_profile.Copy();
                    _port.SendProfile(_profile, softwareVersion.ToString());
                }
                else
                {
                    setWarningStatusBar(Properties.Resources.NoData);
                }
            }
        }

        /// <summary>
        /// A default that fails validation is dropped and _profile stays as it was; UpdateControlls
        /// then just refreshes whatever is loaded.
        /// </summary>
        private void LoadDefaultProfile(byte number)
        {
            CheckProfileForChanges();
            ProfileSet profile = DefaultProfileBuilder.BuildManufacturerProfile(number);
            if (ProfileValidator.IsProfileValid(profile))
            {
                _profile = profile;
                profileLoaded = true;
                _lastSaved.Clear();
                _lastSaved = (ProfileSet)_profile.Copy();
            }
            UpdateControlls();
        }


#endregion

#region EventHandlers

        /// <summary>
        /// Skipped when there is no error or no window handle, since Invoke needs a handle. The UI
        /// is unlocked, then the port is closed and the message shown on the UI thread.
        /// </summary>
        private void _port_Error(object sender, GpsSerialPortErrorEventArgs e)
        {
            if (e.Error != null && IsHandleCreated)
            {
                InvokeAfterSerialPortAction();
                
                Invoke(new MethodInvoker(() =>
                {
                    _port.Close();
                    Jalterex.Windows.Forms.RtlAwareMessageBox.Show(this, e.Error.Message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
            }
        }

        /// <summary>
        /// An empty or null IMEI is shown as "(none)".
        /// </summary>
        private void _port_ImeiReceived(object sender, ImeiReceivedEventArgs e)
        {
            SingleParamMethodInvoker invoker = new SingleParamMethodInvoker((parameter) =>
            {
                InvokeAfterSerialPortAction();
                using (IMEIForm imeiForm = new IMEIForm(string.IsNullOrEmpty(e.Imei) ? "(none)" : e.Imei))
                {
                    imeiForm.ShowDialog(this);
                }
            });

            if (InvokeRequired)
            {
                Invoke(invoker, e.Imei); // we're not in the UI thread, so we need to call Invoke
                return;
            }

            invoker(e.Imei); // we're in the UI thread, so we can call directly
        }

        /// <summary>
        /// Control.Invoke also works when already on the UI thread, running the delegate at once,
        /// so no InvokeRequired check is needed here.
        /// </summary>
        private void _port_Timeout(object sender, EventArgs e)
        {
            MethodInvoker invoker=new MethodInvoker(
                ()=>
                    {
                        setWarningStatusBar(Properties.Resources.Timeout);
                        
                    });
            Invoke(invoker);
            InvokeAfterSerialPortAction();
        }

        /// <summary>
        /// Answers a version mismatch by asking for the firmware version; the reply reaches
        /// ChangeFirmware, which may end the application.
        /// </summary>
        private void _port_MisVersion(object sender, EventArgs e)
        {
            _port.GetFirmwareVersion();
        }

        /// <summary>
        /// Unlocks the UI, then shows the packet-count warning.
        /// </summary>
        private void _posrt_wrongPacketCount(object sender, EventArgs e)
        {
            InvokeAfterSerialPortAction();
            MethodInvoker invoker = new MethodInvoker(
                () => {
                    setWarningStatusBar(Properties.Resources.WrongPacketCount);
                });

            Invoke(invoker);
        }

        /// <summary>
        /// Only a failed search is handled. The message depends on whether the port itself opened.
        /// </summary>
        private void _port_DeviceFound(object sender, DeviceFoundEventArgs e)
        {
            if (!e.Found)
            {
                InvokeAfterSerialPortAction();
                Invoke(new MethodInvoker(() =>
                {
                    string msg = _port.IsOpen 
                        ? Properties.Resources.DeviceNotFoundMsg
                        : Properties.Resources.PortNotOpened;
                    setWarningStatusBar(msg);
                }));
            }

        }

        /// <summary>
        /// ChangeFirmware may close the application when the firmware does not match.
        /// </summary>
        private void _port_FirmwareVersionReceived(object sender, FirmwareVersionReceivedEventArgs e)
        {
            // The status box and the message box belong to the UI thread.
            Invoke(new MethodInvoker(() => ChangeFirmware(e.FirmwareVersion)));
        }

        /// <summary>
        /// An error code of 0 gives the base-profile message; any other code is shown inside the
        /// device-profile message.
        /// </summary>
        private void _port_profileNotLoaded(object sender, ProfileNotLoadedEventArgs e)
        {
            InvokeAfterSerialPortAction();
            if (e.ErrorCode == 0)
            {

                Invoke(new MethodInvoker(() =>
                {
                    setWarningStatusBar(Properties.Resources.BaseProfileNotLoaded);
                }));
            }
            else
            {
                Invoke(new MethodInvoker(() =>
                {
                    setWarningStatusBar(String.Format(Properties.Resources.DeviceProfileNotLoaded, e.ErrorCode.ToString()));
                }));
            }            
        }

        private void _port_ProfileReceived(object sender, ProfileReceivedEventArgs e)
        {
            // ChangeFirmware's Application.Exit closes the window while the port worker goes on:
            // what it reports then is dropped, as Invoke on the closed window throws.
            if (!IsHandleCreated)
            {
                return;
            }
            // The profile and baseline change here on the calling thread; only the status text and
            // unlocking go through Invoke.
            string msg = "";
            switch(e.Result)
            {
                case ProfileReceivedResult.Ok:
                    // On success the device's copy becomes the edited profile and also the new
                    // baseline, so reading alone never prompts for a save.
                    _profile = _port.LastProfileReadFromFlash;
                    profileLoaded = true;
                    _lastSaved.Clear();
                    _lastSaved = (ProfileSet)_profile.Copy();
                    msg = Properties.Resources.ProfileReceived;
                    break;

                // Both failure results bring back the profile saved by BackUpProfile before the
                // read.
                case ProfileReceivedResult.Failed:
                    RestoreProfileBackup();
                    msg = Properties.Resources.ProfileReceivedFailed;
                    break;

                case ProfileReceivedResult.NotReceived:
                    RestoreProfileBackup();
                    msg = Properties.Resources.ProfileNotReceived;
                    break;
            }

            Invoke(new MethodInvoker(() =>
            {
                if (e.Result != ProfileReceivedResult.Ok)
                {
                    setWarningStatusBar(msg);
                }
                else
                {
                    setInfoStatusBar(msg);
                }
                InvokeAfterSerialPortAction();
            }));
        }

        /// <summary>
        /// On a complete send the UI stays locked and a read-back starts; _port_profileValidated
        /// unlocks it later. A partial send unlocks at once with a warning.
        /// </summary>
        private void _port_ProfileSent(object sender, ProfileSentEventArgs e)
        {
            string msg = "";
            if (e.SendAll)
            {
                msg = Properties.Resources.ProfileFlashed;
            }
            else
            {
                msg = Properties.Resources.ErrorFlashing;
            }

            Invoke(new MethodInvoker(() =>
            {
                if (e.SendAll)
                {
                    setInfoStatusBar(msg);
                    _port.ValidateSent(softwareVersion.ToString());
                }
                else
                {
                    setWarningStatusBar(msg);
                    InvokeAfterSerialPortAction();
                }
            }));
        }

        /// <summary>
        /// Checks the device's read-back against _profile with CompareProfile. A match makes
        /// _profile the new baseline. Then, if any matrix confirmation is false, MatrixForm opens
        /// with those flags so they can be seen; an empty or all-true array opens nothing. Every
        /// path ends by unlocking the UI.
        /// </summary>
        private void _port_profileValidated(object sender, ProfileReceivedEventArgs e)
        {
            ProfileSet validatedProfile = _port.LastProfileReadFromFlash;
            MethodInvoker doit = new MethodInvoker(() =>
            {
                if (e.Result == ProfileReceivedResult.Ok)
                {
                    if (CompareProfile(validatedProfile))
                    {
                        setInfoStatusBar(Properties.Resources.ProfileValidatedFine);
                        _lastSaved.Clear();
                        _lastSaved = (ProfileSet)_profile.Copy();
                        bool[] confirms = _port.GetMatrixConfirms;
                        bool wantToOpen=false;
                        foreach (bool item in confirms)
                        {
                            if (!item)
                            {
                                wantToOpen = true;
                            }
                        }
                        if (wantToOpen)
                        {
                            using (MatrixForm matrixForm = new MatrixForm(_profile.Tables["PCMatrix"],confirms))
                            {
                                matrixForm.ShowDialog(this);
                            }
                        }
                    }
                    else
                    {
                        setWarningStatusBar(Properties.Resources.ProfileValidatedCorrupted);
                    }
                }
                else
                {
                    setWarningStatusBar(Properties.Resources.ProfileValidatedNotRead);
                }
                InvokeAfterSerialPortAction();
            });
            Invoke(doit);
        }

        /// <summary>
        /// Unlocks the UI and shows the reported level on the battery panel.
        /// </summary>
        private void _port_batteryLevelRecived(object sender, BatteryLevelEventArgs e)
        {
            MethodInvoker doit = new MethodInvoker(() =>
            {
                InvokeAfterSerialPortAction();
                batteryUserControl.BatteryLevel = e.Level;
            });
            Invoke(doit);
        }

        private void _port_batteryCounterResetConfirmRecived(object sender, EventArgs e)
        {
            MethodInvoker doit = new MethodInvoker(() =>
                                                        {
                                                            InvokeAfterSerialPortAction();
                                                            setInfoStatusBar(Properties.Resources.BatteryResetedSeccsessfuly);
                                                        });
            Invoke(doit);
        }

       /// <summary>
       /// Only an empty Level counts as a successful startup; any other value, null included, gives
       /// the failure message.
       /// </summary>
       private void _port_DeviceStartedUp(object sender, DeviceStartupEventArgs e)
       {
           MethodInvoker doit = new MethodInvoker(() =>
                                               {
                                                   InvokeAfterSerialPortAction();
                                                   if (e.Level == "")
                                                   {
                                                       setInfoStatusBar("Device started!");
                                                   }
                                                   else
                                                   {
                                                       setWarningStatusBar("Failed to startup device!");
                                                   }
                                               });
           Invoke(doit);
       }

#region ConfigurationPanels

        /// <summary>
        /// The ConfigurationPanels handlers pass live tables of _profile to their dialogs, so
        /// _profile must be set; the panels holding these buttons are enabled only once a profile
        /// is loaded.
        /// </summary>
        private void _gpuc_opButtunCLick(object sender, EventArgs args)
        {
            using (OPlist op = new OPlist(_profile.Tables["OP"]))
            {
                op.ShowDialog(this);
            }
        }

        private void _gpuc_profileButtunCLic(object sender, EventArgs args)
        {
            using (MatrixForm mf = new MatrixForm(_profile.Tables["PCMatrix"]))
            {
                mf.ShowDialog(this);
            }
        }

        private void _gpuc_ioButtunCLic(object sender, EventArgs args)
        {
            using (IOEventsForm ioef = new IOEventsForm(_profile.Tables["IOevent"]))
            {
                ioef.ShowDialog(this);
            }
        }

        private void _gpuc_geoZoneButtunCLic(object sender, EventArgs args)
        {
            // The (uint) cast unboxes, so FrameBorderSize must be stored as a uint, as
            // PostBackGeofencingForm stores it.
            using (GeofencingForm gf = new GeofencingForm((uint)_profile.Tables["Geofence"].Rows[0]["FrameBorderSize"],
                                                    _profile.Tables["GeofencingZone"]))
            {
                gf.ShowDialog(this);
            }
        }

        private void _gpuc_msButtunCLic(object sender, EventArgs args)
        {
            // Only the string "1" counts as enabled, matching what PostBackMovementSensorsForm
            // writes.
            bool msEnabled = false;
            if (_profile.Tables["MovementSensor"].Rows[0]["Enabled"].ToString() == "1")
            {
                msEnabled = true;
            }
            // Passed as ScanTimer, MSmask and MovStateTimer, the reverse of
            // PostBackMovementSensorsForm's mapping of (scanTimer, timeout, average). Each field
            // must hold a boxed uint for the casts.
            using (MovementSensorForm msf = new MovementSensorForm(msEnabled,
                                            (uint)_profile.Tables["MovementSensor"].Rows[0]["ScanTimer"],
                                            (uint)_profile.Tables["MovementSensor"].Rows[0]["MSmask"],
                                            (uint)_profile.Tables["MovementSensor"].Rows[0]["MovStateTimer"]))
            {
                msf.ShowDialog(this);
            }
        }

        private void _gpuc_authPhoneButtunCLic(object sender, EventArgs args)
        {
            using (AuthorizedPhonesForm apf = new AuthorizedPhonesForm(_profile.Tables["PhoneNumber"]))
            {
                apf.ShowDialog(this);
            }
        }
#endregion

#region batteryControls

        /// <summary>
        /// Locks the UI without checking IsBusy; the reset confirmation event unlocks it again.
        /// </summary>
        private void _battery_resetButtonClicked(object sender, EventArgs args)
        {
            BeforeSerialPortAction();
            _port.ResetBatteryCounter();
        }

        /// <summary>
        /// Locks the UI; _port_batteryLevelRecived unlocks it and shows the level.
        /// </summary>
        private void _battery_refreshButtonClicked(object sender, EventArgs args)
        {
            BeforeSerialPortAction();
            _port.GetBatteryLevel();
        }
#endregion
#endregion


    }
}
