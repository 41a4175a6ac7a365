/*
 * Entity Framework context exposing the Images set through the connection string named
 * FAKESHARINGIMAGEEntities.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace SinhVienService.Models
{
    public partial class FAKESHARINGIMAGEEntities : DbContext
    {
        public FAKESHARINGIMAGEEntities()
            : base("name=FAKESHARINGIMAGEEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Refuses Code First model building, so the model must come from the connection
            // string's metadata.
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<Image> Images { get; set; }
    }
}
