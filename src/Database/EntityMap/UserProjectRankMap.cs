/*
 * Links users to projects through the UserProjectRanks table. The key combines the user and
 * project ids, so each pair holds one rank of up to 16 characters, for example "admin".
 * Project.Users and User.Projects both list these rows, and deleting a loaded user or project also
 * deletes its loaded rows.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using UMLight.Kernel.ProjectClasses;

namespace UMLight.Database.EntityMap
{
    /// <summary>
    /// Table UserProjectRanks: one rank per user and project.
    /// </summary>
    internal class UserProjectRankMap : IEntityTypeConfiguration<UserProjectRank>
    {
        public void Configure(EntityTypeBuilder<UserProjectRank> builder)
        {
            builder.ToTable("UserProjectRanks");
            builder.HasKey(r => new { r.UserId, r.ProjectId }).HasName("PK_UserProjectRanks_UserProjectRankID");
            builder.Property(r => r.Rank).IsRequired().HasMaxLength(16);
            builder.HasOne(r => r.Project).WithMany(p => p.Users).HasForeignKey(r => r.ProjectId).OnDelete(DeleteBehavior.ClientCascade).IsRequired();
            builder.HasOne(r => r.User).WithMany(u => u.Projects).HasForeignKey(r => r.UserId).OnDelete(DeleteBehavior.ClientCascade).IsRequired();
        }
    }
}
