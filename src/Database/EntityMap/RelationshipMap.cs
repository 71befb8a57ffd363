/*
 * Maps relationships to the Relationships table, keyed by Guid, with a required name of up to 32
 * characters. Association is an optional reference held in the nullable shadow key
 * AssociationGuid. WithMany() is called without an argument, so the other end of the link has no
 * inverse list.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using UMLight.Kernel.UML;

namespace UMLight.Database.EntityMap
{
    internal class RelationshipMap : IEntityTypeConfiguration<Relationship>
    {
        public void Configure(EntityTypeBuilder<Relationship> builder)
        {
            builder.ToTable("Relationships");
            builder.HasKey(r => r.Guid).HasName("PK_Relationships_RelationshipID");
            builder.Property(r => r.Name).IsRequired().HasMaxLength(32);
            builder.Property<Guid?>("AssociationGuid");
            builder.HasOne(r => r.Association).WithMany().HasForeignKey("AssociationGuid");
        }
    }
}
