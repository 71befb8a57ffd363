/*
 * Maps attributes to the Attributes table, keyed by Guid, with a required name and type of up to
 * 32 characters and a required scope of up to 12.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using UMLight.Kernel.UML;

namespace UMLight.Database.EntityMap
{
    internal class AttributeMap : IEntityTypeConfiguration<Attribute>
    {
        public void Configure(EntityTypeBuilder<Attribute> builder)
        {
            builder.ToTable("Attributes");
            builder.HasKey(a => a.Guid).HasName("PK_Attributes_AttributeID");
            builder.Property(a => a.Name).IsRequired().HasMaxLength(32);
            builder.Property(a => a.Scope).IsRequired().HasMaxLength(12);
            builder.Property(a => a.Type).IsRequired().HasMaxLength(32);
            // ClassGuid is a shadow foreign key that exists only in the model. ClientCascade
            // deletes a class's attributes loaded in the context along with the class, while the
            // database constraint itself does not cascade.
            builder.HasOne(a => a.Class).WithMany(c => c.Attributes).HasForeignKey("ClassGuid").OnDelete(DeleteBehavior.ClientCascade).IsRequired();
        }
    }
}
