/*
 * Entity classes of the shop's tables. Thirteen item types take all their columns from the
 * abstract shopitem and add none. Cart rows, feedback and the user and admin log-ins are
 * stand-alone classes.
 */
namespace DRARORIA.Models
{
    // The columns every item table of the shop has; each item type has a table of its own.
    public abstract class shopitem
    {
        /// <summary>
        /// The row's number; listings and cart forms carry it as the item's id, as in value='7' or
        /// /Home/cart/7.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Spelled as it stands in the table; the tests' AddItem fills it with the same text as the
        /// form's tablename.
        /// </summary>
        public string catagory { get; set; }
        public string company { get; set; }
        public string description { get; set; }
        /// <summary>
        /// Nullable, so a row may hold no price at all.
        /// </summary>
        public double? price { get; set; }
        /// <summary>
        /// The picture's file name only; pages build /images/ plus this name from it.
        /// </summary>
        public string pic { get; set; }
        public string model { get; set; }
    }

    public class product : shopitem { }
    public class headphone : shopitem { }
    public class woofer : shopitem { }
    public class usb : shopitem { }
    public class tablet : shopitem { }
    public class speaker : shopitem { }
    public class printer : shopitem { }
    public class mouse : shopitem { }
    public class lcd : shopitem { }
    public class Laptop : shopitem { }
    public class keyboard : shopitem { }
    public class hardware : shopitem { }
    public class bluetooth : shopitem { }

    public class Cart
    {
        public int Id { get; set; }
        public double? price { get; set; }
        public string description { get; set; }
        public string email { get; set; }
        public string item { get; set; }
        /// <summary>
        /// Kept as text, so nothing here makes it a positive number.
        /// </summary>
        public string quantity { get; set; }
    }

    public class feedback
    {
        public int Id { get; set; }
        public string name { get; set; }
        public string comment { get; set; }
    }

    public class userlogin
    {
        public int Id { get; set; }
        public string username { get; set; }
        /// <summary>
        /// Compared with the password typed on the log-in form.
        /// </summary>
        public string password { get; set; }
        public string firstname { get; set; }
        public string lastname { get; set; }
    }

    public class adminlogin
    {
        public int Id { get; set; }
        public string username { get; set; }
        public string password { get; set; }
    }
}
