/*
 * Checks the mails the site sends. Site.Mail waits for the one mail holding a unique marker in the
 * mail folder.
 */
using Xunit;

public class MailTests
{
    [Fact]
    public void ContactMessageIsMailed()
    {
        string marker = Site.Unique("hello");
        new Site().Post("Home/contactus1", "userEmail", "ann@shop.example", "userPhone", "5550101", "userMsg", marker);
        string mail = Site.Mail(marker);
        Assert.Contains("ann@shop.example", mail);
        Assert.Contains("5550101", mail);
        // The recipient header carries a display name before the shop's order address.
        Assert.Contains("To: \"Custom display name\" <orders@store.example>", mail);
    }

    [Theory]
    [InlineData("Home/contactus")]
    [InlineData("Home/sendorder")]
    public void OrderIsMailedAndTheCartCleared(string action)
    {
        var user = Site.UserWithTwoItems("usb", out string first, out string second);
        // A second user's cart, whose item must stay out of this user's order mail.
        Site.UserWithTwoItems("usb", out string others, out _);

        string marker = Site.Unique("order");
        Assert.Equal("/", Site.Location(user.Post(action, "userEmail", "ann@shop.example", "userPhone", "5550101", "userMsg", marker)));
        string mail = Site.Mail(marker);
        Assert.Contains("ann@shop.example", mail);
        if (action == "Home/contactus")
        {
            Assert.Contains(first, mail);
            // Only Home/contactus puts the cart's items into the mail; both actions empty this
            // user's cart.
            Assert.DoesNotContain(others, mail);
        }
        string cart = user.Text("Home/cartdata");
        Assert.DoesNotContain(first, cart);
        Assert.DoesNotContain(second, cart);
        // An order with an empty cart, and one from a visitor who is not logged in, both still
        // redirect to "/".
        Assert.Equal("/", Site.Location(user.Post(action, "userEmail", "ann@shop.example", "userPhone", "5550101", "userMsg", "again")));
        Assert.Equal("/", Site.Location(new Site().Post(action, "userEmail", "ann@shop.example", "userPhone", "5550101", "userMsg", "nobody")));
    }
}
