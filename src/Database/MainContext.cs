using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using UMLight.Kernel;
using UMLight.Kernel.ProjectClasses;
using UMLight.Kernel.UML;

namespace UMLight.Database
{
    /// <summary>
    /// The database context. The connection settings are static and filled by the settings
    /// screen; Context is the shared instance that refreshConnection rebuilds.
    /// </summary>
    internal class MainContext : DbContext
    {
        private static MainContext? _context;
        private static string _host = "localhost";
        private static string _user = "";
        private static string _pwd = "";
        private static string _port = "3306";
        private static string _databaseUsed = "umlight";
        private static Provider _provider = Provider.MySQL;

        public static MainContext? Context { get => _context; private set => _context = value; }
        public static string Host { get => _host; set => _host = value; }
        public static string User { get => _user; set => _user = value; }
        public static string Pwd { get => _pwd; set => _pwd = value; }
        public static string Port { get => _port; set => _port = value; }
        public static string DatabaseUsed { get => _databaseUsed; set => _databaseUsed = value; }
        public static Provider Provider { get => _provider; set => _provider = value; }

        public DbSet<User> Users { get; set; }
        public DbSet<Project> Projects { get; set; }
        public DbSet<UserProjectRank> UserProjectRanks { get; set; }
        public DbSet<Class> Classes { get; set; }
        public DbSet<Kernel.UML.Attribute> Attributes { get; set; }
        public DbSet<Method> Methods { get; set; }
        public DbSet<Relationship> Relationships { get; set; }
        public DbSet<Side> Sides { get; set; }

        /// <summary>
        /// Drops the shared context and its tracked entities, and opens a new one on the current
        /// settings.
        /// </summary>
        public static void refreshConnection()
        {
            if (Context != null)
                Context.Dispose();
            Context = new MainContext();
        }

        /// <summary>
        /// Cosmos takes the account endpoint from the user field and the key from the password
        /// field; host and port are not used for it.
        /// </summary>
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            switch (Provider)
            {
                case Provider.MySQL:
                    optionsBuilder.UseMySql($"Server={Host};Port={Port};User ID={User};Password={Pwd};Database={DatabaseUsed}");
                    break;
                case Provider.PostgreSQL:
                    optionsBuilder.UseNpgsql($"Host={Host};Port={Port};Username={User};Password={Pwd};Database={DatabaseUsed}");
                    break;
                case Provider.SQLServer:
                    optionsBuilder.UseSqlServer($"Server={Host},{Port};User ID={User};Password={Pwd};Database={DatabaseUsed}");
                    break;
                case Provider.Cosmos:
                    optionsBuilder.UseCosmos(User, Pwd, DatabaseUsed);
                    break;
            }
        }

        /// <summary>
        /// Every Guid key and foreign key is stored as 16 bytes, whatever the back end.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.ApplyConfigurationsFromAssembly(typeof(MainContext).Assembly);
            foreach (var entityType in modelBuilder.Model.GetEntityTypes())
            {
                foreach (var property in entityType.GetProperties())
                {
                    if (property.ClrType == typeof(Guid) || property.ClrType == typeof(Guid?))
                        property.SetValueConverter(new GuidToBytesConverter());
                }
            }
        }
    }
}
