/*
 * Stores one row per pair of class and relationship. The two ids together form the key, so a class
 * can take part in a given relationship only once. Multiplicity is up to 4 characters, for example
 * "0..*". When a loaded class or relationship is deleted, its loaded sides are deleted with it.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using UMLight.Kernel.UML;

namespace UMLight.Database.EntityMap
{
    /// <summary>
    /// Table Sides: one side per class and relationship.
    /// </summary>
    internal class SideMap : IEntityTypeConfiguration<Side>
    {
        public void Configure(EntityTypeBuilder<Side> builder)
        {
            builder.ToTable("Sides");
            builder.HasKey(s => new { s.ClassId, s.RelationshipId }).HasName("PK_Sides_SideIDs");
            builder.Property(s => s.Multiplicity).IsRequired().HasMaxLength(4);
            builder.HasOne(s => s.Class).WithMany(c => c.Sides).HasForeignKey(s => s.ClassId).OnDelete(DeleteBehavior.ClientCascade).IsRequired();
            builder.HasOne(s => s.Relationship).WithMany(r => r.Sides).HasForeignKey(s => s.RelationshipId).OnDelete(DeleteBehavior.ClientCascade).IsRequired();
        }
    }
}
