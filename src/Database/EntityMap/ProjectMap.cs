/*
 * Maps projects to the Projects table, keyed by Guid. The required 32-character name and
 * 256-character description are the limits the project popup checks before it saves.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using UMLight.Kernel.ProjectClasses;

namespace UMLight.Database.EntityMap
{
    internal class ProjectMap : IEntityTypeConfiguration<Project>
    {
        public void Configure(EntityTypeBuilder<Project> builder)
        {
            builder.ToTable("Projects");
            builder.HasKey(p => p.Guid).HasName("PK_Projects_ProjectID");
            builder.Property(p => p.Name).IsRequired().HasMaxLength(32);
            builder.Property(p => p.Description).IsRequired().HasMaxLength(256);
        }
    }
}
