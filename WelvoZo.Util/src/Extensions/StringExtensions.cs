namespace WelvoZo.Util.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// The text without the characters that input masks add ( ( ) - / \ _ . : and spaces at
        /// the ends), so a masked and an unmasked value compare equal. Null stays null.
        /// </summary>
        public static string RemoveMask(this string value)
        {
            if (value == null)
                return null;
            foreach (char c in "()-/\\_.:")
                value = value.Replace(c.ToString(), string.Empty);
            return value.Trim();
        }
    }
}
