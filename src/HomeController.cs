/*
 * Runs a small storefront from one database context. Page actions hand entity lists to views,
 * while string-returning actions build HTML fragments of product and cart cards for the browser to
 * insert into a page. Listings come from twelve per-category tables and a general product table,
 * each row carrying company, model, price and a picture path. The add-to-cart actions copy a
 * chosen row into the Cart table under the user name that login stores in Session["username"] and
 * logout discards. The order actions mail posted form fields, one of them with the cart contents
 * as well, and two of them then clear that user's cart only after the send has returned.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using DRARORIA.Models;
using System.Net;
using System.Net.Http;
using System.Net.Mail;
namespace DRARORIA.Controllers
{
    public class HomeController : Controller
    {
        
       /// <summary>
       /// The one context shared by every action of this controller instance. Rows added or removed
       /// through it reach the database only when SaveChanges runs, and the Dispose override at the
       /// end of the class releases it together with the controller.
       /// </summary>
       DraroriaEntities4 dc = new DraroriaEntities4();
         /// <summary>
         /// Home page. ToList runs the query here, so the view receives a filled list of every
         /// product row.
         /// </summary>
         public ActionResult Index()
         {
             return View(dc.products.ToList());
         }
         /// <summary>
         /// Stores one feedback row from the posted uname and comment fields, then redirects to
         /// about. That view lists every feedback row, so a new comment shows up there right after
         /// it is saved.
         /// </summary>
         public ActionResult savecomment()
         {
             string name = Request["uname"];

             string com = Request["comment"];
             // Both fields must be non-null and non-empty. If either is missing, nothing is saved
             // but the redirect still happens, so a blank submission just reloads the feedback
             // page. Text made only of spaces passes this test.
             if (name != "" && name != null && com != null && com!="")
             {
                 feedback fb = new feedback();
                 fb.name = name;
                 fb.comment = com;
                 dc.feedbacks.Add(fb);
                 dc.SaveChanges();

             }
             return RedirectToAction("about");
         }
         /// <summary>
         /// Returns the card grid for one category as an HTML string. The branch is chosen by
         /// appending "cart" to the cat request field: cat=headphone gives "headphonecart" and
         /// cat=laptops gives "laptopscart". The key must therefore match a branch exactly,
         /// including the plural in speakers, printers and laptops. A missing cat yields plain
         /// "cart", which matches no branch.
         /// </summary>
         public string catagory()
         {
             string t = Request["cat"]+"cart";
             if (t == "headphonecart")
             {
                 // Headphone branch. Every branch below has this same shape and differs only in
                 // the table it reads and the script function number its buttons call.
                 List<headphone> p = dc.headphones.ToList();
                 string txt = null;
                 // Counts the cards emitted so far. The row break after each card depends on this
                 // count.
                 int check=0;
                 // Opens the first row. The closing tag appended after the loop closes whichever
                 // row is open at the end.
                 txt = "<div class ='section group'>";
                 foreach (var l in p)
                 {
                         // Each card opens a grid div and a price-details div, and here closes
                         // only the inner price-number div. The two outer divs are closed after
                         // the cart section. The picture path and the company-plus-model heading
                         // are HTML-encoded before insertion, and Url.Content turns the stored
                         // "~/images/..." path into a URL relative to the application root.
                         txt += "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(l.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(l.company + " " + l.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>Quantity</span></p><p><span class='rupees'>$" + l.price + "</span></p></div>";
                         // A non-null session name exists only after a successful login in this
                         // session. Only then does the card get a quantity box and an add button.
                         if (Session["username"] != null)
                         {
                             // The text box takes the product Id as its element id, and the button
                             // carries the same Id as its value, so script given the button value
                             // can locate the matching box. Headphones use f1 here and again in
                             // headphonecart, so the grid returned after an add is wired the same
                             // way.
                             txt = txt + "<br><div class='add-cart'><input type = 'text' id='" + l.Id + "' /><h4><button onclick = 'return f1(this.value)' value='" + l.Id + "'; style='background-color:#CD1F25;'><a href='#' >Add to Cart</a></button></h4></div><div class='clear'></div>";
                         }
                         else
                         {
                             // Visitors without a session see a relative link to the login action
                             // instead of the quantity box.
                             txt += "<div class='add-cart'><h4><a href='Home/login'>Login to buy</a></h4></div><div class='clear'></div>";
                         }
                        
                         // Closes the card's price-details div.
                         txt += "</div>";
                         check++;
                         // After every fourth card, the card's grid div is closed and a new
                         // section group row is opened. With five headphones, cards 1 to 4 fill
                         // the first row, check reaches 4 and a second row opens, card 5 goes
                         // there, and the closing tag after the loop ends it. With exactly four
                         // cards, the second row is opened and closed empty.
                         if (check % 4 == 0)
                         {
                             txt += "</div><div class = 'section group'>";
                         }
                         else
                         {
                             // Any other card only closes its own grid div, so the next card stays
                             // in the same row.
                             txt += "</div>";
                         }
                 }
                 txt += "</div>";
                 return txt;
             }
             else if (t == "woofercart")
             {
                 // Woofer branch. Its buttons call f2, matching the grid that woofercart sends
                 // back after an add.
                 List<woofer> p = dc.woofers.ToList();
                 string txt = "";
                 int check = 0;
                 txt = "<div class ='section group'>";
                 foreach (var l in p)
                 {
                         txt = txt + "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(l.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(l.company + " " + l.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>Quantity</span></p><p><span class='rupees'>$" + l.price + "</span></p></div>";
                         if (Session["username"] != null)
                         {
                             txt = txt + "<br><div class='add-cart'><input type = 'text' id='" + l.Id + "' /><h4><button onclick = 'return f2(this.value)' value='" + l.Id + "';style='background-color:#CD1F25;'><a href='#' >Add to Cart</a></button></h4></h4></div><div class='clear'></div>";
                         }
                         else
                         {
                             txt += "<div class='add-cart'><h4><a href='Home/login'>Login to buy</a></h4></div><div class='clear'></div>";
                         }
                         txt += "</div>";
                         check++;
                         if (check % 4 == 0)
                         {
                             txt += "</div><div class = 'section group'>";
                         }
                         else
                         {
                             txt += "</div>";
                         }
                 }
                 txt += "</div>";
                 return txt;
             }
             else if (t == "usbcart")
             {
                 // USB branch. It uses f3, and usbcart rebuilds the same grid.
                 List<usb> p = dc.usbs.ToList();
                 string txt = null;
                 int check = 0;
                 txt = "<div class ='section group'>";
                 foreach (var l in p)
                 {
                         txt = txt + "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(l.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(l.company + " " + l.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>Quantity</span></p><p><span class='rupees'>$" + l.price + "</span></p></div>";
                         if (Session["username"] != null)
                         {
                             txt = txt + "<br><div class='add-cart'><input type = 'text' id='" + l.Id + "' /><h4><button onclick = 'return f3(this.value)' value='" + l.Id + "';style='background-color:#CD1F25;'><a href='#' >Add to Cart</a></button></h4></div><div class='clear'></div>";
                         }
                         else
                         {
                             txt += "<div class='add-cart'><h4><a href='Home/login'>Login to buy</a></h4></div><div class='clear'></div>";
                         }
                         txt += "</div>";
                         check++;
                         if (check % 4 == 0)
                         {
                             txt += "</div><div class = 'section group'>";
                         }
                         else
                         {
                             txt += "</div>";
                         }
                 }
                 txt += "</div>";
                 return txt;
             }
             else if (t == "tabletcart")
             {
                 // Tablet branch. It uses f4, mirrored by tabletcart.
                 List<tablet> p = dc.tablets.ToList();
                 string txt = null;
                 int check = 0;
                 txt = "<div class ='section group'>";
                 foreach (var l in p)
                 {
                         txt = txt + "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(l.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(l.company + " " + l.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>Quantity</span></p><p><span class='rupees'>$" + l.price + "</span></p></div>";
                         if (Session["username"] != null)
                         {
                             txt = txt + "<br><div class='add-cart'><input type = 'text' id='" + l.Id + "' /><h4><button onclick = 'return f4(this.value)' value='" + l.Id + "';style='background-color:#CD1F25;'><a href='#' >Add to Cart</a></button></h4></div><div class='clear'></div>";
                         }
                         else
                         {
                             txt += "<div class='add-cart'><h4><a href='Home/login'>Login to buy</a></h4></div><div class='clear'></div>";
                         }
                         txt += "</div>";
                         check++;
                         if (check % 4 == 0)
                         {
                             txt += "</div><div class = 'section group'>";
                         }
                         else
                         {
                             txt += "</div>";
                         }
                 }
                 txt += "</div>";
                 return txt;
             }
             else if (t == "speakerscart")
             {
                 // Speaker branch, reached with cat=speakers. Its buttons use f5, as speakerscart
                 // does.
                 List<speaker> p = dc.speakers.ToList();
                 string txt = null;
                 int check = 0;
                 txt = "<div class ='section group'>";
                 foreach (var l in p)
                 {
                         txt = txt + "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(l.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(l.company + " " + l.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>Quantity</span></p><p><span class='rupees'>$" + l.price + "</span></p></div>";
                         if (Session["username"] != null)
                         {
                             txt = txt + "<br><div class='add-cart'><input type = 'text' id='" + l.Id + "' /><h4><button onclick = 'return f5(this.value)' value='" + l.Id + "';style='background-color:#CD1F25;'><a href='#' >Add to Cart</a></button></h4></div><div class='clear'></div>";
                         }
                         else
                         {
                             txt += "<div class='add-cart'><h4><a href='Home/login'>Login to buy</a></h4></div><div class='clear'></div>";
                         }
                         txt += "</div>";
                         check++;
                         if (check % 4 == 0)
                         {
                             txt += "</div><div class = 'section group'>";
                         }
                         else
                         {
                             txt += "</div>";
                         }
                 }
                 txt += "</div>";
                 return txt;
             }
             else if (t == "printerscart")
             {
                 // Printer branch, reached with cat=printers. f6 here matches printerscart.
                 List<printer> p = dc.printers.ToList();
                 string txt = null;
                 int check = 0;
                 txt = "<div class ='section group'>";
                 foreach (var l in p)
                 {
                     txt = txt + "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(l.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(l.company + " " + l.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>Quantity</span></p><p><span class='rupees'>$" + l.price + "</span></p></div>";
                     if (Session["username"] != null)
                     {
                         txt = txt + "<br><div class='add-cart'><input type = 'text' id='" + l.Id + "' /><h4><button onclick = 'return f6(this.value)' value='" + l.Id + "';style='background-color:#CD1F25;'><a href='#' >Add to Cart</a></button></h4></div><div class='clear'></div>";
                     }
                     else
                     {
                         txt += "<div class='add-cart'><h4><a href='Home/login'>Login to buy</a></h4></div><div class='clear'></div>";
                     }
                     txt += "</div>";
                     check++;
                     if (check % 4 == 0)
                     {
                         txt += "</div><div class = 'section group'>";
                     }
                     else
                     {
                         txt += "</div>";
                     }
                 }
                 txt += "</div>";
                 return txt;
             }
             else if (t == "mousecart")
             {
                 // Mouse branch. It reads the mice set, and f7 matches mousecart.
                 List<mouse> p = dc.mice.ToList();
                 string txt = null;
                 int check = 0;
                 txt = "<div class ='section group'>";
                 foreach (var l in p)
                 {
                         txt = txt + "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(l.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(l.company + " " + l.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>Quantity</span></p><p><span class='rupees'>$" + l.price + "</span></p></div>";
                         if (Session["username"] != null)
                         {
                             txt = txt + "<br><div class='add-cart'><input type = 'text' id='" + l.Id + "' /><h4><button onclick = 'return f7(this.value)' value='" + l.Id + "';style='background-color:#CD1F25;'><a href='#' >Add to Cart</a></button></h4></div><div class='clear'></div>";
                         }
                         else
                         {
                             txt += "<div class='add-cart'><h4><a href='Home/login'>Login to buy</a></h4></div><div class='clear'></div>";
                         }
                         txt += "</div>";
                         check++;
                         if (check % 4 == 0)
                         {
                             txt += "</div><div class = 'section group'>";
                         }
                         else
                         {
                             txt += "</div>";
                         }
                 }
                 txt += "</div>";
                 return txt;
             }
             else if (t == "lcdcart")
             {
                 // LCD branch. It uses f8, mirrored by lcdcart.
                 List<lcd> p = dc.lcds.ToList();
                 string txt = null;
                 int check = 0;
                 txt = "<div class ='section group'>";
                 foreach (var l in p)
                 {
                         txt = txt + "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(l.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(l.company + " " + l.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>Quantity</span></p><p><span class='rupees'>$" + l.price + "</span></p></div>";
                         if (Session["username"] != null)
                         {
                             txt = txt + "<br><div class='add-cart'><input type = 'text' id='" + l.Id + "' /><h4><button onclick = 'return f8(this.value)' value='" + l.Id + "';style='background-color:#CD1F25;'><a href='#' >Add to Cart</a></button></h4></div><div class='clear'></div>";
                         }
                         else
                         {
                             txt += "<div class='add-cart'><h4><a href='Home/login'>Login to buy</a></h4></div><div class='clear'></div>";
                         }
                         txt += "</div>";
                         check++;
                         if (check % 4 == 0)
                         {
                             txt += "</div><div class = 'section group'>";
                         }
                         else
                         {
                             txt += "</div>";
                         }
                 }
                 txt += "</div>";
                 return txt;
             }
             else if (t == "laptopscart")
             {
                 // Laptop branch, reached with cat=laptops. f9 matches laptopscart.
                 List<Laptop> p = dc.Laptops.ToList();
                 string txt = null;
                 int check = 0;
                 txt = "<div class ='section group'>";
                 foreach (var l in p)
                 {
                         txt = txt + "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(l.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(l.company + " " + l.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>Quantity</span></p><p><span class='rupees'>$" + l.price + "</span></p></div>";
                         if (Session["username"] != null)
                         {
                             txt = txt + "<br><div class='add-cart'><input type = 'text' id='" + l.Id + "' /><h4><button onclick = 'return f9(this.value)' value='" + l.Id + "';style='background-color:#CD1F25;'><a href='#' >Add to Cart</a></button></h4></div><div class='clear'></div>";
                         }
                         else
                         {
                             txt += "<div class='add-cart'><h4><a href='Home/login'>Login to buy</a></h4></div><div class='clear'></div>";
                         }
                         txt += "</div>";
                         check++;
                         if (check % 4 == 0)
                         {
                             txt += "</div><div class = 'section group'>";
                         }
                         else
                         {
                             txt += "</div>";
                         }
                 }
                 txt += "</div>";
                 return txt;
             }
             else if (t == "keyboardcart")
             {
                 // Keyboard branch. It uses f10, as keyboardcart does.
                 List<keyboard> p = dc.keyboards.ToList();
                 string txt = null;
                 int check = 0;
                 txt = "<div class ='section group'>";
                 foreach (var l in p)
                 {
                         txt = txt + "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(l.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(l.company + " " + l.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>Quantity</span></p><p><span class='rupees'>$" + l.price + "</span></p></div>";
                         if (Session["username"] != null)
                         {
                             txt = txt + "<br><div class='add-cart'><input type = 'text' id='" + l.Id + "' /><h4><button onclick = 'return f10(this.value)' value='" + l.Id + "';style='background-color:#CD1F25;'><a href='#' >Add to Cart</a></button></h4></div><div class='clear'></div>";
                         }
                         else
                         {
                             txt += "<div class='add-cart'><h4><a href='Home/login'>Login to buy</a></h4></div><div class='clear'></div>";
                         }
                         txt += "</div>";
                         check++;
                         if (check % 4 == 0)
                         {
                             txt += "</div><div class = 'section group'>";
                         }
                         else
                         {
                             txt += "</div>";
                         }
                 }
                 txt += "</div>";
                 return txt;
             }
             else if (t == "hardwarecart")
             {
                 // Hardware branch. It uses f11, as hardwarecart does.
                 List<hardware> p = dc.hardwares.ToList();
                 string txt = null;
                 int check = 0;
                 txt = "<div class ='section group'>";
                 foreach (var l in p)
                 {
                         txt = txt + "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(l.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(l.company + " " + l.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>Quantity</span></p><p><span class='rupees'>$" + l.price + "</span></p></div>";
                         if (Session["username"] != null)
                         {
                             txt = txt + "<br><div class='add-cart'><input type = 'text' id='" + l.Id + "' /><h4><button onclick = 'return f11(this.value)' value='" + l.Id + "';style='background-color:#CD1F25;'><a href='#' >Add to Cart</a></button></h4></div><div class='clear'></div>";
                         }
                         else
                         {
                             txt += "<div class='add-cart'><h4><a href='Home/login'>Login to buy</a></h4></div><div class='clear'></div>";

                         }
                         txt += "</div>";
                         check++;
                         if (check % 4 == 0)
                         {
                             txt += "</div><div class = 'section group'>";
                         }
                         else
                         {
                             txt += "</div>";
                         }
                 }
                 txt += "</div>";
                 return txt;
             }
             else if (t == "bluetoothcart")
             {
                 // Bluetooth branch. It reads the blueteeth set, and f12 matches bluetoothcart.
                 List<bluetooth> p = dc.blueteeth.ToList();
                 string txt = null;
                 int check = 0;
                 txt = "<div class ='section group'>";
                 foreach (var l in p)
                 {
                         txt = txt + "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(l.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(l.company + " " + l.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>Quantity</span></p><p><span class='rupees'>$" + l.price + "</span></p></div>";
                         if (Session["username"] != null)
                         {
                             txt = txt + "<br><div class='add-cart'><input type = 'text' id='" + l.Id + "' /><h4><button onclick = 'return f12(this.value)' value='" + l.Id + "';style='background-color:#CD1F25;'><a href='#' >Add to Cart</a></button></h4></div><div class='clear'></div>";
                         }
                         else
                         {
                             txt += "<div class='add-cart'><h4><a href='Home/login'>Login to buy</a></h4></div><div class='clear'></div>";
                         }
                         txt += "</div>";
                         check++;
                         if (check % 4 == 0)
                         {
                             txt += "</div><div class = 'section group'>";
                         }
                         else
                         {
                             txt += "</div>";
                         }
                 }
                 txt += "</div>";
                 return txt;
             }
             // Reached when cat names none of the twelve branches. The caller then receives this
             // plain text instead of grid markup.
             return "NOt Found";
         }


         /// <summary>
         /// Renders the contactus2 view, which contactus1 also renders when sending fails.
         /// </summary>
         public ActionResult contactus2()
         {
             return View("contactus2");
         }
         /// <summary>
         /// Mails the contact form fields and redirects to Index on success. SmtpClient is built
         /// without a host, so host and port come from the application's mail settings
         /// configuration. Any failure in the try block is caught, from parsing an address to the
         /// send itself, and its message is shown on the contactus2 view.
         /// </summary>
         public ActionResult contactus1()
         {
             try
             {
                 string from = "orders@store.example";
                 string userName = "orders@store.example";
                 string Recepient = "orders@store.example";
                 string pass = "SMTP_PASSWORD_PLACEHOLDER";
                 MailAddressCollection toReceipent = new MailAddressCollection();
                 // The recipient string is split on commas and empty pieces are dropped. A
                 // comma-separated list therefore fans out to several To addresses, each with the
                 // same display name, while a single address yields one recipient.
                 foreach (string p in Recepient.Split(new[] { ",", }, StringSplitOptions.RemoveEmptyEntries))
                 {

                     MailAddress addr = new MailAddress(p, "Custom display name");
                     toReceipent.Add(addr);
                 }
                 using MailMessage message = new MailMessage();
                 using SmtpClient smtp = new SmtpClient();
                 // A missing request field is concatenated as an empty string, so absent form
                 // fields leave blank spots in the body instead of throwing. Labels and values are
                 // separated by newlines.
                 message.Body = "EMAIL: " + Request["userEmail"] + "\n Phoneno\n" + Request["userPhone"] + "\nMESSAGE" + Request["userMsg"];
                 message.From = new MailAddress(from);
                 foreach (var address in toReceipent)
                 {
                     message.To.Add(address);
                 }
                 // Default credentials are switched off so the NetworkCredential built from
                 // userName and pass is sent to the server. The Network delivery method sends over
                 // SMTP instead of writing to a pickup folder.
                 smtp.UseDefaultCredentials = false;
                 smtp.Credentials = new NetworkCredential(userName, pass);
                 smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
                 // Send blocks until the server accepts the message or an exception is thrown.
                 smtp.Send(message);
             }
             catch (Exception ex)
             {
                 // The view is rendered rather than redirected to, which keeps the ViewBag message
                 // available to it.
                 ViewBag.message = ex.Message;
                 return View("contactus2");
             }
 

              return RedirectToAction("index");
         }

         /// <summary>
         /// Renders the order form page. contactus and sendorder both show this view again with an
         /// error message when mailing fails.
         /// </summary>
         public ActionResult contactus3()
         {


             return View();
         }
         /// <summary>
         /// Mails the order form together with the session user's cart lines, then deletes those
         /// cart rows. Convert.ToString turns a missing session value into an empty string, so
         /// without a login the cart query matches only rows whose email is empty.
         /// </summary>
         public ActionResult contactus()
         {
             string name = Convert.ToString(Session["username"]);
             try
             {
                 // The email filter is part of the query, so only this user's rows are loaded.
                 List<Cart> cl = dc.Carts.Where(b => b.email == name).ToList();
                 string s1 = "";
                 foreach (var c in cl)
                 {
                     // Each cart row adds its item, which is the picture path copied in by the
                     // add-to-cart actions, and its price, each on its own line. Two rows priced
                     // 10 and 25 give "item1\n10\nitem2\n25\n". The stored quantity is not
                     // included.
                     s1=s1+ c.item + "\n" + c.price + "\n";
                 }
                 string from = "orders@store.example";
                 string userName = "orders@store.example";
                 string Recepient = "orders@store.example";
                 string pass = "SMTP_PASSWORD_PLACEHOLDER";
                 MailAddressCollection toReceipent = new MailAddressCollection();
                 foreach (string p in Recepient.Split(new[] { ",", }, StringSplitOptions.RemoveEmptyEntries))
                 {

                     MailAddress addr = new MailAddress(p, "Custom display name");
                     toReceipent.Add(addr);
                 }

                 using MailMessage message = new MailMessage();
                 using SmtpClient smtp = new SmtpClient();
                 // The cart text is placed after the "ORDER : " label at the end of the body.
                 message.Body ="EMAIL: "+ Request["userEmail"] + "\n Phoneno\n" + Request["userPhone"] + "\nMESSAGE" + Request["userMsg"]+"\nORDER : "+s1;
                 message.From = new MailAddress(from);
                 foreach (var address in toReceipent)
                {
                    message.To.Add(address);
                }
                smtp.UseDefaultCredentials = false;
                smtp.Credentials = new NetworkCredential(userName, pass);
                smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
                smtp.Send(message);
             }
             catch (Exception ex)
             {
                 // On any failure the cart is left as it was, because the removal below sits
                 // outside the try.
                 ViewBag.message =ex.Message;
                 return View("contactus3");
             }
            // Runs only after Send has returned without throwing. Removing the rows before sending
            // would drop the order whenever mail failed. Exceptions from this delete are not
            // caught here.
            dc.Carts.RemoveRange(dc.Carts.Where(b => b.email == name));
             dc.SaveChanges();

            return RedirectToAction("index");
         }
         /// <summary>
         /// Lists all feedback rows. savecomment redirects here after storing a comment.
         /// </summary>
         public ActionResult about()
         {
             return View(dc.feedbacks.ToList());
         }

         public ActionResult preview()
         {
             return View();
         }
         /// <summary>
         /// PartialView renders without a layout, so this footer markup can be embedded in other
         /// pages; _header below works the same way.
         /// </summary>
         public ActionResult _footer()
         {
             return PartialView();
         }

         public ActionResult _header()
         {
             return PartialView();
         }
         /// <summary>
         /// Checks the posted user and pass fields against the userlogins table. First throws
         /// InvalidOperationException when no row matches; the empty catch swallows it and the
         /// login view is rendered. That is also how any request without matching credentials ends.
         /// </summary>
         public ActionResult login()
         {
             userlogin u = new userlogin();
             string user = Request["user"];
             string pass = Request["pass"];
             try
             { 
                 u = dc.userlogins.First(b => (b.username == user && b.password == pass));
                 // The match is checked again in memory with C#'s ordinal string comparison. One
                 // fixed account name is refused at this step and sent back to the login action
                 // without a session being set.
                 if (u.username == user && u.password == pass && u.username!="admin@store.example")
                 {
                     // Every other action reads this session value to decide whether to show cart
                     // controls and to mark which Cart rows belong to the user.
                     Session["username"] = user;
                     return RedirectToAction("index");
                 }
                 else
                     return RedirectToAction("login");
             }
             catch
             { }

             return View();
         }

         /// <summary>
         /// Builds the headphone grid with plain links instead of a quantity box. The link path is
         /// the cat field plus "cart", then the product Id: cat=headphone with Id 3 gives
         /// "Home/headphonecart/3". Unlike the catagory grids, the cards carry no Quantity label.
         /// </summary>
         public string headphones()
         {
             string t=Request["cat"]+"cart";
             List<headphone> p=dc.headphones.ToList();
             string txt = null;
             int check = 0;
             txt = "<div class ='section group'>";
             foreach (var l in p)
             { 
                 txt=txt+ "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(l.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(l.company + " " + l.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + l.price + "</span></p></div>";
                 if (Session["username"] != null)
                 {
                     txt = txt + "<div class='add-cart'><h4><a href='Home/" + t + "/" + l.Id + "'>Add to Cart</a></h4></div><div class='clear'></div>";
                 }
                 else
                 {
                     txt += "<div class='add-cart'><h4><a href='Home/login'>Login to buy</a></h4></div><div class='clear'></div>";
                 }
                 txt += "</div>";
                 check ++;
                 if (check % 4 == 0)
                 {
                     txt += "</div><div class = 'section group'>";
                 }
                 else
                 {
                     txt += "</div>";
                 }
             }
             txt += "</div>";
             return txt;
         }

         
         /// <summary>
         /// Gives the Laptops view every laptop row.
         /// </summary>
         public ActionResult Laptops()
         {

             return View(dc.Laptops.ToList());
         }

         /// <summary>
         /// Creates an account from the fname, lname, email1 and pass1 fields, using email1 as the
         /// username.
         /// </summary>
         public ActionResult Addaccount()
         {
             string fname = Request["fname"];
             string lname = Request["lname"];
             string email = Request["email1"];
             string pass = Request["pass1"];
           List<userlogin> ulogin= dc.userlogins.ToList();
           // Loads every existing login and compares usernames in memory with an exact,
           // case-sensitive match. On a match the action returns to login without saving. Names
           // that differ only in case are not treated as duplicates.
           foreach(var u in ulogin)
           {
               if (u.username == email)
               {
                   ViewBag.message = "ALREADY EXIST PLEASE CHANGE USERNAME";
                   return RedirectToAction("login");
               }
           }
             // Reached only when no existing username matched. The new row is saved and the user
             // is sent to the login page.
             userlogin user = new userlogin();
             user.lastname = lname;
             user.firstname = fname;
             user.username = email;
             user.password = pass;
             dc.userlogins.Add(user);
             dc.SaveChanges();

             return RedirectToAction("login");
         }
         /// <summary>
         /// Uploads a picture and inserts a new row into the table named by the tablename field. A
         /// file must be present and accepted by ImageFile.IsPicture; otherwise the action skips
         /// straight to the closing redirect.
         /// </summary>
         [AdminOnly]
         public ActionResult check(HttpPostedFileBase file)
    {
       if (file != null && ImageFile.IsPicture(file.FileName))
            {
                
                // The name returned by FreeName is used both for the file on disk and for the
                // stored pic path, so the two always match.
                var fileName = ImageFile.FreeName(Server.MapPath("~/images"), file.FileName);
                var path = Path.Combine(Server.MapPath("~/images"), fileName);
                // The file is written before tablename is examined. An unrecognized table name, or
                // a price that fails to parse below, still leaves the picture in the images
                // folder.
                file.SaveAs(path);
                string tablename = Request["tablename"];
                // Seven table names are recognized: speakers, headphone, laptop, printer, mouse,
                // lcd and product. Woofer, usb, tablet, keyboard, hardware and bluetooth have no
                // branch here and fall through to the final redirect.
                if (tablename == "speakers")
                {
                    speaker s = new speaker();
                    s.catagory = Request["catagory"];
                    s.company = Request["company"];
                    s.description = Request["description"];
                    // float.Parse reads the text with the current culture. A missing price throws
                    // ArgumentNullException and non-numeric text throws FormatException. Neither
                    // is caught, so the row is not added.
                    s.price = float.Parse(Request["price"]);
                    // The path is stored relative to the application root ("~/"), and the listings
                    // resolve it through Url.Content wherever the site is mounted.
                    s.pic = "~/images/" + fileName;
                    s.model = Request["model"];
                    dc.speakers.Add(s);
                    // SaveChanges writes the new row. The redirect then returns to the admin view,
                    // the same target every branch uses.
                    dc.SaveChanges();
                    return RedirectToAction("../adminn/adminview1");


                }
               else if (tablename == "headphone")
                {
                    // Headphone insert. It fills the same fields as the speaker branch and adds
                    // the row to the headphones set.
                    headphone s = new headphone();
                    s.catagory = Request["catagory"];
                    s.company = Request["company"];
                    s.description = Request["description"];
                    s.price = float.Parse(Request["price"]);
                    s.pic = "~/images/" + fileName;
                    s.model = Request["model"];
                    dc.headphones.Add(s);
                    dc.SaveChanges();
                    return RedirectToAction("../adminn/adminview1");

                }
                else if (tablename == "laptop")
                {
                    // Laptop insert, into the Laptops set that the Laptops view and the laptop
                    // grids read.
                    Laptop s = new Laptop();
                    s.catagory = Request["catagory"];
                    s.company = Request["company"];
                    s.description = Request["description"];
                    s.price = float.Parse(Request["price"]);
                    s.pic = "~/images/" + fileName;
                    s.model = Request["model"];
                    dc.Laptops.Add(s);
                    dc.SaveChanges();
                    return RedirectToAction("../adminn/adminview1");


                }
                else if (tablename == "printer")
                {
                    // Printer insert, into the printers set.
                    printer s = new printer();
                    s.catagory = Request["catagory"];
                    s.company = Request["company"];
                    s.description = Request["description"];
                    s.price = float.Parse(Request["price"]);
                    s.pic = "~/images/" + fileName;
                    s.model = Request["model"];
                    dc.printers.Add(s);
                    dc.SaveChanges();
                    return RedirectToAction("../adminn/adminview1");


                }
                else if (tablename == "mouse")
                {
                    // Mouse insert, into the mice set.
                    mouse s = new mouse();
                    s.catagory = Request["catagory"];
                    s.company = Request["company"];
                    s.description = Request["description"];
                    s.price = float.Parse(Request["price"]);
                    s.pic = "~/images/" + fileName;
                    s.model = Request["model"];
                    dc.mice.Add(s);
                    dc.SaveChanges();
                    return RedirectToAction("../adminn/adminview1");
                }
                else if (tablename == "lcd")
                {
                    // LCD insert, into the lcds set.
                    lcd s = new lcd();
                    s.catagory = Request["catagory"];
                    s.company = Request["company"];
                    s.description = Request["description"];
                    s.price = float.Parse(Request["price"]);
                    s.pic = "~/images/" + fileName;
                    s.model = Request["model"];
                    dc.lcds.Add(s);
                    dc.SaveChanges();
                    return RedirectToAction("../adminn/adminview1");
                }
                else if (tablename == "product")
                {
                    // Product insert, into the general products table that Index lists and
                    // cart(int id) reads.
                    product s = new product();
                    s.catagory = Request["catagory"];
                    s.company = Request["company"];
                    s.description = Request["description"];
                    s.price = float.Parse(Request["price"]);
                    s.pic = "~/images/" + fileName;
                    s.model = Request["model"];
                    dc.products.Add(s);
                    dc.SaveChanges();
                    return RedirectToAction("../adminn/adminview1");
                    
                }
            }
              
            // Reached when no file was sent, the file was not accepted as a picture, or tablename
            // matched no branch.
            return RedirectToAction("../adminn/adminview1");
            
        }
         /// <summary>
         /// Edits an existing product found by the Id bound from the request; First throws if no
         /// product has that Id. Only company, pic, price and catagory change, and model and
         /// description keep their values. The company value is taken from the productname field.
         /// </summary>
         [AdminOnly]
         public ActionResult check1(product p)
         {
             product s = dc.products.First(b => b.Id == p.Id);
             s.company = Request["productname"];
             // The pic path is built from the text of the file field, and nothing is uploaded
             // here. The name has to refer to an image already in the images folder for the card
             // to show a picture.
             s.pic = "~/images/" + Request["file"];
             s.price = float.Parse(Request["price"]);
             s.catagory = Request["catagory"];
             dc.SaveChanges();
             return RedirectToAction("../adminn/adminview1");
         }

         /// <summary>
         /// Copies one product's price, description and picture path into a new Cart row owned by
         /// the session name. Unlike the per-category cart actions, it runs no duplicate check and
         /// sets no quantity. A missing session gives the row an empty email.
         /// </summary>
         public ActionResult cart(int id)
         {
             product p = dc.products.First(b => (b.Id ==id));
             Cart c=new Cart();
             c.price = p.price;
             c.description = p.description;
             c.email = Convert.ToString(Session["username"]);
             c.item = p.pic;
             dc.Carts.Add(c);
             dc.SaveChanges();
             return RedirectToAction("index");
         }

         /// <summary>
         /// Adds one woofer to the session user's cart and returns the refreshed woofer grid.
         /// textname carries "Id,quantity", so "7,2" gives p1=7 and n1=2. Text without a comma
         /// throws IndexOutOfRangeException at t[1], non-numeric parts throw FormatException, and
         /// an unknown Id makes First throw.
         /// </summary>
         public string woofercart()
         {

             string[] t = Request["textname"].Split(',');
             int p1 = int.Parse(t[0]);
             int n1 = int.Parse(t[1]); 
              var i = dc.woofers.First(b=>b.Id==p1);
             List<Cart> c = dc.Carts.ToList();
             // b1 stays true unless this user already has a row whose item equals this woofer's
             // picture path. The picture path acts as the item's identity, so a repeated add keeps
             // the existing row and its old quantity. A logged-in session is required: without
             // one, a Session ToString call here or in the insert below throws.
             bool b1 = true;
             foreach (var c1 in c)
             {
                 if (c1.item == i.pic && c1.email == Session["username"].ToString())
                 {
                     b1 = false;
                     break;
                 }
             }
             if (b1)
             {
                 Cart c2;
                 c2 = new Cart();
                 // The quantity is stored as text, taken from the parsed number, so leading zeros
                 // or spaces in the input do not reach the database.
                 c2.quantity =n1.ToString();
                 c2.price = i.price;
                 c2.description = i.description;
                 c2.email = Session["username"].ToString();
                 c2.item = i.pic;
                 dc.Carts.Add(c2);
                 dc.SaveChanges();
             }
             string txt = null;
             int check = 0; txt = "<div class ='section group'>";
             
             // The woofer table is read again and rendered with the same markup and f2 buttons as
             // the catagory woofer branch, so the caller can swap the whole grid.
             List<woofer> p = dc.woofers.ToList();
             foreach (var l in p)
             {
                 txt = txt + "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(l.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(l.company + " " + l.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>Quantity</span></p><p><span class='rupees'>$" + l.price + "</span></p></div>";
                 if (Session["username"] != null)
                 {
                     txt = txt + "<br><div class='add-cart'><input type = 'text' id='" + l.Id + "' /><h4><button onclick = 'return f2(this.value)' value='" + l.Id + "';style='background-color:#CD1F25;'><a href='#' >Add to Cart</a></button></h4></div><div class='clear'></div>";
                 }
                 else
                 {
                     txt += "<div class='add-cart'><h4><a href='Home/login'>Login to buy</a></h4></div><div class='clear'></div>";
                 }
                 txt += "</div>";
                 check++;
                 if (check % 4 == 0)
                 {
                     txt += "</div><div class = 'section group'>";
                 }
                 else
                 {
                     txt += "</div>";
                 }
             }
             txt += "</div>";
             return txt;
         }
         /// <summary>
         /// Same add-then-render flow for USB items. All Cart rows of all users are loaded and
         /// compared in memory, and the email test limits the match to this user's rows.
         /// </summary>
         public string usbcart()
         {


             string[] t = Request["textname"].Split(',');
             int p1 = int.Parse(t[0]);
             int n1 = int.Parse(t[1]); 
             // An Id with no USB row makes First throw before any cart row is touched.
             var i = dc.usbs.First(b=>b.Id==p1);
             List<Cart> c = dc.Carts.ToList();
             bool b1 = true;
             foreach (var c1 in c)
             {
                 if (c1.item == i.pic && c1.email == Session["username"].ToString())
                 {
                     b1 = false;
                     break;
                 }
             }
             if (b1)
             {
                 Cart c2;
                 c2 = new Cart();
                 c2.quantity =n1.ToString();
                 c2.price = i.price;
                 c2.description = i.description;
                 c2.email = Session["username"].ToString();
                 c2.item = i.pic;
                 dc.Carts.Add(c2);
                 dc.SaveChanges();
             }
             string txt = null;
             int check = 0; txt = "<div class ='section group'>";
             
             List<usb> p = dc.usbs.ToList();
             foreach (var l in p)
             {
                 txt = txt + "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(l.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(l.company + " " + l.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>Quantity</span></p><p><span class='rupees'>$" + l.price + "</span></p></div>";
                 if (Session["username"] != null)
                 {
                     txt = txt + "<br><div class='add-cart'><input type = 'text' id='" + l.Id + "' /><h4><button onclick = 'return f3(this.value)' value='" + l.Id + "';style='background-color:#CD1F25;'><a href='#' >Add to Cart</a></button></h4></div><div class='clear'></div>";
                 }
                 else
                 {
                     txt += "<div class='add-cart'><h4><a href='Home/login'>Login to buy</a></h4></div><div class='clear'></div>";
                 }
                 txt += "</div>";
                 check++;
                 if (check % 4 == 0)
                 {
                     txt += "</div><div class = 'section group'>";
                 }
                 else
                 {
                     txt += "</div>";
                 }
             }
             txt += "</div>";
             return txt;
         }
         /// <summary>
         /// Tablet version. The duplicate test compares picture paths across every category, so a
         /// row from any table with the same path counts as already present.
         /// </summary>
         public string tabletcart()
         {


             string[] t = Request["textname"].Split(',');
             int p1 = int.Parse(t[0]);
             int n1 = int.Parse(t[1]);
             var i = dc.tablets.First(b=>b.Id==p1);
             List<Cart> c = dc.Carts.ToList();
             bool b1 = true;
             foreach (var c1 in c)
             {
                 if (c1.item == i.pic && c1.email == Session["username"].ToString())
                 {
                     b1 = false;
                     break;
                 }
             }
             if (b1)
             {
                 Cart c2;
                 c2 = new Cart();
                 c2.quantity =n1.ToString();
                 c2.price = i.price;
                 c2.description = i.description;
                 c2.email = Session["username"].ToString();
                 c2.item = i.pic;
                 dc.Carts.Add(c2);
                 dc.SaveChanges();
             }
             string txt = null;
             int check = 0; txt = "<div class ='section group'>";
             
             // The re-rendered tablet grid uses f4 buttons, like the catagory tablet branch.
             List<tablet> p = dc.tablets.ToList();
             foreach (var l in p)
             {
                 txt = txt + "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(l.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(l.company + " " + l.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>Quantity</span></p><p><span class='rupees'>$" + l.price + "</span></p></div>";
                 if (Session["username"] != null)
                 {
                     txt = txt + "<br><div class='add-cart'><input type = 'text' id='" + l.Id + "' /><h4><button onclick = 'return f4(this.value)' value='" + l.Id + "';style='background-color:#CD1F25;'><a href='#' >Add to Cart</a></button></h4></div><div class='clear'></div>";
                 }
                 else
                 {
                     txt += "<div class='add-cart'><h4><a href='Home/login'>Login to buy</a></h4></div><div class='clear'></div>";
                 }
                 txt += "</div>";
                 check++;
                 if (check % 4 == 0)
                 {
                     txt += "</div><div class = 'section group'>";
                 }
                 else
                 {
                     txt += "</div>";
                 }
             }
             txt += "</div>";
             return txt;
         }
         /// <summary>
         /// Speaker version. The Id is looked up in the speakers set; quantity and duplicate
         /// handling are as in woofercart.
         /// </summary>
         public string speakerscart()
         {


             string[] t = Request["textname"].Split(',');
             int p1 = int.Parse(t[0]);
             int n1 = int.Parse(t[1]); 
             var i=dc.speakers.First(b => (b.Id == p1));
             List<Cart> c = dc.Carts.ToList();
             bool b1 = true;
             foreach (var c1 in c)
             {
                 if (c1.item == i.pic && c1.email == Session["username"].ToString())
                 {
                     b1 = false;
                     break;
                 }
             }
             if (b1)
             {
                 Cart c2;
                 c2 = new Cart();
                 c2.quantity =n1.ToString();
                 c2.price = i.price;
                 c2.description = i.description;
                 c2.email = Session["username"].ToString();
                 c2.item = i.pic;
                 dc.Carts.Add(c2);
                 dc.SaveChanges();
             }
             string txt = null;
             int check = 0; txt = "<div class ='section group'>";
             
             // The returned speaker grid carries f5 buttons, matching what catagory gave for
             // cat=speakers.
             List<speaker> p = dc.speakers.ToList();
             foreach (var l in p)
             {
                 txt = txt + "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(l.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(l.company + " " + l.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>Quantity</span></p><p><span class='rupees'>$" + l.price + "</span></p></div>";
                 if (Session["username"] != null)
                 {
                     txt = txt + "<br><div class='add-cart'><input type = 'text' id='" + l.Id + "' /><h4><button onclick = 'return f5(this.value)' value='" + l.Id + "';style='background-color:#CD1F25;'><a href='#' >Add to Cart</a></button></h4></div><div class='clear'></div>";
                     
                 }
                 else
                 {
                     txt += "<div class='add-cart'><h4><a href='Home/login'>Login to buy</a></h4></div><div class='clear'></div>";
                 }
                 txt += "</div>";
                 check++;
                 if (check % 4 == 0)
                 {
                     txt += "</div><div class = 'section group'>";
                 }
                 else
                 {
                     txt += "</div>";
                 }
             }
             txt += "</div>";
             return txt;
         }
         /// <summary>
         /// Printer version. With textname "4,1", printer 4 is added with quantity "1" unless this
         /// user's cart already holds its picture path.
         /// </summary>
         public string printerscart()
         {

             string[] t = Request["textname"].Split(',');
             int p1 = int.Parse(t[0]);
             int n1 = int.Parse(t[1]);
             var i = dc.printers.First(b=>b.Id==p1);
             List<Cart> c = dc.Carts.ToList();
             bool b1 = true;
             foreach (var c1 in c)
             {
                 if (c1.item == i.pic && c1.email == Session["username"].ToString())
                 {
                     b1 = false;
                     break;
                 }
             }
             if (b1)
             {
                 Cart c2;
                 c2 = new Cart();
                 c2.quantity =n1.ToString();
                 c2.price = i.price;
                 c2.description = i.description;
                 c2.email = Session["username"].ToString();
                 c2.item = i.pic;
                 dc.Carts.Add(c2);
                 dc.SaveChanges();
             }
             string txt = null;
             int check = 0; txt = "<div class ='section group'>";
             
             // The printer grid is sent back whether or not a row was added, so a duplicate add
             // looks the same to the caller as a new one.
             List<printer> p = dc.printers.ToList();
             foreach (var l in p)
             {
                 txt = txt + "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(l.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(l.company + " " + l.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>Quantity</span></p><p><span class='rupees'>$" + l.price + "</span></p></div>";
                 if (Session["username"] != null)
                 {
                     txt = txt + "<br><div class='add-cart'><input type = 'text' id='" + l.Id + "' /><h4><button onclick = 'return f6(this.value)' value='" + l.Id + "';style='background-color:#CD1F25;'><a href='#' >Add to Cart</a></button></h4></div><div class='clear'></div>";
                 }
                 else
                 {
                     txt += "<div class='add-cart'><h4><a href='Home/login'>Login to buy</a></h4></div><div class='clear'></div>";
                 }
                 txt += "</div>";
                 check++;
                 if (check % 4 == 0)
                 {
                     txt += "</div><div class = 'section group'>";
                 }
                 else
                 {
                     txt += "</div>";
                 }
             }
             txt += "</div>";
             return txt;
         }
         /// <summary>
         /// Mouse version. It reads the mice set both for the lookup and for the returned grid.
         /// </summary>
         public string mousecart()
         {


             string[] t = Request["textname"].Split(',');
             int p1 = int.Parse(t[0]);
             int n1 = int.Parse(t[1]);
             var i = dc.mice.First(b=>b.Id==p1);
             List<Cart> c = dc.Carts.ToList();
             bool b1 = true;
             foreach (var c1 in c)
             {
                 if (c1.item == i.pic && c1.email == Session["username"].ToString())
                 {
                     b1 = false;
                     break;
                 }
             }
             if (b1)
             {
                 Cart c2;
                 c2 = new Cart();
                 c2.quantity =n1.ToString();
                 c2.price = i.price;
                 c2.description = i.description;
                 c2.email = Session["username"].ToString();
                 c2.item = i.pic;
                 dc.Carts.Add(c2);
                 // This save is the only write; when b1 is false the action only renders.
                 dc.SaveChanges();
             }
             string txt = null;
             int check = 0; txt = "<div class ='section group'>";
             
             List<mouse> p = dc.mice.ToList();
             foreach (var l in p)
             {
                 txt = txt + "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(l.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(l.company + " " + l.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>Quantity</span></p><p><span class='rupees'>$" + l.price + "</span></p></div>";
                 if (Session["username"] != null)
                 {
                     txt = txt + "<br><div class='add-cart'><input type = 'text' id='" + l.Id + "' /><h4><button onclick = 'return f7(this.value)' value='" + l.Id + "';style='background-color:#CD1F25;'><a href='#' >Add to Cart</a></button></h4></div><div class='clear'></div>";
                 }
                 else
                 {
                     txt += "<div class='add-cart'><h4><a href='Home/login'>Login to buy</a></h4></div><div class='clear'></div>";
                 }
                 txt += "</div>";
                 check++;
                 if (check % 4 == 0)
                 {
                     txt += "</div><div class = 'section group'>";
                 }
                 else
                 {
                     txt += "</div>";
                 }
             }
             txt += "</div>";
             return txt;
         }
         /// <summary>
         /// LCD version. The price and description are copied from the lcd row at the time of the
         /// add, so later price edits do not change existing cart rows.
         /// </summary>
         public string lcdcart()
         {


             string[] t = Request["textname"].Split(',');
             int p1 = int.Parse(t[0]);
             int n1 = int.Parse(t[1]);
             var i = dc.lcds.First(b=>b.Id==p1);
             List<Cart> c = dc.Carts.ToList();
             bool b1 = true;
             foreach (var c1 in c)
             {
                 if (c1.item == i.pic && c1.email == Session["username"].ToString())
                 {
                     b1 = false;
                     break;
                 }
             }
             if (b1)
             {
                 Cart c2;
                 c2 = new Cart();
                 c2.quantity =n1.ToString();
                 c2.price = i.price;
                 c2.description = i.description;
                 c2.email = Session["username"].ToString();
                 c2.item = i.pic;
                 dc.Carts.Add(c2);
                 dc.SaveChanges();
             }
             string txt = null;
             int check = 0; txt = "<div class ='section group'>";

             List<lcd> p = dc.lcds.ToList();
             foreach (var l in p)
             {
                 txt = txt + "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(l.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(l.company + " " + l.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>Quantity</span></p><p><span class='rupees'>$" + l.price + "</span></p></div>";
                 if (Session["username"] != null)
                 {
                     txt = txt + "<br><div class='add-cart'><input type = 'text' id='" + l.Id + "' /><h4><button onclick = 'return f8(this.value)' value='" + l.Id + "';style='background-color:#CD1F25;'><a href='#' >Add to Cart</a></button></h4></div><div class='clear'></div>";
                 }
                 else
                 {
                     txt += "<div class='add-cart'><h4><a href='Home/login'>Login to buy</a></h4></div><div class='clear'></div>";
                 }
                 txt += "</div>";
                 check++;
                 if (check % 4 == 0)
                 {
                     txt += "</div><div class = 'section group'>";
                 }
                 else
                 {
                     txt += "</div>";
                 }
             }
             txt += "</div>";
             return txt;
         }
         /// <summary>
         /// Laptop version. It reads the Laptops set, the same one the Laptops view shows.
         /// </summary>
         public string laptopscart()
         {


             string[] t = Request["textname"].Split(',');
             int p1 = int.Parse(t[0]);
             int n1 = int.Parse(t[1]);
             var i = dc.Laptops.First(b=>b.Id==p1);
             List<Cart> c = dc.Carts.ToList();
             bool b1 = true;
             foreach (var c1 in c)
             {
                 if (c1.item == i.pic && c1.email == Session["username"].ToString())
                 {
                     b1 = false;
                     break;
                 }
             }
             if (b1)
             {
                 Cart c2;
                 c2 = new Cart();
                 c2.quantity =n1.ToString();
                 c2.price = i.price;
                 c2.description = i.description;
                 c2.email = Session["username"].ToString();
                 c2.item = i.pic;
                 dc.Carts.Add(c2);
                 dc.SaveChanges();
             }
             string txt = null;
             int check = 0; txt = "<div class ='section group'>";
             
             // The returned laptop grid uses f9 buttons, as in the catagory laptop branch.
             List<Laptop> p = dc.Laptops.ToList();
             foreach (var l in p)
             {
                 txt = txt + "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(l.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(l.company + " " + l.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>Quantity</span></p><p><span class='rupees'>$" + l.price + "</span></p></div>";
                 if (Session["username"] != null)
                 {
                     txt = txt + "<br><div class='add-cart'><input type = 'text' id='" + l.Id + "' /><h4><button onclick = 'return f9(this.value)' value='" + l.Id + "';style='background-color:#CD1F25;'><a href='#' >Add to Cart</a></button></h4></div><div class='clear'></div>";
                 }
                 else
                 {
                     txt += "<div class='add-cart'><h4><a href='Home/login'>Login to buy</a></h4></div><div class='clear'></div>";
                 }
                 txt += "</div>";
                 check++;
                 if (check % 4 == 0)
                 {
                     txt += "</div><div class = 'section group'>";
                 }
                 else
                 {
                     txt += "</div>";
                 }
             }
             txt += "</div>";
             return txt;
         }
         /// <summary>
         /// Keyboard version. The grid it returns uses f10 buttons.
         /// </summary>
         public string keyboardcart()
         {

             string[] t = Request["textname"].Split(',');
             int p1 = int.Parse(t[0]);
             int n1 = int.Parse(t[1]);
             var i = dc.keyboards.First(b=>b.Id==p1);
             List<Cart> c = dc.Carts.ToList();
             bool b1 = true;
             foreach (var c1 in c)
             {
                 if (c1.item == i.pic && c1.email == Session["username"].ToString())
                 {
                     b1 = false;
                     break;
                 }
             }
             if (b1)
             {
                 Cart c2;
                 c2 = new Cart();
                 c2.quantity =n1.ToString();
                 c2.price = i.price;
                 c2.description = i.description;
                 c2.email = Session["username"].ToString();
                 c2.item = i.pic;
                 dc.Carts.Add(c2);
                 dc.SaveChanges();
             }
             string txt = null;
             int check = 0; txt = "<div class ='section group'>";

             List<keyboard> p = dc.keyboards.ToList();
             foreach (var l in p)
             {
                 txt = txt + "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(l.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(l.company + " " + l.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>Quantity</span></p><p><span class='rupees'>$" + l.price + "</span></p></div>";
                 if (Session["username"] != null)
                 {
                     txt = txt + "<br><div class='add-cart'><input type = 'text' id='" + l.Id + "' /><h4><button onclick = 'return f10(this.value)' value='" + l.Id + "';style='background-color:#CD1F25;'><a href='#' >Add to Cart</a></button></h4></div><div class='clear'></div>";
                 }
                 else
                 {
                     txt += "<div class='add-cart'><h4><a href='Home/login'>Login to buy</a></h4></div><div class='clear'></div>";
                 }
                 txt += "</div>";
                 check++;
                 if (check % 4 == 0)
                 {
                     txt += "</div><div class = 'section group'>";
                 }
                 else
                 {
                     txt += "</div>";
                 }
             }
             txt += "</div>";
             return txt;
         }
         /// <summary>
         /// Headphone version. Its grid includes the Quantity label and the f1 buttons of the
         /// catagory headphone branch, unlike the link-based headphones action.
         /// </summary>
         public string headphonecart()
         {

             string[] t = Request["textname"].Split(',');
             int p1 = int.Parse(t[0]);
             int n1 = int.Parse(t[1]);
             var i = dc.headphones.First(b=>b.Id==p1);
             List<Cart> c = dc.Carts.ToList();
             bool b1 = true;
             foreach (var c1 in c)
             {
                 if (c1.item == i.pic && c1.email == Session["username"].ToString())
                 {
                     b1 = false;
                     break;
                 }
             }
             if (b1)
             {
                 Cart c2;
                 c2 = new Cart();
                 c2.quantity =n1.ToString();
                 c2.price = i.price;
                 c2.description = i.description;
                 c2.email = Session["username"].ToString();
                 c2.item = i.pic;
                 dc.Carts.Add(c2);
                 dc.SaveChanges();
             }
             string txt = null;
             int check = 0; txt = "<div class ='section group'>";

             List<headphone> p = dc.headphones.ToList();
             foreach (var l in p)
             {
                 txt = txt + "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(l.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(l.company + " " + l.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>Quantity</span></p><p><span class='rupees'>$" + l.price + "</span></p></div>";
                 if (Session["username"] != null)
                 {
                     txt = txt + "<br><div class='add-cart'><input type = 'text' id='" + l.Id + "' /><h4><button onclick = 'return f1(this.value)' value='" + l.Id + "';style='background-color:#CD1F25;'><a href='#' >Add to Cart</a></button></h4></div><div class='clear'></div>";

                 }
                 else
                 {
                     txt += "<div class='add-cart'><h4><a href='Home/login'>Login to buy</a></h4></div><div class='clear'></div>";
                 }
                 txt += "</div>";
                 check++;
                 if (check % 4 == 0)
                 {
                     txt += "</div><div class = 'section group'>";
                 }
                 else
                 {
                     txt += "</div>";
                 }
             }
             txt += "</div>";
             return txt;
         }
         /// <summary>
         /// Hardware version. The grid it returns uses f11 buttons.
         /// </summary>
         public string hardwarecart()
         {

             string[] t = Request["textname"].Split(',');
             int p1 = int.Parse(t[0]);
             int n1 = int.Parse(t[1]);
             var i = dc.hardwares.First(b=>b.Id==p1);
             List<Cart> c = dc.Carts.ToList();
             bool b1 = true;
             foreach (var c1 in c)
             {
                 if (c1.item == i.pic && c1.email == Session["username"].ToString())
                 {
                     b1 = false;
                     break;
                 }
             }
             if (b1)
             {
                 Cart c2;
                 c2 = new Cart();
                 c2.quantity =n1.ToString();
                 c2.price = i.price;
                 c2.description = i.description;
                 c2.email = Session["username"].ToString();
                 c2.item = i.pic;
                 dc.Carts.Add(c2);
                 dc.SaveChanges();
             }
             string txt = null;
             int check = 0; txt = "<div class ='section group'>";
             
             List<hardware> p = dc.hardwares.ToList();
             foreach (var l in p)
             {
                 txt = txt + "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(l.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(l.company + " " + l.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>Quantity</span></p><p><span class='rupees'>$" + l.price + "</span></p></div>";
                 if (Session["username"] != null)
                 {
                     txt = txt + "<br><div class='add-cart'><input type = 'text' id='" + l.Id + "' /><h4><button onclick = 'return f11(this.value)' value='" + l.Id + "';style='background-color:#CD1F25;'><a href='#' >Add to Cart</a></button></h4></div><div class='clear'></div>";
                 }
                 else
                 {
                     txt += "<div class='add-cart'><h4><a href='Home/login'>Login to buy</a></h4></div><div class='clear'></div>";
                 }
                 txt += "</div>";
                 check++;
                 if (check % 4 == 0)
                 {
                     txt += "</div><div class = 'section group'>";
                 }
                 else
                 {
                     txt += "</div>";
                 }
             }
             txt += "</div>";
             return txt;
         }
         /// <summary>
         /// Bluetooth version. It reads the blueteeth set, and its grid uses f12 buttons.
         /// </summary>
         public string bluetoothcart()
         {

             string[] t = Request["textname"].Split(',');
             int p1 = int.Parse(t[0]);
             int n1 = int.Parse(t[1]);
             var i = dc.blueteeth.First(b=>b.Id==p1);
             List<Cart> c = dc.Carts.ToList();
             bool b1 = true;
             foreach (var c1 in c)
             {
                 if (c1.item == i.pic && c1.email == Session["username"].ToString())
                 {
                     b1 = false;
                     break;
                 }
             }
             if (b1)
             {
                 Cart c2;
                 c2 = new Cart();
                 c2.quantity =n1.ToString();
                 c2.price = i.price;
                 c2.description = i.description;
                 c2.email = Session["username"].ToString();
                 c2.item = i.pic;
                 dc.Carts.Add(c2);
                 dc.SaveChanges();
             }
             string txt = null;
             int check = 0; txt = "<div class ='section group'>";
             
             List<bluetooth> p = dc.blueteeth.ToList();
             foreach (var l in p)
             {
                 txt = txt + "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(l.pic)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(l.company + " " + l.model) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>Quantity</span></p><p><span class='rupees'>$" + l.price + "</span></p></div>";
                 if (Session["username"] != null)
                 {
                     txt = txt + "<br><div class='add-cart'><input type = 'text' id='" + l.Id + "' /><h4><button onclick = 'return f12(this.value)' value='" + l.Id + "';style='background-color:#CD1F25;'><a href='#' >Add to Cart</a></button></h4></div><div class='clear'></div>";
                 }
                 else
                 {
                     txt += "<div class='add-cart'><h4><a href='Home/login'>Login to buy</a></h4></div><div class='clear'></div>";
                 }
                 txt += "</div>";
                 check++;
                 if (check % 4 == 0)
                 {
                     txt += "</div><div class = 'section group'>";
                 }
                 else
                 {
                     txt += "</div>";
                 }
             }
             txt += "</div>";
             return txt;
         }
         /// <summary>
         /// Returns the session user's cart as cards with delete buttons. Every Cart row is loaded
         /// and filtered by email in memory. A logged-in user with an empty cart gets an empty row
         /// followed by the SEND ORDER link.
         /// </summary>
         public string cartdata()
         {
             if (Session["username"] != null)
             {
                 List<Cart> p = dc.Carts.ToList();
                 string txt = null;
                 int check = 0;
                 txt = "<div class ='section group'>";
                 foreach (var l in p)
                 {
                     if (l.email == Session["username"].ToString())
                     {
                         // The cart row's item is the stored picture path, and its description
                         // serves as the heading, both HTML-encoded.
                         txt = txt + "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(l.item)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(l.description) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>Quantity</span></p><p><span class='rupees'>$" + l.price + "</span></p></div>";
                         // The button value is the Cart row Id, not the product Id, because
                         // delitemcart and del look rows up by that Id.
                         txt = txt + "<div class='add-cart'><h4><button onclick = 'return delitem(this.value)' value='" + (l.Id) + "';style='background-color:#CD1F25;'><a href='#' >DELETE ITEM</a></button></h4></div><div class='clear'></div>";
                         txt += "</div>";
                         check++;
                         // The same four-per-row rule applies, but check counts only this user's
                         // rows, so other users' rows never shift the breaks.
                         if (check % 4 == 0)
                         {
                             txt += "</div><div class = 'section group'>";
                         }
                         else
                         {
                             txt += "</div>";
                         }
                     }
                 }
                 txt += "</div>";
                 // The SEND ORDER link leads to the contactus3 page.
                 txt += "<div class='add-cart'><h4><a href='Home/contactus3'>SEND ORDER</a></h4></div><div class='clear'></div>";
                 return txt;
             }
             else
             {
                 // Without a session there is no owner to filter by, so only this heading is
                 // returned.
                 string txt = "<h1><b>NO ITEMS</b></h1>";
                 return txt;
             }
         }
         /// <summary>
         /// Removes one cart row by Id, but only if its email equals the session name. Otherwise
         /// First throws and nothing is removed. Afterwards the user is sent to the addtocart page.
         /// </summary>
         public ActionResult del(int id)
         {
            ViewBag.message = id;
            string name = Convert.ToString(Session["username"]);
            Cart c1 = dc.Carts.First(b => (b.Id == id && b.email == name));
            dc.Carts.Remove(c1);
            dc.SaveChanges();
            return RedirectToAction("addtocart");
         }
         /// <summary>
         /// Abandon discards the session, including the username. Listings then show login links
         /// and the cart actions no longer have an owner.
         /// </summary>
         public ActionResult logout()
         {
             Session.Abandon();
             return RedirectToAction("login");
         }

         /// <summary>
         /// Passes every Cart row of every user to the view. A failing query sends the user to
         /// Index instead.
         /// </summary>
         public ActionResult addtocart()
         {
             try
             {


                 return View(dc.Carts.ToList());
             }
             catch (Exception )
             {
                 return RedirectToAction("index");
             }
            
         }

         /// <summary>
         /// Deletes one cart row and returns the user's remaining cart grid. textname holds a
         /// single Cart row Id, and non-numeric text throws FormatException.
         /// </summary>
         public string delitemcart()
         {
             int id = int.Parse(Request["textname"]);
             string name = Convert.ToString(Session["username"]);
             // Both conditions must hold. An Id that belongs to another user makes First throw, so
             // one user cannot remove another's rows through this action.
             Cart p = dc.Carts.First(b => (b.Id == id && b.email == name));
             dc.Carts.Remove(p);
             dc.SaveChanges();
             List<Cart> p2 = dc.Carts.ToList();
             string txt = null;
             int check = 0;
             txt = "<div class ='section group'>";
             foreach (var l in p2)
             {
                 if (l.email == Session["username"].ToString())
                 {
                     // Unlike cartdata, these cards carry no Quantity label, so the grid returned
                     // after a delete differs slightly from the first rendering.
                     txt = txt + "<div class='grid_1_of_4 images_1_of_4'><a href='" + Url.Content("~/Home/preview") + "'> <img src='" + HttpUtility.HtmlEncode(Url.Content(l.item)) + "' width='300' /></a><h2>" + HttpUtility.HtmlEncode(l.description) + "</h2><div class='price-details'><div class='price-number'><p><span class='rupees'>$" + l.price + "</span></p></div>";
                     txt = txt + "<div class='add-cart'><h4><button onclick = 'return delitem(this.value)' value='" + (l.Id) + "';style='background-color:#CD1F25;'><a href='#' >DELETE ITEM</a></button></h4></div><div class='clear'></div>";
                     txt += "</div>";
                     check++;
                     if (check % 4 == 0)
                     {
                         txt += "</div><div class = 'section group'>";
                     }
                     else
                     {
                         txt += "</div>";
                     }
                 }
             }
             txt += "</div>";
             txt += "<div class='add-cart'><h4><a href='Home/contactus3'>SEND ORDER</a></h4></div><div class='clear'></div>";
             return txt;
         }

         /// <summary>
         /// Mails the order form fields without the cart contents, then clears the session user's
         /// cart. Both steps sit inside the try block.
         /// </summary>
         public ActionResult sendorder()
         {
             //send email
             try
             {


                 string from = "orders@store.example";
                 string userName = "orders@store.example";
                 string Recepient = "orders@store.example";
                 string pass = "SMTP_PASSWORD_PLACEHOLDER";
                 MailAddressCollection toReceipent = new MailAddressCollection();
                 foreach (string p in Recepient.Split(new[] { ",", }, StringSplitOptions.RemoveEmptyEntries))
                 {

                     MailAddress addr = new MailAddress(p, "Custom display name");
                     toReceipent.Add(addr);
                 }
                 using MailMessage message = new MailMessage();
                 using SmtpClient smtp = new SmtpClient();
                 message.Body = "EMAIL: " + Request["userEmail"] + "\n Phoneno\n" + Request["userPhone"] + "\nMESSAGE" + Request["userMsg"] ;
                 message.From = new MailAddress(from);
                 foreach (var address in toReceipent)
                 {
                     message.To.Add(address);
                 }

                 smtp.UseDefaultCredentials = false;
                 smtp.Credentials = new NetworkCredential(userName, pass);
                 smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
                 smtp.Send(message);
                 // Clearing follows Send, so a failed mail leaves the cart in place. An exception
                 // from this delete also lands in the catch, and the error view is shown even
                 // though the mail already went out.
                 string name = Convert.ToString(Session["username"]);
                 dc.Carts.RemoveRange(dc.Carts.Where(b => b.email == name));
                 dc.SaveChanges();

                 return RedirectToAction("index");
             }
             catch (Exception ex)
             {
                 ViewBag.message = ex.Message;
             }
             // Reached only after a caught exception, with its message in ViewBag.
             return View("contactus3");
         }

         /// <summary>
         /// Releases the shared context when MVC disposes the controller at the end of the request,
         /// then lets the base class finish its own disposal.
         /// </summary>
         protected override void Dispose(bool disposing)
         {
             if (disposing)
                 dc.Dispose();
             base.Dispose(disposing);
         }
    }
}
