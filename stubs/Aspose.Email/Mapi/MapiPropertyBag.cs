// Stand-in for Aspose.Email (a paid library that is not used here): the property store that
// every MAPI object of this replacement keeps. Readers (PST via libpff, MSG via OpenMcdf) fill it,
// the typed members (Subject, Body, contact fields...) and the writers (MSG, EML) read it.
using System;
using System.Collections.Generic;

namespace Aspose.Email.Mapi
{
    public abstract class MapiPropertyBag
    {
        // standard properties by 16-bit property id (for example 0x0037 PR_SUBJECT); values are
        // string, byte[], int, long, bool, double or DateTime (UTC)
        internal readonly Dictionary<ushort, object> Properties = new Dictionary<ushort, object>();

        // named properties by NamedKey(guid, lid) or NamedKey(guid, name)
        internal readonly Dictionary<string, object> NamedProperties = new Dictionary<string, object>();

        internal static string NamedKey(Guid guid, int lid) { return guid.ToString("D").ToLowerInvariant() + ":" + lid.ToString("x4"); }
        internal static string NamedKey(Guid guid, string name) { return guid.ToString("D").ToLowerInvariant() + ":" + name; }

        internal object Get(ushort id) { object v; return Properties.TryGetValue(id, out v) ? v : null; }
        internal string GetString(ushort id) { return Get(id) as string; }
        internal object GetNamed(Guid guid, int lid) { object v; return NamedProperties.TryGetValue(NamedKey(guid, lid), out v) ? v : null; }
        internal void Set(ushort id, object value) { if (value == null) Properties.Remove(id); else Properties[id] = value; }
    }
}
