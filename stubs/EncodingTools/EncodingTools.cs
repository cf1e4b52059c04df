// Stand-in for href.Utils EncodingTools (MLang based on Windows): finds the code pages that can carry a text without loss, using .NET encodings with exception fallbacks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace href.Utils
{
    public static class EncodingTools
    {
        public static readonly int[] AllEncodings = Encoding.GetEncodings().Select(e => e.CodePage).Distinct().ToArray();

        // the preferred code pages that fit come first (in their order when preserveOrder, else the most compact first), then the other ones that fit
        public static Encoding[] DetectOutgoingEncodings(string input, int[] preferredEncodings, bool preserveOrder)
        {
            var preferred = preferredEncodings.Distinct().Where(cp => Fits(input, cp)).Select(Encoding.GetEncoding);
            if (!preserveOrder) preferred = preferred.OrderBy(e => e.GetByteCount(input));
            var others = AllEncodings.Except(preferredEncodings).Where(cp => Fits(input, cp)).Select(Encoding.GetEncoding);
            return preferred.Concat(others).ToArray();
        }

        static bool Fits(string input, int codePage)
        {
            try
            {
                var enc = Encoding.GetEncoding(codePage, EncoderFallback.ExceptionFallback, DecoderFallback.ExceptionFallback);
                return enc.GetString(enc.GetBytes(input)) == input;
            }
            catch
            {
                return false;
            }
        }
    }
}
