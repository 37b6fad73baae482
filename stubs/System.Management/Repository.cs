// Stand-in for the WMI repository behind System.Management (WMI throws NotImplementedException under Mono).
// The instances of a class live in a plain text file of the described machine, the folder named by the
// environment variable ESETTINGS_MACHINE:
//   wmi/<namespace>/<ClassName>.txt, e.g. wmi/root/cimv2/Win32_BIOS.txt, wmi/root/WMI/MSSmBios_RawSMBiosTables.txt
// (namespace, class and property names are matched without regard to case, as WMI does).
// A file holds one block of "Property=Value" lines per instance, blocks separated by blank lines; lines starting
// with '#' are comments. A line starting with a space or tab continues the value of the line before it.
// A property may name its CIM type: "Property:type=Value", type one of string, datetime, reference, boolean,
// char16, sint8, uint8, sint16, uint16, sint32, uint32, sint64, uint64, real32, real64, each with [] for an array.
// Without a type the value is a string. Arrays are comma-separated, except uint8[], which is hex (spaces allowed).
// An empty file is a class without instances; a missing file is no such class.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace System.Management
{
    internal static class Repository
    {
        internal const string DefaultNamespace = @"root\cimv2";

        /// <summary>The folder of the described machine.</summary>
        internal static string MachineFolder
        {
            get { return Environment.GetEnvironmentVariable("ESETTINGS_MACHINE") ?? "."; }
        }

        /// <summary>Namespace of a scope path such as "\\.\root\cimv2", "\root\WMI" or "root\cimv2".</summary>
        internal static string NamespaceOf(string path)
        {
            if (string.IsNullOrEmpty(path))
                return DefaultNamespace;
            path = path.Replace('/', '\\');
            if (path.StartsWith(@"\\"))
            {
                int end = path.IndexOf('\\', 2);
                path = (end < 0) ? "" : path.Substring(end);
            }
            path = path.Trim('\\');
            int colon = path.IndexOf(':');
            if (colon >= 0)
                path = path.Substring(0, colon);
            return (path.Length == 0) ? DefaultNamespace : path;
        }

        /// <summary>The instances of a class, each an ordered list of its properties and its text.</summary>
        internal static List<Instance> Read(string nameSpace, string className)
        {
            string dir = Find(Path.Combine(MachineFolder, "wmi"), nameSpace.Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries), true);
            if (dir == null)
                throw new ManagementException(ManagementStatus.InvalidNamespace, "Invalid namespace ");
            string file = Find(dir, new[] { className + ".txt" }, false);
            if (file == null)
                throw new ManagementException(ManagementStatus.InvalidClass, "Invalid class ");
            string name = Path.GetFileNameWithoutExtension(file);

            List<Instance> instances = new List<Instance>();
            Instance current = null;
            string lastLine = null;
            foreach (string raw in File.ReadAllLines(file))
            {
                if (raw.Trim().Length == 0)
                {
                    Flush(current, lastLine);
                    current = null;
                    lastLine = null;
                    continue;
                }
                if (raw.StartsWith("#"))
                    continue;
                if ((raw[0] == ' ' || raw[0] == '\t') && lastLine != null)
                {
                    lastLine += " " + raw.Trim();
                    continue;
                }
                if (current == null)
                {
                    current = new Instance(name);
                    instances.Add(current);
                }
                Flush(current, lastLine);
                lastLine = raw;
            }
            Flush(current, lastLine);
            return instances;
        }

        static void Flush(Instance instance, string line)
        {
            if (instance == null || line == null)
                return;
            instance.Text.AppendLine(line);
            int eq = line.IndexOf('=');
            if (eq <= 0)
                return;
            string name = line.Substring(0, eq).Trim();
            string type = "string";
            int colon = name.IndexOf(':');
            if (colon > 0)
            {
                type = name.Substring(colon + 1).Trim().ToLowerInvariant();
                name = name.Substring(0, colon).Trim();
            }
            instance.Properties[name] = Convert(line.Substring(eq + 1), type);
            if (!instance.Names.Contains(name))
                instance.Names.Add(name);
        }

        /// <summary>A value of the file typed as WMI types it.</summary>
        static object Convert(string text, string type)
        {
            if (type.EndsWith("[]"))
            {
                string element = type.Substring(0, type.Length - 2);
                if (element == "uint8")
                {
                    string hex = text.Replace(" ", "").Replace("\t", "");
                    byte[] bytes = new byte[hex.Length / 2];
                    for (int i = 0; i < bytes.Length; i++)
                        bytes[i] = byte.Parse(hex.Substring(i * 2, 2), NumberStyles.HexNumber);
                    return bytes;
                }
                string[] items = text.Trim().Length == 0 ? new string[0] : text.Split(',');
                Array array = Array.CreateInstance(Convert("0", element).GetType(), items.Length);
                for (int i = 0; i < items.Length; i++)
                    array.SetValue(Convert(items[i].Trim(), element), i);
                return array;
            }
            switch (type)
            {
                case "boolean": return text.Trim() == "1" || string.Equals(text.Trim(), "true", StringComparison.OrdinalIgnoreCase);
                case "char16": return text.Length > 0 ? text[0] : '\0';
                case "sint8": return (sbyte)Integer(text);
                case "uint8": return (byte)Integer(text);
                case "sint16": return (short)Integer(text);
                case "uint16": return (ushort)Integer(text);
                case "sint32": return (int)Integer(text);
                case "uint32": return (uint)Integer(text);
                case "sint64": return Integer(text);
                case "uint64": return (ulong)Integer(text);
                case "real32": return float.Parse(text.Trim(), CultureInfo.InvariantCulture);
                case "real64": return double.Parse(text.Trim(), CultureInfo.InvariantCulture);
                default: return text;
            }
        }

        static long Integer(string text)
        {
            text = text.Trim();
            if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                return (long)ulong.Parse(text.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            return text.StartsWith("-") ? long.Parse(text, CultureInfo.InvariantCulture) : (long)ulong.Parse(text, CultureInfo.InvariantCulture);
        }

        /// <summary>Path below dir whose segments match names without regard to case; null when there is none.</summary>
        static string Find(string dir, string[] names, bool folder)
        {
            string path = dir;
            for (int i = 0; i < names.Length; i++)
            {
                if (!Directory.Exists(path))
                    return null;
                bool last = i == names.Length - 1;
                string found = null;
                foreach (string entry in (last && !folder) ? Directory.GetFiles(path) : Directory.GetDirectories(path))
                {
                    if (string.Equals(Path.GetFileName(entry), names[i], StringComparison.OrdinalIgnoreCase))
                    {
                        found = entry;
                        break;
                    }
                }
                if (found == null)
                    return null;
                path = found;
            }
            return (folder ? Directory.Exists(path) : File.Exists(path)) ? path : null;
        }
    }

    /// <summary>One instance as read from the machine folder.</summary>
    internal class Instance
    {
        internal Instance(string className)
        {
            ClassName = className;
        }

        internal readonly string ClassName;
        internal readonly List<string> Names = new List<string>();
        internal readonly Dictionary<string, object> Properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        internal readonly StringBuilder Text = new StringBuilder();

        /// <summary>What identifies the instance between two reads: its key-like property, else its text.</summary>
        internal string Key
        {
            get
            {
                foreach (string name in new[] { "DeviceID", "Tag", "InstanceName", "Name", "Antecedent", "Caption" })
                {
                    object value;
                    if (Properties.TryGetValue(name, out value) && value != null)
                        return name + "=" + value;
                }
                return Text.ToString();
            }
        }
    }
}
