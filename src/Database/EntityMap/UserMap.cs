/*
 * Maps users to the Users table, keyed by Guid. Every column is required: the email holds up to
 * 254 characters, each name 64, the password 128 and the rank 32. The unique index on Email makes
 * a save fail when a second user has an email already stored.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using UMLight.Kernel;

namespace UMLight.Database.EntityMap
{
    /// <summary>
    /// Table Users: the email is unique.
    /// </summary>
    internal class UserMap : IEntityTypeConfiguration<User>
    {
        public void Configure(EntityTypeBuilder<User> builder)
        {
            builder.ToTable("Users");
            builder.HasKey(u => u.Guid).HasName("PK_Users_UserID");
            builder.Property(u => u.Email).IsRequired().HasMaxLength(254);
            builder.Property(u => u.FirstName).IsRequired().HasMaxLength(64);
            builder.Property(u => u.LastName).IsRequired().HasMaxLength(64);
            builder.Property(u => u.Password).IsRequired().HasMaxLength(128);
            builder.Property(u => u.Rank).IsRequired().HasMaxLength(32);
            builder.HasIndex(u => u.Email).IsUnique().HasName("UX_IDTypes_Email");
        }
    }
}
