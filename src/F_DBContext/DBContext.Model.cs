/*
 * Maps the sales invoice, stock, account and tax-submission tables for Entity Framework Core.
 * Invoice headers are keyed by the pair kh_for and factor. That same pair links each invoice line
 * to its header and each header to at most one current tax-submission record. A submission record
 * can point to an earlier record, forming a chain of resends, and its Insr value is stored as
 * text.
 */
using AssistantTax.Domain;
using AssistantTax.Domain.F_factor;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace AssistantTax.F_DBContext;

public partial class DBContext : DbContext
{
    public DBContext(string connectionString) : base(BuildOptions(connectionString))
    {
    }

    #region :: DbSet...

    public virtual DbSet<Cnf>                cnf                { get; set; }
    public virtual DbSet<CnfTax>              CnfTax              { get; set; }
    public virtual DbSet<Factor>             factor             { get; set; }
    public virtual DbSet<FactorHeader>       FactorHeader       { get; set; }
    public virtual DbSet<FactorHeaderGovTax> FactorHeaderGovTax { get; set; }
    public virtual DbSet<Taxstuff>              Taxstuff              { get; set; }
    public virtual DbSet<Anbar>              Anbar              { get; set; }
    public virtual DbSet<Title>              Title              { get; set; }
    public virtual DbSet<ViewHesab>          ViewHesab          { get; set; }

    #endregion
    private static DbContextOptions GetOptions(string connectionString)
    {
        return NpgsqlDbContextOptionsExtensions.UseNpgsql(new DbContextOptionsBuilder(), connectionString).Options;
    }
    
    #region :: ModelBuilder..


    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        base.OnModelCreating(modelBuilder);
        #region PrimaryKey
        // Set explicitly because PrimaryKey does not follow the Id or ClassNameId naming that EF
        // Core finds on its own.
        modelBuilder.Entity<Cnf>().HasKey(z => z.PrimaryKey);
        modelBuilder.Entity<Anbar>().HasKey(z => z.code_cala);
        modelBuilder.Entity<Title>().HasKey(z => z.Code);
        modelBuilder.Entity<ViewHesab>().HasKey(z => z.code);
        // Composite key; the same (kh_for, factor) pair is the foreign key that Factor and
        // FactorHeaderGovTax use below.
        modelBuilder.Entity<FactorHeader>().HasKey(z => new { z.kh_for , z.factor });
        modelBuilder.Entity<FactorHeaderGovTax>().HasKey(z => z.ID);
        // Adding radif to the header pair means a line number only has to be unique within one
        // invoice.
        modelBuilder.Entity<Factor>().HasKey(z => new { z.kh_for , z.factor , z.radif });

        #endregion

        //--------- extend max length of type nvarchar(max)-----------
        modelBuilder.Entity<FactorHeader>(tb =>
        {
            // The database rejects saves whose text exceeds these lengths, and changing a limit
            // changes the column schema.
            tb.Property(pt => pt.Inn).HasMaxLength(50);
            tb.Property(pt => pt.Inp).HasMaxLength(200);
            tb.Property(pt => pt.Ins).HasMaxLength(200);
            tb.Property(pt => pt.Inty).HasMaxLength(200);
            tb.Property(pt => pt.Inno).HasMaxLength(200);
            tb.Property(pt => pt.Irtaxid).HasMaxLength(200);
        });

        modelBuilder.Entity<CnfTax>().HasKey(p => p.ID);

        // Each header has at most one tax-authority submission record.
        modelBuilder.Entity<FactorHeader>().HasOne(p => p.FactorHeaderGovTax_1)
            .WithOne(p => p.FactorHeader)
            .HasForeignKey<FactorHeaderGovTax>(p => new { p.kh_for, p.factor });
        // Self-reference with no collection on the parent: a record can name the earlier record it
        // replaces, but cannot list the records that replace it.
        modelBuilder.Entity<FactorHeaderGovTax>().HasOne(p => p.ParentFactorHeaderGovTax).WithMany()
            .HasForeignKey(p => p.ParentFactorHeaderGovTaxID);
        // Many lines per header, with no line collection on FactorHeader.
        modelBuilder.Entity<Factor>().HasOne(p => p.Factorheader).WithMany()
            .HasForeignKey(p => new { p.kh_for, p.factor });
        // Many stock items share one goods unit through GoodsUnit_ID.
        modelBuilder.Entity<Anbar>().HasOne(p => p.goodsunit).WithMany(p => p.Anbar)
            .HasForeignKey(p => p.GoodsUnit_ID);

        // The converter writes member names, so the default is stored as the name of هیچکدام.
        modelBuilder.Entity<FactorHeaderGovTax>().Property(p => p.Insr).HasConversion(new EnumToStringConverter<EnGovTaxInsr>())
            .HasDefaultValue(EnGovTaxInsr.هیچکدام);
    }


    #endregion

    
    
}
