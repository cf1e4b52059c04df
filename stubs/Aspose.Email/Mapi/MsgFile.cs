// Stand-in for Aspose.Email's MSG support: reads and writes Outlook .msg files (MS-OXMSG compound files)
// through OpenMcdf: property streams, recipient/attachment storages, embedded messages and the named-property map.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using OpenMcdf;
using CfbStorage = OpenMcdf.Storage;

namespace Aspose.Email.Mapi
{
    internal static class MsgFile
    {
        const string Props = "__properties_version1.0", NameId = "__nameid_version1.0", Sub = "__substg1.0_";
        const string Recip = "__recip_version1.0_#", Attach = "__attach_version1.0_#", Embedded = Sub + "3701000D";
        static readonly Guid PS_MAPI = new Guid("00020328-0000-0000-C000-000000000046");
        static readonly Guid PS_PUBLIC_STRINGS = new Guid("00020329-0000-0000-C000-000000000046");
        static readonly Guid MsgClsid = new Guid("00020D0B-0000-0000-C000-000000000046");

        #region Write
        internal static void Write(MapiMessage msg, string path)
        {
            using (var root = RootStorage.Create(path, OpenMcdf.Version.V3, StorageModeFlags.None))
                Write(msg, root);
        }

        internal static byte[] ToBytes(MapiMessage msg)
        {
            var ms = new MemoryStream();
            using (var root = RootStorage.Create(ms, OpenMcdf.Version.V3, StorageModeFlags.LeaveOpen))
                Write(msg, root);
            return ms.ToArray();
        }

        static void Write(MapiMessage msg, RootStorage root)
        {
            var names = new Dictionary<string, ushort>();
            CollectNames(msg, names);
            root.CLSID = MsgClsid;
            WriteMessage(root, msg, names, true);
            WriteNameId(root.CreateStorage(NameId), names.OrderBy(p => p.Value).Select(p => p.Key).ToList());
        }

        static void CollectNames(MapiMessage m, Dictionary<string, ushort> names)
        {
            foreach (MapiPropertyBag bag in new MapiPropertyBag[] { m }.Concat(m.Recipients).Concat(m.Attachments))
                foreach (string key in bag.NamedProperties.Keys)
                    if (!names.ContainsKey(key)) names[key] = (ushort)(0x8000 + names.Count);
            foreach (MapiAttachment a in m.Attachments)
                if (a.EmbeddedMessage != null) CollectNames(a.EmbeddedMessage, names);
        }

        static void WriteMessage(CfbStorage st, MapiMessage m, Dictionary<string, ushort> names, bool top)
        {
            var header = new byte[top ? 32 : 24];
            BitConverter.GetBytes(m.Recipients.Count).CopyTo(header, 8);
            BitConverter.GetBytes(m.Attachments.Count).CopyTo(header, 12);
            BitConverter.GetBytes(m.Recipients.Count).CopyTo(header, 16);
            BitConverter.GetBytes(m.Attachments.Count).CopyTo(header, 20);
            // PR_STORE_SUPPORT_MASK with STORE_UNICODE_OK tells Outlook the strings are Unicode
            WriteProps(st, m, header, names, 0x340D, 0x00040000);
            for (int i = 0; i < m.Recipients.Count; i++)
                WriteProps(st.CreateStorage(Recip + i.ToString("X8")), m.Recipients[i], new byte[8], names, 0x3000, i);
            for (int i = 0; i < m.Attachments.Count; i++)
            {
                CfbStorage s = st.CreateStorage(Attach + i.ToString("X8"));
                WriteProps(s, m.Attachments[i], new byte[8], names, 0x0E21, i);
                if (m.Attachments[i].EmbeddedMessage != null)
                {
                    CfbStorage e = s.CreateStorage(Embedded);
                    e.CLSID = MsgClsid;
                    WriteMessage(e, m.Attachments[i].EmbeddedMessage, names, false);
                }
            }
        }

        // extraId/extraValue: a required property written when the object lacks it (row id, attach number...)
        static void WriteProps(CfbStorage st, MapiPropertyBag bag, byte[] header, Dictionary<string, ushort> names, ushort extraId, int extraValue)
        {
            var w = new BinaryWriter(new MemoryStream());
            w.Write(header);
            var props = bag.Properties.Where(p => p.Key < 0x8000).Select(p => new KeyValuePair<ushort, object>(p.Key, p.Value))
                .Concat(bag.NamedProperties.Select(p => new KeyValuePair<ushort, object>(names[p.Key], p.Value))).ToList();
            if (!bag.Properties.ContainsKey(extraId)) props.Add(new KeyValuePair<ushort, object>(extraId, extraValue));
            bool embedded = (bag as MapiAttachment)?.EmbeddedMessage != null;
            foreach (var p in props)
            {
                ushort type = TypeOf(p.Value);
                if (type == 0 || (embedded && p.Key == 0x3701)) continue;
                w.Write((uint)(p.Key << 16 | type));
                w.Write(6);
                object v = p.Value;
                if (v is string || v is byte[])
                {
                    byte[] data = v as byte[] ?? Encoding.Unicode.GetBytes((string)v);
                    WriteStream(st, Sub + (p.Key << 16 | type).ToString("X8"), data);
                    w.Write(v is string ? data.Length + 2 : data.Length);
                    w.Write(0);
                }
                else if (v is int) { w.Write((int)v); w.Write(0); }
                else if (v is bool) { w.Write((bool)v ? 1 : 0); w.Write(0); }
                else if (v is long) w.Write((long)v);
                else if (v is double) w.Write((double)v);
                else { DateTime t = (DateTime)v; w.Write(t.Year < 1601 ? 0L : t.ToFileTimeUtc()); }
            }
            if (embedded)
            {
                w.Write(0x3701000Du);
                w.Write(6);
                w.Write(-1);
                w.Write(0);
            }
            WriteStream(st, Props, ((MemoryStream)w.BaseStream).ToArray());
        }

        /// <summary>
        /// Only string, binary, int, bool, long, double and DateTime values get a type; anything
        /// else returns 0 and WriteProps skips that property. Aspose.Email also writes multi-valued
        /// and other property types.
        /// </summary>
        static ushort TypeOf(object v)
        {
            if (v is string) return 0x001F;
            if (v is byte[]) return 0x0102;
            if (v is int) return 0x0003;
            if (v is bool) return 0x000B;
            if (v is long) return 0x0014;
            if (v is double) return 0x0005;
            if (v is DateTime) return 0x0040;
            return 0;
        }

        // GUID, entry and string streams plus the hash buckets of MS-OXMSG 2.2.3
        static void WriteNameId(CfbStorage ns, List<string> keys)
        {
            var guids = new List<Guid>();
            var entries = new BinaryWriter(new MemoryStream());
            var strings = new BinaryWriter(new MemoryStream());
            var buckets = new SortedDictionary<uint, BinaryWriter>();
            for (int i = 0; i < keys.Count; i++)
            {
                var guid = new Guid(keys[i].Substring(0, 36));
                string name = keys[i].Substring(37);
                if (guid != PS_MAPI && guid != PS_PUBLIC_STRINGS && !guids.Contains(guid)) guids.Add(guid);
                uint guidIndex = guid == PS_MAPI ? 1u : guid == PS_PUBLIC_STRINGS ? 2u : 3u + (uint)guids.IndexOf(guid);
                int lid = 0;
                bool numeric = name.Length >= 4 && name.Length <= 8 && int.TryParse(name, NumberStyles.AllowHexSpecifier, null, out lid);
                uint kind = numeric ? 0u : 1u, id, hashId;
                if (numeric) id = hashId = (uint)lid;
                else
                {
                    byte[] b = Encoding.Unicode.GetBytes(name);
                    id = (uint)strings.BaseStream.Position;
                    hashId = Crc32(b);
                    strings.Write(b.Length);
                    strings.Write(b);
                    while (strings.BaseStream.Position % 4 != 0) strings.Write((byte)0);
                }
                uint indexKind = (uint)i << 16 | guidIndex << 1 | kind;
                entries.Write(id);
                entries.Write(indexKind);
                uint bucket = (hashId ^ (guidIndex << 1 | kind)) % 0x1F;
                if (!buckets.ContainsKey(bucket)) buckets[bucket] = new BinaryWriter(new MemoryStream());
                buckets[bucket].Write(hashId);
                buckets[bucket].Write(indexKind);
            }
            WriteStream(ns, Sub + "00020102", guids.SelectMany(g => g.ToByteArray()).ToArray());
            WriteStream(ns, Sub + "00030102", ((MemoryStream)entries.BaseStream).ToArray());
            WriteStream(ns, Sub + "00040102", ((MemoryStream)strings.BaseStream).ToArray());
            foreach (var b in buckets)
                WriteStream(ns, Sub + (0x1000 + b.Key).ToString("X4") + "0102", ((MemoryStream)b.Value.BaseStream).ToArray());
        }

        static void WriteStream(CfbStorage st, string name, byte[] data)
        {
            using (CfbStream s = st.CreateStream(name))
                s.Write(data, 0, data.Length);
        }

        // CRC-32 of MS-OXRTFCP 3.1.3.2 (initial value 0, no final inversion)
        static uint Crc32(byte[] data)
        {
            uint crc = 0;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? crc >> 1 ^ 0xEDB88320 : crc >> 1;
            }
            return crc;
        }
        #endregion

        #region Read
        internal static MapiMessage Read(string path)
        {
            using (var root = RootStorage.OpenRead(path, StorageModeFlags.None))
                return ReadMessage(root, ReadNameId(root), 32);
        }

        static MapiMessage ReadMessage(CfbStorage st, Dictionary<ushort, string> names, int headerSize)
        {
            var m = new MapiMessage();
            ReadProps(st, m, headerSize, names);
            foreach (string name in st.EnumerateEntries().Where(e => e.Type == EntryType.Storage).Select(e => e.Name).OrderBy(e => e, StringComparer.Ordinal).ToList())
            {
                CfbStorage s = st.OpenStorage(name);
                if (name.StartsWith(Recip))
                {
                    var r = new MapiRecipient();
                    ReadProps(s, r, 8, names);
                    m.Recipients.Add(r);
                }
                else if (name.StartsWith(Attach))
                {
                    var a = new MapiAttachment();
                    ReadProps(s, a, 8, names);
                    CfbStorage e;
                    if (s.TryOpenStorage(Embedded, out e)) a.EmbeddedMessage = ReadMessage(e, names, 24);
                    m.Attachments.Add(a);
                }
            }
            return m;
        }

        static void ReadProps(CfbStorage st, MapiPropertyBag bag, int headerSize, Dictionary<ushort, string> names)
        {
            byte[] d = ReadStream(st, Props) ?? new byte[0];
            for (int o = headerSize; o + 16 <= d.Length; o += 16)
            {
                uint tag = BitConverter.ToUInt32(d, o);
                ushort id = (ushort)(tag >> 16), type = (ushort)tag;
                object v = null;
                // Multi-valued, GUID, currency and other property types fall through with v left
                // null and are dropped, whereas Aspose.Email reads them as well.
                switch (type)
                {
                    case 0x0002: v = (int)BitConverter.ToInt16(d, o + 8); break;
                    case 0x0003: v = BitConverter.ToInt32(d, o + 8); break;
                    case 0x0005: v = BitConverter.ToDouble(d, o + 8); break;
                    case 0x000B: v = d[o + 8] != 0; break;
                    case 0x0014: v = BitConverter.ToInt64(d, o + 8); break;
                    case 0x0040:
                        long ft = BitConverter.ToInt64(d, o + 8);
                        v = ft >= 0 && ft <= DateTime.MaxValue.ToFileTimeUtc() ? DateTime.FromFileTimeUtc(ft) : DateTime.MinValue;
                        break;
                    case 0x001E:
                    case 0x001F:
                    case 0x0102:
                        byte[] b = ReadStream(st, Sub + tag.ToString("X8"));
                        if (b == null) break;
                        v = type == 0x0102 ? b : (object)(type == 0x001F ? Encoding.Unicode : Encoding.Default).GetString(b).TrimEnd('\0');
                        break;
                }
                if (v == null) continue;
                string key;
                if (id < 0x8000) bag.Properties[id] = v;
                else if (names.TryGetValue(id, out key)) bag.NamedProperties[key] = v;
            }
        }

        static Dictionary<ushort, string> ReadNameId(RootStorage root)
        {
            var map = new Dictionary<ushort, string>();
            CfbStorage ns;
            if (!root.TryOpenStorage(NameId, out ns)) return map;
            byte[] guids = ReadStream(ns, Sub + "00020102") ?? new byte[0];
            byte[] entries = ReadStream(ns, Sub + "00030102") ?? new byte[0];
            byte[] strings = ReadStream(ns, Sub + "00040102") ?? new byte[0];
            for (int o = 0; o + 8 <= entries.Length; o += 8)
            {
                int id = BitConverter.ToInt32(entries, o);
                uint indexKind = BitConverter.ToUInt32(entries, o + 4);
                int guidIndex = (int)(indexKind >> 1 & 0x7FFF);
                Guid guid = guidIndex == 1 ? PS_MAPI : guidIndex == 2 ? PS_PUBLIC_STRINGS : new Guid(guids.Skip((guidIndex - 3) * 16).Take(16).ToArray());
                map[(ushort)(0x8000 + (indexKind >> 16))] = (indexKind & 1) == 0 ? MapiPropertyBag.NamedKey(guid, id)
                    : MapiPropertyBag.NamedKey(guid, Encoding.Unicode.GetString(strings, id + 4, BitConverter.ToInt32(strings, id)));
            }
            return map;
        }

        static byte[] ReadStream(CfbStorage st, string name)
        {
            CfbStream s;
            if (!st.TryOpenStream(name, out s)) return null;
            using (s)
            {
                var ms = new MemoryStream();
                s.CopyTo(ms);
                return ms.ToArray();
            }
        }
        #endregion
    }
}
