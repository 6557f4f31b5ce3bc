/*
 * Acts as a browser for the tests, sending WebForms posts to the running site, and also reaches
 * its PostgreSQL database directly. Each instance keeps its own cookies, so the session persists
 * across Get, Post and SignIn. Read records the last page's path and HTML, which Post, Fields,
 * Name, Options and GridRows then parse with regular expressions. The static Sql, Empty and
 * Product helpers seed and query tables with positional parameters. Parallel test runs are
 * disabled because every test shares the one database that Empty truncates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One visitor of the running site (README: start.sh), with its own session cookie, and the database behind it.
public class Site
{
    const string Address = "http://127.0.0.1:8080/";
    /// <summary>
    /// The cookie container keeps the session cookie, so the values that SignIn stores reach later
    /// requests.
    /// </summary>
    readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(Address) };
    public string Html;
    public string Url;
    /// <summary>
    /// Holds the relative path of the last response, which Post sends the form back to.
    /// </summary>
    string page;

    public async Task<string> Get(string path)
    {
        return Read(await client.GetAsync(path));
    }

    // Sends the form back as a browser does: every field with its value, the changes given, and the event target.
    public async Task<string> Post(string eventTarget, params (string name, string value)[] changes)
    {
        // Fields come from the current HTML, so hidden fields such as the view state go back
        // unchanged unless a change overrides them.
        var fields = Fields();
        foreach (var (name, value) in changes)
            fields[Name(name)] = value;
        // An empty target lets a posted button raise its click. A control's full name raises that
        // control's change postback.
        fields["__EVENTTARGET"] = eventTarget == null ? "" : Name(eventTarget);
        return Read(await client.PostAsync(page, new FormUrlEncodedContent(fields)));
    }

    Dictionary<string, string> Fields()
    {
        var fields = new Dictionary<string, string>();
        // Takes only hidden and text inputs. A missing value attribute reads as an empty string.
        foreach (Match m in Regex.Matches(Html, "<input [^>]*type=\"(hidden|text)\"[^>]*>"))
            fields[Attribute(m.Value, "name")] = Attribute(m.Value, "value");
        foreach (Match m in Regex.Matches(Html, "<textarea [^>]*name=\"([^\"]+)\"[^>]*>\r?\n?([^<]*)</textarea>"))
            fields[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
        foreach (Match m in Regex.Matches(Html, "<select name=\"([^\"]+)\""))
            fields[m.Groups[1].Value] = Options(m.Groups[1].Value).OrderByDescending(o => o.selected).First().value;
        return fields;
    }

    static string Attribute(string tag, string name)
    {
        // The leading space stops, for example, "name" from matching inside an attribute such as
        // "rname".
        return WebUtility.HtmlDecode(Regex.Match(tag, " " + name + "=\"([^\"]*)\"").Groups[1].Value);
    }

    string Read(HttpResponseMessage response)
    {
        // RequestUri is the request after any redirect, so Url shows where a redirect ended, for
        // example /Default.aspx.
        Url = response.RequestMessage.RequestUri.AbsolutePath;
        page = Url.TrimStart('/');
        Html = response.Content.ReadAsStringAsync().Result;
        // A failing status fails the test and shows the page's HTML as the message.
        Assert.True(response.IsSuccessStatusCode, Html);
        return Html;
    }

    // The full name of the control whose id ends the name, e.g. ddlhasSize for ctl00$ContentPlaceHolder1$ddlhasSize.
    public string Name(string id)
    {
        // The separator before the id stops a longer id that merely ends the same way from
        // matching. With no match the id is returned unchanged.
        var m = Regex.Match(Html, "name=\"([^\"]*\\$)?" + Regex.Escape(id) + "\"");
        return m.Success ? m.Groups[1].Value + id : id;
    }

    public List<(string value, string text, bool selected)> Options(string id)
    {
        // Takes the first select whose name ends with the id, up to its own closing tag.
        var list = Regex.Match(Html, "<select name=\"[^\"]*" + Regex.Escape(id) + "\".*?</select>", RegexOptions.Singleline).Value;
        // The pattern expects the selected attribute to come before value, as the site renders it.
        return Regex.Matches(list, "<option( selected=\"selected\")? value=\"([^\"]*)\">([^<]*)</option>")
            .Select(m => (m.Groups[2].Value, WebUtility.HtmlDecode(m.Groups[3].Value), m.Groups[1].Success)).ToList();
    }

    public string Selected(string id)
    {
        // Single throws unless exactly one option is selected.
        return Options(id).Single(o => o.selected).value;
    }

    // The value that a text box or text area holds.
    public string Value(string id)
    {
        return Fields()[Name(id)];
    }

    // Rows of a grid, header left out.
    public int GridRows(string id)
    {
        // Matches the client id after an underscore, since client ids join the naming containers
        // with underscores.
        var table = Regex.Match(Html, "<table[^>]* id=\"[^\"]*_" + id + "\".*?</table>", RegexOptions.Singleline).Value;
        // Max keeps the count at 0 when no table is found.
        return Math.Max(0, Regex.Matches(table, "<tr").Count - 1);
    }

    public async Task SignIn(string userId, string roleId, string productId = "")
    {
        // Loading Default.aspx first gives Post its form fields and target page.
        await Get("Default.aspx");
        // An empty product id leaves SetChildPro_Id unset, because Default.aspx stores only
        // non-empty fields.
        await Post(null, ("txtUserAdminId", userId), ("txtUserAdminRoleID", roleId), ("txtSetChildPro_Id", productId), ("btnSignIn", "Sign in"));
    }

    public static object Sql(string sql, params object[] values)
    {
        using var connection = new NpgsqlConnection("Host=127.0.0.1;Username=productmaster;Password=productmaster;Database=productmaster");
        connection.Open();
        using var command = new NpgsqlCommand(sql, connection);
        foreach (var value in values)
            command.Parameters.Add(new NpgsqlParameter { Value = value });
        // Returns the first column of the first row, or null when the statement yields no rows.
        return command.ExecuteScalar();
    }

    public static void Empty()
    {
        // Restarting identities lets tests predict ids, for example that the first product
        // inserted gets id 1.
        Sql("truncate T_Product_Master, T_Admin_AccessEntity, T_PM_Features_Master, T_PM_Features, T_Product_Banner restart identity");
    }

    public static int Product(string name, int parentId, bool hasChild, bool hasSize, string description = "", string code = "")
    {
        // Returns the new product's id for use as a parent or session value.
        return (int)Sql("insert into T_Product_Master (Product, Product_ParentId, HasChild, hasSize, Product_Description, Product_Code) values ($1, $2, $3, $4, $5, $6) returning Product_ID",
            name, parentId, hasChild, hasSize, description, code);
    }
}
