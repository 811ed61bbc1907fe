#pragma warning disable 1591

namespace Jalterex.ModuleConfiguration.AT1000 {
    // ProfileSetLoader picks the set whose major version matches the file's.
    [global::Jalterex.Version("1.0.0.0")]
    public partial class ProfileSet : global::System.Data.DataSet, IProfileSet {

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public ProfileSet() {
            this.InitClass();
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public ParametersDataTable Parameters {
            get {
                return this.tableParameters;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public GprsDataTable Gprs {
            get {
                return this.tableGprs;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public GpsDataTable Gps {
            get {
                return this.tableGps;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public SmsDataTable Sms {
            get {
                return this.tableSms;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public PhoneNumberDataTable PhoneNumber {
            get {
                return this.tablePhoneNumber;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public OPDataTable OP {
            get {
                return this.tableOP;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public GPSAqTimeoutDataTable GPSAqTimeout {
            get {
                return this.tableGPSAqTimeout;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public MovementSensorDataTable MovementSensor {
            get {
                return this.tableMovementSensor;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public GeofenceDataTable Geofence {
            get {
                return this.tableGeofence;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public GeofencingZoneDataTable GeofencingZone {
            get {
                return this.tableGeofencingZone;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public IOeventDataTable IOevent {
            get {
                return this.tableIOevent;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public PCMatrixDataTable PCMatrix {
            get {
                return this.tablePCMatrix;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public ProfileDataDataTable ProfileData {
            get {
                return this.tableProfileData;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        IGprsDataTable IProfileSet.Gprs {
            get {
                return this.tableGprs;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        IGpsDataTable IProfileSet.Gps {
            get {
                return this.tableGps;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        ISmsDataTable IProfileSet.Sms {
            get {
                return this.tableSms;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        IPhoneNumberDataTable IProfileSet.PhoneNumber {
            get {
                return this.tablePhoneNumber;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        IOPDataTable IProfileSet.OP {
            get {
                return this.tableOP;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        IGPSAqTimeoutDataTable IProfileSet.GPSAqTimeout {
            get {
                return this.tableGPSAqTimeout;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        IMovementSensorDataTable IProfileSet.MovementSensor {
            get {
                return this.tableMovementSensor;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        IGeofenceDataTable IProfileSet.Geofence {
            get {
                return this.tableGeofence;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        IGeofencingZoneDataTable IProfileSet.GeofencingZone {
            get {
                return this.tableGeofencingZone;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        IIOeventDataTable IProfileSet.IOevent {
            get {
                return this.tableIOevent;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        IPCMatrixDataTable IProfileSet.PCMatrix {
            get {
                return this.tablePCMatrix;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        IProfileDataDataTable IProfileSet.ProfileData {
            get {
                return this.tableProfileData;
            }
        }

        // Copy() clones through here, so the typed fields are bound to the copy's own tables.
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override global::System.Data.DataSet Clone() {
            ProfileSet cln = ((ProfileSet)(base.Clone()));
            cln.InitVars();
            return cln;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        internal void InitVars() {
            this.tableParameters = ((ParametersDataTable)(base.Tables["Parameters"]));
            if ((this.tableParameters != null)) {
                this.tableParameters.InitVars();
            }
            this.tableGprs = ((GprsDataTable)(base.Tables["Gprs"]));
            if ((this.tableGprs != null)) {
                this.tableGprs.InitVars();
            }
            this.tableGps = ((GpsDataTable)(base.Tables["Gps"]));
            if ((this.tableGps != null)) {
                this.tableGps.InitVars();
            }
            this.tableSms = ((SmsDataTable)(base.Tables["Sms"]));
            if ((this.tableSms != null)) {
                this.tableSms.InitVars();
            }
            this.tablePhoneNumber = ((PhoneNumberDataTable)(base.Tables["PhoneNumber"]));
            if ((this.tablePhoneNumber != null)) {
                this.tablePhoneNumber.InitVars();
            }
            this.tableOP = ((OPDataTable)(base.Tables["OP"]));
            if ((this.tableOP != null)) {
                this.tableOP.InitVars();
            }
            this.tableGPSAqTimeout = ((GPSAqTimeoutDataTable)(base.Tables["GPSAqTimeout"]));
            if ((this.tableGPSAqTimeout != null)) {
                this.tableGPSAqTimeout.InitVars();
            }
            this.tableMovementSensor = ((MovementSensorDataTable)(base.Tables["MovementSensor"]));
            if ((this.tableMovementSensor != null)) {
                this.tableMovementSensor.InitVars();
            }
            this.tableGeofence = ((GeofenceDataTable)(base.Tables["Geofence"]));
            if ((this.tableGeofence != null)) {
                this.tableGeofence.InitVars();
            }
            this.tableGeofencingZone = ((GeofencingZoneDataTable)(base.Tables["GeofencingZone"]));
            if ((this.tableGeofencingZone != null)) {
                this.tableGeofencingZone.InitVars();
            }
            this.tableIOevent = ((IOeventDataTable)(base.Tables["IOevent"]));
            if ((this.tableIOevent != null)) {
                this.tableIOevent.InitVars();
            }
            this.tablePCMatrix = ((PCMatrixDataTable)(base.Tables["PCMatrix"]));
            if ((this.tablePCMatrix != null)) {
                this.tablePCMatrix.InitVars();
            }
            this.tableProfileData = ((ProfileDataDataTable)(base.Tables["ProfileData"]));
            if ((this.tableProfileData != null)) {
                this.tableProfileData.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void InitClass() {
            this.DataSetName = "ProfileSet";
            this.tableParameters = new ParametersDataTable();
            base.Tables.Add(this.tableParameters);
            this.tableGprs = new GprsDataTable();
            base.Tables.Add(this.tableGprs);
            this.tableGps = new GpsDataTable();
            base.Tables.Add(this.tableGps);
            this.tableSms = new SmsDataTable();
            base.Tables.Add(this.tableSms);
            this.tablePhoneNumber = new PhoneNumberDataTable();
            base.Tables.Add(this.tablePhoneNumber);
            this.tableOP = new OPDataTable();
            base.Tables.Add(this.tableOP);
            this.tableGPSAqTimeout = new GPSAqTimeoutDataTable();
            base.Tables.Add(this.tableGPSAqTimeout);
            this.tableMovementSensor = new MovementSensorDataTable();
            base.Tables.Add(this.tableMovementSensor);
            this.tableGeofence = new GeofenceDataTable();
            base.Tables.Add(this.tableGeofence);
            this.tableGeofencingZone = new GeofencingZoneDataTable();
            base.Tables.Add(this.tableGeofencingZone);
            this.tableIOevent = new IOeventDataTable();
            base.Tables.Add(this.tableIOevent);
            this.tablePCMatrix = new PCMatrixDataTable();
            base.Tables.Add(this.tablePCMatrix);
            this.tableProfileData = new ProfileDataDataTable();
            base.Tables.Add(this.tableProfileData);
        }

        private ParametersDataTable tableParameters;

        private GprsDataTable tableGprs;

        private GpsDataTable tableGps;

        private SmsDataTable tableSms;

        private PhoneNumberDataTable tablePhoneNumber;

        private OPDataTable tableOP;

        private GPSAqTimeoutDataTable tableGPSAqTimeout;

        private MovementSensorDataTable tableMovementSensor;

        private GeofenceDataTable tableGeofence;

        private GeofencingZoneDataTable tableGeofencingZone;

        private IOeventDataTable tableIOevent;

        private PCMatrixDataTable tablePCMatrix;

        private ProfileDataDataTable tableProfileData;

        // Each table's columns are in wire order: every non-key column is sent, in this order, to
        // the device. Each column has a default that a field which fails to parse keeps.
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ParametersDataTable : global::System.Data.DataTable {

            private global::System.Data.DataColumn columnVersion;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public ParametersDataTable() {
                this.TableName = "Parameters";
                this.InitClass();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn VersionColumn {
                get {
                    return this.columnVersion;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void AddParametersRow(ParametersRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public override global::System.Data.DataTable Clone() {
                ParametersDataTable cln = ((ParametersDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ParametersDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnVersion = base.Columns["Version"];
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnVersion = new global::System.Data.DataColumn("Version", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVersion);
                this.columnVersion.DefaultValue = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public ParametersRow NewParametersRow() {
                return ((ParametersRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ParametersRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(ParametersRow);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class GprsDataTable : global::System.Data.DataTable, IGprsDataTable {

            private global::System.Data.DataColumn columnTcpUdp;

            private global::System.Data.DataColumn columnApn;

            private global::System.Data.DataColumn columnUserName;

            private global::System.Data.DataColumn columnPassword;

            private global::System.Data.DataColumn columnIp;

            private global::System.Data.DataColumn columnPort;

            private global::System.Data.DataColumn columnAttachTimeOut;

            private global::System.Data.DataColumn columnSendTimeOut;

            private global::System.Data.DataColumn columnFWConfigRequestInterval;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public GprsDataTable() {
                this.TableName = "Gprs";
                this.InitClass();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn TcpUdpColumn {
                get {
                    return this.columnTcpUdp;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn ApnColumn {
                get {
                    return this.columnApn;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn UserNameColumn {
                get {
                    return this.columnUserName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn PasswordColumn {
                get {
                    return this.columnPassword;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn IpColumn {
                get {
                    return this.columnIp;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn PortColumn {
                get {
                    return this.columnPort;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn AttachTimeOutColumn {
                get {
                    return this.columnAttachTimeOut;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn SendTimeOutColumn {
                get {
                    return this.columnSendTimeOut;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn FWConfigRequestIntervalColumn {
                get {
                    return this.columnFWConfigRequestInterval;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void AddGprsRow(GprsRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public override global::System.Data.DataTable Clone() {
                GprsDataTable cln = ((GprsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new GprsDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnTcpUdp = base.Columns["TcpUdp"];
                this.columnApn = base.Columns["Apn"];
                this.columnUserName = base.Columns["UserName"];
                this.columnPassword = base.Columns["Password"];
                this.columnIp = base.Columns["Ip"];
                this.columnPort = base.Columns["Port"];
                this.columnAttachTimeOut = base.Columns["AttachTimeOut"];
                this.columnSendTimeOut = base.Columns["SendTimeOut"];
                this.columnFWConfigRequestInterval = base.Columns["FWConfigRequestInterval"];
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnTcpUdp = new global::System.Data.DataColumn("TcpUdp", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTcpUdp);
                this.columnApn = new global::System.Data.DataColumn("Apn", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApn);
                this.columnUserName = new global::System.Data.DataColumn("UserName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserName);
                this.columnPassword = new global::System.Data.DataColumn("Password", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPassword);
                this.columnIp = new global::System.Data.DataColumn("Ip", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIp);
                this.columnPort = new global::System.Data.DataColumn("Port", typeof(ushort), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPort);
                this.columnAttachTimeOut = new global::System.Data.DataColumn("AttachTimeOut", typeof(ushort), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAttachTimeOut);
                this.columnSendTimeOut = new global::System.Data.DataColumn("SendTimeOut", typeof(ushort), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSendTimeOut);
                this.columnFWConfigRequestInterval = new global::System.Data.DataColumn("FWConfigRequestInterval", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFWConfigRequestInterval);
                this.columnTcpUdp.DefaultValue = ((short)(1));
                this.columnApn.DefaultValue = "";
                this.columnUserName.DefaultValue = "";
                this.columnPassword.DefaultValue = "";
                this.columnIp.DefaultValue = "";
                this.columnPort.DefaultValue = ((ushort)(0));
                this.columnAttachTimeOut.DefaultValue = ((ushort)(60));
                this.columnSendTimeOut.DefaultValue = ((ushort)(60));
                this.columnFWConfigRequestInterval.DefaultValue = ((uint)(2592000));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public GprsRow NewGprsRow() {
                return ((GprsRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new GprsRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(GprsRow);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class GpsDataTable : global::System.Data.DataTable, IGpsDataTable {

            private global::System.Data.DataColumn columnIp;

            private global::System.Data.DataColumn columnPort;

            private global::System.Data.DataColumn columnUpdatePeriod;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public GpsDataTable() {
                this.TableName = "Gps";
                this.InitClass();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn IpColumn {
                get {
                    return this.columnIp;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn PortColumn {
                get {
                    return this.columnPort;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn UpdatePeriodColumn {
                get {
                    return this.columnUpdatePeriod;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void AddGpsRow(GpsRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public override global::System.Data.DataTable Clone() {
                GpsDataTable cln = ((GpsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new GpsDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnIp = base.Columns["Ip"];
                this.columnPort = base.Columns["Port"];
                this.columnUpdatePeriod = base.Columns["UpdatePeriod"];
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnIp = new global::System.Data.DataColumn("Ip", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIp);
                this.columnPort = new global::System.Data.DataColumn("Port", typeof(ushort), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPort);
                this.columnUpdatePeriod = new global::System.Data.DataColumn("UpdatePeriod", typeof(ushort), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUpdatePeriod);
                this.columnIp.DefaultValue = "";
                this.columnPort.DefaultValue = ((ushort)(0));
                this.columnUpdatePeriod.DefaultValue = ((ushort)(60));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public GpsRow NewGpsRow() {
                return ((GpsRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new GpsRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(GpsRow);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class SmsDataTable : global::System.Data.DataTable, ISmsDataTable {

            private global::System.Data.DataColumn columnPassword;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public SmsDataTable() {
                this.TableName = "Sms";
                this.InitClass();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn PasswordColumn {
                get {
                    return this.columnPassword;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void AddSmsRow(SmsRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public override global::System.Data.DataTable Clone() {
                SmsDataTable cln = ((SmsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SmsDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnPassword = base.Columns["Password"];
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnPassword = new global::System.Data.DataColumn("Password", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPassword);
                this.columnPassword.DefaultValue = "000000";
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public SmsRow NewSmsRow() {
                return ((SmsRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SmsRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(SmsRow);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class PhoneNumberDataTable : global::System.Data.DataTable, IPhoneNumberDataTable {

            private global::System.Data.DataColumn columnPhoneNo;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public PhoneNumberDataTable() {
                this.TableName = "PhoneNumber";
                this.InitClass();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn PhoneNoColumn {
                get {
                    return this.columnPhoneNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void AddPhoneNumberRow(PhoneNumberRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public override global::System.Data.DataTable Clone() {
                PhoneNumberDataTable cln = ((PhoneNumberDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PhoneNumberDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnPhoneNo = base.Columns["PhoneNo"];
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnPhoneNo = new global::System.Data.DataColumn("PhoneNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPhoneNo);
                this.columnPhoneNo.DefaultValue = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public PhoneNumberRow NewPhoneNumberRow() {
                return ((PhoneNumberRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PhoneNumberRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(PhoneNumberRow);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class OPDataTable : global::System.Data.DataTable, IOPDataTable {

            private global::System.Data.DataColumn columnValidGPRS_OP;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public OPDataTable() {
                this.TableName = "OP";
                this.InitClass();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn ValidGPRS_OPColumn {
                get {
                    return this.columnValidGPRS_OP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void AddOPRow(OPRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public override global::System.Data.DataTable Clone() {
                OPDataTable cln = ((OPDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new OPDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnValidGPRS_OP = base.Columns["ValidGPRS_OP"];
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnValidGPRS_OP = new global::System.Data.DataColumn("ValidGPRS_OP", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValidGPRS_OP);
                this.columnValidGPRS_OP.DefaultValue = ((uint)(0));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public OPRow NewOPRow() {
                return ((OPRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OPRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(OPRow);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class GPSAqTimeoutDataTable : global::System.Data.DataTable, IGPSAqTimeoutDataTable {

            private global::System.Data.DataColumn columnTimeout;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public GPSAqTimeoutDataTable() {
                this.TableName = "GPSAqTimeout";
                this.InitClass();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn TimeoutColumn {
                get {
                    return this.columnTimeout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void AddGPSAqTimeoutRow(GPSAqTimeoutRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public override global::System.Data.DataTable Clone() {
                GPSAqTimeoutDataTable cln = ((GPSAqTimeoutDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new GPSAqTimeoutDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnTimeout = base.Columns["Timeout"];
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnTimeout = new global::System.Data.DataColumn("Timeout", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeout);
                this.columnTimeout.DefaultValue = ((uint)(60));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public GPSAqTimeoutRow NewGPSAqTimeoutRow() {
                return ((GPSAqTimeoutRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new GPSAqTimeoutRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(GPSAqTimeoutRow);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class MovementSensorDataTable : global::System.Data.DataTable, IMovementSensorDataTable {

            private global::System.Data.DataColumn columnEnabled;

            private global::System.Data.DataColumn columnMSmask;

            private global::System.Data.DataColumn columnScanTimer;

            private global::System.Data.DataColumn columnMovStateTimer;

            private global::System.Data.DataColumn columnStopStateTimer;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public MovementSensorDataTable() {
                this.TableName = "MovementSensor";
                this.InitClass();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn EnabledColumn {
                get {
                    return this.columnEnabled;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn MSmaskColumn {
                get {
                    return this.columnMSmask;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn ScanTimerColumn {
                get {
                    return this.columnScanTimer;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn MovStateTimerColumn {
                get {
                    return this.columnMovStateTimer;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn StopStateTimerColumn {
                get {
                    return this.columnStopStateTimer;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void AddMovementSensorRow(MovementSensorRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public override global::System.Data.DataTable Clone() {
                MovementSensorDataTable cln = ((MovementSensorDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new MovementSensorDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnEnabled = base.Columns["Enabled"];
                this.columnMSmask = base.Columns["MSmask"];
                this.columnScanTimer = base.Columns["ScanTimer"];
                this.columnMovStateTimer = base.Columns["MovStateTimer"];
                this.columnStopStateTimer = base.Columns["StopStateTimer"];
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnEnabled = new global::System.Data.DataColumn("Enabled", typeof(ushort), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnabled);
                this.columnMSmask = new global::System.Data.DataColumn("MSmask", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMSmask);
                this.columnScanTimer = new global::System.Data.DataColumn("ScanTimer", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnScanTimer);
                this.columnMovStateTimer = new global::System.Data.DataColumn("MovStateTimer", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMovStateTimer);
                this.columnStopStateTimer = new global::System.Data.DataColumn("StopStateTimer", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStopStateTimer);
                this.columnEnabled.DefaultValue = ((ushort)(0));
                this.columnMSmask.DefaultValue = ((uint)(3600000));
                this.columnScanTimer.DefaultValue = ((uint)(30000));
                this.columnMovStateTimer.DefaultValue = ((uint)(10000));
                this.columnStopStateTimer.DefaultValue = ((uint)(10000));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public MovementSensorRow NewMovementSensorRow() {
                return ((MovementSensorRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MovementSensorRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(MovementSensorRow);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class GeofenceDataTable : global::System.Data.DataTable, IGeofenceDataTable {

            private global::System.Data.DataColumn columnFrameBorderSize;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public GeofenceDataTable() {
                this.TableName = "Geofence";
                this.InitClass();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn FrameBorderSizeColumn {
                get {
                    return this.columnFrameBorderSize;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void AddGeofenceRow(GeofenceRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public override global::System.Data.DataTable Clone() {
                GeofenceDataTable cln = ((GeofenceDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new GeofenceDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnFrameBorderSize = base.Columns["FrameBorderSize"];
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnFrameBorderSize = new global::System.Data.DataColumn("FrameBorderSize", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFrameBorderSize);
                this.columnFrameBorderSize.DefaultValue = ((uint)(1000));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public GeofenceRow NewGeofenceRow() {
                return ((GeofenceRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new GeofenceRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(GeofenceRow);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class GeofencingZoneDataTable : global::System.Data.DataTable, IGeofencingZoneDataTable {

            private global::System.Data.DataColumn columnZoneConfiguration;

            private global::System.Data.DataColumn columnX;

            private global::System.Data.DataColumn columnY;

            private global::System.Data.DataColumn columnR;

            private global::System.Data.DataColumn columnC;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public GeofencingZoneDataTable() {
                this.TableName = "GeofencingZone";
                this.InitClass();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn ZoneConfigurationColumn {
                get {
                    return this.columnZoneConfiguration;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn XColumn {
                get {
                    return this.columnX;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn YColumn {
                get {
                    return this.columnY;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn RColumn {
                get {
                    return this.columnR;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn CColumn {
                get {
                    return this.columnC;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void AddGeofencingZoneRow(GeofencingZoneRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public override global::System.Data.DataTable Clone() {
                GeofencingZoneDataTable cln = ((GeofencingZoneDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new GeofencingZoneDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnZoneConfiguration = base.Columns["ZoneConfiguration"];
                this.columnX = base.Columns["X"];
                this.columnY = base.Columns["Y"];
                this.columnR = base.Columns["R"];
                this.columnC = base.Columns["C"];
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnZoneConfiguration = new global::System.Data.DataColumn("ZoneConfiguration", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZoneConfiguration);
                this.columnX = new global::System.Data.DataColumn("X", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnX);
                this.columnY = new global::System.Data.DataColumn("Y", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnY);
                this.columnR = new global::System.Data.DataColumn("R", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnR);
                this.columnC = new global::System.Data.DataColumn("C", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC);
                this.columnZoneConfiguration.DefaultValue = ((uint)(0));
                this.columnX.DefaultValue = 0D;
                this.columnY.DefaultValue = 0D;
                this.columnR.DefaultValue = 0D;
                this.columnC.DefaultValue = 0D;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public GeofencingZoneRow NewGeofencingZoneRow() {
                return ((GeofencingZoneRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new GeofencingZoneRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(GeofencingZoneRow);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IOeventDataTable : global::System.Data.DataTable, IIOeventDataTable {

            private global::System.Data.DataColumn columnSelect;

            private global::System.Data.DataColumn columnLevel;

            private global::System.Data.DataColumn columnDelta;

            private global::System.Data.DataColumn columnAvgCounter;

            private global::System.Data.DataColumn columnPriority;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public IOeventDataTable() {
                this.TableName = "IOevent";
                this.InitClass();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn SelectColumn {
                get {
                    return this.columnSelect;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn LevelColumn {
                get {
                    return this.columnLevel;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn DeltaColumn {
                get {
                    return this.columnDelta;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn AvgCounterColumn {
                get {
                    return this.columnAvgCounter;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn PriorityColumn {
                get {
                    return this.columnPriority;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void AddIOeventRow(IOeventRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public override global::System.Data.DataTable Clone() {
                IOeventDataTable cln = ((IOeventDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new IOeventDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnSelect = base.Columns["Select"];
                this.columnLevel = base.Columns["Level"];
                this.columnDelta = base.Columns["Delta"];
                this.columnAvgCounter = base.Columns["AvgCounter"];
                this.columnPriority = base.Columns["Priority"];
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnSelect = new global::System.Data.DataColumn("Select", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSelect);
                this.columnLevel = new global::System.Data.DataColumn("Level", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevel);
                this.columnDelta = new global::System.Data.DataColumn("Delta", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDelta);
                this.columnAvgCounter = new global::System.Data.DataColumn("AvgCounter", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAvgCounter);
                this.columnPriority = new global::System.Data.DataColumn("Priority", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPriority);
                this.columnSelect.DefaultValue = ((byte)(0));
                this.columnLevel.DefaultValue = ((int)(0));
                this.columnDelta.DefaultValue = ((int)(0));
                this.columnAvgCounter.DefaultValue = ((int)(10));
                this.columnPriority.DefaultValue = ((byte)(0));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public IOeventRow NewIOeventRow() {
                return ((IOeventRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IOeventRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(IOeventRow);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class PCMatrixDataTable : global::System.Data.DataTable, IPCMatrixDataTable {

            private global::System.Data.DataColumn columnpcMatrix;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public PCMatrixDataTable() {
                this.TableName = "PCMatrix";
                this.InitClass();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn pcMatrixColumn {
                get {
                    return this.columnpcMatrix;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void AddPCMatrixRow(PCMatrixRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public override global::System.Data.DataTable Clone() {
                PCMatrixDataTable cln = ((PCMatrixDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PCMatrixDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnpcMatrix = base.Columns["pcMatrix"];
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnpcMatrix = new global::System.Data.DataColumn("pcMatrix", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpcMatrix);
                this.columnpcMatrix.DefaultValue = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public PCMatrixRow NewPCMatrixRow() {
                return ((PCMatrixRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PCMatrixRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(PCMatrixRow);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ProfileDataDataTable : global::System.Data.DataTable, IProfileDataDataTable {

            private global::System.Data.DataColumn columnId;

            private global::System.Data.DataColumn columnEnabled;

            private global::System.Data.DataColumn columnEnableGPS;

            private global::System.Data.DataColumn columnEnableCellID;

            private global::System.Data.DataColumn columnMinPeriod;

            private global::System.Data.DataColumn columnAqWeekTime;

            private global::System.Data.DataColumn columnEnableGPRS;

            private global::System.Data.DataColumn columnSendPeriod;

            private global::System.Data.DataColumn columnSendWeekTime;

            private global::System.Data.DataColumn columnRecsInPacket;

            private global::System.Data.DataColumn columnEnableSMS24;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public ProfileDataDataTable() {
                this.TableName = "ProfileData";
                this.InitClass();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn IdColumn {
                get {
                    return this.columnId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn EnabledColumn {
                get {
                    return this.columnEnabled;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn EnableGPSColumn {
                get {
                    return this.columnEnableGPS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn EnableCellIDColumn {
                get {
                    return this.columnEnableCellID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn MinPeriodColumn {
                get {
                    return this.columnMinPeriod;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn AqWeekTimeColumn {
                get {
                    return this.columnAqWeekTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn EnableGPRSColumn {
                get {
                    return this.columnEnableGPRS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn SendPeriodColumn {
                get {
                    return this.columnSendPeriod;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn SendWeekTimeColumn {
                get {
                    return this.columnSendWeekTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn RecsInPacketColumn {
                get {
                    return this.columnRecsInPacket;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn EnableSMS24Column {
                get {
                    return this.columnEnableSMS24;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void AddProfileDataRow(ProfileDataRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public override global::System.Data.DataTable Clone() {
                ProfileDataDataTable cln = ((ProfileDataDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ProfileDataDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnId = base.Columns["Id"];
                this.columnEnabled = base.Columns["Enabled"];
                this.columnEnableGPS = base.Columns["EnableGPS"];
                this.columnEnableCellID = base.Columns["EnableCellID"];
                this.columnMinPeriod = base.Columns["MinPeriod"];
                this.columnAqWeekTime = base.Columns["AqWeekTime"];
                this.columnEnableGPRS = base.Columns["EnableGPRS"];
                this.columnSendPeriod = base.Columns["SendPeriod"];
                this.columnSendWeekTime = base.Columns["SendWeekTime"];
                this.columnRecsInPacket = base.Columns["RecsInPacket"];
                this.columnEnableSMS24 = base.Columns["EnableSMS24"];
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnId = new global::System.Data.DataColumn("Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnEnabled = new global::System.Data.DataColumn("Enabled", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnabled);
                this.columnEnableGPS = new global::System.Data.DataColumn("EnableGPS", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnableGPS);
                this.columnEnableCellID = new global::System.Data.DataColumn("EnableCellID", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnableCellID);
                this.columnMinPeriod = new global::System.Data.DataColumn("MinPeriod", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinPeriod);
                this.columnAqWeekTime = new global::System.Data.DataColumn("AqWeekTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAqWeekTime);
                this.columnEnableGPRS = new global::System.Data.DataColumn("EnableGPRS", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnableGPRS);
                this.columnSendPeriod = new global::System.Data.DataColumn("SendPeriod", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSendPeriod);
                this.columnSendWeekTime = new global::System.Data.DataColumn("SendWeekTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSendWeekTime);
                this.columnRecsInPacket = new global::System.Data.DataColumn("RecsInPacket", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRecsInPacket);
                this.columnEnableSMS24 = new global::System.Data.DataColumn("EnableSMS24", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnableSMS24);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                        this.columnId}, true));
                this.columnId.AutoIncrement = true;
                this.columnId.AutoIncrementSeed = 0;
                this.columnId.AllowDBNull = false;
                this.columnId.Unique = true;
                this.columnEnabled.DefaultValue = ((byte)(0));
                this.columnEnableGPS.DefaultValue = ((byte)(0));
                this.columnEnableCellID.DefaultValue = ((byte)(0));
                this.columnMinPeriod.DefaultValue = ((uint)(1));
                this.columnAqWeekTime.DefaultValue = "";
                this.columnEnableGPRS.DefaultValue = ((byte)(0));
                this.columnSendPeriod.DefaultValue = ((uint)(1));
                this.columnSendWeekTime.DefaultValue = "";
                this.columnRecsInPacket.DefaultValue = ((byte)(1));
                this.columnEnableSMS24.DefaultValue = ((byte)(0));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public ProfileDataRow NewProfileDataRow() {
                return ((ProfileDataRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ProfileDataRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(ProfileDataRow);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ParametersRow : global::System.Data.DataRow {

            private ParametersDataTable tableParameters;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal ParametersRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableParameters = ((ParametersDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string Version {
                get {
                    return ((string)(this[this.tableParameters.VersionColumn]));
                }
                set {
                    this[this.tableParameters.VersionColumn] = value;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class GprsRow : global::System.Data.DataRow {

            private GprsDataTable tableGprs;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal GprsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableGprs = ((GprsDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public short TcpUdp {
                get {
                    return ((short)(this[this.tableGprs.TcpUdpColumn]));
                }
                set {
                    this[this.tableGprs.TcpUdpColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string Apn {
                get {
                    return ((string)(this[this.tableGprs.ApnColumn]));
                }
                set {
                    this[this.tableGprs.ApnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string UserName {
                get {
                    return ((string)(this[this.tableGprs.UserNameColumn]));
                }
                set {
                    this[this.tableGprs.UserNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string Password {
                get {
                    return ((string)(this[this.tableGprs.PasswordColumn]));
                }
                set {
                    this[this.tableGprs.PasswordColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string Ip {
                get {
                    return ((string)(this[this.tableGprs.IpColumn]));
                }
                set {
                    this[this.tableGprs.IpColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public ushort Port {
                get {
                    return ((ushort)(this[this.tableGprs.PortColumn]));
                }
                set {
                    this[this.tableGprs.PortColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public ushort AttachTimeOut {
                get {
                    return ((ushort)(this[this.tableGprs.AttachTimeOutColumn]));
                }
                set {
                    this[this.tableGprs.AttachTimeOutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public ushort SendTimeOut {
                get {
                    return ((ushort)(this[this.tableGprs.SendTimeOutColumn]));
                }
                set {
                    this[this.tableGprs.SendTimeOutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public uint FWConfigRequestInterval {
                get {
                    return ((uint)(this[this.tableGprs.FWConfigRequestIntervalColumn]));
                }
                set {
                    this[this.tableGprs.FWConfigRequestIntervalColumn] = value;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class GpsRow : global::System.Data.DataRow {

            private GpsDataTable tableGps;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal GpsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableGps = ((GpsDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string Ip {
                get {
                    return ((string)(this[this.tableGps.IpColumn]));
                }
                set {
                    this[this.tableGps.IpColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public ushort Port {
                get {
                    return ((ushort)(this[this.tableGps.PortColumn]));
                }
                set {
                    this[this.tableGps.PortColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public ushort UpdatePeriod {
                get {
                    return ((ushort)(this[this.tableGps.UpdatePeriodColumn]));
                }
                set {
                    this[this.tableGps.UpdatePeriodColumn] = value;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class SmsRow : global::System.Data.DataRow {

            private SmsDataTable tableSms;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal SmsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSms = ((SmsDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string Password {
                get {
                    return ((string)(this[this.tableSms.PasswordColumn]));
                }
                set {
                    this[this.tableSms.PasswordColumn] = value;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class PhoneNumberRow : global::System.Data.DataRow {

            private PhoneNumberDataTable tablePhoneNumber;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal PhoneNumberRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePhoneNumber = ((PhoneNumberDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string PhoneNo {
                get {
                    return ((string)(this[this.tablePhoneNumber.PhoneNoColumn]));
                }
                set {
                    this[this.tablePhoneNumber.PhoneNoColumn] = value;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class OPRow : global::System.Data.DataRow {

            private OPDataTable tableOP;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal OPRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOP = ((OPDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public uint ValidGPRS_OP {
                get {
                    return ((uint)(this[this.tableOP.ValidGPRS_OPColumn]));
                }
                set {
                    this[this.tableOP.ValidGPRS_OPColumn] = value;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class GPSAqTimeoutRow : global::System.Data.DataRow {

            private GPSAqTimeoutDataTable tableGPSAqTimeout;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal GPSAqTimeoutRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableGPSAqTimeout = ((GPSAqTimeoutDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public uint Timeout {
                get {
                    return ((uint)(this[this.tableGPSAqTimeout.TimeoutColumn]));
                }
                set {
                    this[this.tableGPSAqTimeout.TimeoutColumn] = value;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class MovementSensorRow : global::System.Data.DataRow {

            private MovementSensorDataTable tableMovementSensor;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal MovementSensorRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMovementSensor = ((MovementSensorDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public ushort Enabled {
                get {
                    return ((ushort)(this[this.tableMovementSensor.EnabledColumn]));
                }
                set {
                    this[this.tableMovementSensor.EnabledColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public uint MSmask {
                get {
                    return ((uint)(this[this.tableMovementSensor.MSmaskColumn]));
                }
                set {
                    this[this.tableMovementSensor.MSmaskColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public uint ScanTimer {
                get {
                    return ((uint)(this[this.tableMovementSensor.ScanTimerColumn]));
                }
                set {
                    this[this.tableMovementSensor.ScanTimerColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public uint MovStateTimer {
                get {
                    return ((uint)(this[this.tableMovementSensor.MovStateTimerColumn]));
                }
                set {
                    this[this.tableMovementSensor.MovStateTimerColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public uint StopStateTimer {
                get {
                    return ((uint)(this[this.tableMovementSensor.StopStateTimerColumn]));
                }
                set {
                    this[this.tableMovementSensor.StopStateTimerColumn] = value;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class GeofenceRow : global::System.Data.DataRow {

            private GeofenceDataTable tableGeofence;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal GeofenceRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableGeofence = ((GeofenceDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public uint FrameBorderSize {
                get {
                    return ((uint)(this[this.tableGeofence.FrameBorderSizeColumn]));
                }
                set {
                    this[this.tableGeofence.FrameBorderSizeColumn] = value;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class GeofencingZoneRow : global::System.Data.DataRow {

            private GeofencingZoneDataTable tableGeofencingZone;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal GeofencingZoneRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableGeofencingZone = ((GeofencingZoneDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public uint ZoneConfiguration {
                get {
                    return ((uint)(this[this.tableGeofencingZone.ZoneConfigurationColumn]));
                }
                set {
                    this[this.tableGeofencingZone.ZoneConfigurationColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public double X {
                get {
                    return ((double)(this[this.tableGeofencingZone.XColumn]));
                }
                set {
                    this[this.tableGeofencingZone.XColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public double Y {
                get {
                    return ((double)(this[this.tableGeofencingZone.YColumn]));
                }
                set {
                    this[this.tableGeofencingZone.YColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public double R {
                get {
                    return ((double)(this[this.tableGeofencingZone.RColumn]));
                }
                set {
                    this[this.tableGeofencingZone.RColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public double C {
                get {
                    return ((double)(this[this.tableGeofencingZone.CColumn]));
                }
                set {
                    this[this.tableGeofencingZone.CColumn] = value;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IOeventRow : global::System.Data.DataRow {

            private IOeventDataTable tableIOevent;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal IOeventRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIOevent = ((IOeventDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public byte Select {
                get {
                    return ((byte)(this[this.tableIOevent.SelectColumn]));
                }
                set {
                    this[this.tableIOevent.SelectColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int Level {
                get {
                    return ((int)(this[this.tableIOevent.LevelColumn]));
                }
                set {
                    this[this.tableIOevent.LevelColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int Delta {
                get {
                    return ((int)(this[this.tableIOevent.DeltaColumn]));
                }
                set {
                    this[this.tableIOevent.DeltaColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int AvgCounter {
                get {
                    return ((int)(this[this.tableIOevent.AvgCounterColumn]));
                }
                set {
                    this[this.tableIOevent.AvgCounterColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public byte Priority {
                get {
                    return ((byte)(this[this.tableIOevent.PriorityColumn]));
                }
                set {
                    this[this.tableIOevent.PriorityColumn] = value;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class PCMatrixRow : global::System.Data.DataRow {

            private PCMatrixDataTable tablePCMatrix;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal PCMatrixRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePCMatrix = ((PCMatrixDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string pcMatrix {
                get {
                    return ((string)(this[this.tablePCMatrix.pcMatrixColumn]));
                }
                set {
                    this[this.tablePCMatrix.pcMatrixColumn] = value;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ProfileDataRow : global::System.Data.DataRow {

            private ProfileDataDataTable tableProfileData;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal ProfileDataRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableProfileData = ((ProfileDataDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int Id {
                get {
                    return ((int)(this[this.tableProfileData.IdColumn]));
                }
                set {
                    this[this.tableProfileData.IdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public byte Enabled {
                get {
                    return ((byte)(this[this.tableProfileData.EnabledColumn]));
                }
                set {
                    this[this.tableProfileData.EnabledColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public byte EnableGPS {
                get {
                    return ((byte)(this[this.tableProfileData.EnableGPSColumn]));
                }
                set {
                    this[this.tableProfileData.EnableGPSColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public byte EnableCellID {
                get {
                    return ((byte)(this[this.tableProfileData.EnableCellIDColumn]));
                }
                set {
                    this[this.tableProfileData.EnableCellIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public uint MinPeriod {
                get {
                    return ((uint)(this[this.tableProfileData.MinPeriodColumn]));
                }
                set {
                    this[this.tableProfileData.MinPeriodColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string AqWeekTime {
                get {
                    return ((string)(this[this.tableProfileData.AqWeekTimeColumn]));
                }
                set {
                    this[this.tableProfileData.AqWeekTimeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public byte EnableGPRS {
                get {
                    return ((byte)(this[this.tableProfileData.EnableGPRSColumn]));
                }
                set {
                    this[this.tableProfileData.EnableGPRSColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public uint SendPeriod {
                get {
                    return ((uint)(this[this.tableProfileData.SendPeriodColumn]));
                }
                set {
                    this[this.tableProfileData.SendPeriodColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string SendWeekTime {
                get {
                    return ((string)(this[this.tableProfileData.SendWeekTimeColumn]));
                }
                set {
                    this[this.tableProfileData.SendWeekTimeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public byte RecsInPacket {
                get {
                    return ((byte)(this[this.tableProfileData.RecsInPacketColumn]));
                }
                set {
                    this[this.tableProfileData.RecsInPacketColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public byte EnableSMS24 {
                get {
                    return ((byte)(this[this.tableProfileData.EnableSMS24Column]));
                }
                set {
                    this[this.tableProfileData.EnableSMS24Column] = value;
                }
            }
        }


        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void GPSAqTimeoutRowChangeEventHandler(object sender, GPSAqTimeoutRowChangeEvent e);

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void GeofenceRowChangeEventHandler(object sender, GeofenceRowChangeEvent e);

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void GeofencingZoneRowChangeEventHandler(object sender, GeofencingZoneRowChangeEvent e);

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void GprsRowChangeEventHandler(object sender, GprsRowChangeEvent e);

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void GpsRowChangeEventHandler(object sender, GpsRowChangeEvent e);

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void IOeventRowChangeEventHandler(object sender, IOeventRowChangeEvent e);

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void MovementSensorRowChangeEventHandler(object sender, MovementSensorRowChangeEvent e);

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void OPRowChangeEventHandler(object sender, OPRowChangeEvent e);

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void PCMatrixRowChangeEventHandler(object sender, PCMatrixRowChangeEvent e);

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void ParametersRowChangeEventHandler(object sender, ParametersRowChangeEvent e);

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void PhoneNumberRowChangeEventHandler(object sender, PhoneNumberRowChangeEvent e);

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void ProfileDataRowChangeEventHandler(object sender, ProfileDataRowChangeEvent e);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void SmsRowChangeEventHandler(object sender, SmsRowChangeEvent e);

        public partial class PhoneNumberRowChangeEvent : global::System.EventArgs {
            
            private PhoneNumberRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public PhoneNumberRowChangeEvent(PhoneNumberRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public PhoneNumberRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class OPRowChangeEvent : global::System.EventArgs {
            
            private OPRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public OPRowChangeEvent(OPRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public OPRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class GPSAqTimeoutRowChangeEvent : global::System.EventArgs {
            
            private GPSAqTimeoutRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public GPSAqTimeoutRowChangeEvent(GPSAqTimeoutRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public GPSAqTimeoutRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class MovementSensorRowChangeEvent : global::System.EventArgs {
            
            private MovementSensorRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public MovementSensorRowChangeEvent(MovementSensorRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public MovementSensorRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class GeofenceRowChangeEvent : global::System.EventArgs {
            
            private GeofenceRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public GeofenceRowChangeEvent(GeofenceRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public GeofenceRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class GeofencingZoneRowChangeEvent : global::System.EventArgs {
            
            private GeofencingZoneRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public GeofencingZoneRowChangeEvent(GeofencingZoneRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public GeofencingZoneRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IOeventRowChangeEvent : global::System.EventArgs {
            
            private IOeventRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public IOeventRowChangeEvent(IOeventRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public IOeventRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class PCMatrixRowChangeEvent : global::System.EventArgs {
            
            private PCMatrixRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public PCMatrixRowChangeEvent(PCMatrixRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public PCMatrixRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ProfileDataRowChangeEvent : global::System.EventArgs {
            
            private ProfileDataRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public ProfileDataRowChangeEvent(ProfileDataRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public ProfileDataRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class GprsRowChangeEvent : global::System.EventArgs {

            private GprsRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public GprsRowChangeEvent(GprsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public GprsRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class GpsRowChangeEvent : global::System.EventArgs {

            private GpsRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public GpsRowChangeEvent(GpsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public GpsRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ParametersRowChangeEvent : global::System.EventArgs {

            private ParametersRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public ParametersRowChangeEvent(ParametersRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public ParametersRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SmsRowChangeEvent : global::System.EventArgs {

            private SmsRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public SmsRowChangeEvent(SmsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public SmsRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}

#pragma warning restore 1591
