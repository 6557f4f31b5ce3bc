// Stand-in for the site's sign-in: no password is checked; the ids typed go into the session.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class _Default : System.Web.UI.Page
{
    protected void btnSignIn_Click(object sender, EventArgs e)
    {
        SetSession("UserAdminId", txtUserAdminId);
        SetSession("UserAdminRoleID", txtUserAdminRoleID);
        SetSession("SetChildPro_Id", txtSetChildPro_Id);
        Response.Redirect("~/AdminProductMasterbkp.aspx");
    }
    // A field left empty leaves its key unset.
    private void SetSession(string key, TextBox field)
    {
        Session.Remove(key);
        if (field.Text != "")
        {
            Session[key] = field.Text;
        }
    }
}
