// Stand-in for part of the Extended WPF Toolkit (not served by any package feed): fits typed text
// into a MaskedTextBox mask.
using System.Text;

namespace Microsoft.Windows.Controls.Primitives
{
    internal static class MaskFormatter
    {
        /// <summary>
        /// Places the characters of text into the slots of mask, writing the mask's literals
        /// between them. Characters that fit no slot are dropped; literals already typed are kept
        /// once. The result ends at the last filled slot, so an incomplete entry is shorter than
        /// the mask.
        /// </summary>
        public static string Format(string mask, string text)
        {
            if (string.IsNullOrEmpty(mask) || string.IsNullOrEmpty(text))
                return text ?? string.Empty;

            StringBuilder result = new StringBuilder();
            int m = 0;
            foreach (char c in text)
            {
                if (m >= mask.Length)
                    break;

                if (IsLiteral(mask[m]))
                {
                    while (m < mask.Length && IsLiteral(mask[m]) && mask[m] != c)
                        result.Append(mask[m++]);

                    if (m < mask.Length && mask[m] == c)
                    {
                        result.Append(mask[m++]);
                        continue;
                    }
                    if (m >= mask.Length)
                        break;
                }

                if (!Accepts(mask[m], c))
                    continue;
                result.Append(c);
                m++;
            }
            return result.ToString();
        }

        private static bool IsLiteral(char slot)
        {
            return "09#L?Aa&C".IndexOf(slot) < 0;
        }

        private static bool Accepts(char slot, char c)
        {
            switch (slot)
            {
                case '0':
                case '9':
                    return char.IsDigit(c);
                case '#':
                    return char.IsDigit(c) || c == ' ' || c == '+' || c == '-';
                case 'L':
                case '?':
                    return char.IsLetter(c);
                case 'A':
                case 'a':
                    return char.IsLetterOrDigit(c);
                default:
                    return true;
            }
        }
    }
}
