/*
 * Entity Framework context for the shop's database, opened through the connection string named
 * DraroriaEntities4. Each item type has a DbSet of its own, next to sets for cart rows, feedback
 * and the two kinds of log-in.
 */
using System.Data.Entity;

namespace DRARORIA.Models
{
    public class DraroriaEntities4 : DbContext
    {
        /// <summary>
        /// With the "name=" form, the text must name a connection string in the config; EF throws
        /// rather than take it as a database name.
        /// </summary>
        public DraroriaEntities4() : base("name=DraroriaEntities4") { }

        public DbSet<product> products { get; set; }
        public DbSet<feedback> feedbacks { get; set; }
        public DbSet<headphone> headphones { get; set; }
        public DbSet<woofer> woofers { get; set; }
        public DbSet<usb> usbs { get; set; }
        public DbSet<tablet> tablets { get; set; }
        public DbSet<speaker> speakers { get; set; }
        public DbSet<printer> printers { get; set; }
        public DbSet<mouse> mice { get; set; }
        public DbSet<lcd> lcds { get; set; }
        public DbSet<Laptop> Laptops { get; set; }
        public DbSet<keyboard> keyboards { get; set; }
        public DbSet<hardware> hardwares { get; set; }
        public DbSet<bluetooth> blueteeth { get; set; }
        public DbSet<Cart> Carts { get; set; }
        public DbSet<userlogin> userlogins { get; set; }
        public DbSet<adminlogin> adminlogins { get; set; }
    }
}
