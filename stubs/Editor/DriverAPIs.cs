// Stand-in for the HMI editor: the property store and device address conversion that the editor
// hands to the driver as its IDriverAPIs, for one port and one node.
namespace Editor
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using BradeVel.BaseClasses.EditDriver;

    public class DriverAPIs : IDriverAPIs
    {
        // Device types I, O and C have the codes 0x0080 + index.
        private static readonly string[] DeviceLetters = { "I", "O", "C" };
        private static readonly int[] LastWord = { 249, 249, 199 };
        private static readonly Regex AddressForm = new Regex(@"^([IOC])(\d{1,3})(?:\.(\d{1,2}))?$");

        private readonly Dictionary<string, List<string>> m_Groups = new Dictionary<string, List<string>>();
        private readonly Dictionary<string, string> m_Defaults = new Dictionary<string, string>();
        private readonly Dictionary<string, string> m_Store = new Dictionary<string, string>();

        /// <summary>Reads the defaults and property groups; the store starts with every default.</summary>
        public DriverAPIs(string iniPath)
        {
            List<string> group = null;
            foreach (string raw in File.ReadAllLines(iniPath))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith(";"))
                    continue;
                int eq = line.IndexOf('=');
                if (eq < 0)
                {
                    group = new List<string>();
                    m_Groups[line.Trim('[', ']')] = group;
                    continue;
                }
                string key = line.Substring(0, eq);
                group.Add(key);
                m_Defaults[key] = m_Store[key] = line.Substring(eq + 1);
            }
        }

        /// <summary>Puts a project file's key=value lines over the store.</summary>
        public void Load(string path)
        {
            foreach (string line in File.ReadAllLines(path))
            {
                int eq = line.IndexOf('=');
                if (eq > 0)
                    m_Store[line.Substring(0, eq)] = line.Substring(eq + 1);
            }
        }

        public void Save(string path)
        {
            File.WriteAllLines(path, m_Store.OrderBy(p => p.Key, StringComparer.Ordinal).Select(p => p.Key + "=" + p.Value));
        }

        public object this[string key]
        {
            get
            {
                string value;
                return m_Store.TryGetValue(key, out value) ? value : null;
            }
            set
            {
                if (value == null)
                    m_Store.Remove(key);
                else
                    m_Store[key] = value.ToString();
            }
        }

        /// <summary>
        /// "I012" or, for a bit device, "I012.03". The item holds the bit flag, the bit, the type
        /// code (little-endian, bytes 2-3) and the word (little-endian, bytes 4-5).
        /// </summary>
        public uint StringToDeviceItem(ushort model, string address, ref byte[] item, bool bitDevice)
        {
            Match m = AddressForm.Match(address ?? "");
            if (!m.Success || m.Groups[3].Success != bitDevice)
                return 1;
            int type = Array.IndexOf(DeviceLetters, m.Groups[1].Value);
            int word = int.Parse(m.Groups[2].Value);
            int bit = bitDevice ? int.Parse(m.Groups[3].Value) : 0;
            if (word > LastWord[type] || bit > 15)
                return 1;
            item = new byte[] { (byte)(bitDevice ? 1 : 0), (byte)bit, (byte)(0x80 + type), 0, (byte)word, (byte)(word >> 8) };
            return 0;
        }

        public uint DeviceItemToString(ushort model, byte[] item, ref string address, bool bitDevice)
        {
            int type = item == null || item.Length < 6 || item[3] != 0 ? -1 : item[2] - 0x80;
            if (type < 0 || type >= DeviceLetters.Length || (item[0] == 1) != bitDevice)
                return 1;
            address = DeviceLetters[type] + (item[4] | item[5] << 8).ToString("D3");
            if (bitDevice)
                address += "." + item[1].ToString("D2");
            return 0;
        }

        /// <summary>Device type 0 (system) and 2 (word) default to I000, 1 (bit) to I000.00.</summary>
        public uint GetDefaultAddress(ushort model, byte deviceType, ref byte[] item)
        {
            if (deviceType > 2)
                return 1;
            return deviceType == 1 ? StringToDeviceItem(model, "I000.00", ref item, true)
                                   : StringToDeviceItem(model, "I000", ref item, false);
        }

        /// <summary>The system group offers only I words.</summary>
        public bool IsSystemDeviceItem(byte[] item)
        {
            return item != null && item.Length >= 6 && item[0] == 0 && item[2] == 0x80 && item[3] == 0;
        }

        public uint GetDefaultProperty(string key, ref string value)
        {
            bool found = m_Defaults.TryGetValue(key, out value);
            return found ? 0u : 1u;
        }

        public uint EnumPropertyCount(string group, ref uint count)
        {
            List<string> keys;
            bool found = m_Groups.TryGetValue(group, out keys);
            count = found ? (uint)keys.Count : 0;
            return found ? 0u : 1u;
        }

        public uint EnumProperty(string group, uint index, ref string entry)
        {
            List<string> keys;
            if (!m_Groups.TryGetValue(group, out keys) || index >= keys.Count)
                return 1;
            entry = keys[(int)index];
            return 0;
        }
    }
}
