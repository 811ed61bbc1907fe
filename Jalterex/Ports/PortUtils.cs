/*
 * Lists serial port names in two ways. The first uses SerialPort.GetPortNames, keeps the names
 * that match COM plus digits, and sorts them by number. The second calls SetupAPI and advapi32
 * through P/Invoke to walk present devices of two interface classes, reading each device's
 * PortName registry value and, in EnumerateCOMPorts, its legacy bus type. Both class passes append
 * to one list, which is then sorted with the same numeric comparator. Every native routine opens a
 * device information set, steps through its members by index until enumeration fails, closes each
 * registry key it opens, and destroys the set before returning.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using Jalterex.Logging;

namespace Jalterex.Ports
{
	/// <summary>
	/// Class with auxiliary methods for working with serial ports.
	/// </summary>
    public sealed class PortUtils
	{
        private static ILog _logger = LogManager.GetLogger(typeof(PortUtils));

		/// <summary>
		/// Matching is case-sensitive and not anchored, so any name that contains COM followed by
		/// digits matches. The digits are captured as portNr, for example "10" from "COM10".
		/// </summary>
		private static readonly Regex portRegex = new Regex("COM(?<portNr>\\d+)\\s*", RegexOptions.Compiled | RegexOptions.CultureInvariant);

		public static readonly Guid GUID_DEVINTERFACE_COMPORT = new Guid("{0x86E0D1E0, 0x8089, 0x11D0, {0x9C, 0xE4, 0x08, 0x00, 0x3E, 0x30, 0x1F, 0x73}}");
		public static readonly Guid GUID_DEVINTERFACE_USB_DEVICE = new Guid("{0xA5DCBF10, 0x6530, 0x11D2, {0x90, 0x1F, 0x00, 0xC0, 0x4F, 0xB9, 0x51, 0xED}}");

		private PortUtils()
		{
		}

        /// <summary>
        /// Enumerate serial ports.
        /// </summary>
        /// <returns></returns>
        public static string[] GetPortNames()
		{
			// Names are returned as the framework gives them, with no filtering and no sorting.
			return SerialPort.GetPortNames();
		}

		/// <summary>
		/// Enumerate serial ports.
		/// </summary>
		/// <returns></returns>
		public static string[] GetCOMPortNames()
		{
			// return port names, and ensure they are sorted
			string[] portNames = Array.FindAll(SerialPort.GetPortNames(), delegate(string portName) 
				{
					return portRegex.IsMatch(portName);
				});

			// The sort is numeric, so COM2 comes before COM10, while a plain string sort would put
			// COM10 first.
			Array.Sort(portNames, COMPortComparator);

			return portNames;
		}

		/// <summary>
		/// Compare two port names.
		/// </summary>
		/// <param name="portName1"></param>
		/// <param name="portName2"></param>
		/// <returns></returns>
		private static int COMPortComparator(string portName1, string portName2)
		{
			// A name without COM followed by digits (or with digits beyond the Int32 range) counts
			// as number 0, so it sorts first instead of making the sort throw.
			int portNr1, portNr2;
			Int32.TryParse(portRegex.Match(portName1).Groups["portNr"].Value, out portNr1);
			Int32.TryParse(portRegex.Match(portName2).Groups["portNr"].Value, out portNr2);
			// For example, COM2 against COM10 gives 2 - 10 = -8, so COM2 sorts first.
			return (portNr1 - portNr2);
		}

		/// <summary>
		/// Enumerate list of COM ports, include device descriptions as well.
		/// </summary>
		/// <returns></returns>
		public static List<KeyValuePair<string, InterfaceType>> EnumerateCOMPorts()
		{
			List<KeyValuePair<string, InterfaceType>> comPorts = new List<KeyValuePair<string, InterfaceType>>();

			// The COMPORT pass runs first and the USB pass appends to the same list. Nothing
			// removes duplicates, and a pass whose device set cannot be opened simply adds
			// nothing.
			Setupapi.EnumerateCOMPorts(comPorts, DeviceClass.COMPORT);
			Setupapi.EnumerateCOMPorts(comPorts, DeviceClass.USB_DEVICE);

			// sort the list
            comPorts.Sort(new PortComparer());

			return comPorts;
		}

		/// <summary>
		/// Enumerate list of COM ports names.
		/// </summary>
		/// <returns></returns>
		public static List<string> EnumerateCOMPortNames()
		{
			List<string> portNames = new List<string>();

			PortUtils.Setupapi.EnumerateCOMPortNames(portNames, DeviceClass.COMPORT);
			PortUtils.Setupapi.EnumerateCOMPortNames(portNames, DeviceClass.USB_DEVICE);

			// sort the list
			portNames.Sort(new PortNameComparer());

			return portNames;
		}

		/// <summary>
		/// Get port name for device. 
		/// </summary>
		/// <param name="deviceId">Port device id.</param>
		/// <param name="classGuid"></param>
		/// <returns>String.Empty if specified device instance id is not found.</returns>
		public static string GetPortName(string deviceId, Guid classGuid)
		{
			return Setupapi.GetPortName(deviceId, classGuid);
		}

		/// <summary>
		/// Kalir sarasa komparatorius.
		/// </summary>
		private class PortComparer : IComparer<KeyValuePair<string, InterfaceType>>
		{
			public int Compare(KeyValuePair<string, InterfaceType> x, KeyValuePair<string, InterfaceType> y)
			{
				// Only the port name is compared; the interface type plays no part in the order.
				return COMPortComparator(x.Key, y.Key);
			}
		}

		/// <summary>
		/// Kalir sarasa komparatorius.
		/// </summary>
		private class PortNameComparer : IComparer<string>
		{
			public int Compare(string x, string y)
			{
				return COMPortComparator(x, y);
			}
		}

		/// <summary>
		/// P/Invoke for Setupapi.dll, adopted for using with Microsoft .NET runtime.
		/// </summary>
		private static class Setupapi
		{
			/// <summary>
			/// This is the value -1, which the native calls return as an invalid handle.
			/// </summary>
			private static IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);

			private const int ERROR_SUCCESS = 0;

			private const uint DIGCF_DEFAULT = 0x00000001;	// only valid with DIGCF_DEVICEINTERFACE
			private const uint DIGCF_PRESENT = 0x00000002;
			private const uint DIGCF_ALLCLASSES = 0x00000004;
			private const uint DIGCF_PROFILE = 0x00000008;
			private const uint DIGCF_DEVICEINTERFACE = 0x00000010;

			private const uint DICS_FLAG_GLOBAL = 0x00000001;
			private const uint DICS_FLAG_CONFIGSPECIFIC = 0x00000002;
			private const uint DICS_FLAG_CONFIGGENERAL = 0x00000004;

			private const uint DICS_ENABLE = 0x00000001;
			private const uint DICS_DISABLE = 0x00000002;

			private const uint DICS_PROPCHANGE = 0x00000003;
			private const uint DICS_START = 0x00000004;
			private const uint DICS_STOP = 0x00000005;

			private const uint DIREG_DEV = 0x00000001;	// Open/Create/Delete device key
			private const uint DIREG_DRV = 0x00000002;	// Open/Create/Delete driver key
			private const uint DIREG_BOTH = 0x00000004;	// Delete both driver and Device key

			private const uint SPDRP_LEGACYBUSTYPE = 0x00000014;	// LegacyBusType (R/W)

			private const uint KEY_QUERY_VALUE = 0x00000001;
			private const uint KEY_SET_VALUE = 0x00000002;

			private const uint REG_NONE = 0;	// No value type
			private const uint REG_SZ = 1;	// Unicode nul terminated string
			private const uint REG_EXPAND_SZ = 2;	// Unicode nul terminated string // (with environment variable references)
			private const uint REG_BINARY = 3;	// Free form binary
			private const uint REG_DWORD = 4;	// 32-bit number
			private const uint REG_DWORD_LITTLE_ENDIAN = 4;	// 32-bit number (same as REG_DWORD)
			private const uint REG_DWORD_BIG_ENDIAN = 5;	// 32-bit number
			private const uint REG_LINK = 6;	// Symbolic Link (unicode)
			private const uint REG_MULTI_SZ = 7;	// Multiple Unicode strings
			private const uint REG_RESOURCE_LIST = 8;	// Resource list in the resource map
			private const uint REG_FULL_RESOURCE_DESCRIPTOR = 9;	// Resource list in the hardware description
			private const uint REG_RESOURCE_REQUIREMENTS_LIST = 10;
			private const uint REG_QWORD = 11;	// 64-bit number
			private const uint REG_QWORD_LITTLE_ENDIAN = 11;	// 64-bit number (same as REG_QWORD)

			/// <summary>
			/// Every caller uses this overload and passes 0 as Enumerator, which marshals as a null
			/// pointer.
			/// </summary>
			[DllImport("setupapi.dll", EntryPoint = "SetupDiGetClassDevs", SetLastError = true)]
			private static extern IntPtr SetupDiGetClassDevs(
				ref Guid ClassGuid,
                int Enumerator,
				IntPtr hwndParent,
				uint Flags);

			[DllImport("setupapi.dll", EntryPoint = "SetupDiGetClassDevs", SetLastError = true)]
			private static extern IntPtr SetupDiGetClassDevs(
				ref Guid ClassGuid,
				[MarshalAs(UnmanagedType.LPTStr)]
                string Enumerator,
				IntPtr hwndParent,
				uint Flags);

			[DllImport("setupapi.dll", EntryPoint = "SetupDiEnumDeviceInfo", SetLastError = true)]
			private static extern Boolean SetupDiEnumDeviceInfo(
				IntPtr DeviceInfoSet,
				uint MemberIndex,
				ref SP_DEVINFO_DATA DeviceInfoData);

            [DllImport("setupapi.dll", EntryPoint = "SetupDiDestroyDeviceInfoList", CharSet = CharSet.Auto, SetLastError = true)]
            private static extern Boolean SetupDiDestroyDeviceInfoList(
                IntPtr DeviceInfoSet);

			[DllImport("setupapi.dll", EntryPoint = "SetupDiOpenDevRegKey", CharSet = CharSet.Auto, SetLastError = true)]
			private static extern IntPtr SetupDiOpenDevRegKey(
				IntPtr DeviceInfoSet,
				ref SP_DEVINFO_DATA DeviceInfoData,
				uint Scope,
				uint HwProfile,
				uint KeyType,
				uint samDesired);

			[DllImport("setupapi.dll", EntryPoint = "SetupDiGetDeviceRegistryProperty", CharSet = CharSet.Auto, SetLastError = true)]
			private static extern Boolean SetupDiGetDeviceRegistryProperty(
				IntPtr DeviceInfoSet,
				ref SP_DEVINFO_DATA DeviceInfoData,
				uint Property,
				out uint PropertyRegDataType,
				byte[] PropertyBuffer,
				uint PropertyBufferSize,
				out uint RequiredSize);

			[DllImport("setupapi.dll", EntryPoint = "SetupDiGetDeviceInstanceId", CharSet = CharSet.Auto, SetLastError = true)]
			private static extern bool SetupDiGetDeviceInstanceId(
				IntPtr DeviceInfoSet,
				ref SP_DEVINFO_DATA DeviceInfoData,
				System.Text.StringBuilder DeviceInstanceId,
				uint DeviceInstanceIdSize,
				out uint RequiredSize);

			[DllImport("advapi32.dll", EntryPoint = "RegQueryValueEx", CharSet = CharSet.Auto, SetLastError = true)]
			private static extern int RegQueryValueEx(
				IntPtr hKey,
				string lpValueName,
				uint lpReserved,
				out uint lpType,
				System.Text.StringBuilder lpData,
				ref uint lpcbData);

			[DllImport("advapi32.dll", EntryPoint = "RegCloseKey", SetLastError = true)]
			private static extern int RegCloseKey(
				IntPtr hKey);

			/// <summary>
			/// The fields must follow the native SP_DEVINFO_DATA layout. cbSize has to be set from
			/// Marshal.SizeOf before enumeration starts, and the callers do this.
			/// </summary>
			[StructLayout(LayoutKind.Sequential)]
			private struct SP_DEVINFO_DATA
			{
				public uint cbSize;
				public Guid ClassGuid;
				public uint DevInst;
				public IntPtr Reserved;
			};

			/// <summary>
			/// Appends a (PortName, bus type) pair for each present device of the given class that
			/// has a string PortName value and whose legacy bus type property has type REG_DWORD.
			/// Returns false only if the device set cannot be opened.
			/// </summary>
			public static bool EnumerateCOMPorts(List<KeyValuePair<string, InterfaceType>> comPorts, DeviceClass deviceClass)
			{
				Guid devClass = Guid.Empty;

				// Both DeviceClass members are handled, so the default branch, which would leave
				// Guid.Empty, is not reached from these callers.
				switch (deviceClass)
				{
					case DeviceClass.COMPORT:
						devClass = GUID_DEVINTERFACE_COMPORT;
						break;
					case DeviceClass.USB_DEVICE:
						devClass = GUID_DEVINTERFACE_USB_DEVICE;
						break;
					default:
						break;
				}
                
				// DIGCF_PRESENT | DIGCF_DEVICEINTERFACE limits the set to devices that are present
				// and expose the given interface class.
				IntPtr hDeviceInfo = SetupDiGetClassDevs(ref devClass, 
                                                         0,
                                                         IntPtr.Zero,
                                                         DIGCF_PRESENT | DIGCF_DEVICEINTERFACE);

				if (hDeviceInfo == INVALID_HANDLE_VALUE)
				{
					return false;
				}

				bool status = true;
				uint index = 0;

				SP_DEVINFO_DATA devInfoData = new SP_DEVINFO_DATA();
				devInfoData.cbSize = (uint)Marshal.SizeOf(devInfoData);
				// The loop ends as soon as SetupDiEnumDeviceInfo returns false, whether because no
				// members are left or because of an error. The index goes up on every pass.
				while (status == true)
				{
					status = SetupDiEnumDeviceInfo(hDeviceInfo, index, ref devInfoData);
					if (status)
					{
						// DIREG_DEV is passed as the Scope argument as well as the KeyType. Its
						// value 1 is the same as DICS_FLAG_GLOBAL.
						IntPtr hKeyDev = SetupDiOpenDevRegKey(hDeviceInfo, 
														ref devInfoData, 
														DIREG_DEV, 
														0,
														DIREG_DEV, 
														KEY_QUERY_VALUE);

						if (hKeyDev != INVALID_HANDLE_VALUE)
						{
							// dwSize is a byte count for RegQueryValueEx. Under CharSet.Auto the
							// call is Unicode, so 256 bytes hold about 128 characters. A longer
							// name makes the query return non-zero, and that port is skipped.
							uint dwSize = 256;
							System.Text.StringBuilder szPortName = new System.Text.StringBuilder((int)dwSize);

							uint dwValueType;

                            if (RegQueryValueEx(hKeyDev, "PortName", 0,
                                                out dwValueType,
                                                szPortName,
                                                ref dwSize) == ERROR_SUCCESS)
							{
								if (dwValueType == REG_SZ)
								{
									uint propLength;
									// This uses the flag constant for its value of 16, which
									// matches the length of propBuffer below.
									uint length = DIGCF_DEVICEINTERFACE;
									uint requiredLength = 0;
									byte[] propBuffer = new byte[16];
									bool res = SetupDiGetDeviceRegistryProperty(hDeviceInfo,
																				  ref devInfoData,
																				  SPDRP_LEGACYBUSTYPE,
																				  out propLength,
																				  propBuffer,
																				  length,
                                                                                  out requiredLength);

									// propLength receives the property's registry data type, not a
									// length. Only the first byte of the buffer is read. For
									// example, a bus type of 5 becomes PCIBus, and a failed call
									// records InterfaceTypeUndefined.
									if (propLength == REG_DWORD)
									{
										comPorts.Add(new KeyValuePair<string,InterfaceType>(szPortName.ToString(), 
										                                                    res ? (InterfaceType)propBuffer[0] : PortUtils.InterfaceType.InterfaceTypeUndefined));
									}
								}
							}

							// The key is closed whether or not the value query succeeded.
							RegCloseKey(hKeyDev);
						}
					}
					index++;
				}
                
				// The device set is destroyed after the loop. The method returns true even if
				// nothing was added.
				SetupDiDestroyDeviceInfoList(hDeviceInfo);

				return true;
			}

			/// <summary>
			/// Works like EnumerateCOMPorts but collects only the names and reads no bus-type
			/// property.
			/// </summary>
			public static bool EnumerateCOMPortNames(List<string> portNames, DeviceClass deviceClass)
			{
				Guid devClass = Guid.Empty;

				switch (deviceClass)
				{
					case DeviceClass.COMPORT:
						devClass = GUID_DEVINTERFACE_COMPORT;
						break;
					case DeviceClass.USB_DEVICE:
						devClass = GUID_DEVINTERFACE_USB_DEVICE;
						break;
					default:
						break;
				}

				IntPtr hDeviceInfo = SetupDiGetClassDevs(ref devClass, 
				                                         0,
				                                         IntPtr.Zero,
                                                         DIGCF_PRESENT | DIGCF_DEVICEINTERFACE);

				if (hDeviceInfo == INVALID_HANDLE_VALUE)
				{
					return false;
				}

				SP_DEVINFO_DATA devInfoData = new SP_DEVINFO_DATA();
				devInfoData.cbSize = (uint)Marshal.SizeOf(devInfoData);
				for (uint index = 0; SetupDiEnumDeviceInfo(hDeviceInfo, index, ref devInfoData) == true; index++)
				{
					IntPtr hKeyDev = SetupDiOpenDevRegKey(hDeviceInfo,
				                                          ref devInfoData,
				                                          DIREG_DEV,
				                                          0,
				                                          DIREG_DEV, 
				                                          KEY_QUERY_VALUE);

					// If the key cannot be opened the device is skipped, and enumeration carries
					// on with the next index.
					if (hKeyDev != INVALID_HANDLE_VALUE)
					{
						uint dwSize = 256;
						System.Text.StringBuilder szPortName = new System.Text.StringBuilder((int)dwSize);

						uint dwValueType;

                        if (RegQueryValueEx(hKeyDev, "PortName", 0,
											out dwValueType,
											szPortName,
                                            ref dwSize) == ERROR_SUCCESS)
						{
							if (dwValueType == REG_SZ)
							{
								portNames.Add(szPortName.ToString());
							}
						}

						RegCloseKey(hKeyDev);
					}
				}

				SetupDiDestroyDeviceInfoList(hDeviceInfo);

				return true;
			}

			/// <summary>
			/// Walks the devices, compares each instance id with deviceId, and returns the string
			/// PortName of the first match. Returns String.Empty if the set cannot be opened,
			/// nothing matches, or every matching key fails to open.
			/// </summary>
			public static string GetPortName(string deviceId, Guid classGuid)
			{
				// This uses DIGCF_ALLCLASSES without DIGCF_PRESENT, so the set is not limited to
				// devices that are present.
				IntPtr hDeviceInfo = SetupDiGetClassDevs(ref classGuid, 0, IntPtr.Zero, DIGCF_ALLCLASSES);
				if (hDeviceInfo == INVALID_HANDLE_VALUE)
				{
					return String.Empty;
				}

				SP_DEVINFO_DATA devInfoData = new SP_DEVINFO_DATA();
				devInfoData.cbSize = (uint)Marshal.SizeOf(devInfoData);
                for (uint memberIndex = 0; SetupDiEnumDeviceInfo(hDeviceInfo, memberIndex, ref devInfoData) == true; memberIndex++)
				{
					// The buffer holds 512 characters. An id that does not fit makes the call
					// fail, and that member is skipped.
					uint requiredLength = 512;
					System.Text.StringBuilder devInstanceId = new System.Text.StringBuilder((int)requiredLength);

					uint requiredSizeOut = 0;
                    if (SetupDiGetDeviceInstanceId(hDeviceInfo, ref devInfoData, devInstanceId, requiredLength, out requiredSizeOut) == true)
					{
						string currentDeviceInstanceId = devInstanceId.ToString();
						// String.Equals compares ordinally and is case-sensitive.
						if (currentDeviceInstanceId.Equals(deviceId))
						{
							IntPtr hKeyDev = SetupDiOpenDevRegKey(hDeviceInfo, ref devInfoData, DIREG_DEV, 0, DIREG_DEV, KEY_QUERY_VALUE);

							// If the key of a matching device cannot be opened, the loop goes on
							// to scan later members.
							if (hKeyDev != INVALID_HANDLE_VALUE)
							{
								uint dwSize = 256;
								System.Text.StringBuilder szPortName = new System.Text.StringBuilder((int)dwSize);

								uint dwValueType = 0;
								string portName = String.Empty;

								if (RegQueryValueEx(hKeyDev, "PortName", 0, out dwValueType, szPortName, ref dwSize) == ERROR_SUCCESS)
								{
									if (dwValueType == REG_SZ)
									{
										portName = szPortName.ToString();
									}
								}

								RegCloseKey(hKeyDev);
								// This early return skips the cleanup after the loop, so the set
								// is destroyed here. The returned name may still be empty if the
								// query failed or the value was not a string.
								SetupDiDestroyDeviceInfoList(hDeviceInfo);

								return portName;
							}
						}
					}
				}

				SetupDiDestroyDeviceInfoList(hDeviceInfo);

				return String.Empty;
			}
		}

		/// <summary>
		/// Interface device class.
		/// </summary>
		private enum DeviceClass
		{
			COMPORT,
			USB_DEVICE
		}

		/// <summary>
		/// Serial port interface type.
		/// </summary>
		public enum InterfaceType
		{
			/// <summary>
			/// Marks a failed bus-type read. The other members are numbered from 0 in order of
			/// declaration, so the byte cast in EnumerateCOMPorts maps straight onto this order.
			/// </summary>
			InterfaceTypeUndefined = -1,
			Internal,
			Isa,
			Eisa,
			MicroChannel,
			TurboChannel,
			PCIBus,
			VMEBus,
			NuBus,
			PCMCIABus,
			CBus,
			MPIBus,
			MPSABus,

			ProcessorInternal,
			InternalPowerBus,
			PNPISABus,
			PNPBus,
			MaximumInterfaceType
		}
    }
}
