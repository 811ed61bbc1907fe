// Stand-in for the AT1000 device (the GPS tracker on a serial port). It plays the device on one end
// of a pty pair that stubs/at1000-device sets up: it reads the program's requests ("\n"-terminated)
// and answers them ("\r"-terminated) in the forms that the protocol's request and response classes
// define. It keeps what it is sent: a profile written to it, once saved, reads back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace AT1000Device
{
    /// <summary>
    /// The device: a starting profile in its flash, a working copy that load, set and get act on,
    /// and a battery that runs down by one on each level request.
    /// </summary>
    internal class Device
    {
        private const int DeviceProfilesCount = 5;
        private const int FullBattery = 100;

        /// <summary>
        /// The base packets in the order PB:get_profile answers them; sOP is kept as its four parts.
        /// </summary>
        private static readonly string[] BaseNames =
            { "sGprs", "sGpsAData", "sSMS", "sOP", "uiGPSAqTimeout", "sMS", "sGeofence", "sIO", "sPCMatrix" };
        private static readonly string[] DeviceNames = { "sSleep", "sGPS", "sGPRS" };
        private static readonly string[] PCMatrixCodes = { "0", "4", "9", "13" };

        private readonly string _imei;
        private readonly string _firmware;
        private int _battery = FullBattery;

        private Dictionary<string, string> _baseFlash;
        private Dictionary<string, string>[] _deviceFlash = new Dictionary<string, string>[DeviceProfilesCount];
        private Dictionary<string, string> _base;
        private Dictionary<string, string> _device;
        private int _baseNumber = 1;
        private int _deviceNumber = 1;

        public Device(string imei, string firmware)
        {
            _imei = imei;
            _firmware = firmware;

            _baseFlash = StartingBaseProfile();
            for (int i = 0; i < DeviceProfilesCount; i++)
            {
                _deviceFlash[i] = StartingDeviceProfile(i + 1);
            }
            _base = new Dictionary<string, string>(_baseFlash);
            _device = new Dictionary<string, string>(_deviceFlash[0]);
        }

        /// <summary>
        /// The answer to one request line, or null when the device has nothing to say to it.
        /// </summary>
        public string Answer(string request)
        {
            switch (request)
            {
                case ".id":
                    return "ID:AT1000\r";
                case ".debug_off":
                    return "debug_off\r";
                case ".tst_device_info":
                    return "Firmware: " + _firmware + "\r";
                case ".imei":
                    return "IMEI:" + _imei + "\r";
                case ".battery_left":
                    string level = "Battery left: " + _battery + "\r";
                    if (_battery > 0)
                    {
                        _battery--;
                    }
                    return level;
                case ".cl_pwr":
                    _battery = FullBattery;
                    return "Battery counter cleared\r";
                case ".device_startup":
                    return "device_startup\r";
                case "PB:load_profile1":
                    _baseNumber = 1;
                    _base = new Dictionary<string, string>(_baseFlash);
                    return "P:profile_base1 loaded\r";
                case "PB:save_profile":
                    _baseFlash = new Dictionary<string, string>(_base);
                    return "P:profile_base successfully saved.\r";
                case "PB:get_profile":
                    return GetBaseProfile();
                case "PD:save_profile":
                    _deviceFlash[_deviceNumber - 1] = new Dictionary<string, string>(_device);
                    return "P:profile_device" + _deviceNumber + " successfully saved.\r";
                case "PD:get_profile":
                    return GetDeviceProfile();
            }

            if (request.StartsWith("PD:load_profile"))
            {
                int number;
                if (int.TryParse(request.Substring("PD:load_profile".Length), out number)
                    && number >= 1 && number <= DeviceProfilesCount)
                {
                    _deviceNumber = number;
                    _device = new Dictionary<string, string>(_deviceFlash[number - 1]);
                    return "P:profile_device" + number + " loaded\r";
                }
                return null;
            }

            string name, values;
            if (TrySplit(request, "PB:", out name, out values))
            {
                if (Array.IndexOf(BaseNames, name) >= 0 && name != "sOP"
                    || name.Length == 4 && name.StartsWith("sOP") && name[3] >= '1' && name[3] <= '4')
                {
                    _base[name] = values;
                    string processed = "P:" + name + " processed\r";
                    return name == "sPCMatrix" ? processed + PCMatrixConfirmation(values) : processed;
                }
            }
            else if (TrySplit(request, "PD:", out name, out values) && Array.IndexOf(DeviceNames, name) >= 0)
            {
                _device[name] = values;
                return "P:" + name + " processed\r";
            }
            return null;
        }

        /// <summary>
        /// Splits "PB:name:values" into its name and values.
        /// </summary>
        private static bool TrySplit(string request, string prefix, out string name, out string values)
        {
            name = values = null;
            int colon = request.StartsWith(prefix) ? request.IndexOf(':', prefix.Length) : -1;
            if (colon < 0)
            {
                return false;
            }
            name = request.Substring(prefix.Length, colon - prefix.Length);
            values = request.Substring(colon + 1);
            return true;
        }

        private string GetBaseProfile()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("P:profile_base:").Append(_baseNumber).Append('\r');
            foreach (string name in BaseNames)
            {
                string values = name == "sOP"
                    ? string.Join(",", new string[] { _base["sOP1"], _base["sOP2"], _base["sOP3"], _base["sOP4"] })
                    : _base[name];
                sb.Append("P:").Append(name).Append(':').Append(values).Append('\r');
            }
            return sb.ToString();
        }

        private string GetDeviceProfile()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("P:profile_device:").Append(_deviceNumber).Append('\r');
            foreach (string name in DeviceNames)
            {
                sb.Append("P:").Append(name).Append(':').Append(_device[name]).Append('\r');
            }
            return sb.ToString();
        }

        /// <summary>
        /// One flag a matrix entry: 1 when the entry is empty or a ';'-separated list of known codes.
        /// </summary>
        private static string PCMatrixConfirmation(string values)
        {
            string[] entries = values.Split(',');
            string[] flags = new string[4];
            for (int i = 0; i < flags.Length; i++)
            {
                bool accepted = true;
                if (i < entries.Length && entries[i].Trim().Length > 0)
                {
                    foreach (string code in entries[i].Split(';'))
                    {
                        accepted &= Array.IndexOf(PCMatrixCodes, code.Trim()) >= 0;
                    }
                }
                flags[i] = accepted ? "1" : "0";
            }
            return "PCMatrix:" + string.Join(",", flags) + "\r";
        }

        /// <summary>
        /// The profile the device holds before anything is written to it.
        /// </summary>
        private static Dictionary<string, string> StartingBaseProfile()
        {
            Dictionary<string, string> profile = new Dictionary<string, string>();
            profile["sGprs"] = "1,internet,,,gps.example.com,5000,60,60,2592000";
            profile["sGpsAData"] = "gps.example.com,5001,60";
            profile["sSMS"] = "123456,+15550100001,+15550100002";
            string[] op = new string[200];
            for (int i = 0; i < op.Length; i++)
            {
                op[i] = i < 3 ? (26201 + i).ToString() : "0";
            }
            for (int part = 1; part <= 4; part++)
            {
                profile["sOP" + part] = string.Join(",", op, 50 * (part - 1), 50);
            }
            profile["uiGPSAqTimeout"] = "120";
            profile["sMS"] = "1,3600000,30000,10000,10000";
            StringBuilder zones = new StringBuilder("1000,1,46.05,14.5,500,0");
            for (int i = 1; i < 10; i++)
            {
                zones.Append(",0,0,0,0,0");
            }
            profile["sGeofence"] = zones.ToString();
            string[] io = new string[15];
            for (int i = 0; i < io.Length; i++)
            {
                io[i] = i == 0 ? "1,1,0,10,1" : "0,0,0,10,0";
            }
            profile["sIO"] = string.Join(",", io);
            profile["sPCMatrix"] = "13,9,4,0";
            return profile;
        }

        /// <summary>
        /// Profile 1 is on, the others off; every one acquires and sends all week round.
        /// </summary>
        private static Dictionary<string, string> StartingDeviceProfile(int number)
        {
            StringBuilder weekTime = new StringBuilder("127");
            for (int i = 0; i < 18; i++)
            {
                weekTime.Append(",255");
            }
            weekTime.Append(",0");

            Dictionary<string, string> profile = new Dictionary<string, string>();
            profile["sSleep"] = number == 1 ? "1" : "0";
            profile["sGPS"] = "1,0,60," + weekTime;
            profile["sGPRS"] = "1,300," + weekTime + ",10,0";
            return profile;
        }

        /// <summary>
        /// Reads requests byte by byte up to each "\n" and writes each answer at once; with a split
        /// of some ms, all of it but its last two characters, then those after the split, as a
        /// serial line may deliver it. A muted request gets no answer.
        /// </summary>
        private void Serve(Stream input, Stream output, int split, string mute)
        {
            StringBuilder line = new StringBuilder();
            int b;
            while ((b = input.ReadByte()) >= 0)
            {
                if (b != '\n')
                {
                    line.Append((char)b);
                    continue;
                }
                string request = line.ToString().Trim('\r');
                line.Length = 0;
                string answer = request.Length > 0 && request != mute ? Answer(request) : null;
                if (answer != null)
                {
                    int first = split > 0 ? answer.Length - 2 : answer.Length;
                    foreach (string part in new string[] { answer.Substring(0, first), answer.Substring(first) })
                    {
                        byte[] bytes = Encoding.ASCII.GetBytes(part);
                        output.Write(bytes, 0, bytes.Length);
                        output.Flush();
                        Thread.Sleep(part.Length > 0 ? split : 0);
                    }
                }
            }
        }

        /// <summary>
        /// AT1000Device --port PATH [--imei DIGITS] [--firmware X.Y] [--split MS] [--mute REQUEST]
        /// </summary>
        private static int Main(string[] args)
        {
            string port = null, imei = "356938035643809", firmware = "1.2", mute = null;
            int split = 0;
            bool usage = args.Length % 2 != 0;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port")
                {
                    port = args[i + 1];
                }
                else if (args[i] == "--imei")
                {
                    imei = args[i + 1];
                }
                else if (args[i] == "--firmware")
                {
                    firmware = args[i + 1];
                }
                else if (args[i] == "--split")
                {
                    usage |= !int.TryParse(args[i + 1], out split);
                }
                else if (args[i] == "--mute")
                {
                    mute = args[i + 1];
                }
                else
                {
                    usage = true;
                }
            }
            if (usage || port == null)
            {
                Console.Error.WriteLine("usage: AT1000Device --port PATH [--imei DIGITS] [--firmware X.Y] [--split MS] [--mute REQUEST]");
                return 2;
            }

            Device device = new Device(imei, firmware);
            try
            {
                // Two streams: a write on a read-write FileStream drops the bytes it had read ahead.
                using (FileStream input = new FileStream(port, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
                using (FileStream output = new FileStream(port, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
                {
                    device.Serve(input, output, split, mute);
                }
            }
            catch (IOException)
            {
                // The pty pair is gone: socat has stopped.
            }
            return 0;
        }
    }
}
