/*
 * Runs end-to-end tests of AdminProductMasterbkp.aspx, the page that sign-in opens. The tests
 * cover a new product, a stored product chosen by the third sign-in value, and the parents that
 * each user and role combination is offered.
 */
using System.Linq;
using System.Threading.Tasks;
using Xunit;

public class AdminProductMasterbkpTests
{
    /// <summary>
    /// Adds a master feature whose text is the type plus " feature". A nonzero product id also
    /// links the feature to that product with the given IsActive, not deleted.
    /// </summary>
    static void Feature(string type, int linkedProductId, int isActive)
    {
        var id = Site.Sql("insert into T_PM_Features_Master (Features_Text, Type) values ($1, $2) returning PM_Features_Master_Id", type + " feature", type);
        if (linkedProductId != 0)
            Site.Sql("insert into T_PM_Features (PM_Features_Master_Id, Product_ID, IsActive, IsDeleted) values ($1, $2, $3, 0)", id, linkedProductId, isActive);
    }

    [Fact]
    public async Task NewProductListsNoParentAndShowsFeaturesOnHasSize()
    {
        Site.Empty();
        var lamp = Site.Product("Lamp", 0, false, false);
        // Four features are seeded: one unlinked Featured, two Featured linked to the lamp
        // (inactive and active), and one Optional.
        Feature("Featured", 0, 0);
        Feature("Featured", lamp, 0);
        Feature("Featured", lamp, 1);
        Feature("Optional", 0, 0);
        var site = new Site();
        await site.SignIn("1", "1");
        // A new product is offered only "No Parent" and shows no product code box.
        Assert.Equal(new[] { "No Parent" }, site.Options("ddlshowParent").Select(o => o.text));
        Assert.DoesNotContain("txtProductCode", site.Html);

        await site.Post("ddlhasSize", ("ddlhasSize", "True"));
        Assert.Contains("txtProductCode", site.Html);
        Assert.Equal(2, site.GridRows("GrdFeatures"));

        // Posting the value 0 for hasSize still shows the code box and the same two rows.
        await site.Post("ddlhasSize", ("ddlhasSize", "0"));
        Assert.Contains("txtProductCode", site.Html);
        Assert.Equal(2, site.GridRows("GrdFeatures"));
    }

    [Fact]
    public async Task StoredProductShowsItsValuesAndBanners()
    {
        Site.Empty();
        // The chair has children, no sizes, a description and a code. The code only becomes
        // visible once hasSize is True.
        var chair = Site.Product("Chair", 0, true, false, "Oak chair", "CH-1");
        Feature("Featured", 0, 0);
        for (var i = 0; i < 3; i++)
            Site.Sql("insert into T_Product_Banner (Product_ID, Banner_Text) values ($1, $2)", chair, "Banner");
        var site = new Site();
        // The chair's id goes into the SetChildPro_Id session value, so the page opens with the
        // chair's stored values.
        await site.SignIn("1", "1", chair.ToString());
        Assert.Equal("Chair", site.Value("txtProduct"));
        Assert.Equal("0", site.Selected("ddlshowParent"));
        Assert.Equal("True", site.Selected("ddlHasChild"));
        Assert.Equal("False", site.Selected("ddlhasSize"));
        Assert.Equal("Oak chair", site.Value("txtDescription"));

        await site.Post("ddlhasSize", ("ddlhasSize", "True"));
        Assert.Equal("CH-1", site.Value("txtProductCode"));
        Assert.Equal(3, site.GridRows("GrdFeatures"));

        // Empty restarts identities and only the chair was inserted, so chair + 1 names no product
        // and the fields come up empty.
        await site.SignIn("1", "1", (chair + 1).ToString());
        Assert.Equal("", site.Value("txtProduct"));
    }

    [Fact]
    public async Task HasChildListsTheParentsThatTheRoleMaySee()
    {
        Site.Empty();
        var tables = Site.Product("Tables", 0, true, false);
        var shelves = Site.Product("Shelves", 0, true, false);
        var vase = Site.Product("Vase", 0, false, false);
        Site.Product("Desk", tables, false, false);
        Site.Product("Rack", shelves, false, false);
        // Access rows: role 2 gives user 7 Tables and user 8 Shelves. Role 3 gives user 9 Tables,
        // Shelves and Vase.
        foreach (var (role, user, product) in new[] { (2, 7, tables), (2, 8, shelves), (3, 9, tables), (3, 9, shelves), (3, 9, vase) })
            Site.Sql("insert into T_Admin_AccessEntity (Role_ID, USE_ID, Product_ID) values ($1, $2, $3)", role, user, product);

        // Neither expected list includes Vase, the one listed product without HasChild, or the
        // child products Desk and Rack.
        Assert.Equal(new[] { "No Parent", "Tables" }, await ParentsAfterHasChild("7", "2"));
        Assert.Equal(new[] { "No Parent", "Shelves", "Tables" }, await ParentsAfterHasChild("1", "3"));
    }

    /// <summary>
    /// Checks that only "No Parent" is offered before the postback, then returns the parent names
    /// offered once HasChild and hasSize are both True.
    /// </summary>
    static async Task<string[]> ParentsAfterHasChild(string userId, string roleId)
    {
        var site = new Site();
        await site.SignIn(userId, roleId);
        Assert.Equal(new[] { "No Parent" }, site.Options("ddlshowParent").Select(o => o.text));
        await site.Post("ddlhasSize", ("ddlHasChild", "True"), ("ddlhasSize", "True"));
        return site.Options("ddlshowParent").Select(o => o.text).ToArray();
    }
}
