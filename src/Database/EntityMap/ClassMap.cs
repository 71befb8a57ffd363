/*
 * Maps classes to the Classes table, keyed by Guid, with a required name of up to 32 characters,
 * an optional parent class and a required owning project.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using UMLight.Kernel.UML;

namespace UMLight.Database.EntityMap
{
    internal class ClassMap : IEntityTypeConfiguration<Class>
    {
        public void Configure(EntityTypeBuilder<Class> builder)
        {
            builder.ToTable("Classes");
            builder.HasKey(c => c.Guid).HasName("PK_Classes_ClassID");
            builder.Property(c => c.Name).IsRequired().HasMaxLength(32);
            // ParentGuid is declared as Guid? so that a class with no parent stores null; Children
            // is the inverse list of the same link.
            builder.Property<Guid?>("ParentGuid");
            builder.HasOne(c => c.Parent).WithMany(c => c.Children).HasForeignKey("ParentGuid");
            // Only loaded classes are deleted with their project; the database does not cascade on
            // its own.
            builder.HasOne(c => c.Project).WithMany(p => p.Classes).HasForeignKey("ProjectGuid").OnDelete(DeleteBehavior.ClientCascade).IsRequired();
        }
    }
}
