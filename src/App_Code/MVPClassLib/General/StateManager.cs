/*
 * Wraps the current request's session. Exist tests a key, SaveState stores a value under it, and
 * GetState casts the stored value back.
 */
using System.Web;

namespace MVPClassLib.General
{
    /// <summary>
    /// Keeps a page's state in the user's session.
    /// </summary>
    public static class StateManager
    {
        public static bool Exist(string key)
        {
            return HttpContext.Current.Session[key] != null;
        }

        public static void SaveState(string key, object value)
        {
            HttpContext.Current.Session[key] = value;
        }

        /// <summary>
        /// For a value type T, call Exist first: casting a missing key's null to a value type
        /// throws.
        /// </summary>
        public static T GetState<T>(string key)
        {
            return (T)HttpContext.Current.Session[key];
        }
    }
}
