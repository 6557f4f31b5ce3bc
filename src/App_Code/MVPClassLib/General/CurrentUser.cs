/*
 * Reads and writes the signed-in user's id in the session. A missing key becomes an empty string
 * through Convert.ToString, and String2Int turns that, or any non-numeric value, into 0.
 */
using System;
using System.Web;

namespace MVPClassLib.General
{
    /// <summary>
    /// The signed-in admin user, kept in Session["UserAdminId"].
    /// </summary>
    public static class CurrentUser
    {
        public static int LoggedInUserId
        {
            get
            {
                return Util.String2Int(Convert.ToString(HttpContext.Current.Session["UserAdminId"]));
            }
            set
            {
                HttpContext.Current.Session["UserAdminId"] = value;
            }
        }
    }
}
