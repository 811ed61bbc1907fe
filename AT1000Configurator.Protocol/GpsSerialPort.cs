/*
 * Drives an AT1000 device over a serial port. Each public operation queues a thread-pool work item
 * that takes the port's monitor, opens the port by setting the busy flag, exchanges request and
 * response packets, reports the outcome through events and closes the port again. Incoming text is
 * gathered into a shared StringBuilder by the DataReceived handler, or by polling under Mono. Most
 * exchanges clear that buffer, send a request, then re-parse the whole buffer until a valid reply
 * appears or a timeout from Constants runs out. Profile reading loads the base profile and then
 * each device profile, collects their multi-packet replies and parses them into a ProfileSet.
 * Sending writes packets per profile and asks the device to save each one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.IO.Ports;
using Jalterex.Logging;
using Jalterex.ModuleConfiguration.AT1000;

using AT1000Configurator.Protocol.Parsing;
using AT1000Configurator.Protocol.Requesting;
using AT1000Configurator.Common;

namespace AT1000Configurator.Protocol
{
    /// <summary>
    /// Allows interaction with AT1000 device.
    /// </summary>
    public class GpsSerialPort : IDisposable
    {
        /// <summary>
        /// The serial port, and also the object every worker locks with Monitor.TryEnter, so at
        /// most one operation talks to the device at a time.
        /// </summary>
        private SerialPort _port;
        private ManualResetEvent ev;
        /// <summary>
        /// Set to true at the start of each worker and to false at its end. Through OnChangedBusy,
        /// true opens the port and false closes it, so the port is open only while an operation
        /// runs.
        /// </summary>
        private bool _isBusy;
        /// <summary>
        /// Records each received chunk and each sent request; GetHistory returns its contents.
        /// </summary>
        private PortLogger _portLogger;
        /// <summary>
        /// Outcome of the last base or device parse. FillBaseProfile and FillDeviceProfile write
        /// it, and ReadProfile and ValidateSent read it to decide whether to go on. The readers
        /// reset it to null before each read, and the port monitor keeps two workers from using it
        /// at once.
        /// </summary>
        private ProfileReceivedEventArgs _parsingResultArgs;
        /// <summary>
        /// Set by ReadProfile only when a whole read parses and validates. ValidateSent replaces it
        /// with a fresh ProfileSet before its own read.
        /// </summary>
        private ProfileSet _readProfile;

        /// <summary>
        /// Per-entry flags from the last PC matrix reply seen during SendProfile. SetMatrixConfirms
        /// replaces all of them at once.
        /// </summary>
        private List<bool> _matrixConfirmation;

        /// <summary>
        /// Received text not yet consumed. It also serves as its own lock object for every append,
        /// clear, read and removal.
        /// </summary>
        private StringBuilder _buffer;
        /// <summary>
        /// True when the Mono.Runtime type can be loaded, which is the common way to detect Mono.
        /// FillBuffer uses it to switch to polling.
        /// </summary>
        private static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;
        /// <summary>
        /// Turns the numbered profile responses gathered by CollectResponses into values on a
        /// ProfileSet.
        /// </summary>
        private ProfileParseInvoker _profileParser;

        #region Instance
        
        /// <summary>
        /// Created on the first read of Instance. The constructor is public, so other instances,
        /// each with its own SerialPort, can also exist.
        /// </summary>
        private static GpsSerialPort _instance = null;

        #endregion

        #region Constructor

        /// <summary>
        /// Builds and configures the port but does not open it; each operation opens and closes the
        /// port itself through the busy flag.
        /// </summary>
        public GpsSerialPort()
        {
            Log("Creating GpsSerialPort.");

            _port = new SerialPort();
            _matrixConfirmation = new List<bool>();

            string[] comPortNames = SerialPort.GetPortNames();
            // Only names starting with "COM", or under /dev/tty as Mono gives them, are kept. The
            // first after sorting becomes the default port; with none, PortName keeps SerialPort's
            // default.
            string[] comPorts = Array.FindAll(comPortNames, (str) => { return str.StartsWith("COM") || str.StartsWith("/dev/tty"); });

            try
            {
                // CompareCOMPorts orders by the number after "COM", not by text. For example, COM3
                // against COM10 gives 3 - 10 = -7, so COM3 comes first and becomes the default. A
                // name whose part after the first three characters is not an integer makes
                // int.Parse throw, so Array.Sort throws and the order is not guaranteed.
                Array.Sort(comPorts, new Comparison<string>(CompareCOMPorts));
            }
            catch
            {
                Log("Com port sorting error, showing unsorted");
            }
            
            if (comPorts.Length > 0)
            {
                _port.PortName = comPorts[0];
            }

            // Line settings all come from Constants; the device has to use the same baud rate,
            // parity, data bits and stop bits.
            _port.WriteTimeout = Constants.WriteTimeout;
            _port.DataBits = Constants.DataBits;
            _port.NewLine = "\n";
            _port.BaudRate = Constants.BaudRate;
            _port.Parity = Constants.Parity;
            _port.StopBits = Constants.StopBits;
            _port.Encoding = Constants.Encoding;
            _port.Handshake = Constants.Handshake;
            // NewLine is assigned twice; this later value, the response end token, is the one in
            // effect.
            _port.NewLine = Constants.ResponsePacketEndToken;
            // Raises the DTR and RTS lines whenever the port is open.
            _port.DtrEnable = true;
            _port.RtsEnable = true;
            // SerialPort raises DataReceived on a secondary thread, so the handler runs at the
            // same time as the worker loops that read _buffer.
            _port.DataReceived += new SerialDataReceivedEventHandler(_port_DataReceived);
            
            _buffer = new StringBuilder();
            _profileParser = new ProfileParseInvoker();
            _portLogger = new PortLogger();
            Log("GpsSerialPort created.");
        }

        #endregion

        #region Properties

        /// <summary>
        /// Singleton pattern
        /// </summary>
        public static GpsSerialPort Instance
        {
            get
            {
                // The first read creates the instance, and later reads return that same object.
                if (_instance == null)
                {
                    _instance = new GpsSerialPort();
                }

                return _instance;
            }
        }

        #endregion

        /// <summary>
        /// The field: target puts NonSerialized on the compiler-generated backing delegate, so
        /// subscribed handlers are left out when a formatter that honours the attribute serializes
        /// the object.
        /// </summary>
        [field: NonSerialized]
        private event EventHandler<GpsSerialPortErrorEventArgs> _error;

        [field: NonSerialized]
        private event EventHandler<DeviceFoundEventArgs> _deviceFound;

        [field: NonSerialized]
        private event EventHandler<ProfileReceivedEventArgs> _profileReceived;

        [field: NonSerialized]
        private event EventHandler<ProfileSentEventArgs> _profileSent;

        [field: NonSerialized]
        private event EventHandler<ImeiReceivedEventArgs> _imeiReceived;

        [field: NonSerialized]
        private event EventHandler<FirmwareVersionReceivedEventArgs> _firmwareVersionReceived;

        [field: NonSerialized]
        private event EventHandler<DataValidatedEventArgs> _dataValidated;

        [field: NonSerialized]
        private event EventHandler<ProfileNotLoadedEventArgs> _profileNotLoaded;

        [field: NonSerialized]
        private event EventHandler _timeout;

        [field: NonSerialized]
        private event EventHandler _misversion;

        [field: NonSerialized]
        private event EventHandler _wrongPacketCount;

        [field: NonSerialized]
        private event EventHandler<ProfileReceivedEventArgs> _profileValidated;

        [field: NonSerialized]
        private event EventHandler _batteryCounterResetConfirmRecived;

        [field: NonSerialized]
        private event EventHandler<BatteryLevelEventArgs> _batteryLevelRecived;

        [field: NonSerialized]
        private event EventHandler<DeviceStartupEventArgs> _deviceStartedUp;

        #region PortEvents

        /// <summary>
        /// Runs on a SerialPort worker thread and appends to _buffer while the worker loops read
        /// and clear it; both sides change it or take its text only under lock (_buffer). Under Mono
        /// FillBuffer calls it.
        /// </summary>
        private void _port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // BytesToRead is checked first, so an empty port costs no read. FillBuffer calls this
            // on Mono with null event args, which are never used here.
            if (_port.BytesToRead > 0)
            {
                if (_port.IsOpen)
                {
                    // ReadExisting returns whatever has arrived so far, decoded with the port's
                    // Encoding. A reply can therefore land over several calls, which is why the
                    // loops re-parse the whole buffer each pass.
                    string inputBuffer = _port.ReadExisting();
                    lock (_buffer)
                    {
                        _buffer.Append(inputBuffer);
                    }
                    // History and logging happen outside the buffer lock, so a slow logger does
                    // not hold up the polling loops.
                    _portLogger.AddNewInputRecord(inputBuffer);

                    Log(string.Format("Data received {0}", inputBuffer));
                }
            }
        }

        #endregion

        #region Port properties

        public string PortName
        {
            get { return _port.PortName; }
            set
            {
                try
                {
                    // SerialPort refuses a new name while the port is open. That failure, like any
                    // other here, is logged and raised as an Error event instead of being thrown
                    // to the caller.
                    _port.PortName = value;
                    Debug("Setting portname {0}", _port.PortName);
                }
                catch (Exception x)
                {
                    LogError("While setting PortName.", x);
                    OnError(x);
                }
            }
        }

        #endregion

        public bool IsOpen
        {
            get{ return _port.IsOpen; }
        }

        public bool IsBusy
        {
            get { return _isBusy; }
        }

        /// <summary>
        /// Applies the current busy flag to the port: true opens it and false closes it. The
        /// workers call it right after each change of _isBusy.
        /// </summary>
        private void OnChangedBusy()
        {
            if (_isBusy)
            {
                // The result of Open is ignored. If opening fails, TryPingPort finds the port
                // closed and returns false, so the operation ends up reporting DeviceFound(false).
                Open();
            }
            else
            {
                Close();
            }
        }

        public bool Open()
        {
            try
            {
                // A failure is only logged and turned into false; no Error event is raised from
                // here.
                _port.Open();
                return true;
            }
            catch (Exception x)
            {
                LogError("While opening port " + PortName, x);
                return false;
            }
        }

        /// <summary>
        /// Returns false and logs the error instead of throwing when the port cannot be closed, for
        /// example when its adapter was unplugged.
        /// </summary>
        public bool Close()
        {
            try
            {
                if (_port.IsOpen)
                {
                    _port.Close();

                }
            }
            catch (Exception x)
            {
                LogError("While closing port " + PortName, x);
                return false;
            }

            // Returns true whenever the port ends up closed, including when it was already closed
            // before the call.
            return !_port.IsOpen;
        }

        public ProfileSet LastProfileReadFromFlash
        {
            get { return _readProfile; }
        }

        public string[] GetHistory
        {
            get { return _portLogger.GetHistory(); }
        }

        public bool[] GetMatrixConfirms
        {
            get
            {
                // ToArray hands back a copy, so callers cannot change the stored flags.
                return _matrixConfirmation.ToArray();
            }
        }

        /// <summary>
        /// Each public event forwards add and remove to its private field. The On* methods raise
        /// them and skip the call when nobody is subscribed.
        /// </summary>
        public event EventHandler<GpsSerialPortErrorEventArgs> Error
        {
            add { _error += value; }
            remove { _error -= value; }
        }

        public event EventHandler<DeviceStartupEventArgs> DeviceStartedUp
        {
            add { _deviceStartedUp += value; }
            remove { _deviceStartedUp -= value; }
        }

        public event EventHandler BatteryCounterResetConfirmRecived
        {
            add { _batteryCounterResetConfirmRecived += value; }
            remove { _batteryCounterResetConfirmRecived -= value; }
        }

        public event EventHandler<BatteryLevelEventArgs> BatteryLevelRecived
        {
            add { _batteryLevelRecived += value; }
            remove { _batteryLevelRecived -= value; }
        }

        public event EventHandler<DeviceFoundEventArgs> DeviceFound
        {
            add { _deviceFound += value; }
            remove { _deviceFound -= value; }
        }

        public event EventHandler<ImeiReceivedEventArgs> ImeiReceived
        {
            add { _imeiReceived += value; }
            remove { _imeiReceived -= value; }
        }

        public event EventHandler Timeout
        {
            add { _timeout += value; }
            remove { _timeout -= value; }
        }

        public event EventHandler MisVersion
        {
            add { _misversion += value; }
            remove { _misversion -= value; }
        }

        public event EventHandler<ProfileNotLoadedEventArgs> ProfileNotLoaded
        {
            add { _profileNotLoaded += value; }
            remove { _profileNotLoaded -= value; }
        }

        public event EventHandler<ProfileReceivedEventArgs> ProfileReceived
        {
            add { _profileReceived += value; }
            remove { _profileReceived -= value; }
        }

        public event EventHandler<FirmwareVersionReceivedEventArgs> FirmwareVersionReceived
        {
            add { _firmwareVersionReceived += value; }
            remove { _firmwareVersionReceived -= value; }
        }

        public event EventHandler<ProfileSentEventArgs> ProfileSent
        {
            add { _profileSent += value; }
            remove { _profileSent -= value; }
        }

        public event EventHandler WrongPacketCount
        {
            add { _wrongPacketCount += value; }
            remove { _wrongPacketCount -= value; }
        }

        public event EventHandler<ProfileReceivedEventArgs> ProfileValidated
        {
            add { _profileValidated += value; }
            remove { _profileValidated -= value; }
        }

        /// <summary>
        /// Starts a thread and reads battery
        /// </summary>
        public void GetBatteryLevel()
        {
            // Every public operation follows this pattern. Monitor.TryEnter does not wait, so a
            // request made while another operation holds the port is dropped with no event at all.
            WaitCallback callback = delegate(object state)
            {
                if (!Monitor.TryEnter(_port))
                {
                    return;
                }

                _isBusy = true;
                OnChangedBusy();
                Thread.CurrentThread.Name = "GetBatteryLevel thread";

                try
                {
                    // The ping opens each exchange. If the device stays silent, the operation
                    // reports DeviceFound(false) and sends nothing else.
                    if (TryPingPort())
                    {
                        // A numeric reply raises BatteryLevelRecived and a non-numeric one raises
                        // Error. If no valid reply comes in time, nothing is raised.
                        TryToGetBatteryLevel();
                    }
                    else
                    {
                        OnDeviceFound(false, PortName);
                    }
                }
                catch (Exception ex)
                {
                    LogError("SendProfile().", ex);
                    OnError(ex);
                }
                finally
                {
                    // The busy flag is cleared and the port closed before the monitor is exited,
                    // so a queued caller never has the port closed under it.
                    _isBusy = false;
                    OnChangedBusy();
                    Monitor.Exit(_port);
                }
            };

            ThreadPool.QueueUserWorkItem(callback);
        }

        /// <summary>
        /// Starts a thread and resets battery capacity counter.
        /// </summary>
        public void ResetBatteryCounter()
        {
            WaitCallback callback = delegate(object state)
            {
                if (!Monitor.TryEnter(_port))
                {
                    return;
                }

                _isBusy = true;
                OnChangedBusy();
                Thread.CurrentThread.Name = "ResetBattery thread";

                try
                {
                    if (TryPingPort())
                    {
                        // After a confirmed reset, a 100 ms pause comes before the level is read
                        // back. The reset-confirm event is raised after that read, whether or not
                        // a level reply arrived.
                        if(TryToResetBattery())
                        {
                            Thread.Sleep(100);
                            TryToGetBatteryLevel();
                            OnBatteryCounterResetConfirmRecived();
                        }
                        else
                        {
                            // A missing or invalid reset reply within WaitVersionTimeout is
                            // reported as an Error event.
                            OnError(new Exception("Error reseting battery"));
                        }
                    }
                    else
                    {
                        OnDeviceFound(false, PortName);
                    }
                }
                catch (Exception ex)
                {
                    LogError("SendProfile().", ex);
                    OnError(ex);
                }
                finally
                {
                    _isBusy = false;
                    OnChangedBusy();
                    Monitor.Exit(_port);
                }
            };

            ThreadPool.QueueUserWorkItem(callback);
        }

        public void GetImei(string softwareVersion)
        {
            WaitCallback callback = delegate(object state)
            {
                if (!Monitor.TryEnter(_port))
                {
                    return;
                }

                _isBusy = true;
                OnChangedBusy();
                Thread.CurrentThread.Name = "GetIMEI thread";

                try
                {
                    if (TryPingPort())
                    {
                        // TryValidateFirmware also raises FirmwareVersionReceived when it gets a
                        // valid reply. A mismatch, a timeout (null) or a closed port ("") all lead
                        // to Misversion.
                        if (CompareVersions(softwareVersion, TryValidateFirmware()))
                        {
                            // Clearing before the request keeps leftover replies, such as the
                            // firmware reply, from being parsed as the IMEI answer.
                            ClearBuffer();
                            Send(new IMEIRequest());

                            IMEIResponse packet = null;
                            DateTime startTime = DateTime.Now;
                            TimeSpan processTime = new TimeSpan();
                            // Each pass parses the whole buffer again, so a reply split across
                            // several DataReceived calls is accepted once it is complete. The loop
                            // ends on the first valid parse or after WaitImeiTimeout milliseconds.
                            do
                            {
                                FillBuffer();
                                if (_buffer.Length > 0)
                                {
                                    packet = new IMEIResponse(BufferText());
                                }
                                processTime = DateTime.Now.Subtract(startTime);

                                if (packet != null && packet.IsValid)
                                {
                                    break;
                                }

                            } while (processTime.TotalMilliseconds < Constants.WaitImeiTimeout);

                            // The packet holds the parse from the last pass, so a partial reply at
                            // the deadline still counts as a timeout.
                            if (packet != null && packet.IsValid)
                            {
                                OnImei(packet.Response);
                            }
                            else
                            {
                                OnTimeout();
                            }
                        }
                        else
                        {
                            OnMisversion();
                            // A version mismatch here also raises ProfileReceived with
                            // NotReceived, besides Misversion.
                            OnProfileReceived(new ProfileReceivedEventArgs(ProfileReceivedResult.NotReceived));
                        }
                    }
                    else
                    {
                        OnDeviceFound(false, PortName);
                    }
                }
                catch (Exception ex)
                {
                    LogError("SendProfile().", ex);
                    OnError(ex);
                }
                finally
                {
                    _isBusy = false;
                    OnChangedBusy();
                    Monitor.Exit(_port);
                }
            };

            ThreadPool.QueueUserWorkItem(callback);
        }

        public void DeviceStartup()
        {
            WaitCallback callback = delegate(object state)
            {
                if (!Monitor.TryEnter(_port))
                {
                    return;
                }

                _isBusy = true;
                OnChangedBusy();
                Thread.CurrentThread.Name = "GetIMEI thread";

                try
                {
                    // Unlike the other operations, there is no ping or version check first. If the
                    // port did not open, Send catches the write failure and raises Error, and the
                    // loop then runs to its timeout.
                    ClearBuffer();
                    Send(new StartupRequest());

                    StartupResponse packet = null;
                    DateTime startTime = DateTime.Now;
                    TimeSpan processTime = new TimeSpan();
                    do
                    {
                        FillBuffer();
                        if (_buffer.Length > 0)
                        {
                            packet = new StartupResponse(BufferText());
                        }
                        processTime = DateTime.Now.Subtract(startTime);

                        if (packet != null && packet.IsValid)
                        {
                            break;
                        }

                    } while (processTime.TotalMilliseconds < Constants.WaitImeiTimeout);

                    if (packet != null && packet.IsValid)
                    {
                        OnDeviceStartedUp(packet.Response);
                    }
                    else
                    {
                        // On timeout the string "timeout" is passed to listeners in place of a
                        // device reply, using the same event as a real reply.
                        OnDeviceStartedUp("timeout");
                    }
                }
                catch (Exception ex)
                {
                    LogError("SendProfile().", ex);
                    OnError(ex);
                }
                finally
                {
                    _isBusy = false;
                    OnChangedBusy();
                    Monitor.Exit(_port);
                }
            };

            ThreadPool.QueueUserWorkItem(callback);
        }

        /// <summary>
        /// Starts a thread and reads device firmware version.
        /// </summary>
        public void GetFirmwareVersion()
        {
            WaitCallback callback = delegate(object state)
            {
                if (!Monitor.TryEnter(_port))
                {
                    return;
                }

                _isBusy = true;
                OnChangedBusy();
                Thread.CurrentThread.Name = "GetFirmware thread";

                try
                {
                    if (TryPingPort())
                    {
                        // TryPingPort cleared the buffer, and this clears it again so the DebugOff
                        // reply sent after the ping is not parsed as the firmware answer.
                        ClearBuffer();
                        Send(new FirmwareVersionRequest());

                        FirmwareVersionResponse packet = null;
                        DateTime startTime = DateTime.Now;
                        TimeSpan processTime = new TimeSpan();
                        Debug("***** WAITING FOR FIRMWARE *****");
                        do
                        {
                            FillBuffer();
                            if (_buffer.Length > 0)
                            {
                                packet = new FirmwareVersionResponse(BufferText());
                            }
                            processTime = DateTime.Now.Subtract(startTime);

                            if (packet != null && packet.IsValid)
                            {
                                break;
                            }

                        } while (processTime.TotalMilliseconds < Constants.WaitVersionTimeout);

                        // The elapsed time is logged after the loop on both outcomes, so a slow
                        // success and a timeout can be told apart in the log.
                        Debug("***** ELAPSED TIME {0} ms *****", processTime.TotalMilliseconds);

                        if (packet != null && packet.IsValid)
                        {
                            Debug("***** Firmware: {0} *****", packet.Response);
                            OnFirmwareVersionReceived(packet.Response);
                        }
                        else
                        {
                            Debug("***** TIMEOUT *****");

                            OnTimeout();
                        }
                    }
                    else
                    {
                        OnDeviceFound(false, PortName);
                    }
                }
                catch (Exception ex)
                {
                    LogError("SendProfile().", ex);
                    OnError(ex);
                }
                finally
                {
                    _isBusy = false;
                    OnChangedBusy();
                    Monitor.Exit(_port);
                }
            };

            ThreadPool.QueueUserWorkItem(callback);
        }

        public void ReadProfile(ProfileSet profile, string softwareVersion)
        {
            WaitCallback callback = delegate(object state)
            {
                if (!Monitor.TryEnter(_port))
                {
                    return;
                }

                // The caller's set is emptied only after the lock is taken. A dropped call leaves
                // it untouched, while any call that runs empties it even if the device never
                // answers.
                profile.Clear();

                _isBusy = true;
                OnChangedBusy();
                Thread.CurrentThread.Name = "ReadProfile thread";

                try
                {
                    if (TryPingPort())
                    {
                        if (CompareVersions(softwareVersion, TryValidateFirmware()))
                        {
                            ClearBuffer();

                            // This is the only place DeviceFound reports true: after a good ping
                            // and a matching firmware version.
                            OnDeviceFound(true, PortName);
                            // Reset so the result checked below comes only from this read.
                            _parsingResultArgs = null;

                            //Load 0 profile
                            if (LoadBaseProfile(Constants.BaseProfileNumber))
                            {
                                //Request base profile and receive raw data
                                Send(new GetBaseProfileRequest());
                                // CollectResponses(true) waits for the base end packet or
                                // ReadProfileTimeout. FillBaseProfile then sets _parsingResultArgs
                                // from the first and last packets.
                                FillBaseProfile(CollectResponses(true), profile);
                            }
                            else
                            {
                                OnProfileNotLoaded(0);
                                // Profile number 0 stands for the base profile in
                                // ProfileNotLoaded.
                                _parsingResultArgs = new ProfileReceivedEventArgs(ProfileReceivedResult.NotReceived);
                            }

                            // _parsingResultArgs is never null here: FillBaseProfile sets it in
                            // all four combinations of its flags, and the else branch above sets
                            // it too.
                            if (_parsingResultArgs.Result == ProfileReceivedResult.Ok)
                            {
                                //Process device profiles
                                for (byte deviceNumber = 1; deviceNumber <= Constants.DeviceProfilesCount; deviceNumber++)
                                {
                                    // LoadDeviceProfile is evaluated first, so the load request is
                                    // sent even when an earlier parse already failed. Once a parse
                                    // leaves the result other than Ok, every later device takes
                                    // the else branch. A failed load alone does not change the
                                    // result.
                                    if (LoadDeviceProfile(deviceNumber) && _parsingResultArgs.Result == ProfileReceivedResult.Ok)
                                    {
                                        Send(new GetDeviceProfileRequest());
                                        FillDeviceProfile(CollectResponses(false), profile);
                                    }
                                    else
                                    {
                                        OnProfileNotLoaded(deviceNumber);
                                        // ProfileReceived can fire several times in one call: once
                                        // for each skipped device, and once more at the end.
                                        OnProfileReceived(new ProfileReceivedEventArgs(ProfileReceivedResult.NotReceived));
                                    }
                                }
                            }

                            // At this point the result is the one from the last device profile
                            // that was parsed, or from the base when no device was parsed.
                            if (_parsingResultArgs.Result == ProfileReceivedResult.Ok)
                            {
                                // Profiles that pass the first and last packet checks still go
                                // through ProfileValidator; a rejected one is reported as Failed.
                                if (!ProfileValidator.IsProfileValid(profile))
                                {
                                    _parsingResultArgs = new ProfileReceivedEventArgs(ProfileReceivedResult.Failed);
                                }    
                            }

                            if (_parsingResultArgs.Result == ProfileReceivedResult.Ok)
                            {
                                // Only a fully good read replaces LastProfileReadFromFlash, so a
                                // failed read leaves the previous profile exposed.
                                _readProfile = profile;
                            }

                            // The result is raised before the battery read, so listeners get it
                            // without waiting for that extra exchange.
                            OnProfileReceived(_parsingResultArgs);

                            // get devices battery
                            TryToGetBatteryLevel();
                        }
                        else
                        {
                            OnMisversion();
                            OnProfileReceived(new ProfileReceivedEventArgs(ProfileReceivedResult.NotReceived));
                        }
                    }
                    else
                    {
                        // On a silent device, ProfileReceived(NotReceived) is raised before
                        // DeviceFound(false).
                        OnProfileReceived(new ProfileReceivedEventArgs(ProfileReceivedResult.NotReceived));
                        OnDeviceFound(false, PortName);
                    }
                }
                catch (Exception ex)
                {
                    LogError("ReadProfile().", ex);
                    OnError(ex);
                    // Any exception is reported twice: as Error, and as a NotReceived profile
                    // result, so a listener waiting for the profile is not left hanging.
                    OnProfileReceived(new ProfileReceivedEventArgs(ProfileReceivedResult.NotReceived));
                }
                finally
                {
                    _isBusy = false;
                    OnChangedBusy();
                    Monitor.Exit(_port);
                }
            };

            ThreadPool.QueueUserWorkItem(callback);
        }

        public void SendProfile(ProfileSet profile, string softwareVersion)
        {
            WaitCallback callback = delegate(object state)
            {
                if (!Monitor.TryEnter(_port))
                {
                    return;
                }

                _isBusy = true;
                OnChangedBusy();
                Thread.CurrentThread.Name = "SendProfile thread";

                try
                {
                    if (TryPingPort())
                    {
                        if (CompareVersions(softwareVersion, TryValidateFirmware()))
                        {
                            //Base
                            var setDataBuilder = new SetBaseProfileDataInvoker(profile);
                            // The builder turns the profile into request packets; their number
                            // must equal BasePackectsNumber.
                            var packets = setDataBuilder.Packets;

                            // lastBaseSentValid becomes false when any base packet goes
                            // unconfirmed or the base load fails. lastDeviceSentValid plays the
                            // same role for device packets.
                            bool lastBaseSentValid = true, lastDeviceSentValid = true;

                            ProfileFlashedResponse lastBaseFlashedPacket = null;
                            // With the wrong packet count, WrongPacketCount is raised and the
                            // worker leaves without raising ProfileSent.
                            if (packets.Length == Constants.BasePackectsNumber)
                            {
                                if (LoadBaseProfile(Constants.BaseProfileNumber))
                                {
                                    //Send packets
                                    for (int i = 0; i < Constants.BasePackectsNumber; i++)
                                    {
                                        // Cleared before each packet so the confirmation check
                                        // sees only replies to that packet.
                                        ClearBuffer();
                                        Send(packets[i]);

                                        ProfileProcessedConfirmation packet = null;
                                        DateTime startTime = DateTime.Now;
                                        TimeSpan processTime = new TimeSpan();
                                        do
                                        {
                                            FillBuffer();
                                            if (_buffer.Length > 0)
                                            {
                                                packet = new ProfileProcessedConfirmation(BufferText());
                                            }

                                            //Monitoring Answer flow
                                            if (packets[i].Request.StartsWith("PB:sPCMatrix:") && packet != null && packet.IsValid)
                                            {
                                                // For a PC matrix packet, the device sends a second
                                                // reply after its confirmation. The loop sleeps
                                                // AfterPacketSentTimeout between polls until text is
                                                // present or DeviceProcessingTimeout, counted from
                                                // the send, runs out.
                                                var isResponse = false;
                                                do
                                                {
                                                    System.Threading.Thread.Sleep(Constants.AfterPacketSentTimeout);
                                                    FillBuffer();
                                                    if (_buffer.Length > 0)
                                                    {
                                                        // The buffer was not cleared after the confirmation,
                                                        // so the text given to PCMatrixProcessedConfirmation
                                                        // still contains it.
                                                        var matrixFeedback = new PCMatrixProcessedConfirmation(BufferText());
                                                        SetMatrixConfirms(matrixFeedback.GetResult());
                                                        isResponse = true;
                                                    }
                                                    processTime = DateTime.Now.Subtract(startTime);
                                                } while (!isResponse && (processTime.TotalMilliseconds < Constants.DeviceProcessingTimeout));
                                            }

                                            processTime = DateTime.Now.Subtract(startTime);

                                            if (packet != null && packet.IsValid)
                                            {
                                                break;
                                            }

                                        } while (processTime.TotalMilliseconds < Constants.DeviceProcessingTimeout);

                                        // An unconfirmed packet only marks the base as failed; the
                                        // remaining packets are still sent.
                                        if (packet == null || (packet != null && !packet.IsValid))
                                        {
                                            lastBaseSentValid = false;
                                        }
   
                                        // A pause after each packet, whether it was confirmed or
                                        // not.
                                        Thread.Sleep(Constants.AfterPacketSentTimeout);
                                    }
                                }
                                else
                                {
                                    OnProfileNotLoaded(0);
                                    lastBaseSentValid = false;
                                    // A base load failure in this send flow is also reported to
                                    // ProfileReceived listeners.
                                    OnProfileReceived(new ProfileReceivedEventArgs(ProfileReceivedResult.NotReceived));
                                }

                                // The save is requested only if every base packet was confirmed.
                                // Otherwise lastBaseFlashedPacket stays null and the base flag in
                                // ProfileSent is false.
                                if (lastBaseSentValid)
                                {
                                    ClearBuffer();
                                    Send(new SaveBaseProfileRequest());

                                    DateTime startTime = DateTime.Now;
                                    TimeSpan processTime = new TimeSpan();
                                    do
                                    {
                                        FillBuffer();
                                        if (_buffer.Length > 0)
                                        {
                                            lastBaseFlashedPacket = new ProfileFlashedResponse(BufferText());
                                        }
                                        processTime = DateTime.Now.Subtract(startTime);

                                        if (lastBaseFlashedPacket != null && lastBaseFlashedPacket.IsValid)
                                        {
                                            break;
                                        }

                                    } while (processTime.TotalMilliseconds < Constants.DeviceFlashingTimeout);

                                    // A missing flash reply writes only an empty debug line.
                                    // Device profiles are still sent, because the device stage
                                    // depends on lastBaseSentValid, not on the flash reply.
                                    if (lastBaseFlashedPacket == null || (lastBaseFlashedPacket != null && !lastBaseFlashedPacket.IsValid))
                                    {
                                        Debug("");
                                    }

                                    // A pause after the save request, whether or not a flash reply
                                    // arrived.
                                    Thread.Sleep(Constants.AfterProfileSentTimeout);
                                }
                            }
                            else
                            {
                                OnWrongPacketCount();
                                EmeregencyExit();
                                return;
                            }

                            //Device profiles
                            DeviceProfileFlashedResponse[] deviceFlashedPackets = null;
                            // Array.Resize on a null reference creates a new array of
                            // DeviceProfilesCount null entries. An entry is filled only when a
                            // save reply arrives. ProfileSent's device flag reads entries 0 to 4
                            // and is true only when all five hold valid flash replies, so it needs
                            // DeviceProfilesCount to be at least five.
                            Array.Resize(ref deviceFlashedPackets, Constants.DeviceProfilesCount);

                            // If any base packet was unconfirmed, no device profile is sent, all
                            // entries stay null and the device flag is false.
                            if (lastBaseSentValid)
                            {
                                for (int deviceNumber = 1; deviceNumber <= Constants.DeviceProfilesCount; deviceNumber++)
                                {
                                    var setDeviceDataBuilder = new SetDeviceProfileDataBuilder(profile, deviceNumber);
                                    var devicePackets = setDeviceDataBuilder.Packets;
                                    // A wrong packet count for any device ends the worker with
                                    // WrongPacketCount and no ProfileSent event, even if earlier
                                    // devices were already saved.
                                    if (devicePackets.Length == Constants.DeviceProfilePacketsToBeSentCount)
                                    {
                                        // A failed load raises ProfileNotLoaded with the device
                                        // number and exits without ProfileSent.
                                        if (LoadDeviceProfile(deviceNumber))
                                        {
                                            for (int i = 0; i < Constants.DeviceProfilePacketsToBeSentCount; i++)
                                            {
                                                ClearBuffer();
                                                Send(devicePackets[i]);

                                                ProfileProcessedConfirmation packet = null;
                                                DateTime startTime = DateTime.Now;
                                                TimeSpan processTime = new TimeSpan();
                                                do
                                                {
                                                    FillBuffer();
                                                    if (_buffer.Length > 0)
                                                    {
                                                        packet = new ProfileProcessedConfirmation(BufferText());
                                                    }
                                                    processTime = DateTime.Now.Subtract(startTime);

                                                    if (packet != null && packet.IsValid)
                                                    {
                                                        break;
                                                    }

                                                } while (processTime.TotalMilliseconds < Constants.DeviceProcessingTimeout);

                                                if (packet == null || (packet != null && !packet.IsValid))
                                                {
                                                    // lastDeviceSentValid is not reset for each device.
                                                    // Once one packet goes unconfirmed, no later device
                                                    // is saved either, though its packets are still
                                                    // sent.
                                                    lastDeviceSentValid = false;
                                                }

                                                Thread.Sleep(Constants.AfterPacketSentTimeout);
                                            }

                                            if (lastDeviceSentValid)
                                            {
                                                ClearBuffer();
                                                Send(new SaveDeviceProfileRequest());

                                                DateTime startTime = DateTime.Now;
                                                TimeSpan processTime = new TimeSpan();
                                                do
                                                {
                                                    FillBuffer();
                                                    if (_buffer.Length > 0)
                                                    {
                                                        // Device n's flash reply goes into slot n - 1; for
                                                        // example, device 1 goes into slot 0.
                                                        deviceFlashedPackets[(deviceNumber - 1)] = new DeviceProfileFlashedResponse(BufferText());
                                                    }
                                                    processTime = DateTime.Now.Subtract(startTime);

                                                    if (deviceFlashedPackets[(deviceNumber - 1)] != null && deviceFlashedPackets[deviceNumber - 1].IsValid)
                                                    {
                                                        break;
                                                    }

                                                } while (processTime.TotalMilliseconds < Constants.DeviceFlashingTimeout);
                                            }
                                        }
                                        else
                                        {
                                            OnProfileNotLoaded(Convert.ToByte(deviceNumber));
                                            EmeregencyExit();
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        OnWrongPacketCount();
                                        EmeregencyExit();
                                        return;
                                    }

                                    // A pause between devices, after each device's save wait.
                                    Thread.Sleep(Constants.AfterProfileSentTimeout);
                                }
                            }

                            //On profile send
                            OnProfileSent(new ProfileSentEventArgs(lastBaseFlashedPacket != null && 
                                                                   lastBaseFlashedPacket.IsValid,
                                                                   deviceFlashedPackets[0] != null &&
                                                                   deviceFlashedPackets[0].IsValid && 
                                                                   deviceFlashedPackets[1] != null && 
                                                                   deviceFlashedPackets[1].IsValid && 
                                                                   deviceFlashedPackets[2] != null && 
                                                                   deviceFlashedPackets[2].IsValid && 
                                                                   deviceFlashedPackets[3] != null && 
                                                                   deviceFlashedPackets[3].IsValid && 
                                                                   deviceFlashedPackets[4] != null && 
                                                                   deviceFlashedPackets[4].IsValid
                                                                   ));
                        }
                        else
                        {
                            OnMisversion();
                            // Both flags are false, because nothing was written.
                            OnProfileSent(new ProfileSentEventArgs(false, false));
                        }
                    }
                    else
                    {
                        OnDeviceFound(false, PortName);
                        OnProfileSent(new ProfileSentEventArgs(false, false));
                    }

                    // The success path releases the busy flag and the monitor itself, since there
                    // is no finally block. The early exits do the same through EmeregencyExit.
                    _isBusy = false;
                    OnChangedBusy();
                    Monitor.Exit(_port);
                }
                catch (Exception ex)
                {
                    // On an exception only Error is raised; no ProfileSent event follows.
                    EmeregencyExit();
                    LogError("SendProfile().", ex);
                    OnError(ex);
                }
            };
            ThreadPool.QueueUserWorkItem(callback);
        }

        public void ValidateSent(string softwareVersion)
        {
            WaitCallback callback = delegate(object state)
            {
                Thread.CurrentThread.Name = "Validation thread";

                // A 10 ms pause comes before trying the lock. If the port is still held, the call
                // is dropped and ProfileValidated is never raised.
                Thread.Sleep(10);

                if (!Monitor.TryEnter(_port))
                {
                    return;
                }

                // Replaced before reading, so LastProfileReadFromFlash returns this set even when
                // the read ends partly filled or invalid.
                _readProfile = new ProfileSet();

                try
                {
                        // Unlike ReadProfile, no ping or firmware check comes before the loads. If
                        // the port did not open, LoadBaseProfile returns false and the result is
                        // NotReceived.
                        _isBusy = true;
                        OnChangedBusy();

                        ClearBuffer();
                        _parsingResultArgs = null;

                        //Load 0 profile
                        if (LoadBaseProfile(Constants.BaseProfileNumber))
                        {
                            //Request base profile and receive raw data
                            Send(new GetBaseProfileRequest());
                            // The read goes into _readProfile instead of a set passed in by the
                            // caller.
                            FillBaseProfile(CollectResponses(true), _readProfile);
                        }
                        else
                        {
                            OnProfileNotLoaded(0);
                            _parsingResultArgs = new ProfileReceivedEventArgs(ProfileReceivedResult.NotReceived);
                        }
                        // _parsingResultArgs is set on both branches above, so it is never null
                        // here.
                        if (_parsingResultArgs.Result == ProfileReceivedResult.Ok)
                        {
                            //Process device profiles

                            for (byte deviceNumber = 1; deviceNumber <= Constants.DeviceProfilesCount; deviceNumber++)
                            {
                                if (LoadDeviceProfile(deviceNumber) && _parsingResultArgs.Result == ProfileReceivedResult.Ok)
                                {
                                    Send(new GetDeviceProfileRequest());
                                    FillDeviceProfile(CollectResponses(false), _readProfile);
                                }
                                else
                                {
                                    OnProfileNotLoaded(deviceNumber);
                                    // Skipped devices are reported through ProfileReceived, not
                                    // ProfileValidated. ProfileValidated is raised once, below.
                                    OnProfileReceived(new ProfileReceivedEventArgs(ProfileReceivedResult.NotReceived));
                                }
                            }
                        }
                        if (_parsingResultArgs.Result == ProfileReceivedResult.Ok)
                        {
                            if (!ProfileValidator.IsProfileValid(_readProfile))
                            {
                                _parsingResultArgs = new ProfileReceivedEventArgs(ProfileReceivedResult.Failed);
                            }
                        }

                        // Raised whatever the outcome.
                        OnProfileValidated(_parsingResultArgs);
                }
                catch (Exception ex)
                {
                    LogError("ReadProfile().", ex);
                    OnError(ex);
                    // As in ReadProfile, an exception gives both an Error event and a NotReceived
                    // result, here through ProfileValidated.
                    OnProfileValidated(new ProfileReceivedEventArgs(ProfileReceivedResult.NotReceived));
                }
                finally
                {
                    _isBusy = false;
                    OnChangedBusy();
                    Monitor.Exit(_port);
                }
            };

            ThreadPool.QueueUserWorkItem(callback);
        }

        #region Private Methods

        /// <summary>
        /// The buffer is filled by the DataReceived handler on the port's event thread. Mono never
        /// raises that event, so there the polling loops read what the port holds through it here.
        /// </summary>
        private void FillBuffer()
        {
            if (IsMono)
            {
                _port_DataReceived(_port, null);
            }
        }

        private void ClearBuffer()
        {
            lock (_buffer)
            {
                // Remove(0, Length) empties the builder, and works the same when it is already
                // empty.
                _buffer.Remove(0, _buffer.Length);
            }
        }

        private string BufferText()
        {
            lock (_buffer)
            {
                // Returns a copy taken under the lock; text appended afterwards is not in it.
                return _buffer.ToString();
            }
        }

        private bool TryPingPort()
        {
            bool valid = false;

            if (!_port.IsOpen)
            {
                return false;
            }
            else
            {
                if (_port.IsOpen)
                {
                    // The ping goes out only on an open port; the busy flag should already have
                    // opened it.
                    Send(new PingRequest());
                    valid = TryPingResponse();

                    if (valid)
                        Log("Valid response from {0}", PortName);
                    else
                        Log("No response from {0}", PortName);
                }
            }
            if (valid)
            {
                // DebugOff is sent after a valid ping without waiting for its reply. Callers clear
                // the buffer or parse it leniently before their own request.
                Send(new DebugOffRequest());

                return true;
            }
            else
            {
                return false;
            }
        }

        private bool TryPingResponse()
        {
            bool isOk = false;

            TimeSpan processedTime = new TimeSpan();
            DateTime startTime = DateTime.Now;

            Debug("***** WAITING FOR PING RESPONSE *****");

            do
            {
                FillBuffer();

                if (_buffer.Length > 0)
                {
                    string text = BufferText();
                    // The whole buffer is parsed, so noise before the ping reply is passed along
                    // with it.
                    PingResponse ping = new PingResponse(text);
                    Debug("***** TryPingResponse() _buffer={0}", new object[] { text });
                    isOk = ping.IsValid;
                }

                processedTime = DateTime.Now.Subtract(startTime);
            } while (!isOk && processedTime.TotalMilliseconds < Constants.WaitPingTimeout);

            // Cleared on success and on timeout, so the next exchange starts with an empty buffer.
            ClearBuffer();

            Debug("***** TryPingResponse() ping={0}, processedTime.TotalMilliseconds={1} *****", isOk, processedTime.TotalMilliseconds);

            return isOk;
        }

        private string TryValidateFirmware()
        {  
            if (!_port.IsOpen)
            {
                // The empty string for a closed port fails CompareVersions, just like a null from
                // a timeout.
                return "";
            }

            Send(new FirmwareVersionRequest());

            return TryValidateFirmwareResponse();
        }

        private string TryValidateFirmwareResponse()
        {
            TimeSpan processedTime = new TimeSpan();
            DateTime startTime = DateTime.Now;

            Debug("***** WAITING FOR FIRMWARE RESPONSE *****");

            do
            {
                FillBuffer();

                if (_buffer.Length > 0)
                {
                    string text = BufferText();
                    FirmwareVersionResponse fwPacket = new FirmwareVersionResponse(text);
                    Debug("***** TryFirmwareResponse() _buffer={0}", new object[] { text });
                    if (fwPacket.IsValid)
                    {
                        // On success the version is raised as an event, and the buffer is left
                        // uncleared; callers clear it before their next request.
                        OnFirmwareVersionReceived(fwPacket.Response);

                        return fwPacket.Response;
                    }
                }

                processedTime = DateTime.Now.Subtract(startTime);
            } while (processedTime.TotalMilliseconds < Constants.WaitVersionTimeout);

            ClearBuffer();

            // Null signals a timeout, after the buffer has been cleared.
            return null;
        }

        private string TryToGetBatteryLevel()
        {
            if (!_port.IsOpen)
            {
                return "";
            }

            Send(new BatteryLevelRequest());

            string level = TryToGetBatteryLevelResponse();

            // IsNullOrEmpty covers both the null from a timeout and an empty reply, so neither
            // raises an event.
            if (!string.IsNullOrEmpty(level))
            {
                OnBatteryLevelRecived(level);
                return level;   
            }
            else
            {
                return "";
            }
        }

        private string TryToGetBatteryLevelResponse()
        {
            TimeSpan processedTime = new TimeSpan();
            DateTime startTime = DateTime.Now;

            do
            {
                FillBuffer();

                if (_buffer.Length > 0)
                {
                    var packet = new BatteryLevelResponse(BufferText());
                    if (packet.IsValid)
                    {
                        // The level text is returned without clearing the buffer.
                        // OnBatteryLevelRecived later checks that it is numeric.
                        return packet.Response;
                    }
                }

                processedTime = DateTime.Now.Subtract(startTime);
            } while (processedTime.TotalMilliseconds < Constants.WaitVersionTimeout);

            ClearBuffer();

            return null;
        }

        private bool TryToResetBattery()
        {
            if (!_port.IsOpen)
            {
                return false;
            }

            Send(new BatteryResetRequest());

            return TryToResetBatteryResponse();
        }

        private bool TryToResetBatteryResponse()
        {
            TimeSpan processedTime = new TimeSpan();
            DateTime startTime = DateTime.Now;

            do
            {
                FillBuffer();

                if (_buffer.Length > 0)
                {
                    var packet = new BatteryResetResponse(BufferText());
                    if (packet.IsValid)
                    {
                        // Returns true only on a valid reset reply. The buffer is cleared only on
                        // the timeout path below.
                        return packet.IsValid;
                    }
                }

                processedTime = DateTime.Now.Subtract(startTime);
            } while (processedTime.TotalMilliseconds < Constants.WaitVersionTimeout);

            ClearBuffer();

            return false;
        }

        private bool LoadDeviceProfile(int number)
        {
            if (!_port.IsOpen)
            {
                return false;
            }

            // Cleared so the load check cannot be satisfied by an older reply still in the buffer.
            ClearBuffer();
            Send(new LoadDeviceProfileRequest(number));

            return LoadDeviceProfileResponse();
        }

        /// <summary>
        /// Polls until a valid load reply or WaitLoadProfileTimeout, so a reply that arrives in
        /// parts is judged once it is whole.
        /// </summary>
        private bool LoadDeviceProfileResponse()
        {
            TimeSpan processedTime = new TimeSpan();
            DateTime startTime = DateTime.Now;
            Debug("***** WAITING FOR DEVISE PROFILE TO LOAD *****");

            do
            {
                FillBuffer();

                if (_buffer.Length > 0)
                {
                    string text = BufferText();
                    LoadDeviceProfileResponse packet = new LoadDeviceProfileResponse(text);
                    Debug("***** LoadDeviceProfileResponse() _buffer={0}", new object[] { text });
                    if (packet.IsValid)
                    {
                        return true;
                    }
                }

                processedTime = DateTime.Now.Subtract(startTime);
            } while (processedTime.TotalMilliseconds < Constants.WaitLoadProfileTimeout);

            // False on timeout, and the buffer is kept, unlike the ping and version waits.
            return false;
        }

        private bool LoadBaseProfile(int number)
        {
            if (!_port.IsOpen)
            {
                return false;
            }

            ClearBuffer();
            Send(new LoadBaseProfileRequest(number));

            return LoadBaseProfileResponse();
        }

        /// <summary>
        /// As with the device load, it waits for a valid reply; the buffer is not cleared on
        /// timeout.
        /// </summary>
        private bool LoadBaseProfileResponse()
        {
            TimeSpan processedTime = new TimeSpan();
            DateTime startTime = DateTime.Now;

            Debug("***** WAITING FOR BASE PROFILE TO LOAD *****");

            do
            {
                FillBuffer();

                if (_buffer.Length > 0)
                {
                    string text = BufferText();
                    LoadBaseProfileResponse packet = new LoadBaseProfileResponse(text);
                    Debug("***** LoadBaseProfileResponse() _buffer={0}", new object[] { text });
                    if (packet.IsValid)
                    {
                        return true;
                    }
                }

                processedTime = DateTime.Now.Subtract(startTime);
            } while (processedTime.TotalMilliseconds < Constants.WaitLoadProfileTimeout);

            return false;
        }

        private void Send(IRequestPacket requestPacket)
        {
            try
            {
                // Requests whose length is an exact multiple of 64 get a trailing "\n"; all others
                // are written as they are. For example, 128 characters are written as 129, and 100
                // stay 100. An empty request (0 % 64 == 0) is written as a lone newline.
                if (requestPacket.Request.Length % 64 == 0)
                {
                    _port.Write(string.Format("{0}\n", requestPacket.Request));
                }
                else
                {
                    _port.Write(requestPacket.Request);
                }

                // Flushing the base stream pushes the written bytes out before the caller starts
                // polling for the reply.
                _port.BaseStream.Flush();

                // The history records the request without the added newline.
                _portLogger.AddNewOutputRecord(requestPacket.Request);

                Debug("-->:{0}", requestPacket.Request);
            }
            catch (TimeoutException toex)
            {
                // A write timeout is only logged. The caller goes on and then times out waiting
                // for a reply that never comes.
                LogError("Timeout writing -->:{0} ;{1}", requestPacket.Request, toex.Message);
            }
            catch (Exception ex)
            {
                LogError("Send()", ex);
                OnError(ex);
            }
        }

        private void RemoveBufferSubstring(string substring)
        {
            lock (_buffer)
            {
                // Removes only the first occurrence. The substring must be present: a missing one
                // gives index -1, and Remove then throws ArgumentOutOfRangeException.
                int index = _buffer.ToString().IndexOf(substring);
                _buffer.Remove(index, substring.Length);
            }
        }

        private static int CompareCOMPorts(string port1, string port2)
        {
            // Takes everything after the first three characters as the number; for "COM12" that is
            // 12.
            int number1 = int.Parse(port1.Substring(3));
            int number2 = int.Parse(port2.Substring(3));
            return (number1 - number2);
        }

        /// <summary>
        /// A missing firmware reply (null on timeout, empty on a closed port) does not fit, so it
        /// ends up as a Misversion event.
        /// </summary>
        private static bool CompareVersions(string softwareVer, string firmwareVer)
        {
            if (string.IsNullOrEmpty(firmwareVer))
            {
                return false;
            }
            // The firmware's first and second parts are compared with the software's second and
            // third. For example, firmware "4.7" matches software "1.4.7", while "4.8" does not.
            string[] resultVer = firmwareVer.Split('.');
            string[] testVer = softwareVer.Split('.');

            // A software version with fewer than three parts, or a non-numeric part, throws. The
            // worker's catch turns that into an Error event.
            if ((Convert.ToInt32(resultVer[0]) == Convert.ToInt32(testVer[1])) &&
                (Convert.ToInt32(resultVer[1]) == Convert.ToInt32(testVer[2])))
                return true;

            return false;
        }

        private bool FillBaseProfile(Dictionary<short, IResponsePacket> responseDictionary, ProfileSet profile)
        {
            bool result = false;
            bool isFirstPacketOk = false;
            bool isLastPacketOk = false;
            bool allSuppliedParsed = false;
            Dictionary<string, string> dataValidated = null;

            Debug("Profile parsing started. Total packets to parse {0}", responseDictionary.Count);

            // Anything other than exactly BaseProfilePacketsCount responses skips parsing entirely
            // and leaves both flags false, which means NotReceived.
            if (responseDictionary.Count == Constants.BaseProfilePacketsCount)
            {
                // Keys start at 1 because CollectResponses pre-increments its counter, so the last
                // packet's key equals the count.
                IResponsePacket firstPacket = responseDictionary[1];
                IResponsePacket lastPacket = responseDictionary[(short)Constants.BaseProfilePacketsCount];

                if (ProfileConstants.BaseProfileStartPacketRegex.IsMatch(firstPacket.Response))
                {
                    isFirstPacketOk = true;
                }

                if (ProfileConstants.BaseProfileEndPacketRegex.IsMatch(lastPacket.Response))
                {
                    isLastPacketOk = true;
                }

                // BaseFill reports through its out arguments whether every supplied reply was
                // parsed, and which data it validated.
                result = _profileParser.BaseFill(responseDictionary, profile, out allSuppliedParsed, out dataValidated);
            }

            Debug("Profile parsing completed. Result={0}, firstPacket={1},lastPacket={2}, suppliedInputParsed={3}",
                result, isFirstPacketOk, isLastPacketOk, allSuppliedParsed);

            // Data-validated is raised only when parsing succeeded and not every supplied reply was
            // parsed.
            if (result && !allSuppliedParsed)
            {
                OnDataValidated(dataValidated);
            }

            // Both end packets good gives Ok, exactly one gives Failed, and neither gives
            // NotReceived. For example, if the start matches but the reply ends before the end
            // packet, the result is Failed. The branches cover all four cases, so
            // _parsingResultArgs is always set.
            if (isFirstPacketOk && isLastPacketOk)
            {
                _parsingResultArgs = new ProfileReceivedEventArgs(ProfileReceivedResult.Ok);
            }
            else if (isFirstPacketOk && !isLastPacketOk || !isFirstPacketOk && isLastPacketOk)
            {
                _parsingResultArgs = new ProfileReceivedEventArgs(ProfileReceivedResult.Failed);
            }
            else if (!isFirstPacketOk && !isLastPacketOk)
            {
                _parsingResultArgs = new ProfileReceivedEventArgs(ProfileReceivedResult.NotReceived);
            }

            return result;
        }

        private bool FillDeviceProfile(Dictionary<short, IResponsePacket> responseDictionary, ProfileSet profile)
        {
            bool result = false;
            bool isFirstPacketOk = false;
            bool isLastPacketOk = false;
            bool allSuppliedParsed = false;
            Dictionary<string, string> dataValidated = null;

            // This has the same structure as the base parse, but uses the device packet count and
            // the device start and end patterns.
            if (responseDictionary.Count == Constants.DeviceProfilePacketsCount)
            {
                IResponsePacket firstPacket = responseDictionary[1];
                IResponsePacket lastPacket = responseDictionary[(short)Constants.DeviceProfilePacketsCount];

                if (ProfileConstants.DeviceProfileStartPacketRegex.IsMatch(firstPacket.Response))
                {
                    isFirstPacketOk = true;
                }

                if (ProfileConstants.DeviceProfileEndPacketRegex.IsMatch(lastPacket.Response))
                {
                    isLastPacketOk = true;
                }

                result = _profileParser.DeviceFill(responseDictionary, profile, out allSuppliedParsed, out dataValidated);
            }

            // As with the base, DataValidated is raised when parsing succeeds but not every reply
            // was used.
            if (result && !allSuppliedParsed)
            {
                OnDataValidated(dataValidated);
            }

            // The same outcome mapping as for the base profile. It overwrites the value, so after
            // the device loop only the last parsed device's outcome remains.
            if (isFirstPacketOk && isLastPacketOk)
            {
                _parsingResultArgs = new ProfileReceivedEventArgs(ProfileReceivedResult.Ok);
            }
            else if (isFirstPacketOk && !isLastPacketOk || !isFirstPacketOk && isLastPacketOk)
            {
                _parsingResultArgs = new ProfileReceivedEventArgs(ProfileReceivedResult.Failed);
            }
            else if (!isFirstPacketOk && !isLastPacketOk)
            {
                _parsingResultArgs = new ProfileReceivedEventArgs(ProfileReceivedResult.NotReceived);
            }

            return result;
        }

        private Dictionary<short, IResponsePacket> CollectResponses(bool isBaseProfile)
        {
            short packetNumber = 0;
            // Responses are numbered from 1 in the order they are built. The counter only goes up,
            // so Add never meets a duplicate key.
            Dictionary<short, IResponsePacket> rsult = new Dictionary<short, IResponsePacket>();
            ProfileResponseBuilder prBuilder = new ProfileResponseBuilder();
            DateTime startTime = DateTime.Now;
            TimeSpan processedTime = new TimeSpan();
            bool endPacketFound = false;

            Debug("***** WAITING FOR PROFILE DATA *****");

            do
            {
                FillBuffer();

                if (_buffer.Length > 0)
                {
                    // TryBuild scans the whole current buffer text; complete responses are then
                    // taken out one by one.
                    if (prBuilder.TryBuild(BufferText()))
                    {
                        LogBuffer();

                        while (prBuilder.HasProfileResponse)
                        {
                            IResponsePacket packet = prBuilder.GetProfileResponse();

                            if (isBaseProfile)
                            {
                                // Any response in the batch that matches the end pattern stops the
                                // outer loop. Responses built after it in the same batch are still
                                // added.
                                if (ProfileConstants.BaseProfileEndPacketRegex.IsMatch(packet.Response))
                                {
                                    endPacketFound = true;
                                }
                            }
                            else
                            {
                                if (ProfileConstants.DeviceProfileEndPacketRegex.IsMatch(packet.Response))
                                {
                                    endPacketFound = true;
                                }
                            }

                            LogPacket(packet);
                            rsult.Add(++packetNumber, packet);

                            // Each extracted response is removed from the buffer, so the next pass
                            // does not build it again.
                            RemoveBufferSubstring(packet.Response);
                        }

                        LogBuffer();
                    }
                }

                // Polling goes on until an end packet is seen or ReadProfileTimeout milliseconds
                // pass since the start.
                processedTime = DateTime.Now.Subtract(startTime);

            } while (!endPacketFound && processedTime.TotalMilliseconds < Constants.ReadProfileTimeout);

            Debug("***** PROFILE DATA RECEIVED *****");

            // On timeout, the partial set is returned. The packet-count check in the Fill methods
            // then turns it into NotReceived.
            return rsult;
        }

        /// <summary>
        /// Clears the busy flag, which closes the port, then exits the monitor taken by the calling
        /// callback. It must be called only on a thread that currently holds _port, or Monitor.Exit
        /// throws SynchronizationLockException.
        /// </summary>
        private void EmeregencyExit()
        {
            _isBusy = false;
            OnChangedBusy();

            Monitor.Exit(_port);
        }

        private void SetMatrixConfirms(bool[] input)
        {
            // Replaces the whole list, so only the newest matrix reply counts.
            _matrixConfirmation.Clear();
            _matrixConfirmation.AddRange(input);
        }

        #endregion

        #region On Raise Event

        protected void OnError(Exception error)
        {
            if (_error != null)
            {
                // Events are raised synchronously on the calling worker thread, so handlers run on
                // a thread-pool thread, not the thread that started the operation.
                _error(this, new GpsSerialPortErrorEventArgs(error));
            }
        }

        /// <summary>
        /// A non-numeric level is reported as an Error event.
        /// </summary>
        protected void OnBatteryLevelRecived(string level)
        {
            int value = -1;
            // The level must parse as an int. For example, "85" raises BatteryLevelRecived with
            // 85, while "8%" goes to the Error branch.
            if (int.TryParse(level, out value))
            {
                if (_batteryLevelRecived != null)
                {
                    _batteryLevelRecived(this, new BatteryLevelEventArgs(value));
                }
            }
            else
            {
                OnError(new Exception("Error during battery check"));
            }
        }

        protected void OnBatteryCounterResetConfirmRecived()
        {
            if (_batteryCounterResetConfirmRecived != null)
            {
                _batteryCounterResetConfirmRecived(this, EventArgs.Empty);
            }
        }

        protected void OnImei(string imei)
        {
            if (_imeiReceived != null)
            {
                _imeiReceived(this, new ImeiReceivedEventArgs(imei));
            }
        }

        protected void OnTimeout()
        {
            if (_timeout != null)
            {
                _timeout(this, EventArgs.Empty);
            }
        }

        protected void OnDeviceStartedUp(string input)
        {
            if (_deviceStartedUp != null)
            {
                _deviceStartedUp(this, new DeviceStartupEventArgs(input));
            }
        }

        protected void OnDeviceFound(bool found, string portName)
        {
            if (_deviceFound != null)
            {
                _deviceFound(this, new DeviceFoundEventArgs(found, portName));
            }
        }

        protected void OnMisversion()
        {
            if (_misversion != null)
            {
                _misversion(this, EventArgs.Empty);
            }
        }
        protected void OnWrongPacketCount()
        {
            if (_wrongPacketCount != null)
            {
                _wrongPacketCount(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Callers pass the profile number: 0 for the base profile, and 1 to DeviceProfilesCount
        /// for device profiles.
        /// </summary>
        protected void OnProfileNotLoaded(byte errorCode)
        {
            if (_profileNotLoaded != null)
            {
                _profileNotLoaded(this, new ProfileNotLoadedEventArgs(errorCode));
            }
        }

        protected void OnProfileReceived(ProfileReceivedEventArgs args)
        {
            if(_profileReceived != null)
                _profileReceived(this, args);
        }

        protected void OnProfileValidated(ProfileReceivedEventArgs args)
        {
            if (_profileValidated != null)
                _profileValidated(this, args);
        }

        protected void OnProfileSent(ProfileSentEventArgs args)
        {
            if (_profileSent != null)
            {
                _profileSent(this, args);
            }
        }

        protected void OnFirmwareVersionReceived(string firmwareVersion)
        {
            if (_firmwareVersionReceived != null)
            {
                _firmwareVersionReceived(this, new FirmwareVersionReceivedEventArgs(firmwareVersion));
            }
        }

        protected void OnDataValidated(Dictionary<string, string> data)
        {
            if (_dataValidated != null)
            {
                _dataValidated(this, new DataValidatedEventArgs(data));
            }
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            // SuppressFinalize is called even though the class has no finalizer, which follows the
            // standard dispose pattern.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Disposes the port; Instance keeps returning this same object afterwards.
            if (disposing && _port != null)
            {
                _port.Dispose();
            }
        }
        #endregion

        #region Logging

        private static void Log(string msg)
        {
            // The logger is looked up by name on every call, and the level check skips formatting
            // when Info is off.
            ILog l = LogManager.GetLogger("Protocol.SerialPort");
            if (l.IsInfoEnabled)
                l.Info(msg);
        }

        private static void Log(string format, params string[] args)
        {
            ILog l = LogManager.GetLogger("Protocol.SerialPort");
            if (l.IsInfoEnabled)
                l.InfoFormat(format, args);
        }

        private static void Debug(string format, params object[] args)
        {
            ILog l = LogManager.GetLogger("Protocol.SerialPort");
            if (l.IsDebugEnabled)
                l.DebugFormat(format, args);
        }

        private void LogBuffer()
        {
            // Buffer dumps use their own logger name, so they can be switched on apart from the
            // rest of the protocol log.
            ILog l = LogManager.GetLogger("Protocol.BufferLogger");
            if (l.IsDebugEnabled)
                l.DebugFormat("BUFFER: {0}", BufferText());
        }

        private static void LogPacket(IResponsePacket packet)
        {
            // Each extracted packet is logged under a separate name from the buffer dumps.
            ILog l = LogManager.GetLogger("Protocol.PacketLogger");
            if (l.IsDebugEnabled)
                l.DebugFormat("PACKET: {0}", packet.Response);
        }

        private static void LogPacketParsing(IResponsePacket packet, bool result)
        {
            ILog l = LogManager.GetLogger("Protocol.PacketLogger");
            if (l.IsDebugEnabled)
                l.DebugFormat("PARSING PACKET: {0} - {1}", packet.Response, result ? "OK" : "FAILED");
        }

        private static void LogError(string error, Exception ex)
        {
            // Chosen when the second argument is an Exception; the exception is passed to the
            // logger along with the message.
            ILog l = LogManager.GetLogger("Protocol.SerialPort");
            if (l.IsErrorEnabled)
                l.Error(error, ex);
        }

        private static void LogError(string error, params object[] args)
        {
            // Chosen for format strings with other arguments, as in Send's timeout case, where
            // both arguments are strings.
            ILog l = LogManager.GetLogger("Protocol.SerialPort");
            if (l.IsErrorEnabled)
                l.ErrorFormat(error, args);
        }

        private static void LogMonitor(string format, params object[] args)
        {
            ILog l = LogManager.GetLogger("SerialPort.Monitor");

            if (l.IsInfoEnabled)
                l.InfoFormat(format, args);
        }

        #endregion
    }
}
