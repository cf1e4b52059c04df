// Stand-in for MailEncoding RichTextStripper: turns an RTF body into plain text (groups, control words, \par, \'hh bytes in the \ansicpg code page, \uN with \uc skipping; destinations such as font and colour tables are dropped).
using System;
using System.Collections.Generic;
using System.Text;

namespace MailEncoding
{
    public static class RichTextStripper
    {
        static readonly HashSet<string> Destinations = new HashSet<string>
        {
            "fonttbl", "colortbl", "stylesheet", "info", "pict", "object", "objdata", "fldinst", "header", "footer",
            "headerl", "headerr", "headerf", "footerl", "footerr", "footerf", "listtable", "listoverridetable",
            "rsidtbl", "generator", "xmlnstbl", "themedata", "colorschememapping", "latentstyles", "datastore",
            "filetbl", "revtbl", "pntext", "pntxta", "pntxtb", "nonshppict", "bkmkstart", "bkmkend"
        };

        static readonly Dictionary<string, string> Words = new Dictionary<string, string>
        {
            ["par"] = "\n", ["line"] = "\n", ["sect"] = "\n", ["page"] = "\n", ["row"] = "\n",
            ["tab"] = "\t", ["cell"] = "\t", ["emdash"] = "\u2014", ["endash"] = "\u2013", ["bullet"] = "\u2022",
            ["lquote"] = "\u2018", ["rquote"] = "\u2019", ["ldblquote"] = "\u201C", ["rdblquote"] = "\u201D",
            ["emspace"] = " ", ["enspace"] = " ", ["qmspace"] = " "
        };

        public static string StripRichTextFormat(string rtf)
        {
            var sb = new StringBuilder();
            var bytes = new List<byte>();
            var stack = new Stack<(bool, int)>();
            Encoding enc = CodePage(1252);
            bool skip = false;
            int uc = 1, toSkip = 0;

            void Flush()
            {
                if (bytes.Count == 0) return;
                sb.Append(enc.GetString(bytes.ToArray()));
                bytes.Clear();
            }
            void Text(string s)
            {
                if (toSkip > 0) { toSkip--; return; }
                if (skip) return;
                Flush();
                sb.Append(s);
            }

            for (int i = 0; i < rtf.Length; i++)
            {
                char c = rtf[i];
                if (c == '{')
                {
                    stack.Push((skip, uc));
                    toSkip = 0;
                }
                else if (c == '}')
                {
                    if (stack.Count > 0) (skip, uc) = stack.Pop();
                    toSkip = 0;
                }
                else if (c == '\r' || c == '\n')
                {
                }
                else if (c != '\\' || i + 1 == rtf.Length)
                {
                    Text(c.ToString());
                }
                else if (IsLetter(rtf[i + 1]))
                {
                    int start = ++i;
                    while (i < rtf.Length && IsLetter(rtf[i])) i++;
                    string word = rtf.Substring(start, i - start);
                    int argStart = i;
                    if (i < rtf.Length && (rtf[i] == '-' || char.IsDigit(rtf[i])))
                        for (i++; i < rtf.Length && char.IsDigit(rtf[i]); i++) { }
                    int.TryParse(rtf.Substring(argStart, i - argStart), out int arg);
                    // a space ends the control word and belongs to it; any other character is read next
                    if (i >= rtf.Length || rtf[i] != ' ') i--;
                    if (Destinations.Contains(word)) skip = true;
                    else if (word == "uc") uc = arg;
                    else if (word == "ansicpg") { Flush(); enc = CodePage(arg); }
                    else if (word == "u")
                    {
                        toSkip = 0;
                        Text(((char)(arg < 0 ? arg + 65536 : arg)).ToString());
                        toSkip = uc;
                    }
                    else if (Words.TryGetValue(word, out string s)) Text(s);
                }
                else
                {
                    char n = rtf[++i];
                    if (n == '*') skip = true;
                    else if (n == '\'' && i + 2 < rtf.Length)
                    {
                        byte b = Convert.ToByte(rtf.Substring(i + 1, 2), 16);
                        i += 2;
                        if (toSkip > 0) toSkip--;
                        else if (!skip) bytes.Add(b);
                    }
                    else if (n == '~') Text("\u00A0");
                    else if (n == '_') Text("-");
                    else if (n == '\r' || n == '\n') Text("\n");
                    else if (n == '{' || n == '}' || n == '\\') Text(n.ToString());
                }
            }
            Flush();
            return sb.ToString();
        }

        static bool IsLetter(char c) => (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z');

        static Encoding CodePage(int cp)
        {
            try { return Encoding.GetEncoding(cp); }
            catch { return Encoding.GetEncoding(28591); }
        }
    }
}
