/*
 * Code-behind for an admin product page that acts as the view for a ProductDetailsPresenter,
 * exposing form controls as properties the presenter reads and writes. Each request builds a new
 * presenter in Page_Load, and on first load it also sets the master page heading and fills the
 * parent-product dropdown. The product id lives in ViewState, and two DataTables are kept under
 * string keys through StateManager. Changing either the has-child or has-size dropdown
 * re-evaluates whether the feature panel and its grid are shown.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MVPClassLib.General;
using AlravanMVP.View;
using AlravanMVP.Presenters;

public partial class Admin_AdminProductMaster : System.Web.UI.Page, IProductDetailsView
{
    #region privatevariables
    /// <summary>
    /// Backs errorMessage; the presenter may swap in its own Message instance through the setter.
    /// </summary>
    private Message ErrMsg = new Message();
    /// <summary>
    /// Supplies both the parent-product list for the dropdown and the feature master table cached
    /// by dtProductFeatureMaster.
    /// </summary>
    private AlravanMVP.General.AdminCommonFunctions AdObjComm = new
    AlravanMVP.General.AdminCommonFunctions(new DataAccess("DBServer", "DBCredential"));
    #endregion
    ProductDetailsPresenter _PDP;
    protected void Page_Load(object sender, EventArgs e)
    {
        // A page instance lives for one request, so the presenter is recreated every time; the
        // third argument is true only on the first, non-postback load.
        _PDP = new ProductDetailsPresenter(this, new DataAccess("DBServer", "DBCredential"), !IsPostBack);


        if (!IsPostBack)
        {
            // FindControl is applied twice with the same id, first on the master page and then on
            // the control it returns.
            Label labelPageHEading = Master.FindControl("lblPageHEading").FindControl("lblPageHEading") as Label;
            labelPageHEading.Text = "Product Master";
            FillParent();

        }

    }

    private void FillParent()
    {
        ddlshowParent.DataSource = AdObjComm.GetProductsMaster();
        ddlshowParent.DataTextField = "Product";
        ddlshowParent.DataValueField = "ParentId";

        ddlshowParent.DataBind();
        // Inserted after DataBind so binding does not discard it; picking it makes ParentID read
        // 0.
        ddlshowParent.Items.Insert(0, new ListItem("---Select---", "0"));
    }

    #region IView Members

    public bool AddButtonClicked()
    {

        throw new NotImplementedException();
    }

    public bool EditButtonClicked()
    {
        throw new NotImplementedException();
    }

    public bool DeleteButtonClicked()
    {
        throw new NotImplementedException();
    }

    public bool SaveButtonClicked()
    {
        // The presenter pulls the form values through the properties below, so they must reflect
        // the controls at this point.
        _PDP.Save();
        return true;
    }

    public bool CancelButtonClicked()
    {
        throw new NotImplementedException();
    }

    #endregion

    #region IProductDetailsView Members

    public string Description
    {
        get
        {
            return txtDescription.Text;
        }
        set
        {
            txtDescription.Text = value;
        }
    }

    public bool HasChild
    {
        get
        {
            // The setter writes bool.ToString(), "True" or "False", so the dropdown items need
            // exactly those values for SelectedValue to accept them.
            return Util.String2Bool(ddlHasChild.SelectedItem.Value);
        }
        set
        {
            ddlHasChild.SelectedValue = value.ToString();
        }
    }

    public bool HasSize
    {
        get
        {
            return Util.String2Bool(ddlhasSize.SelectedItem.Value);
        }
        set
        {
            ddlhasSize.SelectedValue = value.ToString();
        }
    }

    public string Product
    {
        get
        {
            return txtProduct.Text;
        }
        set
        {
            txtProduct.Text = value;
        }
    }

    public string ProductCode
    {
        get
        {
            return txtProductCode.Text;
        }
        set
        {
            txtProductCode.Text = value;
        }
    }

    public int ProductId
    {
        get
        {
            // A missing entry is stored as -1 so later reads in the same page lifecycle agree; for
            // example a fresh page reports -1 until the presenter assigns a real id.
            if (ViewState["ProductId"] == null)
            {
                ViewState["ProductId"] = -1;
            }
            return (int)ViewState["ProductId"];
        }
        set
        {
            ViewState["ProductId"] = value;
        }
    }

    public DataTable dtProductFeatureMaster
    {
        get
        {

            // The table is fetched from AdObjComm only when the key is absent; later reads,
            // including BindFeatureGrid, reuse the stored table.
            if (!StateManager.Exist("dtProductFeatureMaster"))
            {
                StateManager.SaveState("dtProductFeatureMaster", AdObjComm.GetProductFeaturesMaster());
            }
            return StateManager.GetState<DataTable>("dtProductFeatureMaster");

        }
        set
        {
            StateManager.SaveState("dtProductFeatureMaster", value);
        }
    }

    public DataTable dtProducts
    {
        get
        {

            StateManager.Exist("dtProducts");
            // Nothing is loaded here; the result is whatever the setter last saved under this key.
            return StateManager.GetState<DataTable>("dtProducts");

        }
        set
        {
            StateManager.SaveState("dtProducts", value);
        }
    }

    public void ClearVariables()
    {
        throw new NotImplementedException();
    }



    public int KeyId
    {
        get { throw new NotImplementedException(); }
    }

    #endregion

    #region IView Members

    public int UserId
    {
        get
        {
            // Reads and writes the shared logged-in user id rather than page state.
            return CurrentUser.LoggedInUserId;
        }
        set
        {
            CurrentUser.LoggedInUserId = value;
        }
    }

    public Message errorMessage
    {
        get
        {
            return ErrMsg;
        }
        set
        {
            ErrMsg = value;
        }
    }

    public bool validateUI()
    {
        // Always true, so no UI-side check stops the presenter from saving.
        return true;
    }

    #endregion


    public int ParentID
    {
        get
        {
            // Reads the parent dropdown; the placeholder item gives 0, any bound row gives its
            // ParentId.
            return Util.String2Int(ddlshowParent.SelectedItem.Value);

        }
        set
        {
            ddlshowParent.SelectedValue = value.ToString();
        }
    }

    #region ProductDetailsView Members


    public int ParentId
    {
        get
        {
            throw new NotImplementedException();
        }
        set
        {
            throw new NotImplementedException();
        }
    }

    public bool IsFastMovers
    {
        get
        {
            throw new NotImplementedException();
        }
        set
        {
            throw new NotImplementedException();
        }
    }

    public string productMainImage
    {
        get
        {
            throw new NotImplementedException();
        }
        set
        {
            throw new NotImplementedException();
        }
    }

    public string Uses
    {
        get
        {
            throw new NotImplementedException();
        }
        set
        {
            throw new NotImplementedException();
        }
    }

    public string Features
    {
        get
        {
            throw new NotImplementedException();
        }
        set
        {
            throw new NotImplementedException();
        }
    }

    public string OptionalFeatures
    {
        get
        {
            throw new NotImplementedException();
        }
        set
        {
            throw new NotImplementedException();
        }
    }

    #endregion
    /// <summary>
    /// Both dropdown handlers defer to ShowFeaturePanel so the panel depends on the pair, not on
    /// the one just changed.
    /// </summary>
    protected void ddlHasChild_SelectedIndexChanged(object sender, EventArgs e)
    {
        ShowFeaturePanel();
    }
    protected void ddlhasSize_SelectedIndexChanged(object sender, EventArgs e)
    {
        ShowFeaturePanel();
    }

    private void ShowFeaturePanel()
    {
        // Exact string comparison: with both values "False" the panel is shown and the grid bound;
        // if either is anything else, such as "True", the panel is hidden and the grid left as is.
        if (ddlhasSize.SelectedItem.Value == "False" && ddlHasChild.SelectedItem.Value=="False")
        {

            pnlFeatures.Visible = true;
            BindFeatureGrid();
        }
        else
            pnlFeatures.Visible = false;
    }
    private void BindFeatureGrid()
    {
        // Uses the cached feature master table, loading it on first use.
        GrdFeatures.DataSource = dtProductFeatureMaster;
        GrdFeatures.DataBind();
    }
}
