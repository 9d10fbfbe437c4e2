using AssistantTax.Domain.F_factor;
using AssistantTax.FuncTool1;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using System.Windows.Forms;
using TaxCollectData.Library.F1_2MoadianData.Type;
using AssistantTax.Domain;

namespace AssistantTax.F_DBContext
{
    public class DBContext : DbContext
    {
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            //--------- extend max length of type nvarchar(max)-----------
            modelBuilder.Entity<FactorHeader>(tb =>
            {
                // SQL Server rejects saves whose text exceeds these lengths, and changing a limit
                // changes the column schema.
                tb.Property(pt => pt.Inn).HasMaxLength(50);
                tb.Property(pt => pt.Inp).HasMaxLength(200);
                tb.Property(pt => pt.Ins).HasMaxLength(200);
                tb.Property(pt => pt.Inty).HasMaxLength(200);
                tb.Property(pt => pt.Inno).HasMaxLength(200);
                tb.Property(pt => pt.Irtaxid).HasMaxLength(200);
            });

            modelBuilder.Entity<CnfTax>().HasKey(p => p.Id);
            modelBuilder.Entity<Factor>().HasKey(p => p.id);

            // Each header has at most one tax-authority submission record.
            modelBuilder.Entity<FactorHeader>().HasOne(p => p.FactorHeaderGovTax_1)
                .WithOne(p => p.FactorHeader);

            // The converter writes member names, so this default matches only while the
            // description of هیچکدام equals its name.
            modelBuilder.Entity<FactorHeaderGovTax>().Property(p => p.Insr).HasConversion(new EnumToStringConverter<EnGovTaxInsr>())
                .HasDefaultValue((EnGovTaxInsr.هیچکدام).ToDescription());
        }

        public virtual DbSet<Cnf> cnf { get; set; }
        public virtual DbSet<CnfTax> CnfTax { get; set; }
        public virtual DbSet<Factor> factor { get; set; }
        public virtual DbSet<FactorHeader> FactorHeader { get; set; }
        public virtual DbSet<FactorHeaderGovTax> FactorHeaderGovTax { get; set; }
        public virtual DbSet<CurrencyUnit> CurrencyUnits { get; set; }
        public virtual DbSet<Taxstuff> Taxstuff { get; set; }
        public virtual DbSet<Anbar> Anbar { get; set; }
        public virtual DbSet<GoodsUnit> GoodsUnit { get; set; }
        public virtual DbSet<Title> Title { get; set; }

        // serve for Import Last Factors
        public virtual DbSet<ViewHesab> ViewHesab {  get; set; }

        /// <summary>
        /// Retry on failure resumes after transient SQL Server errors; with it enabled, user-opened
        /// transactions must run inside the context's execution strategy or EF Core throws.
        /// </summary>
        private static DbContextOptions BuildOptions(string tavalodCnnStr)
        {
            return new DbContextOptionsBuilder<DBContext>()
                .UseSqlServer(tavalodCnnStr, providerOptions => providerOptions.EnableRetryOnFailure())
                .Options;
        }
    }
}
