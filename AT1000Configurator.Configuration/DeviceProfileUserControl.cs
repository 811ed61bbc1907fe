/*
 * Shows and edits one row of the inherited _profile dataset's "ProfileData" table at a time,
 * chosen by a 1-based profile number from the switcher control. Switching profiles first writes
 * the on-screen values into the current row, then changes the number and reloads the controls from
 * the new row. The two buttons open a modal WeekTimeForm seeded with the row's AqWeekTime or
 * SendWeekTime string. The form returns its result through the static Instance and
 * PostBackWeekTime. CollectData flushes the visible values and then accepts all pending changes on
 * the dataset.
 */
using System;
using System.Windows.Forms;
using Jalterex.ModuleConfiguration.AT1000;

namespace AT1000Configurator.Configuration
{
    public partial class DeviceProfileUserControl : ConfigurationPanelUserControl, IConfigurationControl
    {
        /// <summary>
        /// Reassigned by each constructor call, so it refers to the most recently created panel;
        /// WeekTimeForm posts its result there.
        /// </summary>
        private static DeviceProfileUserControl _instance;

        /// <summary>
        /// 1-based: profile 1 maps to row 0 through _activeProfile - 1. Zero makes SetDataBindings
        /// and CollectDataFromActiveProfile do nothing.
        /// </summary>
        private int _activeProfile = 1;
        public DeviceProfileUserControl()
        {
            this.InitializeComponent();

            this.profileSwitcherUserControl1.SwitchChange += 
                new EventHandler<DeviceProfileSwitcherEventArgs>
                    (this._profileSwitcherUserControl1_SwitchChange);

            this.deviceProfileDataUserControl1.SaveButtonClick += 
                new EventHandler(_deviceProfileDataUserControl_SaveButtonClick);

            this.deviceProfileDataUserControl1.SendButtonClick +=
                new EventHandler(_deviceProfileDataUserControl_SendButtonClick);

            _instance = this;
        }

        public static DeviceProfileUserControl Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Writes to the row of the active profile. The dialog that calls this is modal, so the
        /// profile cannot change between opening it and accepting it. true selects SendWeekTime and
        /// false selects AqWeekTime, matching the button that opened the form.
        /// </summary>
        public void PostBackWeekTime(bool sendMode, string outputData)
        {
            if (sendMode)
            {
                _profile.Tables["ProfileData"].Rows[_activeProfile - 1]["SendWeekTime"] = outputData;
            }
            else
            {
                _profile.Tables["ProfileData"].Rows[_activeProfile - 1]["AqWeekTime"] = outputData;
            }
        }

        #region ConfigurationPanelUserControl Members

        /// <summary>
        /// Copies the active row into the data control. It is skipped when there is no dataset, no
        /// profile, or the table is empty. The Enabled column drives the Sleep property.
        /// </summary>
        protected override void SetDataBindings()
        {
            if (this._profile != null && _activeProfile != 0 &&
                this._profile.Tables["ProfileData"].Rows.Count > 0)
            {
                System.Data.DataRow row = this._profile.Tables["ProfileData"].Rows[_activeProfile - 1];

                // Compared through ToString, so a byte 1, an int 1 and a string "1" all count as
                // set.
                if (row["Enabled"].ToString()=="1")
                {
                    this.deviceProfileDataUserControl1.Sleep = true;
                }
                else
                {
                    this.deviceProfileDataUserControl1.Sleep = false;
                }

                // Unboxing cast: the column value must be a boxed byte, or InvalidCastException is
                // thrown. The same holds for the other byte flags, for RecsInPacket, and for the
                // uint period columns.
                if ((byte)row["EnableGPS"]==1)
                {
                    this.deviceProfileDataUserControl1.GPSenable = true;
                }
                else
                {
                    this.deviceProfileDataUserControl1.GPSenable = false;
                }
                if ((byte)row["EnableCellID"] == 1)
                {
                    this.deviceProfileDataUserControl1.cellID = true;
                }
                else
                {
                    this.deviceProfileDataUserControl1.cellID = false;
                }
                this.deviceProfileDataUserControl1.MinPeriod = (uint)row["MinPeriod"];
                if ((byte)row["EnableGPRS"] == 1)
                {
                    this.deviceProfileDataUserControl1.GprsEnable = true;
                }
                else
                {
                    this.deviceProfileDataUserControl1.GprsEnable = false;
                }
                this.deviceProfileDataUserControl1.SendPeriod = (uint)row["SendPeriod"];
                this.deviceProfileDataUserControl1.MinPac = (byte)row["RecsInPacket"];
                if ((byte)row["EnableSMS24"] == 1)
                {
                    this.deviceProfileDataUserControl1.Sms24 = true;
                }
                else
                {
                    this.deviceProfileDataUserControl1.Sms24 = false;
                }

            }


        }

        public override void CollectData(ProfileSet profile)
        {
            // Collects all visible parameters from controls into dataset
            this.CollectDataFromActiveProfile();
            //Change the dataset data modification state in order to read changed data in MainForm
            this._profile.Tables["ProfileData"].AcceptChanges();
            // DataSet.AcceptChanges commits every table in the set, so afterwards no row reports a
            // Modified state.
            this._profile.AcceptChanges();
        }

        public override void ClearControlls()
        {

        }

        #endregion

        #region Private methods

        /// <summary>
        /// Reverse of SetDataBindings. The flags are written as int 1 or 0, so SetDataBindings can
        /// unbox them as byte only if the columns are typed byte and convert the ints on
        /// assignment. Unlike SetDataBindings, there is no row count check, so the table needs at
        /// least _activeProfile rows.
        /// </summary>
        private void CollectDataFromActiveProfile()
        {
            if (_profile != null && _activeProfile != 0)
            {
                System.Data.DataRow row = _profile.Tables["ProfileData"].Rows[_activeProfile - 1];

                
                if (this.deviceProfileDataUserControl1.Sleep)
                {
                    row["Enabled"] = 1;
                }
                else
                {
                    row["Enabled"] = 0;
                }

                if (this.deviceProfileDataUserControl1.GPSenable)
                {
                    row["EnableGPS"] = 1;
                }
                else
                {
                    row["EnableGPS"] = 0;
                }
                if (this.deviceProfileDataUserControl1.cellID)
                {
                    row["EnableCellID"] = 1;
                }
                else
                {
                    row["EnableCellID"] = 0;
                }
                row["MinPeriod"] = this.deviceProfileDataUserControl1.MinPeriod;
                if (this.deviceProfileDataUserControl1.GprsEnable)
                {
                    row["EnableGPRS"] = 1;
                }
                else
                {
                    row["EnableGPRS"] = 0;
                }
                row["SendPeriod"] = this.deviceProfileDataUserControl1.SendPeriod;
                row["RecsInPacket"] = this.deviceProfileDataUserControl1.MinPac;
                if (this.deviceProfileDataUserControl1.Sms24)
                {
                    row["EnableSMS24"] = 1;
                }
                else
                {
                    row["EnableSMS24"] = 0;
                }

            }

        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Order matters. Saving before the number changes keeps the old profile's edits in its own
        /// row instead of writing them into the new one or losing them when SetDataBindings
        /// overwrites the controls. For example, going from profile 1 to 2 saves row 0 and then
        /// loads row 1.
        /// </summary>
        private void _profileSwitcherUserControl1_SwitchChange(object sender, DeviceProfileSwitcherEventArgs e)
        {

            CollectDataFromActiveProfile();

            this._activeProfile = e.ActiveProfile;

            this.SetDataBindings();
        }

        void _deviceProfileDataUserControl_SaveButtonClick(object sender, EventArgs e)
        {
            WeekTimeForm form = new WeekTimeForm(false, _profile.Tables["ProfileData"].Rows[_activeProfile - 1]["AqWeekTime"].ToString());
            // PostBackWeekTime runs from the form's Accept handler before ShowDialog returns.
            form.ShowDialog(this);
            // A form shown with ShowDialog is not disposed when it closes, so it is released here.
            form.Dispose();
        }
        /// <summary>
        /// Same flow as the save button, but in send mode and with the SendWeekTime column.
        /// </summary>
        void _deviceProfileDataUserControl_SendButtonClick(object sender, EventArgs e)
        {
            WeekTimeForm form = new WeekTimeForm(true, _profile.Tables["ProfileData"].Rows[_activeProfile - 1]["SendWeekTime"].ToString());
            form.ShowDialog(this);
            form.Dispose();
        }

        #endregion
    }
}
