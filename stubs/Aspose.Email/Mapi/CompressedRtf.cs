// Stand-in for Aspose.Email's compressed RTF support: PR_RTF_COMPRESSED as described in MS-OXRTFCP
// (LZFu decompression; bodies set by the program are stored in the uncompressed "MELA" form).
using System;
using System.IO;
using System.Text;

namespace Aspose.Email.Mapi
{
    internal static class CompressedRtf
    {
        const string Prebuf = "{\\rtf1\\ansi\\mac\\deff0\\deftab720{\\fonttbl;}{\\f0\\fnil \\froman \\fswiss \\fmodern \\fscript \\fdecor MS Sans SerifSymbolArialTimes New RomanCourier{\\colortbl\\red0\\green0\\blue0\r\n\\par \\pard\\plain\\f0\\fs20\\b\\i\\u\\tab\\tx";
        const uint Mela = 0x414C454D;

        internal static byte[] Decompress(byte[] src)
        {
            int rawSize = BitConverter.ToInt32(src, 4);
            if (BitConverter.ToUInt32(src, 8) == Mela)
                return new MemoryStream(src, 16, Math.Min(rawSize, src.Length - 16)).ToArray();
            var dict = new byte[4096];
            Encoding.ASCII.GetBytes(Prebuf, 0, Prebuf.Length, dict, 0);
            int wp = Prebuf.Length;
            int end = Math.Min(src.Length, BitConverter.ToInt32(src, 0) + 4);
            var output = new MemoryStream(rawSize);
            for (int i = 16; i < end;)
            {
                int control = src[i++];
                for (int bit = 0; bit < 8 && i < end; bit++)
                {
                    if ((control & (1 << bit)) == 0)
                    {
                        output.WriteByte(dict[wp] = src[i++]);
                        wp = (wp + 1) & 0xFFF;
                        continue;
                    }
                    int reference = src[i] << 8 | src[i + 1];
                    i += 2;
                    int offset = reference >> 4, length = (reference & 0xF) + 2;
                    if (offset == wp) return output.ToArray();
                    for (int k = 0; k < length; k++)
                    {
                        output.WriteByte(dict[wp] = dict[(offset + k) & 0xFFF]);
                        wp = (wp + 1) & 0xFFF;
                    }
                }
            }
            return output.ToArray();
        }

        internal static byte[] Uncompressed(byte[] raw)
        {
            var w = new BinaryWriter(new MemoryStream());
            w.Write(raw.Length + 12);
            w.Write(raw.Length);
            w.Write(Mela);
            w.Write(0);
            w.Write(raw);
            return ((MemoryStream)w.BaseStream).ToArray();
        }
    }
}
