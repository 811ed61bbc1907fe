/*
 * Collects request packets for the profile by scanning this assembly with reflection. Each type
 * whose full name starts with the ProfileSet prefix is built once with the profile. Each type
 * matching the ProfileUncommonSetOP prefix is built four times, with indexes 1 to 4. Packets
 * exposes them in whatever order GetTypes returns the types.
 */
using System;
using System.Reflection;
using Jalterex.Logging;
using Jalterex.ModuleConfiguration.AT1000;

namespace AT1000Configurator.Protocol.Requesting
{
    internal class SetBaseProfileDataInvoker
    {
        private IRequestPacket[] _packets;
        private ILog _log = LogManager.GetLogger("GpsSerialPort");

        public SetBaseProfileDataInvoker(ProfileSet profile)
        {
            // Starts empty, so Packets is not null even when reflection fails partway.
            _packets = new IRequestPacket[0];
            try
            {
                Assembly asm = Assembly.GetExecutingAssembly();

                foreach (Type t in asm.GetTypes())
                {
                    // Every type under this prefix needs a public constructor taking only a
                    // ProfileSet. Otherwise ctor is null, Invoke throws, and the scan ends in the
                    // catch.
                    if (t.FullName.StartsWith(@"AT1000Configurator.Protocol.Requesting.ProfileSet"))
                    {
                        ConstructorInfo ctor = t.GetConstructor(new Type[] { typeof(ProfileSet) });
                        IRequestPacket packet = (IRequestPacket)ctor.Invoke(new object[] { profile });

                        // The array grows by one for each packet, so Packets always has exactly as
                        // many slots as packets.
                        Array.Resize<IRequestPacket>(ref _packets, _packets.Length + 1);
                        _packets[_packets.Length - 1] = packet;
                    }
                    if (t.FullName.StartsWith(@"AT1000Configurator.Protocol.Requesting.ProfileUncommonSetOP"))
                    {
                        ConstructorInfo ctor = t.GetConstructor(new Type[] { typeof(ProfileSet), typeof(int) });
                        for (int i = 1; i <= 4; ++i)
                        {
                            IRequestPacket packet = (IRequestPacket)ctor.Invoke(new object[] { profile, i });

                            Array.Resize<IRequestPacket>(ref _packets, _packets.Length + 1);
                            _packets[_packets.Length - 1] = packet;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged only when debug logging is enabled. Any packets added before
                // the failure stay in Packets.
                if (_log.IsDebugEnabled) _log.ErrorFormat("SetProfileDataInvoker().", ex);
            }
        }
        public IRequestPacket[] Packets
        {
            get
            {
                return _packets;
            }
        }

    }
}
