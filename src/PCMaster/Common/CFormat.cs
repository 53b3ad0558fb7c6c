/*
 * Walks the format string once, copying ordinary characters and expanding each conversion by
 * taking the next value from args, formatting it, then padding it to the parsed width. Flags,
 * width and length modifiers are parsed in that fixed order.
 */
using System.Text;

namespace PCMaster.Common
{
    // C printf subset for the decoded device logs: %[-][0][width][l|h]d/i/u/x/X/c/s and %%.
    // Each conversion takes the next argument; %s prints it as 8 hex digits (the log holds no strings).
    public static partial class CFormat
    {
        public static string Snprintf(string cFormat, uint[] args)
        {
            StringBuilder sb = new StringBuilder();
            int argIndex = 0;
            for (int i = 0; i < cFormat.Length; i++)
            {
                char ch = cFormat[i];
                // A '%' that is the last character is copied as-is.
                if (ch != '%' || i + 1 >= cFormat.Length)
                {
                    sb.Append(ch);
                    continue;
                }
                // start marks the '%' so an unfinished or unknown conversion can be copied back
                // verbatim.
                int start = i++;
                if (cFormat[i] == '%')
                {
                    sb.Append('%');
                    continue;
                }
                bool left = false, zero = false;
                for (; i < cFormat.Length && (cFormat[i] == '-' || cFormat[i] == '0'); i++)
                {
                    if (cFormat[i] == '-') left = true; else zero = true;
                }
                int width = 0;
                for (; i < cFormat.Length && char.IsDigit(cFormat[i]); i++)
                    width = width * 10 + (cFormat[i] - '0');
                // Length modifiers are skipped: every argument is already 32-bit.
                while (i < cFormat.Length && (cFormat[i] == 'l' || cFormat[i] == 'h'))
                    i++;
                // The conversion runs off the end of the string, so the remaining text is copied
                // unchanged.
                if (i >= cFormat.Length)
                {
                    sb.Append(cFormat, start, cFormat.Length - start);
                    break;
                }
                // A null or too-short args array yields 0, but each conversion still advances
                // argIndex.
                uint v = (args != null && argIndex < args.Length) ? args[argIndex] : 0;
                string text;
                switch (cFormat[i])
                {
                    case 'd':
                    // Reinterprets the bits as signed: 0xFFFFFFFF prints "-1" here but
                    // "4294967295" for %u.
                    case 'i': text = ((int)v).ToString(); argIndex++; break;
                    case 'u': text = v.ToString(); argIndex++; break;
                    case 'x': text = v.ToString("x"); argIndex++; break;
                    case 'X': text = v.ToString("X"); argIndex++; break;
                    // The '0' flag is dropped for %c, so it pads with spaces.
                    case 'c': text = ((char)v).ToString(); argIndex++; zero = false; break;
                    case 's': text = v.ToString("X8"); argIndex++; break;
                    // An unknown conversion such as "%5q" is copied verbatim and consumes no
                    // argument.
                    default: sb.Append(cFormat, start, i - start + 1); continue;
                }
                // Width only pads and never truncates; '-' takes precedence over '0'.
                if (text.Length < width)
                {
                    if (left)
                        text = text.PadRight(width);
                    else if (zero && text.StartsWith("-"))
                        text = "-" + text.Substring(1).PadLeft(width - 1, '0');
                    else
                        text = text.PadLeft(width, zero ? '0' : ' ');
                }
                sb.Append(text);
            }
            return sb.ToString();
        }
    }
}
