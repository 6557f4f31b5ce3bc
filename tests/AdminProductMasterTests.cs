/*
 * Runs end-to-end tests of AdminProductMaster.aspx through Site. Each test empties the tables,
 * seeds rows, signs in and opens the page. It then checks the parent list, the feature grid, or
 * saving.
 */
using System.Linq;
using System.Threading.Tasks;
using Xunit;

public class AdminProductMasterTests
{
    /// <summary>
    /// Sign-in redirects to the other product page, so this page is requested explicitly
    /// afterwards.
    /// </summary>
    static async Task<Site> Open()
    {
        var site = new Site();
        await site.SignIn("1", "1");
        await site.Get("AdminProductMaster.aspx");
        return site;
    }

    [Fact]
    public async Task FirstLoadShowsHeadingAndEveryProductAsParent()
    {
        Site.Empty();
        var lamp = Site.Product("Lamp", 0, false, false);
        var chair = Site.Product("Chair", lamp, false, false);
        var site = await Open();
        Assert.Contains(">Product Master</span>", site.Html);
        // The expected list puts the "0" placeholder first, then the products by name with their
        // ids as values, which matches the order by Product in GetProductsMaster.
        Assert.Equal(new[] { ("0", "---Select---"), (chair.ToString(), "Chair"), (lamp.ToString(), "Lamp") },
            site.Options("ddlshowParent").Select(o => (o.value, o.text)));
    }

    [Fact]
    public async Task FeaturePanelShowsOnlyWithoutChildrenAndSizes()
    {
        Site.Empty();
        Site.Product("Lamp", 0, false, false);
        Site.Product("Chair", 0, false, false);
        Site.Sql("insert into T_PM_Features_Master (Features_Text, Type) values ('Dimmable', 'Featured')");
        var site = await Open();
        // Naming ddlhasSize as the event target raises its change postback. With both lists False,
        // the single seeded feature shows as one grid row.
        await site.Post("ddlhasSize", ("ddlHasChild", "False"), ("ddlhasSize", "False"));
        Assert.Equal(1, site.GridRows("GrdFeatures"));
        Assert.Contains(">Dimmable</td>", site.Html);

        // Only hasSize changes here. ddlHasChild keeps the False that the form already holds.
        await site.Post("ddlhasSize", ("ddlhasSize", "True"));
        Assert.DoesNotContain("GrdFeatures", site.Html);
    }

    [Fact]
    public async Task SaveAddsTheProductThenUpdatesIt()
    {
        Site.Empty();
        var lamp = Site.Product("Lamp", 0, false, false);
        var site = await Open();
        await site.Post("ddlhasSize", ("ddlHasChild", "False"), ("ddlhasSize", "False"));
        // A null event target together with btnSave among the fields raises the button's click.
        await site.Post(null, ("txtProduct", "Shade"), ("ddlshowParent", lamp.ToString()), ("txtDescription", "Linen"), ("txtProductCode", "SH-1"), ("btnSave", "Save"));
        Assert.Contains("Product saved.", site.Html);
        // The cast fails, and with it the test, when no row matches every stored value, because
        // ExecuteScalar then returns null.
        var shade = (int)Site.Sql("select Product_ID from T_Product_Master where Product = $1 and Product_ParentId = $2 and not HasChild and not hasSize and Product_Description = $3 and Product_Code = $4", "Shade", lamp, "Linen", "SH-1");

        // The second save on the same page must update Shade: the count stays 2 (Lamp and Shade),
        // and the row keeps its id under the new name.
        await site.Post(null, ("txtProduct", "Blue shade"), ("ddlHasChild", "True"), ("btnSave", "Save"));
        Assert.Equal(2L, Site.Sql("select count(*) from T_Product_Master"));
        Assert.Equal(true, Site.Sql("select HasChild from T_Product_Master where Product_ID = $1 and Product = $2", shade, "Blue shade"));
    }
}
