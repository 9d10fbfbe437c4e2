using AssistantTax.Domain;
using AssistantTax.Domain.F_factor;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace AssistantTax.F_DBContext;

public class DBContext : DbContext
{
    public DBContext(string connectionString) : base(GetOptions(connectionString))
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
        return SqlServerDbContextOptionsExtensions.UseSqlServer(new DbContextOptionsBuilder(), connectionString).Options;
    }
    
    #region :: ModelBuilder..


    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        base.OnModelCreating(modelBuilder);
        #region PrimaryKey
        modelBuilder.Entity<Cnf>().HasKey(z => z.PrimaryKey);
        modelBuilder.Entity<Anbar>().HasKey(z => z.code_cala);
        modelBuilder.Entity<Title>().HasKey(z => z.Code);
        modelBuilder.Entity<ViewHesab>().HasKey(z => z.code);
        modelBuilder.Entity<FactorHeader>().HasKey(z => new { z.kh_for , z.factor });
        modelBuilder.Entity<FactorHeaderGovTax>().HasKey(z => z.ID);
        modelBuilder.Entity<Factor>().HasKey(z => new { z.kh_for , z.factor , z.radif });

        #endregion
        modelBuilder.Entity<FactorHeader>().ToTable(tb => tb.HasTrigger("UpdateTrigger_FactorHeader"));


    }


    #endregion

    
    
}
