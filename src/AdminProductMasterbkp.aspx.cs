/*
 * Runs the admin product edit form. On first load it checks the admin role in session, fills the
 * parent-product dropdown, loads the featured-features and optional-features grids, then fills the
 * form from the product whose ID is in Session["SetChildPro_Id"]. The two dropdown handlers re-run
 * the parent and optional-feature bindings on postback. Session carries the role, the user ID, the
 * product ID and the optional-feature table; ViewState keeps the features table, the banner table
 * and the hasSize value. GetChildData runs last, so its values and banner rows replace what the
 * earlier steps bound.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.OleDb;
using AlravanMVP;

public partial class Admin_AdminProductMasterbkp : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Without a role ID in session, the visitor is sent to the home page and nothing else
        // runs.
        if (Session["UserAdminRoleID"] == null)
        {
            Response.Redirect("~/Default.aspx");
            return;
        }
        if (!IsPostBack)
        {
            GetParentName(Convert.ToInt32(Session["UserAdminRoleID"]));

            ShowParentMenu();
            // On first load the "-----Select-----" item (index 0) is selected, so GetChild
            // receives 0 and binds only "No Parent".
            GetChild(ddlHasChild.SelectedIndex);
            // Convert.ToInt32 throws if the hasSize value is empty or not a number.
            GetFeatures(Convert.ToInt32(ddlhasSize.SelectedValue));
            GetOptinalFeatures(ddlhasSize.SelectedValue);
            DataTable dt = InitialScheme();
            GetOptinalFeatures(ddlhasSize.SelectedValue);

            Session["OptinalFeatures"] = dt;
            ViewState["hasSize"] = ddlhasSize.SelectedValue;
            // GetChildData must run after the dropdowns are bound, because setting SelectedValue
            // needs the matching item to already be in the list.
            GetChildData();

        }
    }
    /// <summary>
    /// Binds a single "No Parent" item with value "0".
    /// </summary>
    protected void FillParent()
    {
        DataTable dt = new DataTable();
        dt.Columns.Add("Product");
        dt.Columns.Add("Product_ParentID");
        DataRow dr = dt.NewRow();
        dr[0] = "No Parent";
        dr[1] = "0";
        dt.Rows.Add(dr);
        ddlshowParent.DataSource = dt;
        ddlshowParent.DataTextField = "Product";
        ddlshowParent.DataValueField = "Product_ParentID";
        ddlshowParent.DataBind();
    }
    // GetParentName binds nothing when the role has no parents; the list then holds only "No Parent".
    protected void ShowParentMenu()
    {
        if (ddlshowParent.Items.Count == 0)
        {
            FillParent();
        }
    }
    // The empty table that the Optional Features grid (GridView1) starts from.
    protected DataTable InitialScheme()
    {
        DataTable dt = new DataTable();
        dt.Columns.Add("Image");
        dt.Columns.Add("Text");
        return dt;
    }
    protected DataTable GetValueFromSession()
    {
        return (DataTable)Session["OptinalFeatures"];
    }
    /// <summary>
    /// Builds the same single-item list as FillParent.
    /// </summary>
    protected void FillChildPar()
    {
        DataTable dt = new DataTable();
        dt.Columns.Add("Product");
        dt.Columns.Add("Product_ParentID");
        DataRow dr = dt.NewRow();
        dr[0] = "No Parent";
        dr[1] = "0";
        dt.Rows.Add(dr);
        ddlshowParent.DataSource = dt;
        ddlshowParent.DataTextField = "Product";
        ddlshowParent.DataValueField = "Product_ParentID";
        ddlshowParent.DataBind();
    }
    /// <summary>
    /// Only role 2 is also filtered by the signed-in admin's ID (Session["UserAdminId"]); other
    /// roles see every parent linked to the role. Text comes from Product and the value from
    /// Product_ID.
    /// </summary>
    protected void GetParentName(int UserRoleID)
    {
        DataSet ds;
        if (UserRoleID == 2)
        {

            ds = AlravanMVP.ProductMst.GetSearchProduct("where Product_ID in (select  DISTINCT(AE.Product_ID) AS Product_ID from T_Admin_AccessEntity AS AE INNER JOIN T_Product_Master AS PM ON AE.Product_ID = pm.Product_ParentId where Role_ID=" + UserRoleID + " AND USE_ID=" + Session["UserAdminId"] + " ) ORDER BY Product");
        }
        else
        {
            ds = AlravanMVP.ProductMst.GetSearchProduct("where Product_ID in (select  DISTINCT(AE.Product_ID) AS Product_ID from T_Admin_AccessEntity AS AE INNER JOIN T_Product_Master AS PM ON AE.Product_ID = pm.Product_ParentId where Role_ID=" + UserRoleID + " ) ORDER BY Product");
        }
        if (ds != null)
        {
            if (ds.Tables[0].Rows.Count > 0)
            {
                ddlshowParent.DataSource = ds.Tables[0];
                ddlshowParent.DataTextField = "Product";
                ddlshowParent.DataValueField = "Product_ID";
                ddlshowParent.DataBind();
                // "No Parent" is added after binding, so it sits at index 0 ahead of the query
                // rows.
                ddlshowParent.Items.Insert(0, new ListItem("No Parent", "0"));
            }
        }
    }
    /// <summary>
    /// value is the index of the HasChild selection. Index 0 replaces the parent list with "No
    /// Parent" alone; any other index reloads the role's parents.
    /// </summary>
    public void GetChild(int value)
    {
        if (value == 0)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Product");
            dt.Columns.Add("Product_ParentID");
            DataRow dr = dt.NewRow();
            dr[0] = "No Parent";
            dr[1] = "0";
            dt.Rows.Add(dr);
            ddlshowParent.DataSource = dt;
            ddlshowParent.DataTextField = "Product";
            ddlshowParent.DataValueField = "Product_ParentID";
            ddlshowParent.DataBind();
        }
        else
        {
            GetParentName(Convert.ToInt32(Session["UserAdminRoleID"]));
        }
    }

    /// <summary>
    /// value is used as the Product_ID. Because of the outer join, a 'Featured' master is also
    /// matched when it has no active, undeleted feature row at all.
    /// </summary>
    public void GetFeatures(int value)
    {
        DataSet ds = AlravanMVP.ProductFeatures.GetSearchProductFeatures("where PM_Features_Master_Id in (select DISTINCT(PMF.PM_Features_Master_Id) " +
                                                                        "from  T_PM_Features_Master as PMF " +
                                                                        "Left Outer JOIN T_PM_Features AS PMFT ON PMF.PM_Features_Master_Id = PMFT.PM_Features_Master_Id AND (PMFT.IsActive = 1) " +
                                                                        "AND (PMFT.IsDeleted = 0) WHERE (PMFT.Product_ID="+value+" OR PMFT.Product_ID IS NULL) AND (PMF.Type = N'Featured')) order by AddDate");


        if (ds != null)
        {
            // With no rows, the grid keeps its earlier binding and ViewState["Features"] is left
            // unset.
            if (ds.Tables[0].Rows.Count > 0)
            {
                GrdFeatures.DataSource = ds.Tables[0];
                GrdFeatures.DataBind();
                ViewState["Features"] = ds.Tables[0];
            }
        }
    }

    /// <summary>
    /// Both branches bind the session table. Only a size value other than "" or "0" also shows
    /// pnlFeatures, and nothing here hides the panel again.
    /// </summary>
    public void GetOptinalFeatures(string value)
    {
        if (value == "" || value == "0")
        {
            GridView1.DataSource = GetValueFromSession();
            GridView1.DataBind();
        }
        else
        {
            GridView1.DataSource = GetValueFromSession();
            GridView1.DataBind();
            pnlFeatures.Visible = true;
        }
    }
    protected void ddlHasChild_SelectedIndexChanged(object sender, EventArgs e)
    {
        GetChild(ddlHasChild.SelectedIndex);
    }
    protected void ddlhasSize_SelectedIndexChanged(object sender, EventArgs e)
    {
        // ViewState["hasSize"] is not updated here; it still holds the value from the first load.
        GetOptinalFeatures(ddlhasSize.SelectedValue);
    }

    protected void GetChildData()
    {
        DataSet ds = AlravanMVP.ProductFeatures.GetSearchProductFeatures("where Product_ID=" + Session["SetChildPro_Id"] + "");
        if (ds != null && ds.Tables[0].Rows.Count > 0)
        {
            txtProduct.Text = Convert.ToString(ds.Tables[0].Rows[0]["Product"]);
            // If the stored parent, HasChild or hasSize value is missing from its dropdown,
            // setting SelectedValue throws.
            ddlshowParent.SelectedValue = Convert.ToString(ds.Tables[0].Rows[0]["Product_ParentID"]);
            ddlHasChild.SelectedValue = Convert.ToString(ds.Tables[0].Rows[0]["HasChild"]);
            ddlhasSize.SelectedValue = Convert.ToString(ds.Tables[0].Rows[0]["hasSize"]);
            txtDescription.Text = Convert.ToString(ds.Tables[0].Rows[0]["Product_Description"]);
            txtProductCode.Text = Convert.ToString(ds.Tables[0].Rows[0]["Product_Code"]);
        }
        DataSet ds1 = AlravanMVP.ProductBanners.GetSearchProductBanner("where Product_ID=" + Session["SetChildPro_Id"] + "");
        if (ds1 != null)
        {
            // The banner rows are bound to the same grid as the features, so they replace the
            // features that GetFeatures bound.
            GrdFeatures.DataSource = ds1.Tables[0];
            GrdFeatures.DataBind();
            ViewState["Banner"] = ds1.Tables[0];
        }
    }
}
