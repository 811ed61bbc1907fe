using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Threading;
using AT1000Configurator.Protocol;

namespace AT1000Configurator.Tests.Protocol
{
    /// <summary>
    /// Records every event GpsSerialPort.Instance raises while it lives (but those named unheard, which
    /// it leaves without a handler), and points the port at the device stand-in given (AT1000_PORT by
    /// default). Wait returns the next event of a name; Left names those not yet taken.
    /// </summary>
    internal sealed class PortEvents : IDisposable
    {
        /// <summary>
        /// Fits the stand-in's firmware 1.2: the program compares the firmware with the second and
        /// third parts of its version.
        /// </summary>
        public const string SoftwareVersion = "1.1.2.0";

        private readonly List<KeyValuePair<string, EventArgs>> _events = new List<KeyValuePair<string, EventArgs>>();
        private readonly List<KeyValuePair<EventInfo, Delegate>> _handlers = new List<KeyValuePair<EventInfo, Delegate>>();
        private readonly string _previousPortName;

        public PortEvents(string portName = null, params string[] unheard)
        {
            _previousPortName = Port.PortName;
            Port.PortName = portName ?? Environment.GetEnvironmentVariable("AT1000_PORT");
            MethodInfo record = typeof(Sink).GetMethod("Record");
            foreach (EventInfo info in typeof(GpsSerialPort).GetEvents().Where(e => !unheard.Contains(e.Name)))
            {
                Delegate handler = Delegate.CreateDelegate(info.EventHandlerType, new Sink(info.Name, this), record);
                info.AddEventHandler(Port, handler);
                _handlers.Add(new KeyValuePair<EventInfo, Delegate>(info, handler));
            }
        }

        public GpsSerialPort Port
        {
            get { return GpsSerialPort.Instance; }
        }

        public string[] Left
        {
            get { lock (_events) return _events.Select(e => e.Key).ToArray(); }
        }

        /// <summary>
        /// Takes the first not yet taken event of that name, waiting for it up to 30 s.
        /// </summary>
        public T Wait<T>(string name) where T : EventArgs
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            lock (_events)
            {
                while (true)
                {
                    int index = _events.FindIndex(e => e.Key == name);
                    if (index >= 0)
                    {
                        EventArgs args = _events[index].Value;
                        _events.RemoveAt(index);
                        return (T)args;
                    }
                    TimeSpan left = end - DateTime.Now;
                    if (left <= TimeSpan.Zero)
                    {
                        throw new TimeoutException(name + " not raised; got: " + string.Join(", ", _events.ConvertAll(e => e.Key)));
                    }
                    Monitor.Wait(_events, left);
                }
            }
        }

        /// <summary>
        /// Waits until the operation has ended and the port is closed again, then gives the port
        /// back its name.
        /// </summary>
        public void Dispose()
        {
            for (int i = 0; i < 300 && (Port.IsBusy || Port.IsOpen); i++)
            {
                Thread.Sleep(100);
            }
            foreach (KeyValuePair<EventInfo, Delegate> handler in _handlers)
            {
                handler.Key.RemoveEventHandler(Port, handler.Value);
            }
            Port.PortName = _previousPortName;
        }

        /// <summary>
        /// Starts a second device stand-in with the given options and returns it; its port name is
        /// the first line it prints.
        /// </summary>
        public static Process StartDevice(string options, out string portName)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs/at1000-device")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            ProcessStartInfo info = new ProcessStartInfo(Path.Combine(dir, "stubs/at1000-device"), options);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            Process device = Process.Start(info);
            portName = device.StandardOutput.ReadLine();
            return device;
        }

        /// <summary>
        /// Ends the stand-in with SIGTERM, so that it also ends the socat and device it started.
        /// </summary>
        public static void StopDevice(Process device)
        {
            Process.Start("kill", device.Id.ToString()).WaitForExit();
            device.WaitForExit();
        }

        private sealed class Sink
        {
            private readonly string _name;
            private readonly PortEvents _owner;

            public Sink(string name, PortEvents owner)
            {
                _name = name;
                _owner = owner;
            }

            public void Record(object sender, EventArgs e)
            {
                lock (_owner._events)
                {
                    _owner._events.Add(new KeyValuePair<string, EventArgs>(_name, e));
                    Monitor.PulseAll(_owner._events);
                }
            }
        }
    }
}
