/*
 * Drives the admin's side of the running site over HTTP through Site. Each new Site keeps its own
 * cookies, so new Site() is an anonymous visitor, Site.User a signed-up customer and Site.Admin a
 * session logged in on the admin form. The tests check log-in and log-out, which uploads count as
 * pictures, the forms on the admin page, and updates to headphone and product rows.
 */
using Xunit;

public class AdminTests
{
    [Fact]
    public void AdminLogInRefusesAWrongPasswordAndLogsOut()
    {
        const string logInForm = "<form method=\"post\" action=\"/adminn/login\">";
        var site = new Site();
        // A wrong password redirects to a page that shows the admin log-in form again.
        Assert.Contains(logInForm, site.Text(Site.Location(site.Post("adminn/login", "user", "admin@store.example", "pass", "wrong"))));
        var admin = Site.Admin();
        // The admin's session counts as logged in for the cart panel until check1. After check1
        // redirects to the log-in form, the panel shows NO ITEMS.
        Assert.Contains("SEND ORDER", admin.Text("Home/cartdata"));
        Assert.Contains(logInForm, admin.Text(Site.Location(admin.Get("adminn/check1"))));
        Assert.Contains("NO ITEMS", admin.Text("Home/cartdata"));
    }

    [Fact]
    public void AddItemTakesOnlyAnAdminsPicturesUnderTheirOwnOrAFreeName()
    {
        string[] fields = { "tablename", "woofer", "catagory", "woofer", "company", "co", "description", "d", "price", "3", "model", "m" };
        string visitors = Site.Unique("pic") + ".png";
        Assert.Contains("/adminn/Index", Site.Location(new Site().Upload("adminn/check", visitors, fields)));
        var admin = Site.Admin();
        string notes = Site.Unique("notes") + ".txt";
        // A .txt upload is refused as a picture, and the images folder answers 404 for it below.
        admin.Upload("adminn/check", notes, fields);
        string twice = admin.AddItem("woofer");
        // Uploads the same file name a second time. The listing then shows that name once, because
        // the second file gets a fresh name.
        admin.Upload("adminn/check", twice, fields);
        string quoted = Site.Unique("it's") + ".png";
        admin.Upload("adminn/check", quoted, fields);

        string listing = admin.Text("adminn/catagory1?cat=woofer");
        Assert.DoesNotContain(visitors, listing);
        Assert.Equal(System.Net.HttpStatusCode.NotFound, new Site().Get("images/" + notes).StatusCode);
        Assert.Equal(1, Site.Count(listing, twice));
        // An apostrophe is kept in the stored name and comes out HTML-encoded as &#39; inside the
        // single-quoted src.
        Assert.Contains("/images/" + quoted.Replace("'", "&#39;") + "'", listing);
    }

    [Fact]
    public void AdminPageHoldsItsForms()
    {
        string page = Site.Admin().Text("adminn/adminview1");
        // Each action that a form or link on the admin page must point to.
        foreach (string action in new[] { "/adminn/check", "/Home/check", "/Home/check1", "/adminn/update", "/adminn/catagory1?cat=", "/adminn/check1" })
            Assert.Contains(action, page);
    }

    [Fact]
    public void HeadphoneUpdateChangesPriceAndDescription()
    {
        var admin = Site.Admin();
        string picture = admin.AddItem("headphone");
        int id = Site.IdOf(admin.Text("adminn/catagory1?cat=headphone"), picture);
        // textname carries "id,table"; the update form echoes the id in a value attribute.
        Assert.Contains("value=\"" + id + "\"", admin.Text("adminn/update?textname=" + id + ",headphone"));
        string description = Site.Unique("better");
        // A logged-in customer who is not the admin is sent to adminn/Index.
        Assert.Contains("/adminn/Index", Site.Location(Site.User(out _).Post("adminn/update1", "Id", id.ToString(), "price", "1")));
        Assert.EndsWith("/adminn/adminview1", Site.Location(admin.Post("adminn/update1", "Id", id.ToString(), "productname", "hp", "price", "31.5", "description", description)));
        string listing = new Site().Text("Home/catagory?cat=headphone");
        // The public headphone listing shows the new price after the picture, e.g. $31.5.
        Assert.Matches("/images/" + picture + "'.*?\\$31.5<", listing);
        // An id paired with the wrong table, woofer here, just redirects back to the admin page.
        Assert.EndsWith("/adminn/adminview1", Site.Location(admin.Get("adminn/update?textname=" + id + ",woofer")));
    }

    [Fact]
    public void HomeCheck1UpdatesAProduct()
    {
        var admin = Site.Admin();
        string picture = admin.AddItem("product", "20", "Home/check");
        // The id comes from the storefront's /Home/cart/<id> link, which only a logged-in user
        // sees.
        int id = Site.IdOf(Site.User(out _).Text(""), picture, "/Home/cart/");
        string company = Site.Unique("renamed");
        Assert.Contains("/adminn/Index", Site.Location(new Site().Post("Home/check1", "Id", id.ToString(), "productname", company, "file", picture, "price", "21", "catagory", "phones")));
        Assert.DoesNotContain(company, new Site().Text(""));
        Assert.EndsWith("/adminn/adminview1", Site.Location(admin.Post("Home/check1", "Id", id.ToString(), "productname", company, "file", picture, "price", "21", "catagory", "phones")));
        Assert.Contains(company, new Site().Text(""));
    }
}
