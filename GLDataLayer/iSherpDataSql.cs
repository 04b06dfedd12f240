/*
 * Gives LINQ read access, through Entity Framework Core over SQLite, to four setup tables in
 * SqlHelper's database. The static factory runs a throwaway query through SqlHelper before it
 * builds the context. The context then reads the same connection string while configuring itself.
 * It marks every entity keyless, so the sets can be queried but not saved.
 */
using GLDataLayer.iSherpDataSql;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;

namespace GLDataLayer
{
    public static class iSherpDbContext
    {
        /// <summary>A context over SqlHelper's database, whose first connection has made the tables.</summary>
        public static ISHERPEntities GetiSHerpDBContext()
        {
            SqlHelper.Scalar("SELECT 1");
            return new ISHERPEntities();
        }
    }
}

namespace GLDataLayer.iSherpDataSql
{
    /// <summary>Read-only entity views of the tables that src/ queries with LINQ.</summary>
    public class ISHERPEntities : DbContext
    {
        public DbSet<GL_VCHRTYPE> GL_VCHRTYPE { get; set; }
        public DbSet<GL_CURRRATE> GL_CURRRATE { get; set; }
        public DbSet<GL_FC_RATE_TYPE> GL_FC_RATE_TYPE { get; set; }
        public DbSet<GL_DFLTACCVCHR> GL_DFLTACCVCHR { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder options)
        {
            // The connection string is read here, when a context is first used, so
            // SqlHelper.ConnectionString has to be set before that.
            options.UseSqlite(SqlHelper.ConnectionString);
        }

        protected override void OnModelCreating(ModelBuilder b)
        {
            // None of these classes has an Id-style property, so Entity Framework's key convention
            // finds no key. Without HasNoKey the model would fail to build.
            foreach (IMutableEntityType t in b.Model.GetEntityTypes())
                b.Entity(t.ClrType).HasNoKey();
        }
    }

    public class GL_VCHRTYPE
    {
        public string VT_CO_CODE { get; set; }
        public string VT_SITE_CODE { get; set; }
        public string VT_CODE { get; set; }
        public string VT_TITLE { get; set; }
    }

    public class GL_CURRRATE
    {
        public string CR_CODE { get; set; }
        public string CR_TITLE { get; set; }
        public string CR_SYMBOL { get; set; }
        public string CR_FRAC_NAME { get; set; }
        public decimal? CR_REP_CURRNO { get; set; }
    }

    public class GL_FC_RATE_TYPE
    {
        public string FCT_CODE { get; set; }
        public string FCT_DESC { get; set; }
    }

    public class GL_DFLTACCVCHR
    {
        public string DAC_CO_CODE { get; set; }
        public string DAC_VCHR_NO { get; set; }
        public string DAC_VCHRTYPE { get; set; }
        public string DAC_VCHR_DESC { get; set; }
        public string DAC_VCHRTITLE { get; set; }
        public long? DAC_SEQ { get; set; }
        public string DAC_ACC_CODE { get; set; }
        public decimal? DAC_DEBIT { get; set; }
        public decimal? DAC_CREDIT { get; set; }
    }
}
