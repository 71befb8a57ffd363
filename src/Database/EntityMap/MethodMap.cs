/*
 * Maps methods to the Methods table, keyed by Guid. A method's name may be up to 64 characters,
 * twice an attribute's limit, and its scope is required and limited to 12 characters.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using UMLight.Kernel.UML;

namespace UMLight.Database.EntityMap
{
    internal class MethodMap : IEntityTypeConfiguration<Method>
    {
        public void Configure(EntityTypeBuilder<Method> builder)
        {
            builder.ToTable("Methods");
            builder.HasKey(m => m.Guid).HasName("PK_Methods_MethodID");
            builder.Property(m => m.Name).IsRequired().HasMaxLength(64);
            builder.Property(m => m.Scope).IsRequired().HasMaxLength(12);
            // A deleted class takes its loaded methods with it on the client side only.
            builder.HasOne(m => m.Class).WithMany(c => c.Methods).HasForeignKey("ClassGuid").OnDelete(DeleteBehavior.ClientCascade).IsRequired();
        }
    }
}
