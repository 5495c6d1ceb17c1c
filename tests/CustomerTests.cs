/*
 * Drives the customer's side of the running site over HTTP through Site: category listings, the
 * storefront, adding to and deleting from the cart, feedback, sign-up and log-in. Items come from
 * the admin's upload form, each with a fresh picture name, so a test finds its own rows by that
 * name among the rows of earlier runs.
 */
using System.Net;
using Xunit;

public class CustomerTests
{
    [Fact]
    public void UnknownCategoryIsNotFound()
    {
        // An unknown category still answers 200, with the bare text "NOt Found" as the body.
        Assert.Equal("NOt Found", new Site().Text("Home/catagory?cat=nothing"));
    }

    [Fact]
    public void StorefrontShowsProductsAndAddToCartOnlyWhenLoggedIn()
    {
        string picture = Site.Admin().AddItem("product", "99.5", "Home/check");
        string anonymous = new Site().Text("");
        Assert.Contains("/images/" + picture, anonymous);
        Assert.Contains("99.5", anonymous);
        Assert.Contains("/Home/logout", Site.User(out _).Text(""));
        // From this product's picture onward, the anonymous page has no cart link.
        Assert.DoesNotContain("/Home/cart/", anonymous.Substring(anonymous.IndexOf(picture)));
        Assert.Contains("adminn/Index", anonymous);
        // A customer's upload to Home/check is turned away to adminn/Index.
        Assert.Contains("/adminn/Index", Site.Location(Site.User(out _).Upload("Home/check", Site.Unique("pic") + ".png")));
    }

    /// <summary>
    /// The first value is the table name as the admin's form spells it and the second the category
    /// in URLs; they differ only for printer/printers and laptop/laptops.
    /// </summary>
    [Theory]
    [InlineData("headphone", "headphone")]
    [InlineData("woofer", "woofer")]
    [InlineData("usb", "usb")]
    [InlineData("tablet", "tablet")]
    [InlineData("speakers", "speakers")]
    [InlineData("printer", "printers")]
    [InlineData("mouse", "mouse")]
    [InlineData("lcd", "lcd")]
    [InlineData("laptop", "laptops")]
    [InlineData("keyboard", "keyboard")]
    [InlineData("hardware", "hardware")]
    [InlineData("bluetooth", "bluetooth")]
    public void CategoryItemIsListedAddedToTheCartOnceAndDeleted(string tablename, string cat)
    {
        var admin = Site.Admin();
        string picture = admin.AddItem(tablename);
        Assert.Equal(HttpStatusCode.OK, new Site().Get("images/" + picture).StatusCode);
        string listing = new Site().Text("Home/catagory?cat=" + cat);
        // One listing row: a picture linked to preview, a heading with the company and model, then
        // the price. co\w+ and model\w+ match because Unique appends hex digits.
        string row = "<a href='/Home/preview'> <img src='/images/" + picture + "' width='300' /></a><h2>co\\w+ model\\w+</h2>.*?\\$12.5<";
        Assert.Matches(row, listing);
        Assert.Matches(row, admin.Text("adminn/catagory?cat=" + cat));
        Assert.Contains("Login to buy", listing);
        // The admin's catagory1 listing gives the id in value='…' after the picture.
        int id = Site.IdOf(admin.Text("adminn/catagory1?cat=" + cat), picture);

        var user = Site.User(out _);
        Assert.Contains("<input type = 'text' id='" + id + "'", user.Text("Home/catagory?cat=" + cat));
        // Posting "id,2" and then "id,3" for one item leaves one cart row, and that row keeps
        // quantity 2 from the first post.
        user.PostText("Home/" + cat + "cart", "textname", id + ",2");
        Assert.Contains(picture, user.PostText("Home/" + cat + "cart", "textname", id + ",3"));
        Assert.Equal(1, Site.Count(user.Text("Home/cartdata"), picture));
        Assert.Contains("Quantity 2", user.Text("Home/addtocart"));
        var other = Site.User(out _);
        // Another user can still add the same item; the single-row rule holds per user.
        other.Post("Home/" + cat + "cart", "textname", id + ",1");
        Assert.Contains(picture, other.Text("Home/cartdata"));

        // A customer's delete is sent to adminn/Index; the admin's delete removes the item from
        // both listings.
        Assert.Contains("/adminn/Index", Site.Location(user.Post("adminn/" + cat + "cart", "textname", id.ToString())));
        Assert.DoesNotContain(picture, admin.PostText("adminn/" + cat + "cart", "textname", id.ToString()));
        Assert.DoesNotContain(picture, admin.Text("adminn/catagory?cat=" + cat));
    }

    [Fact]
    public void ProductLinkPutsTheProductInTheCart()
    {
        string picture = Site.Admin().AddItem("product", "5", "Home/check");
        var user = Site.User(out _);
        int id = Site.IdOf(user.Text(""), picture, "/Home/cart/");
        // The product link adds to the cart and redirects to "/".
        Assert.Equal("/", Site.Location(user.Get("Home/cart/" + id)));
        Assert.Contains(picture, user.Text("Home/cartdata"));
    }

    [Fact]
    public void CartPageListsOnlyTheUsersRowsAndDeletesThem()
    {
        var admin = Site.Admin();
        string mine = admin.AddItem("headphone"), theirs = admin.AddItem("headphone");
        string listing = admin.Text("adminn/catagory1?cat=headphone");
        var user = Site.User(out _);
        user.Post("Home/headphonecart", "textname", Site.IdOf(listing, mine) + ",1");
        var other = Site.User(out _);
        other.Post("Home/headphonecart", "textname", Site.IdOf(listing, theirs) + ",1");
        user.Get(System.Text.RegularExpressions.Regex.Match(other.Text("Home/addtocart"), "Home/del/\\d+").Value);
        Assert.Contains(theirs, other.Text("Home/addtocart"));

        string page = user.Text("Home/addtocart");
        Assert.Contains(mine, page);
        Assert.DoesNotContain(theirs, page);
        Assert.Contains("Home/contactus3", page);
        string row = System.Text.RegularExpressions.Regex.Match(page, "/Home/del/\\d+").Value;
        // Deleting one's own row redirects back to the cart page, which no longer lists it.
        Assert.EndsWith("/Home/addtocart", Site.Location(user.Get(row.TrimStart('/'))));
        Assert.DoesNotContain(mine, user.Text("Home/addtocart"));
    }

    [Fact]
    public void CartPanelDeletesAnItemAndShowsTheRest()
    {
        var user = Site.UserWithTwoItems("mouse", out string first, out string second);

        int row = Site.IdOf(user.Text("Home/cartdata"), first);
        // Another user posting this row id leaves the first user's row in place.
        Site.User(out _).Post("Home/delitemcart", "textname", row.ToString());
        Assert.Contains(first, user.Text("Home/cartdata"));
        // The first user's own post answers with the remaining panel: the second item, its $12.5
        // price and the SEND ORDER button.
        string rest = user.PostText("Home/delitemcart", "textname", row.ToString());
        Assert.DoesNotContain(first, rest);
        Assert.Contains(second, rest);
        Assert.Contains("$12.5", rest);
        Assert.Contains("SEND ORDER", rest);
    }

    [Fact]
    public void CartPanelSaysNoItemsWhenLoggedOut()
    {
        var user = Site.User(out _);
        Assert.Contains("SEND ORDER", user.Text("Home/cartdata"));
        // Logging out redirects to Home/login, after which the panel is exactly the NO ITEMS
        // heading.
        Assert.EndsWith("/Home/login", Site.Location(user.Get("Home/logout")));
        Assert.Equal("<h1><b>NO ITEMS</b></h1>", user.Text("Home/cartdata"));
    }

    [Fact]
    public void FeedbackIsListedAndAnEmptyNameSavesNothing()
    {
        var site = new Site();
        string comment = Site.Unique("comment"), nameless = Site.Unique("comment");
        Assert.EndsWith("/Home/about", Site.Location(site.Post("Home/savecomment", "uname", "Ann", "comment", comment)));
        site.Post("Home/savecomment", "uname", "", "comment", nameless);
        string about = site.Text("Home/about");
        Assert.Contains(comment, about);
        Assert.DoesNotContain(nameless, about);
    }

    [Fact]
    public void SignUpKeepsTheFirstAccountOfAUsername()
    {
        var site = new Site();
        site.Post("Home/Addaccount", "fname", "A", "lname", "B", "email1", "twice@shop.example", "pass1", "first");
        site.Post("Home/Addaccount", "fname", "A", "lname", "B", "email1", "twice@shop.example", "pass1", "second");
        // The second sign-up with that username was not stored. Its password gets 200, which is
        // the form again, and only the first password redirects to "/".
        Assert.Equal(HttpStatusCode.OK, site.Post("Home/login", "user", "twice@shop.example", "pass", "second").StatusCode);
        Assert.Equal("/", Site.Location(site.Post("Home/login", "user", "twice@shop.example", "pass", "first")));
    }

    [Fact]
    public void LogInRefusesAWrongPasswordAndTheAdmin()
    {
        Site.User(out string username);
        var site = new Site();
        var wrong = site.Post("Home/login", "user", username, "pass", "wrong");
        Assert.Equal(HttpStatusCode.OK, wrong.StatusCode);
        // A wrong password answers 200 with a page that holds the sign-up field pass1.
        Assert.Contains("name=\"pass1\"", wrong.Content.ReadAsStringAsync().Result);

        site.Post("Home/Addaccount", "fname", "A", "lname", "B", "email1", "admin@store.example", "pass1", "shopadmin");
        // Even with a customer account under the admin's address, the customer log-in redirects to
        // Home/login and leaves the session logged out.
        Assert.EndsWith("/Home/login", Site.Location(site.Post("Home/login", "user", "admin@store.example", "pass", "shopadmin")));
        Assert.Contains("NO ITEMS", site.Text("Home/cartdata"));
    }

    [Fact]
    public void LaptopsPageListsTheLaptops()
    {
        var admin = Site.Admin();
        string picture = admin.AddItem("laptop", "450");
        string page = new Site().Text("Home/Laptops");
        Assert.Contains("/images/" + picture, page);
        Assert.Contains("450", page);
    }

    [Fact]
    public void PreviewAndHeadphonesShowTheirContent()
    {
        // The preview page links to the about page.
        string preview = new Site().Text("Home/preview");
        Assert.Contains("/Home/about", preview);
        string picture = Site.Admin().AddItem("headphone");
        Assert.Matches("/images/" + picture + "'.*?\\$12.5<", new Site().Text("Home/headphones"));
    }
}
