using AssistantTax.Domain.F_factor;
using Microsoft.EntityFrameworkCore;
using System.Windows.Forms;
using AssistantTax.Domain;

namespace AssistantTax.F_DBContext
{
    public partial class DBContext : DbContext
    {
        public virtual DbSet<CurrencyUnit> CurrencyUnits { get; set; }
        public virtual DbSet<GoodsUnit> GoodsUnit { get; set; }

        /// <summary>
        /// Retry on failure resumes after transient database errors; with it enabled, user-opened
        /// transactions must run inside the context's execution strategy or EF Core throws.
        /// </summary>
        private static DbContextOptions BuildOptions(string tavalodCnnStr)
        {
            return new DbContextOptionsBuilder<DBContext>()
                .UseNpgsql(tavalodCnnStr, providerOptions => providerOptions.EnableRetryOnFailure())
                .Options;
        }
    }
}
