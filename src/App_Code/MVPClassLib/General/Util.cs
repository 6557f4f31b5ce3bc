namespace MVPClassLib.General
{
    public static class Util
    {
        /// <summary>
        /// A value that doesn't parse, such as a list's placeholder "0", gives false.
        /// </summary>
        public static bool String2Bool(string value)
        {
            bool result;
            bool.TryParse(value, out result);
            return result;
        }

        /// <summary>
        /// A value that doesn't parse gives 0.
        /// </summary>
        public static int String2Int(string value)
        {
            int result;
            int.TryParse(value, out result);
            return result;
        }
    }
}
