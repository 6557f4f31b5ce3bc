/*
 * Hides the toolbar on pages that do not implement IView. Its save button hands the click to the
 * page, then copies the page's resulting message into the label.
 */
using System;
using System.Web.UI;
using MVPClassLib.General;

public partial class Admin_InnerAdminMaster : System.Web.UI.MasterPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The toolbar drives only pages that implement IView.
        pnlToolbar.Visible = Page is IView;
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        IView view = (IView)Page;
        view.SaveButtonClicked();
        lblMessage.Text = view.errorMessage.Text;
    }
}
