using Microsoft.EntityFrameworkCore;
using NwndSpAPI.Models.Base;

namespace NwndSpAPI
{
    /// <summary>
    /// The Northwind database, with its Suppliers table.
    /// </summary>
    public class NorthwindContext : DbContext
    {
        public NorthwindContext(DbContextOptions<NorthwindContext> options)
            : base(options)
        {
        }

        public DbSet<SuppliersModelBase> Suppliers { get; set; }
    }
}
