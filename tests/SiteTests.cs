/*
 * Checks that an unsigned visitor asking for the product page ends up on Default.aspx, and that
 * after sign-in both product pages render their parent list.
 */
using System.Threading.Tasks;
using Xunit;

public class SiteTests
{
    [Fact]
    public async Task SignInIsNeededAndOpensBothPages()
    {
        var site = new Site();
        await site.Get("AdminProductMasterbkp.aspx");
        Assert.Equal("/Default.aspx", site.Url);

        await site.SignIn("1", "1");
        Assert.Equal("/AdminProductMasterbkp.aspx", site.Url);
        Assert.Contains("ddlshowParent", site.Html);
        await site.Get("AdminProductMaster.aspx");
        Assert.Contains("ddlshowParent", site.Html);
    }
}
