/*
 * Serves an admin area over a catalogue kept in twelve product tables (headphones, woofers, usbs,
 * tablets, speakers, printers, mice, lcds, Laptops, keyboards, hardwares, blueteeth), all reached
 * through one Entity Framework context held by the controller. login checks the posted credentials
 * against adminlogins and writes two session keys. catagory reads one of those keys to choose
 * between cart buttons and login links while it builds a four-per-row HTML grid for the table
 * named in the request. check saves an uploaded picture under ~/images and inserts a row into the
 * table named by a form field. catagory1 and the twelve *cart methods render the same grid with
 * DELETE buttons, the latter right after removing the posted Id. update stores a table name in
 * session that update1 reads later, so an edit has to pass through update before update1.
 */
using DRARORIA.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace DRARORIA.Controllers
{
    /// <summary>
    /// Actions that take input read it from Request values or Session, except the uploaded file
    /// handed to check and the headphone bound for update1. The string-returning actions hand back
    /// raw HTML fragments instead of views, so their markup exists only in the concatenations
    /// below.
    /// </summary>
    public class adminnController : Controller
    {

        /// <summary>
        /// Shared by every action of this controller instance and disposed in Dispose at the end.
        /// The deletes and the edit in update1 depend on it tracking the entities it loaded,
        /// because Remove and property changes only reach the database through SaveChanges on this
        /// same context.
        /// </summary>
        DraroriaEntities4 dc = new DraroriaEntities4();

        /// <summary>
        /// Renders the login page. login redirects here when the lookup fails, check1 redirects
        /// here after ending the session, and update1 redirects here when the session names another
        /// table.
        /// </summary>
        public ActionResult Index()
        {
            return View();
        }
        /// <summary>
        /// Logs the admin out by discarding the whole session, including both keys written by
        /// login.
        /// </summary>
        public ActionResult check1()
        {
            // Abandon takes effect once this request ends, so the redirect that follows arrives
            // with a new, empty session. catagory then finds no "username" and shows Login to buy
            // links instead of cart buttons.
            Session.Abandon();
            return RedirectToAction("../adminn/Index");
        }
     
        /// <summary>
        /// Looks up an adminlogins row matching both posted values. On a match it marks the session
        /// as logged in and sends the browser to adminview1. Any exception on the way sends it back
        /// to Index with the session untouched.
        /// </summary>
        public ActionResult login()
        {
            // The Request indexer checks the query string, form, cookies and server variables in
            // turn, so user and pass can arrive by either GET or POST. Either is null when absent.
            String user = Request["user"];
            String pass = Request["pass"];

            try
            {
               // First throws InvalidOperationException when no row has both this username and
               // this password. That throw is the only way a wrong login reaches the catch block,
               // because nothing else reports a mismatch.
               adminlogin a= dc.adminlogins.First(b=>b.username.Equals(user) && b.password.Equals(pass));
               if (a.username.Equals(user) && a.password.Equals(pass))
                   {
                       // "username" is the key catagory tests for null when it chooses between Add
                       // to Cart buttons and Login to buy links. It always holds the fixed text
                       // "admin", while the "admin" key receives the matched account name.
                       Session["username"] = "admin";
                       Session["admin"] = a.username;
                   }
                }
            catch (Exception)
            {
                // Every failure lands here, whether a wrong login or an error from the database.
                // No session key is written on this path, because the assignments above come after
                // First.
                return RedirectToAction("../adminn/Index");
            }

            // Reached only when First found a row and the check above it passed, so both session
            // keys are set by the time adminview1 loads.
            return RedirectToAction("adminview1");

        }
        /// <summary>
        /// Returns the admin view. login, every add branch in check, its final fallback, update and
        /// update1 all redirect here when they succeed or skip their work.
        /// </summary>
        public ActionResult adminview1()
        { 
            return View();
        }
        
        /// <summary>
        /// Builds an HTML grid of every row in one product table, chosen by Request["cat"], and
        /// returns it as a plain string. The twelve branches differ only in the table they read and
        /// in the f-function number on the Add to Cart button (f1 to f12). A change to the card
        /// markup therefore has to be repeated in each of them.
        /// </summary>
        public string catagory()
        {
            // Appending "cart" turns the category into a key such as "woofercart". A missing cat
            // yields just "cart", which matches no branch, so the method returns the literal "NOt
            // Found" instead of markup. The keys use plural forms for speakers, printers and
            // laptops.
            String catname = Request["cat"] + "cart";
           
            if (catname == "headphonecart")
            {
                // The "headphone" key reads dc.headphones and numbers its buttons f1. ToList loads
                // the whole table in one query with no paging or ordering, so every row becomes a
                // card in whatever order the database returns.
                List<headphone> h = dc.headphones.ToList();
                // start1 accumulates the whole fragment through repeated string concatenation. num
                // counts the cards emitted so far, which drives the row breaks below.
                String start1 = null;
                int num = 0;
                // This is the opening of the first row group. With an empty table the loop never
                // runs, and the method returns just this tag plus the closing tag appended after
                // the loop.
                start1 = "<div class ='section group'>";
                foreach (var row in h)
                {
                    // Each card's picture links to ~/Home/preview with no product id in the URL.
                    // pic is stored app-relative ("~/images/...") by check, so Url.Content
                    // resolves it to a site path before it is HTML-encoded. company and model are
                    // encoded together. price is written with float's default current-culture
                    // formatting, e.g. 199.5 renders as $199.5.
                    start1 += "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(row.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(row.company + " " + row.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + row.price + "</span></p></div>";
                    // This tests only for the presence of the key login sets. Any non-null value
                    // produces the cart button, so the choice rests on session state alone.
                    if (Session["username"] != null)
                    {
                      
                       // The button's value attribute is the row Id, which the page's f1 receives
                       // as this.value. Returning f1's result from onclick lets that function's
                       // return value decide whether the button's default action still runs.
                       start1 +="<div class='add-cart'><h4><button onclick = 'return f1(this.value)' value='"+row.Id+"'><a href='#' >Add to Cart</a></button></h4></div><div class='clear'></div>";
                    }
                    else
                    {
                        // The relative href "Home/login" is resolved by the browser against the
                        // current page URL. The image and preview links above are instead made
                        // root-based with Url.Content.
                        start1 += "<div class='add-cart'><h4><a href='Home/login'>Login to buy</a></h4></div><div class='clear'></div>";
                    }
                    // Closes the price-details div opened in the card markup. The append chosen
                    // just below closes the card itself.
                    start1 += "</div>";
                    // num becomes 1 after the first card, 2 after the second, and so on. The
                    // modulo test that follows reads this updated count.
                    num++;
                    // After every fourth card (num 4, 8, 12...) a new "section group" div is
                    // opened. With 6 rows, for example, cards 1 to 4 come before the new group's
                    // tag and cards 5 and 6 after it.
                    if (num % 4 == 0)
                    {
                        // This single append closes the fourth card and opens the next group, so
                        // the "</div>" in the else branch is not added for this card.
                        start1 += "</div><div class = 'section group'>";
                    }
                    else
                    {
                        start1 += "</div>";
                    }
                }
                // Closes the last group opened. When the row count is an exact multiple of four,
                // that group was opened after the final card and holds no cards.
                start1 += "</div>";
                return start1;
            }
            else if (catname == "woofercart")
            {
                // The "woofer" key: same card layout over dc.woofers, with f2 as the button
                // function. f2 is also the number catagory1 and woofercart use for woofers, so the
                // three places share one numbering.
                List<woofer> h = dc.woofers.ToList();
                String start1 = null;
                int num = 0;
                start1 = "<div class ='section group'>";
                foreach (var row in h)
                {
                    start1 += "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(row.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(row.company + " " + row.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + row.price + "</span></p></div>";
                    // The same session test as the headphone branch. Logging out through check1
                    // turns every button in this branch back into a login link on the next
                    // request.
                    if (Session["username"] != null)
                    {
                        start1 += "<div class='add-cart'><h4><button onclick = 'return f2(this.value)' value='" + row.Id + "';><a href='#' >Add to Cart</a></button></h4></h4></div><div class='clear'></div>";
                    }
                    else
                    {
                        start1 += "<div class='add-cart'><h4><a href='Home/login'>Login to buy</a></h4></div><div class='clear'></div>";
                    }
                    start1 += "</div>";
                    num++;
                    if (num % 4 == 0)
                    {
                        start1 += "</div><div class = 'section group'>";
                    }
                    else
                    {
                        start1 += "</div>";
                    }
                }
                start1 += "</div>";
                return start1;
            }
            else if (catname == "usbcart")
            {
                // The "usb" key reads dc.usbs, and its Add to Cart buttons call f3 with the row
                // Id.
                List<usb> h = dc.usbs.ToList();
                String start1 = null;
                int num = 0;
                start1 = "<div class ='section group'>";
                foreach (var row in h)
                {
                    start1 += "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(row.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(row.company + " " + row.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + row.price + "</span></p></div>";
                    if (Session["username"] != null)
                    {
                        start1 += "<div class='add-cart'><h4><button onclick = 'return f3(this.value)' value='" + row.Id + "';><a href='#' >Add to Cart</a></button></h4></div><div class='clear'></div>";
                    }
                    else
                    {
                        start1 += "<div class='add-cart'><h4><a href='Home/login'>Login to buy</a></h4></div><div class='clear'></div>";
                    }
                    start1 += "</div>";
                    num++;
                    if (num % 4 == 0)
                    {
                        start1 += "</div><div class = 'section group'>";
                    }
                    else
                    {
                        start1 += "</div>";
                    }
                }
                start1 += "</div>";
                return start1;
            }
            else if (catname == "tabletcart")
            {
                // The "tablet" key reads dc.tablets, and its buttons call f4.
                List<tablet> h = dc.tablets.ToList();
                String start1 = null;
                int num = 0;
                start1 = "<div class ='section group'>";
                foreach (var row in h)
                {
                    start1 += "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(row.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(row.company + " " + row.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + row.price + "</span></p></div>";
                    if (Session["username"] != null)
                    {
                        start1 += "<div class='add-cart'><h4><button onclick = 'return f4(this.value)' value='" + row.Id + "';><a href='#' >Add to Cart</a></button></h4></div><div class='clear'></div>";
                    }
                    else
                    {
                        start1 += "<div class='add-cart'><h4><a href='Home/login'>Login to buy</a></h4></div><div class='clear'></div>";
                    }
                    start1 += "</div>";
                    num++;
                    if (num % 4 == 0)
                    {
                        start1 += "</div><div class = 'section group'>";
                    }
                    else
                    {
                        start1 += "</div>";
                    }
                }
                start1 += "</div>";
                return start1;
            }
            else if (catname == "speakerscart")
            {
                // The "speakers" key is plural here and in check alike. It reads dc.speakers, and
                // its buttons call f5.
                List<speaker> h = dc.speakers.ToList();
                String start1 = null;
                int num = 0;
                start1 = "<div class ='section group'>";
                foreach (var row in h)
                {
                    start1 += "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(row.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(row.company + " " + row.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + row.price + "</span></p></div>";
                    if (Session["username"] != null)
                    {
                        
                        // Apart from the f5 name, this button markup is the same as in the usb and
                        // tablet branches, including the row Id in value.
                        start1 +="<div class='add-cart'><h4><button onclick = 'return f5(this.value)' value='" + row.Id + "';><a href='#' >Add to Cart</a></button></h4></div><div class='clear'></div>";
                    }
                    else
                    {
                        start1 += "<div class='add-cart'><h4><a href='Home/login'>Login to buy</a></h4></div><div class='clear'></div>";
                    }
                    start1 += "</div>";
                    num++;
                    if (num % 4 == 0)
                    {
                        start1 += "</div><div class = 'section group'>";
                    }
                    else
                    {
                        start1 += "</div>";
                    }
                }
                start1 += "</div>";
                return start1;
            }
            else if (catname == "printerscart")
            {
                // The "printers" key reads dc.printers, whereas check adds printer rows under the
                // singular "printer". Its buttons call f6.
                List<printer> h = dc.printers.ToList();
                String start1 = null;
                int num = 0;
                start1 = "<div class ='section group'>";
                foreach (var row in h)
                {
                    start1 += "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(row.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(row.company + " " + row.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + row.price + "</span></p></div>";
                    if (Session["username"] != null)
                    {                      
                        start1 +="<div class='add-cart'><h4><button onclick = 'return f6(this.value)' value='" + row.Id + "';><a href='#' >Add to Cart</a></button></h4></div><div class='clear'></div>";
                    }
                    else
                    {
                        start1 += "<div class='add-cart'><h4><a href='Home/login'>Login to buy</a></h4></div><div class='clear'></div>";
                    }
                    start1 += "</div>";
                    num++;
                    if (num % 4 == 0)
                    {
                        start1 += "</div><div class = 'section group'>";
                    }
                    else
                    {
                        start1 += "</div>";
                    }
                }
                start1 += "</div>";
                return start1;
            }
            else if (catname == "mousecart")
            {
                // The "mouse" key reads the set named dc.mice, and its buttons call f7.
                List<mouse> h = dc.mice.ToList();
                String start1 = null;
                int num = 0;
                start1 = "<div class ='section group'>";
                foreach (var row in h)
                {
                    start1 += "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(row.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(row.company + " " + row.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + row.price + "</span></p></div>";
                    if (Session["username"] != null)
                    {
                        start1 += "<div class='add-cart'><h4><button onclick = 'return f7(this.value)' value='" + row.Id + "';><a href='#' >Add to Cart</a></button></h4></div><div class='clear'></div>";
                    }
                    else
                    {
                        start1 += "<div class='add-cart'><h4><a href='Home/login'>Login to buy</a></h4></div><div class='clear'></div>";
                    }
                    start1 += "</div>";
                    num++;
                    if (num % 4 == 0)
                    {
                        start1 += "</div><div class = 'section group'>";
                    }
                    else
                    {
                        start1 += "</div>";
                    }
                }
                start1 += "</div>";
                return start1;
            }
            else if (catname == "lcdcart")
            {
                // The "lcd" key reads dc.lcds, and its buttons call f8.
                List<lcd> h = dc.lcds.ToList();
                String start1 = null;
                int num = 0;
                start1 = "<div class ='section group'>";
                foreach (var row in h)
                {
                    start1 += "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(row.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(row.company + " " + row.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + row.price + "</span></p></div>";
                    if (Session["username"] != null)
                    {
                        start1 += "<div class='add-cart'><h4><button onclick = 'return f8(this.value)' value='" + row.Id + "';><a href='#' >Add to Cart</a></button></h4></div><div class='clear'></div>";
                    }
                    else
                    {
                        start1 += "<div class='add-cart'><h4><a href='Home/login'>Login to buy</a></h4></div><div class='clear'></div>";
                    }
                    start1 += "</div>";
                    num++;
                    if (num % 4 == 0)
                    {
                        start1 += "</div><div class = 'section group'>";
                    }
                    else
                    {
                        start1 += "</div>";
                    }
                }
                start1 += "</div>";
                return start1;
            }
            else if (catname == "laptopscart")
            {
                // The "laptops" key reads dc.Laptops, whose entity type is Laptop, while check
                // adds to the same table under "laptop". Its buttons call f9.
                List<Laptop> h = dc.Laptops.ToList();
                String start1 = null;
                int num = 0;
                start1 = "<div class ='section group'>";
                foreach (var row in h)
                {
                    start1 += "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(row.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(row.company + " " + row.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + row.price + "</span></p></div>";
                    if (Session["username"] != null)
                    {
                        start1 +="<div class='add-cart'><h4><button onclick = 'return f9(this.value)' value='"+row.Id+"';><a href='#' >Add to Cart</a></button></h4></div><div class='clear'></div>";
                    }
                    else
                    {
                        start1 += "<div class='add-cart'><h4><a href='Home/login'>Login to buy</a></h4></div><div class='clear'></div>";
                    }
                    start1 += "</div>";
                    num++;
                    if (num % 4 == 0)
                    {
                        start1 += "</div><div class = 'section group'>";
                    }
                    else
                    {
                        start1 += "</div>";
                    }
                }
                start1 += "</div>";
                return start1;
            }
            else if (catname == "keyboardcart")
            {
                // The "keyboard" key reads dc.keyboards, and its buttons call f10.
                List<keyboard> h = dc.keyboards.ToList();
                String start1 = null;
                int num = 0;
                start1 = "<div class ='section group'>";
                foreach (var row in h)
                {
                    start1 += "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(row.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(row.company + " " + row.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + row.price + "</span></p></div>";
                    if (Session["username"] != null)
                    {                      
                        start1 +="<div class='add-cart'><h4><button onclick = 'return f10(this.value)' value='" + row.Id + "';><a href='#' >Add to Cart</a></button></h4></div><div class='clear'></div>";
                    }
                    else
                    {
                        start1 += "<div class='add-cart'><h4><a href='Home/login'>Login to buy</a></h4></div><div class='clear'></div>";
                    }
                    start1 += "</div>";
                    num++;
                    if (num % 4 == 0)
                    {
                        start1 += "</div><div class = 'section group'>";
                    }
                    else
                    {
                        start1 += "</div>";
                    }
                }
                start1 += "</div>";
                return start1;
            }
            else if (catname == "hardwarecart")
            {
                // The "hardware" key reads dc.hardwares, and its buttons call f11.
                List<hardware> h = dc.hardwares.ToList();
                String start1 = null;
                int num = 0;
                start1 = "<div class ='section group'>";
                foreach (var row in h)
                {
                    start1 += "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(row.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(row.company + " " + row.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + row.price + "</span></p></div>";
                    if (Session["username"] != null)
                    {
                        start1 += "<div class='add-cart'><h4><button onclick = 'return f11(this.value)' value='" + row.Id + "';><a href='#' >Add to Cart</a></button></h4></div><div class='clear'></div>";
                    }
                    else
                    {
                        start1 += "<div class='add-cart'><h4><a href='Home/login'>Login to buy</a></h4></div><div class='clear'></div>";
                    }
                    start1 += "</div>";
                    num++;
                    if (num % 4 == 0)
                    {
                        start1 += "</div><div class = 'section group'>";
                    }
                    else
                    {
                        start1 += "</div>";
                    }
                }
                start1 += "</div>";
                return start1;
            }
            else if (catname == "bluetoothcart")
            {
                // The "bluetooth" key reads the set named dc.blueteeth, and its buttons call f12,
                // the last number in the sequence. Any key not listed in these twelve branches
                // falls to the else that returns "NOt Found".
                List<bluetooth> h = dc.blueteeth.ToList();
                String start1 = null;
                int num = 0;
                start1 = "<div class ='section group'>";
                foreach (var row in h)
                {
                    start1 += "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(row.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(row.company + " " + row.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + row.price + "</span></p></div>";
                    if (Session["username"] != null)
                    {
                        start1 += "<div class='add-cart'><h4><button onclick = 'return f12(this.value)' value='" + row.Id + "';><a href='#' >Add to Cart</a></button></h4></div><div class='clear'></div>";
                    }
                    else
                    {
                        start1 += "<div class='add-cart'><h4><a href='Home/login'>Login to buy</a></h4></div><div class='clear'></div>";
                    }
                    start1 += "</div>";
                    num++;
                    if (num % 4 == 0)
                    {
                        start1 += "</div><div class = 'section group'>";
                    }
                    else
                    {
                        start1 += "</div>";
                    }
                }
                start1 += "</div>";
                return start1;
            }
            else { return "NOt Found"; }


        }
        /// <summary>
        /// Adds one product. The uploaded picture is saved first, then a row is created in the
        /// table named by the "tablename" form field, with its other fields copied from the form.
        /// Every path ends in a redirect.
        /// </summary>
        [AdminOnly]
        public ActionResult check(HttpPostedFileBase file)
        {
            // A null file, or a file name that ImageFile.IsPicture rejects, skips all the work and
            // falls through to the final redirect, so nothing is written to disk or to the
            // database.
            if (file != null && ImageFile.IsPicture(file.FileName))
            {
                // The name returned by ImageFile.FreeName for the images folder is used both for
                // the file on disk and for the stored pic value. The two therefore match even when
                // that name differs from the uploaded one.
                string pic = ImageFile.FreeName(Server.MapPath("~/images"), file.FileName);
                // Path.Combine joins the physical folder that MapPath returns for ~/images with
                // that name to give the full save location.
                string path = System.IO.Path.Combine(Server.MapPath("~/images"), pic);
                // The file is written before tablename is examined. An unknown tablename, or a
                // price that fails to parse, therefore still leaves the picture in ~/images with
                // no row referring to it.
                file.SaveAs(path);
                // The accepted values are "bluetooth", "hardware", "speakers", "headphone",
                // "laptop", "tablet", "printer", "mouse", "lcd", "keyboard", "woofer" and "usb".
                // All are singular except "speakers", so several differ from the cat keys catagory
                // takes.
                string tablevalue = Request["tablename"];
                if (tablevalue == "bluetooth")
                {
                    // Each branch fills the same six fields on a new entity. catagory, company,
                    // description and model are copied as posted and are null when a field is
                    // absent.
                    bluetooth b = new bluetooth();
                    b.catagory = Request["catagory"];
                    b.company = Request["company"];
                    b.description = Request["description"];
                    // float.Parse uses the current culture and throws on a missing or non-numeric
                    // price. That happens after the picture is saved and before Add, so no row is
                    // queued.
                    b.price = float.Parse(Request["price"]);
                    // The path is stored app-relative so the listing code can resolve it with
                    // Url.Content. For example, a saved name of x.jpg is stored as ~/images/x.jpg.
                    b.pic = "~/images/"+pic;
                    b.model = Request["model"];
                    // Add only queues the insert in the context. SaveChanges on the next line
                    // sends it to the database, and a failure there throws before the redirect.
                    dc.blueteeth.Add(b);
                    dc.SaveChanges();
                    return RedirectToAction("../adminn/adminview1");
                }
                else if (tablevalue == "hardware")
                {
                    // The "hardware" value fills a hardware entity the same way and adds it to
                    // dc.hardwares.
                    hardware b = new hardware();
                    b.catagory = Request["catagory"];
                    b.company = Request["company"];
                    b.description = Request["description"];
                    b.price = float.Parse(Request["price"]);
                    b.pic = "~/images/" + pic;
                    b.model = Request["model"];
                    dc.hardwares.Add(b);
                    dc.SaveChanges();
                    return RedirectToAction("adminview1");
                }
                else if (tablevalue == "speakers")
                {
                    // The "speakers" value adds to dc.speakers. This plural key is the same one
                    // catagory uses for this table.
                    speaker b = new speaker();
                    b.catagory = Request["catagory"];
                    b.company = Request["company"];
                    b.description = Request["description"];
                    b.price = float.Parse(Request["price"]);
                    b.pic = "~/images/" + pic;
                    b.model = Request["model"];
                    dc.speakers.Add(b);
                    dc.SaveChanges();
                    return RedirectToAction("adminview1");
                }
                else if (tablevalue == "headphone")
                {
                    // The "headphone" value adds to dc.headphones. Headphones are the only kind of
                    // row that update and update1 can later edit.
                    headphone b = new headphone();
                    b.catagory = Request["catagory"];
                    b.company = Request["company"];
                    b.description = Request["description"];
                    b.price = float.Parse(Request["price"]);
                    b.pic = "~/images/" + pic;
                    b.model = Request["model"];
                    dc.headphones.Add(b);
                    dc.SaveChanges();
                    return RedirectToAction("adminview1");
                }
                else if (tablevalue == "laptop")
                {
                    // The "laptop" value adds to dc.Laptops. catagory and catagory1 list this same
                    // table under "laptops".
                    Laptop b = new Laptop();
                    b.catagory = Request["catagory"];
                    b.company = Request["company"];
                    b.description = Request["description"];
                    b.price = float.Parse(Request["price"]);
                    b.pic = "~/images/" + pic;
                    b.model = Request["model"];
                    dc.Laptops.Add(b);
                    dc.SaveChanges();
                    return RedirectToAction("adminview1");
                }
                else if (tablevalue == "tablet")
                {
                    // The "tablet" value adds to dc.tablets with the same six fields.
                    tablet b = new tablet();
                    b.catagory = Request["catagory"];
                    b.company = Request["company"];
                    b.description = Request["description"];
                    b.price = float.Parse(Request["price"]);
                    b.pic = "~/images/" + pic;
                    b.model = Request["model"];
                    dc.tablets.Add(b);
                    dc.SaveChanges();
                    return RedirectToAction("adminview1");
                }
                else if (tablevalue == "printer")
                {
                    // The "printer" value adds to dc.printers. The listing methods use "printers"
                    // for this table.
                    printer b = new printer();
                    b.catagory = Request["catagory"];
                    b.company = Request["company"];
                    b.description = Request["description"];
                    b.price = float.Parse(Request["price"]);
                    b.pic = "~/images/" + pic;
                    b.model = Request["model"];
                    dc.printers.Add(b);
                    dc.SaveChanges();
                    return RedirectToAction("adminview1");
                }
                else if (tablevalue == "mouse")
                {
                    // The "mouse" value adds to the set named dc.mice.
                    mouse b = new mouse();
                    b.catagory = Request["catagory"];
                    b.company = Request["company"];
                    b.description = Request["description"];
                    b.price = float.Parse(Request["price"]);
                    b.pic = "~/images/" + pic;
                    b.model = Request["model"];
                    dc.mice.Add(b);
                    dc.SaveChanges();
                    return RedirectToAction("adminview1");
                }
                else if (tablevalue == "lcd")
                {
                    // The "lcd" value adds to dc.lcds.
                    lcd b = new lcd();
                    b.catagory = Request["catagory"];
                    b.company = Request["company"];
                    b.description = Request["description"];
                    b.price = float.Parse(Request["price"]);
                    b.pic = "~/images/" + pic;
                    b.model = Request["model"];
                    dc.lcds.Add(b);
                    dc.SaveChanges();
                    return RedirectToAction("adminview1");
                }
                else if (tablevalue == "keyboard")
                {
                    // The "keyboard" value adds to dc.keyboards.
                    keyboard b = new keyboard();
                    b.catagory = Request["catagory"];
                    b.company = Request["company"];
                    b.description = Request["description"];
                    b.price = float.Parse(Request["price"]);
                    b.pic = "~/images/" + pic;
                    b.model = Request["model"];
                    dc.keyboards.Add(b);
                    dc.SaveChanges();
                    return RedirectToAction("adminview1");
                }
                else if (tablevalue == "woofer")
                {
                    // The "woofer" value adds to dc.woofers. After this, woofercart can remove the
                    // new row by its Id.
                    woofer b = new woofer();
                    b.catagory = Request["catagory"];
                    b.company = Request["company"];
                    b.description = Request["description"];
                    b.price = float.Parse(Request["price"]);
                    b.pic = "~/images/" + pic;
                    b.model = Request["model"];
                    dc.woofers.Add(b);
                    dc.SaveChanges();
                    return RedirectToAction("adminview1");
                }
                else if (tablevalue == "usb")
                {
                    // The "usb" value adds to dc.usbs. It is the last recognised value, and any
                    // other value falls out of the if chain to the redirect below.
                    usb b = new usb();
                    b.catagory = Request["catagory"];
                    b.company = Request["company"];
                    b.description = Request["description"];
                    b.price = float.Parse(Request["price"]);
                    b.pic = "~/images/" + pic;
                    b.model = Request["model"];
                    dc.usbs.Add(b);
                    dc.SaveChanges();
                    return RedirectToAction("adminview1");
                }
                  
                   
                
            }
            // Reached when no file was sent, when the name is not a picture, or when tablename
            // matched none of the twelve branches. In the last case the picture has already been
            // saved.
            return RedirectToAction("adminview1");
        }

        /// <summary>
        /// Accepts the same twelve category keys and builds the same grid as catagory, but every
        /// card gets a red DELETE button calling the same f1 to f12 numbers. No session check is
        /// made, so the output does not depend on login state. Each *cart delete method returns
        /// this same markup for its table.
        /// </summary>
        public string catagory1()
        {
            // A missing or unrecognised cat returns "NOt Found", the same as in catagory.
            String catname = Request["cat"] + "cart";
            if (catname == "headphonecart")
            {
                // The "headphone" key: all rows of dc.headphones, loaded in one query.
                List<headphone> h = dc.headphones.ToList();
                String start1 = null;
                int num = 0;
                start1 = "<div class ='section group'>";
                foreach (var row in h)
                {
                    start1 += "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(row.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(row.company + " " + row.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + row.price + "</span></p></div>";
                        // The button carries the row Id, the same kind of key that headphonecart
                        // parses from "textname" and removes. The inline background colour is what
                        // marks these buttons apart from catagory's cart buttons.
                        start1 +="<div class='add-cart'><h4><button onclick = 'return f1(this.value)' value='"+row.Id+"' style='background-color:#CD1F25;'><a href='#' >DELETE</a></button></h4></div><div class='clear'></div>";
                  
                     
                    start1 += "</div>";
                    num++;
                    if (num % 4 == 0)
                    {
                        start1 += "</div><div class = 'section group'>";
                    }
                    else
                    {
                        start1 += "</div>";
                    }
                }
                start1 += "</div>";
                return start1;
            }
            else if (catname == "woofercart")
            {
                // Woofer cards in this list use f2. woofercart's rebuilt list uses the same
                // number.
                List<woofer> h = dc.woofers.ToList();
                String start1 = null;
                int num = 0;
                start1 = "<div class ='section group'>";
                foreach (var row in h)
                {
                    start1 += "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(row.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(row.company + " " + row.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + row.price + "</span></p></div>";
                    
                        start1 += "<div class='add-cart'><h4><button onclick = 'return f2(this.value)' value='" + row.Id + "' style='background-color:#CD1F25;';><a href='#' >DELETE</a></button></h4></h4></div><div class='clear'></div>";
                   
                    start1 += "</div>";
                    num++;
                    if (num % 4 == 0)
                    {
                        start1 += "</div><div class = 'section group'>";
                    }
                    else
                    {
                        start1 += "</div>";
                    }
                }
                start1 += "</div>";
                return start1;
            }
            else if (catname == "usbcart")
            {
                // The "usb" key lists dc.usbs with f3 DELETE buttons, matching what usbcart
                // returns after a removal.
                List<usb> h = dc.usbs.ToList();
                String start1 = null;
                int num = 0;
                start1 = "<div class ='section group'>";
                foreach (var row in h)
                {
                    start1 += "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(row.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(row.company + " " + row.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + row.price + "</span></p></div>";
                    
                   start1 +="<div class='add-cart'><h4><button onclick = 'return f3(this.value)' value='" + row.Id + "' style='background-color:#CD1F25;'><a href='#' >DELETE</a></button></h4></div><div class='clear'></div>";
                   
                    start1 += "</div>";
                    num++;
                    if (num % 4 == 0)
                    {
                        start1 += "</div><div class = 'section group'>";
                    }
                    else
                    {
                        start1 += "</div>";
                    }
                }
                start1 += "</div>";
                return start1;
            }
            else if (catname == "tabletcart")
            {
                // The "tablet" key lists dc.tablets with f4 buttons.
                List<tablet> h = dc.tablets.ToList();
                String start1 = null;
                int num = 0;
                start1 = "<div class ='section group'>";
                foreach (var row in h)
                {
                    start1 += "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(row.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(row.company + " " + row.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + row.price + "</span></p></div>";
                   
                        start1 += "<div class='add-cart'><h4><button onclick = 'return f4(this.value)' value='" + row.Id + "'; style='background-color:#CD1F25;'><a href='#' >DELETE</a></button></h4></div><div class='clear'></div>";
                  
                    start1 += "</div>";
                    num++;
                    if (num % 4 == 0)
                    {
                        start1 += "</div><div class = 'section group'>";
                    }
                    else
                    {
                        start1 += "</div>";
                    }
                }
                start1 += "</div>";
                return start1;
            }
            else if (catname == "speakerscart")
            {
                // The "speakers" key lists dc.speakers with f5 buttons.
                List<speaker> h = dc.speakers.ToList();
                String start1 = null;
                int num = 0;
                start1 = "<div class ='section group'>";
                foreach (var row in h)
                {
                    start1 += "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(row.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(row.company + " " + row.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + row.price + "</span></p></div>";
                   
                        start1 += "<div class='add-cart'><h4><button onclick = 'return f5(this.value)' value='" + row.Id + "'; style='background-color:#CD1F25;'><a href='#' >DELETE</a></button></h4></div><div class='clear'></div>";
                    
                    start1 += "</div>";
                    num++;
                    if (num % 4 == 0)
                    {
                        start1 += "</div><div class = 'section group'>";
                    }
                    else
                    {
                        start1 += "</div>";
                    }
                }
                start1 += "</div>";
                return start1;
            }
            else if (catname == "printerscart")
            {
                // The "printers" key lists dc.printers with f6 buttons.
                List<printer> h = dc.printers.ToList();
                String start1 = null;
                int num = 0;
                start1 = "<div class ='section group'>";
                foreach (var row in h)
                {
                    start1 += "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(row.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(row.company + " " + row.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + row.price + "</span></p></div>";
                   
                        start1 += "<div class='add-cart'><h4><button onclick = 'return f6(this.value)' value='" + row.Id + "'; style='background-color:#CD1F25;'><a href='#' >DELETE</a></button></h4></div><div class='clear'></div>";
                   
                    start1 += "</div>";
                    num++;
                    if (num % 4 == 0)
                    {
                        start1 += "</div><div class = 'section group'>";
                    }
                    else
                    {
                        start1 += "</div>";
                    }
                }
                start1 += "</div>";
                return start1;
            }
            else if (catname == "mousecart")
            {
                // The "mouse" key lists dc.mice with f7 buttons.
                List<mouse> h = dc.mice.ToList();
                String start1 = null;
                int num = 0;
                start1 = "<div class ='section group'>";
                foreach (var row in h)
                {
                    start1 += "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(row.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(row.company + " " + row.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + row.price + "</span></p></div>";
                    
                        start1 += "<div class='add-cart'><h4><button onclick = 'return f7(this.value)' value='" + row.Id + "'; style='background-color:#CD1F25;'><a href='#' >DELETE</a></button></h4></div><div class='clear'></div>";
                   
                    start1 += "</div>";
                    num++;
                    if (num % 4 == 0)
                    {
                        start1 += "</div><div class = 'section group'>";
                    }
                    else
                    {
                        start1 += "</div>";
                    }
                }
                start1 += "</div>";
                return start1;
            }
            else if (catname == "lcdcart")
            {
                // The "lcd" key lists dc.lcds with f8 buttons.
                List<lcd> h = dc.lcds.ToList();
                String start1 = null;
                int num = 0;
                start1 = "<div class ='section group'>";
                foreach (var row in h)
                {
                    start1 += "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(row.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(row.company + " " + row.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + row.price + "</span></p></div>";
                  
                        start1 += "<div class='add-cart'><h4><button onclick = 'return f8(this.value)' value='" + row.Id + "';style='background-color:#CD1F25;'><a href='#' >DELETE</a></button></h4></div><div class='clear'></div>";
                   
                    start1 += "</div>";
                    num++;
                    if (num % 4 == 0)
                    {
                        start1 += "</div><div class = 'section group'>";
                    }
                    else
                    {
                        start1 += "</div>";
                    }
                }
                start1 += "</div>";
                return start1;
            }
            else if (catname == "laptopscart")
            {
                // The "laptops" key lists dc.Laptops with f9 buttons.
                List<Laptop> h = dc.Laptops.ToList();
                String start1 = null;
                int num = 0;
                start1 = "<div class ='section group'>";
                foreach (var row in h)
                {
                    start1 += "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(row.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(row.company + " " + row.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + row.price + "</span></p></div>";
                  
                        start1 += "<div class='add-cart'><h4><button onclick = 'return f9(this.value)'; value='" + row.Id + "'style='background-color:#CD1F25;'><a href='#' >DELETE</a></button></h4></div><div class='clear'></div>";
                   
                    start1 += "</div>";
                    num++;
                    if (num % 4 == 0)
                    {
                        start1 += "</div><div class = 'section group'>";
                    }
                    else
                    {
                        start1 += "</div>";
                    }
                }
                start1 += "</div>";
                return start1;
            }
            else if (catname == "keyboardcart")
            {
                // The "keyboard" key lists dc.keyboards with f10 buttons.
                List<keyboard> h = dc.keyboards.ToList();
                String start1 = null;
                int num = 0;
                start1 = "<div class ='section group'>";
                foreach (var row in h)
                {
                    start1 += "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(row.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(row.company + " " + row.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + row.price + "</span></p></div>";
                  
                        start1 += "<div class='add-cart'><h4><button onclick = 'return f10(this.value)' value='" + row.Id + "'style='background-color:#CD1F25;';><a href='#' >DELETE</a></button></h4></div><div class='clear'></div>";
                   
                    start1 += "</div>";
                    num++;
                    if (num % 4 == 0)
                    {
                        start1 += "</div><div class = 'section group'>";
                    }
                    else
                    {
                        start1 += "</div>";
                    }
                }
                start1 += "</div>";
                return start1;
            }
            else if (catname == "hardwarecart")
            {
                // The "hardware" key lists dc.hardwares with f11 buttons.
                List<hardware> h = dc.hardwares.ToList();
                String start1 = null;
                int num = 0;
                start1 = "<div class ='section group'>";
                foreach (var row in h)
                {
                    start1 += "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(row.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(row.company + " " + row.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + row.price + "</span></p></div>";
                    
                        start1 += "<div class='add-cart'><h4><button onclick = 'return f11(this.value)' value='" + row.Id + "';style='background-color:#CD1F25;'><a href='#' >DELETE</a></button></h4></div><div class='clear'></div>";
                   
                    start1 += "</div>";
                    num++;
                    if (num % 4 == 0)
                    {
                        start1 += "</div><div class = 'section group'>";
                    }
                    else
                    {
                        start1 += "</div>";
                    }
                }
                start1 += "</div>";
                return start1;
            }
            else if (catname == "bluetoothcart")
            {
                // The "bluetooth" key lists dc.blueteeth with f12 buttons. The grid and row-break
                // logic here are the same as in every other branch.
                List<bluetooth> h = dc.blueteeth.ToList();
                String start1 = null;
                int num = 0;
                start1 = "<div class ='section group'>";
                foreach (var row in h)
                {
                    start1 += "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(row.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(row.company + " " + row.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + row.price + "</span></p></div>";
                  
                        start1 += "<div class='add-cart'><h4><button onclick = 'return f12(this.value);' value='" + row.Id + "' style='background-color:#CD1F25;'><a href='#' >DELETE</a></button></h4></div><div class='clear'></div>";
                   
                    start1 += "</div>";
                    num++;
                    if (num % 4 == 0)
                    {
                        start1 += "</div><div class = 'section group'>";
                    }
                    else
                    {
                        start1 += "</div>";
                    }
                }
                start1 += "</div>";
                return start1;
            }
            else { return "NOt Found"; }


        }
        /// <summary>
        /// Deletes one woofer by the Id posted in "textname". It then returns the regenerated
        /// DELETE grid of the woofers that remain, in the same markup catagory1 builds for
        /// "woofer". Any exception before SaveChanges leaves the table unchanged.
        /// </summary>
        [AdminOnly]
        public String woofercart()
        {
            // Int32.Parse throws ArgumentNullException when "textname" is absent and
            // FormatException for non-numeric text. In either case nothing is removed.
            int num = Int32.Parse(Request["textname"]);
            // First throws InvalidOperationException when no woofer has this Id, for example one
            // already removed. That also happens before any delete.
            woofer h = dc.woofers.First(i => i.Id == num);
            // Remove only marks the tracked entity as deleted. The row disappears from the
            // database when SaveChanges runs on the next line.
            dc.woofers.Remove(h);
            dc.SaveChanges();
            String start1 = null;
            int num1 = 0;
             start1 = "<div class ='section group'>";
            // This query runs after SaveChanges, so the deleted woofer is absent from the list.
            // With 5 woofers left, cards 1 to 4 precede the second group's opening tag and card 5
            // follows it.
            List<woofer> h1 = dc.woofers.ToList();
            foreach (var row in h1)
            {
               
                start1 += "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(row.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(row.company + " " + row.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + row.price + "</span></p></div>";
                    
                        // Each remaining woofer gets an f2 DELETE button carrying its own Id, so
                        // the returned grid can be used for the next deletion.
                        start1 += "<div class='add-cart'><h4><button onclick = 'return f2(this.value)' value='" + row.Id + "';style='background-color:#CD1F25;'><a href='#' >DELETE</a></button></h4></div><div class='clear'></div>";
                   
                    start1 += "</div>";
                num1++;
                if (num1 % 4 == 0)
                {
                    start1 += "</div><div class = 'section group'>";
                }
                else
                {
                    start1 += "</div>";
                }
            }
                // Closes the final group. When no woofers remain, the result is just the opening
                // and closing group tags.
                start1 += "</div>";
                return start1;
           

        }
        /// <summary>
        /// Follows the same parse, find, remove, save and rebuild sequence as woofercart, for
        /// dc.usbs with f3 buttons.
        /// </summary>
        [AdminOnly]
        public String usbcart()
        {
            // A missing or non-numeric "textname" throws here, before the table is touched.
            int num = Int32.Parse(Request["textname"]);
            usb h = dc.usbs.First(i => i.Id == num);
            dc.usbs.Remove(h);
            dc.SaveChanges();
            String start1 = null;
            int num1 = 0;
            start1 = "<div class ='section group'>";
            // The rebuilt list excludes the removed usb because it is read after SaveChanges.
            List<usb> h1 = dc.usbs.ToList();
            foreach (var row in h1)
            {


                start1 += "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(row.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(row.company + " " + row.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + row.price + "</span></p></div>";

                start1 += "<div class='add-cart'><h4><button onclick = 'return f3(this.value)' value='" + row.Id + "';style='background-color:#CD1F25;'><a href='#' >DELETE</a></button></h4></div><div class='clear'></div>";

                start1 += "</div>";
                num1++;
                if (num1 % 4 == 0)
                {
                    start1 += "</div><div class = 'section group'>";
                }
                else
                {
                    start1 += "</div>";
                }
            }
            start1 += "</div>";
            return start1;
        }
        /// <summary>
        /// Deletes one tablet by Id and returns the remaining tablets as a DELETE grid with f4
        /// buttons.
        /// </summary>
        [AdminOnly]
        public String tabletcart()
        {
            int num = Int32.Parse(Request["textname"]);
            // No tablet with this Id makes First throw, so nothing is removed.
            tablet h = dc.tablets.First(i => i.Id == num);
            dc.tablets.Remove(h);
            dc.SaveChanges();
            String start1 = null;
            int num1 = 0;
            start1 = "<div class ='section group'>";
            List<tablet> h1 = dc.tablets.ToList();
            foreach (var row in h1)
            {

                start1 += "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(row.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(row.company + " " + row.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + row.price + "</span></p></div>";

                start1 += "<div class='add-cart'><h4><button onclick = 'return f4(this.value)' value='" + row.Id + "';style='background-color:#CD1F25;'><a href='#' >DELETE</a></button></h4></div><div class='clear'></div>";

                start1 += "</div>";
                num1++;
                if (num1 % 4 == 0)
                {
                    start1 += "</div><div class = 'section group'>";
                }
                else
                {
                    start1 += "</div>";
                }
            }
            start1 += "</div>";
            return start1;
        }
        /// <summary>
        /// Deletes one speaker by Id and returns the remaining speakers as a grid with f5 buttons.
        /// </summary>
        [AdminOnly]
        public String speakerscart()
        {
            int num = Int32.Parse(Request["textname"]);
            speaker h = dc.speakers.First(i => i.Id == num);
            dc.speakers.Remove(h);
            // The delete is written here, so the list read just below already reflects it.
            dc.SaveChanges();
            String start1 = null;
            int num1 = 0;
            start1 = "<div class ='section group'>";
            List<speaker> h1 = dc.speakers.ToList();
            foreach (var row in h1)
            {


                start1 += "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(row.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(row.company + " " + row.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + row.price + "</span></p></div>";

                start1 += "<div class='add-cart'><h4><button onclick = 'return f5(this.value)' value='" + row.Id + "';style='background-color:#CD1F25;'><a href='#' >DELETE</a></button></h4></div><div class='clear'></div>";

                start1 += "</div>";
                num1++;
                if (num1 % 4 == 0)
                {
                    start1 += "</div><div class = 'section group'>";
                }
                else
                {
                    start1 += "</div>";
                }
            }
            start1 += "</div>";
            return start1;
        }
        /// <summary>
        /// Deletes one printer by Id and returns the remaining printers as a grid with f6 buttons.
        /// </summary>
        [AdminOnly]
        public String printerscart()
        {
            int num = Int32.Parse(Request["textname"]);
            // An unknown Id throws from First before Remove is reached.
            printer h = dc.printers.First(i => i.Id == num);
            dc.printers.Remove(h);
            dc.SaveChanges();
            String start1 = null;
            int num1 = 0;
            start1 = "<div class ='section group'>";
            List<printer> h1 = dc.printers.ToList();
            foreach (var row in h1)
            {

                start1 += "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(row.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(row.company + " " + row.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + row.price + "</span></p></div>";

                start1 += "<div class='add-cart'><h4><button onclick = 'return f6(this.value)' value='" + row.Id + "';style='background-color:#CD1F25;'><a href='#' >DELETE</a></button></h4></div><div class='clear'></div>";

                start1 += "</div>";
                num1++;
                if (num1 % 4 == 0)
                {
                    start1 += "</div><div class = 'section group'>";
                }
                else
                {
                    start1 += "</div>";
                }
            }
            start1 += "</div>";
            return start1;
        }
        /// <summary>
        /// Deletes one row from the set named dc.mice by Id and returns the remainder as a grid
        /// with f7 buttons.
        /// </summary>
        [AdminOnly]
        public String mousecart()
        {
            int num = Int32.Parse(Request["textname"]);
            mouse h = dc.mice.First(i => i.Id == num);
            dc.mice.Remove(h);
            dc.SaveChanges();
            String start1 = null;
            int num1 = 0;
            start1 = "<div class ='section group'>";
            // The count here restarts at zero, so the row breaks fall after every fourth remaining
            // mouse, not at their old positions.
            List<mouse> h1 = dc.mice.ToList();
            foreach (var row in h1)
            {

                start1 += "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(row.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(row.company + " " + row.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + row.price + "</span></p></div>";

                start1 += "<div class='add-cart'><h4><button onclick = 'return f7(this.value)' value='" + row.Id + "';style='background-color:#CD1F25;'><a href='#' >DELETE</a></button></h4></div><div class='clear'></div>";

                start1 += "</div>";
                num1++;
                if (num1 % 4 == 0)
                {
                    start1 += "</div><div class = 'section group'>";
                }
                else
                {
                    start1 += "</div>";
                }
            }
            start1 += "</div>";
            return start1;
        }
        /// <summary>
        /// Deletes one lcd by Id and returns the remaining lcds as a grid with f8 buttons.
        /// </summary>
        [AdminOnly]
        public String lcdcart()
        {
            int num = Int32.Parse(Request["textname"]);
            lcd h = dc.lcds.First(i => i.Id == num);
            dc.lcds.Remove(h);
            // Remove and SaveChanges run against the same context that loaded the entity, which is
            // required for the tracked delete to reach the database.
            dc.SaveChanges();
            String start1 = null;
            int num1 = 0;
            start1 = "<div class ='section group'>";
            List<lcd> h1 = dc.lcds.ToList();
            foreach (var row in h1)
            {

                start1 += "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(row.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(row.company + " " + row.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + row.price + "</span></p></div>";

                start1 += "<div class='add-cart'><h4><button onclick = 'return f8(this.value)' value='" + row.Id + "';style='background-color:#CD1F25;'><a href='#' >DELETE</a></button></h4></div><div class='clear'></div>";

                start1 += "</div>";
                num1++;
                if (num1 % 4 == 0)
                {
                    start1 += "</div><div class = 'section group'>";
                }
                else
                {
                    start1 += "</div>";
                }
            }
            start1 += "</div>";
            return start1;
        }
        /// <summary>
        /// Deletes one Laptop by Id and returns the remaining laptops as a grid with f9 buttons.
        /// </summary>
        [AdminOnly]
        public String laptopscart()
        {
            int num = Int32.Parse(Request["textname"]);
            // First throws when the Id matches no Laptop.
            Laptop h = dc.Laptops.First(i => i.Id == num);
            dc.Laptops.Remove(h);
            dc.SaveChanges();
            String start1 = null;
            int num1 = 0;
            start1 = "<div class ='section group'>";
            List<Laptop> h1 = dc.Laptops.ToList();
            foreach (var row in h1)
            {

                start1 += "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(row.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(row.company + " " + row.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + row.price + "</span></p></div>";

                start1 += "<div class='add-cart'><h4><button onclick = 'return f9(this.value)' value='" + row.Id + "';style='background-color:#CD1F25;'><a href='#' >DELETE</a></button></h4></div><div class='clear'></div>";

                start1 += "</div>";
                num1++;
                if (num1 % 4 == 0)
                {
                    start1 += "</div><div class = 'section group'>";
                }
                else
                {
                    start1 += "</div>";
                }
            }
            start1 += "</div>";
            return start1;
        }
        /// <summary>
        /// Deletes one keyboard by Id and returns the remaining keyboards as a grid with f10
        /// buttons.
        /// </summary>
        [AdminOnly]
        public String keyboardcart()
        {
            int num = Int32.Parse(Request["textname"]);
            keyboard h = dc.keyboards.First(i => i.Id == num);
            dc.keyboards.Remove(h);
            dc.SaveChanges();
            String start1 = null;
            int num1 = 0;
            start1 = "<div class ='section group'>";
            // Reads the table again after the save, so the returned grid shows the state now in
            // the database.
            List<keyboard> h1 = dc.keyboards.ToList();
            foreach (var row in h1)
            {

                start1 += "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(row.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(row.company + " " + row.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + row.price + "</span></p></div>";

                start1 += "<div class='add-cart'><h4><button onclick = 'return f10(this.value)' value='" + row.Id + "';style='background-color:#CD1F25;'><a href='#' >DELETE</a></button></h4></div><div class='clear'></div>";

                start1 += "</div>";
                num1++;
                if (num1 % 4 == 0)
                {
                    start1 += "</div><div class = 'section group'>";
                }
                else
                {
                    start1 += "</div>";
                }
            }
            start1 += "</div>";
            return start1;
        }
        /// <summary>
        /// Deletes one headphone by Id and returns the remaining headphones as a grid with f1
        /// buttons, the same markup catagory1 builds for "headphone".
        /// </summary>
        [AdminOnly]
        public String headphonecart()
        {
            int num = Int32.Parse(Request["textname"]);
            // A headphone that update has just opened for editing can be removed here too, and
            // update1 would then fail in First.
            headphone h = dc.headphones.First(i => i.Id == num);
            dc.headphones.Remove(h);
            dc.SaveChanges();
            String start1 = null;
            int num1 = 0;
            start1 = "<div class ='section group'>";
            List<headphone> h1 = dc.headphones.ToList();
            foreach (var row in h1)
            {

                start1 += "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(row.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(row.company + " " + row.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + row.price + "</span></p></div>";

                start1 += "<div class='add-cart'><h4><button onclick = 'return f1(this.value)' value='" + row.Id + "';style='background-color:#CD1F25;'><a href='#' >DELETE</a></button></h4></div><div class='clear'></div>";

                start1 += "</div>";
                num1++;
                if (num1 % 4 == 0)
                {
                    start1 += "</div><div class = 'section group'>";
                }
                else
                {
                    start1 += "</div>";
                }
            }
            start1 += "</div>";
            return start1;
        }
        /// <summary>
        /// Deletes one hardware row by Id and returns the remaining rows as a grid with f11
        /// buttons.
        /// </summary>
        [AdminOnly]
        public String hardwarecart()
        {
            int num = Int32.Parse(Request["textname"]);
            hardware h = dc.hardwares.First(i => i.Id == num);
            dc.hardwares.Remove(h);
            // Nothing is deleted if this save fails, and the exception propagates before any
            // markup is built.
            dc.SaveChanges();
            String start1 = null;
            int num1 = 0;
            start1 = "<div class ='section group'>";
            List<hardware> h1 = dc.hardwares.ToList();
            foreach (var row in h1)
            {

                start1 += "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(row.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(row.company + " " + row.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + row.price + "</span></p></div>";

                start1 += "<div class='add-cart'><h4><button onclick = 'return f11(this.value)' value='" + row.Id + "';style='background-color:#CD1F25;'><a href='#' >DELETE</a></button></h4></div><div class='clear'></div>";

                start1 += "</div>";
                num1++;
                if (num1 % 4 == 0)
                {
                    start1 += "</div><div class = 'section group'>";
                }
                else
                {
                    start1 += "</div>";
                }
            }
            start1 += "</div>";
            return start1;
        }
        /// <summary>
        /// Deletes one row from the set named dc.blueteeth by Id and returns the remainder as a
        /// grid with f12 buttons.
        /// </summary>
        [AdminOnly]
        public String bluetoothcart()
        {
            int num = Int32.Parse(Request["textname"]);
            bluetooth h = dc.blueteeth.First(i => i.Id == num);
            dc.blueteeth.Remove(h);
            dc.SaveChanges();
            String start1 = null;
            int num1 = 0;
            start1 = "<div class ='section group'>";
            // The remaining bluetooth rows are listed after the delete has been saved.
            List<bluetooth> h1 = dc.blueteeth.ToList();
            foreach (var row in h1)
            {

                start1 += "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(row.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(row.company + " " + row.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + row.price + "</span></p></div>";

                start1 += "<div class='add-cart'><h4><button onclick = 'return f12(this.value)' value='" + row.Id + "';style='background-color:#CD1F25;'><a href='#' >DELETE</a></button></h4></div><div class='clear'></div>";

                start1 += "</div>";
                num1++;
                if (num1 % 4 == 0)
                {
                    start1 += "</div><div class = 'section group'>";
                }
                else
                {
                    start1 += "</div>";
                }
            }
            start1 += "</div>";
            return start1;
        }
        /// <summary>
        /// Opens the edit view for one headphone when "textname" has the form "id,table", e.g.
        /// "7,headphone" gives Id 7. Any other table name redirects to adminview1. On the headphone
        /// path it leaves the table name in session, which update1 reads.
        /// </summary>
        public ActionResult update()
        {
           
            // Null when "textname" is absent, in which case Split on the next line throws
            // NullReferenceException.
            String name = Request["textname"];
            // A value with no comma gives a one-element array, so names[1] throws
            // IndexOutOfRangeException. Anything after a second comma is ignored.
            String[] names = name.Split(',');
            // The comparison is exact and case-sensitive, so "Headphone" takes the redirect
            // branch.
            if (names[1] == "headphone")
            {
                // Written before the Id is parsed, so this key is set even if parsing or the
                // lookup below fails. update1 branches on this value.
                Session["tablename"] = names[1];
                // Int32.Parse accepts surrounding whitespace but throws on other text, e.g. " 7"
                // parses while "7a" does not.
                int num=Int32.Parse(names[0]);
                // First throws when no headphone has this Id.
                headphone head = dc.headphones.First(c => c.Id == num);
                // Passes the loaded entity itself as the model of the update view.
                return View(head);
            }
            else
            {
                // Every table other than headphone has no edit path and returns to the dashboard.
                return RedirectToAction("../adminn/adminview1");
            }
           
        }
        /// <summary>
        /// Applies an edit to the headphone whose Id the model binder filled from the post. Only
        /// catagory, price and description change, and their values are read from Request rather
        /// than from the bound object.
        /// </summary>
        [AdminOnly]
        public ActionResult update1(headphone h)
        {
            // Session["tablename"] is null unless update ran earlier in this session, and ToString
            // on null throws NullReferenceException.
            String name = Session["tablename"].ToString();
            if (name == "headphone")
            {
                 // Only h.Id is used from the bound model. The row is reloaded and tracked by the
                 // context, and a missing row makes First throw.
                 headphone p = dc.headphones.First(b => b.Id == h.Id);
                // The entity's catagory field takes the value of the "productname" form field.
                p.catagory = Request["productname"];
                  // float.Parse throws on a missing or non-numeric price before SaveChanges, so
                  // the database row stays unchanged, even though catagory has already been set on
                  // the tracked entity.
                  p.price = float.Parse(Request["price"]);
                    p.description = Request["description"];
                    // The context tracks p, so SaveChanges writes the three assigned properties
                    // back to the database.
                    dc.SaveChanges();
                    return RedirectToAction("../adminn/adminview1");
            }
            else
            {
                // Reached when the session names any table other than headphone.
                return RedirectToAction("../adminn/Index");
            }
        }

        /// <summary>
        /// Disposes the shared context together with the controller. MVC disposes a controller when
        /// it releases it after the request, which also closes the context's connection resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                dc.Dispose();
            base.Dispose(disposing);
        }
    }
}
