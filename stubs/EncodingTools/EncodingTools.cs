// Stand-in for href.Utils EncodingTools (MLang based on Windows): finds the code pages that can carry a text without loss, using .NET encodings with exception fallbacks.
using System;
using System.Linq;
using System.Text;

namespace href.Utils
{
    public static class EncodingTools
    {
        public static readonly int[] AllEncodings = Encoding.GetEncodings().Select(e => e.CodePage).Distinct().ToArray();

        // the preferred code pages that fit, in their order (the program passes AllEncodings and preserveOrder)
        public static Encoding[] DetectOutgoingEncodings(string input, int[] preferredEncodings, bool preserveOrder)
        {
            return preferredEncodings.Where(cp => Fits(input, cp)).Select(Encoding.GetEncoding).ToArray();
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
