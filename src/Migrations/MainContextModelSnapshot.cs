/*
 * Records the entity model that MainContext maps to a MySQL-style schema. Projects are linked to
 * users through per-project ranks, and UML classes own attributes, methods and relationship sides.
 * EF Core migrations tooling compares this snapshot with the current model when a new migration is
 * added, so it must stay in step with the schema the last migration produced. BuildModel first
 * declares each entity's columns, keys and indexes, then revisits the same entities by name to add
 * their foreign keys.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using UMLight.Database;

namespace UMLight.Migrations
{
    [DbContext(typeof(MainContext))]
    partial class MainContextModelSnapshot : ModelSnapshot
    {
        /// <summary>
        /// Entities are named by full type-name strings rather than CLR types, so each string must
        /// match the real type for the comparison to line up.
        /// </summary>
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // 64 is MySQL's identifier length limit; EF Core shortens generated key and index
            // names that would exceed it.
            modelBuilder
                .HasAnnotation("ProductVersion", "3.1.30")
                .HasAnnotation("Relational:MaxIdentifierLength", 64);

            modelBuilder.Entity("UMLight.Kernel.ProjectClasses.Project", b =>
                {
                    // Keys are 16-byte binary values, the size of a Guid. Every foreign key that
                    // points at them uses the same varbinary(16) type so the columns can be joined
                    // and constrained.
                    b.Property<byte[]>("Guid")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("varbinary(16)");

                    // Creation and LastChange are plain datetime columns that store no time zone.
                    b.Property<DateTime>("Creation")
                        .HasColumnType("datetime");

                    // IsRequired makes the column NOT NULL. The length limit is recorded both in
                    // the column type and as model metadata.
                    b.Property<string>("Description")
                        .IsRequired()
                        .HasColumnType("varchar(256)")
                        .HasMaxLength(256);

                    b.Property<DateTime>("LastChange")
                        .HasColumnType("datetime");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("varchar(32)")
                        .HasMaxLength(32);

                    b.HasKey("Guid")
                        .HasName("PK_Projects_ProjectID");

                    b.ToTable("Projects");
                });

            modelBuilder.Entity("UMLight.Kernel.ProjectClasses.UserProjectRank", b =>
                {
                    b.Property<byte[]>("UserId")
                        .HasColumnType("varbinary(16)");

                    b.Property<byte[]>("ProjectId")
                        .HasColumnType("varbinary(16)");

                    b.Property<string>("Rank")
                        .IsRequired()
                        .HasColumnType("varchar(16)")
                        .HasMaxLength(16);

                    // The composite key allows one rank per user-and-project pair, so adding the
                    // same pair twice fails. Because UserId leads the key, lookups by user use the
                    // key index, and the separate index on ProjectId serves lookups by project.
                    b.HasKey("UserId", "ProjectId")
                        .HasName("PK_UserProjectRanks_UserProjectRankID");

                    b.HasIndex("ProjectId");

                    b.ToTable("UserProjectRanks");
                });

            modelBuilder.Entity("UMLight.Kernel.UML.Attribute", b =>
                {
                    b.Property<byte[]>("Guid")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("varbinary(16)");

                    // ClassGuid is NOT NULL, so an attribute cannot be stored without its owning
                    // class; the index on it serves loading a class's attributes.
                    b.Property<byte[]>("ClassGuid")
                        .IsRequired()
                        .HasColumnType("varbinary(16)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("varchar(32)")
                        .HasMaxLength(32);

                    b.Property<string>("Scope")
                        .IsRequired()
                        .HasColumnType("varchar(12)")
                        .HasMaxLength(12);

                    b.Property<string>("Type")
                        .IsRequired()
                        .HasColumnType("varchar(32)")
                        .HasMaxLength(32);

                    b.HasKey("Guid")
                        .HasName("PK_Attributes_AttributeID");

                    b.HasIndex("ClassGuid");

                    b.ToTable("Attributes");
                });

            modelBuilder.Entity("UMLight.Kernel.UML.Class", b =>
                {
                    b.Property<byte[]>("Guid")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("varbinary(16)");

                    // Booleans map to tinyint(1), the MySQL convention.
                    b.Property<bool>("Abstract")
                        .HasColumnType("tinyint(1)");

                    b.Property<int>("CoordX")
                        .HasColumnType("int");

                    b.Property<int>("CoordY")
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("varchar(32)")
                        .HasMaxLength(32);

                    // ParentGuid is nullable, so a class may have no parent, while ProjectGuid is
                    // required and ties every class to one project.
                    b.Property<byte[]>("ParentGuid")
                        .HasColumnType("varbinary(16)");

                    b.Property<byte[]>("ProjectGuid")
                        .IsRequired()
                        .HasColumnType("varbinary(16)");

                    b.HasKey("Guid")
                        .HasName("PK_Classes_ClassID");

                    b.HasIndex("ParentGuid");

                    b.HasIndex("ProjectGuid");

                    b.ToTable("Classes");
                });

            modelBuilder.Entity("UMLight.Kernel.UML.Method", b =>
                {
                    b.Property<byte[]>("Guid")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("varbinary(16)");

                    b.Property<byte[]>("ClassGuid")
                        .IsRequired()
                        .HasColumnType("varbinary(16)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("varchar(64)")
                        .HasMaxLength(64);

                    b.Property<string>("Scope")
                        .IsRequired()
                        .HasColumnType("varchar(12)")
                        .HasMaxLength(12);

                    b.HasKey("Guid")
                        .HasName("PK_Methods_MethodID");

                    b.HasIndex("ClassGuid");

                    b.ToTable("Methods");
                });

            modelBuilder.Entity("UMLight.Kernel.UML.Relationship", b =>
                {
                    b.Property<byte[]>("Guid")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("varbinary(16)");

                    // AssociationGuid is nullable, so a relationship may point at no class.
                    b.Property<byte[]>("AssociationGuid")
                        .HasColumnType("varbinary(16)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("varchar(32)")
                        .HasMaxLength(32);

                    b.HasKey("Guid")
                        .HasName("PK_Relationships_RelationshipID");

                    b.HasIndex("AssociationGuid");

                    b.ToTable("Relationships");
                });

            modelBuilder.Entity("UMLight.Kernel.UML.Side", b =>
                {
                    b.Property<byte[]>("ClassId")
                        .HasColumnType("varbinary(16)");

                    b.Property<byte[]>("RelationshipId")
                        .HasColumnType("varbinary(16)");

                    b.Property<string>("Multiplicity")
                        .IsRequired()
                        .HasColumnType("varchar(4)")
                        .HasMaxLength(4);

                    // The composite key allows a class at most one side per relationship. With
                    // ClassId leading the key, the extra index on RelationshipId covers lookups by
                    // relationship.
                    b.HasKey("ClassId", "RelationshipId")
                        .HasName("PK_Sides_SideIDs");

                    b.HasIndex("RelationshipId");

                    b.ToTable("Sides");
                });

            modelBuilder.Entity("UMLight.Kernel.User", b =>
                {
                    b.Property<byte[]>("Guid")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("varbinary(16)");

                    // The 254-character limit, the longest address mail allows, is applied by the
                    // column type; a longer address is rejected or cut off depending on the MySQL
                    // server mode.
                    b.Property<string>("Email")
                        .IsRequired()
                        .HasColumnType("varchar(254)")
                        .HasMaxLength(254);

                    b.Property<string>("FirstName")
                        .IsRequired()
                        .HasColumnType("varchar(64)")
                        .HasMaxLength(64);

                    b.Property<string>("LastName")
                        .IsRequired()
                        .HasColumnType("varchar(64)")
                        .HasMaxLength(64);

                    b.Property<string>("Password")
                        .IsRequired()
                        .HasColumnType("varchar(128)")
                        .HasMaxLength(128);

                    b.Property<string>("Rank")
                        .IsRequired()
                        .HasColumnType("varchar(32)")
                        .HasMaxLength(32);

                    b.Property<int>("Salary")
                        .HasColumnType("int");

                    b.HasKey("Guid")
                        .HasName("PK_Users_UserID");

                    // The unique index makes the database reject a second user with the same
                    // Email. Equality follows the column's collation, so under a case-insensitive
                    // collation, addresses that differ only in case also collide.
                    b.HasIndex("Email")
                        .IsUnique()
                        .HasName("UX_IDTypes_Email");

                    b.ToTable("Users");
                });

            modelBuilder.Entity("UMLight.Kernel.ProjectClasses.UserProjectRank", b =>
                {
                    // With ClientCascade, deleting a project or user through the context also
                    // deletes the rank rows it is tracking. The database constraint itself does
                    // not cascade, so a rank row not loaded into the context makes the delete fail
                    // with a foreign key error.
                    b.HasOne("UMLight.Kernel.ProjectClasses.Project", "Project")
                        .WithMany("Users")
                        .HasForeignKey("ProjectId")
                        .OnDelete(DeleteBehavior.ClientCascade)
                        .IsRequired();

                    b.HasOne("UMLight.Kernel.User", "User")
                        .WithMany("Projects")
                        .HasForeignKey("UserId")
                        .OnDelete(DeleteBehavior.ClientCascade)
                        .IsRequired();
                });

            modelBuilder.Entity("UMLight.Kernel.UML.Attribute", b =>
                {
                    // A class's attributes are removed with it only when they are tracked;
                    // otherwise the database rejects the delete while attributes still reference
                    // the class.
                    b.HasOne("UMLight.Kernel.UML.Class", "Class")
                        .WithMany("Attributes")
                        .HasForeignKey("ClassGuid")
                        .OnDelete(DeleteBehavior.ClientCascade)
                        .IsRequired();
                });

            modelBuilder.Entity("UMLight.Kernel.UML.Class", b =>
                {
                    // No delete behavior is set for this optional self-reference, so EF Core's
                    // default for optional relationships applies. Tracked child classes get
                    // ParentGuid set to null when their parent is deleted, while the database
                    // neither nulls nor cascades.
                    b.HasOne("UMLight.Kernel.UML.Class", "Parent")
                        .WithMany("Children")
                        .HasForeignKey("ParentGuid");

                    // Deleting a project cascades in the context through its classes to their
                    // attributes, methods and sides, but only across rows already loaded.
                    b.HasOne("UMLight.Kernel.ProjectClasses.Project", "Project")
                        .WithMany("Classes")
                        .HasForeignKey("ProjectGuid")
                        .OnDelete(DeleteBehavior.ClientCascade)
                        .IsRequired();
                });

            modelBuilder.Entity("UMLight.Kernel.UML.Method", b =>
                {
                    b.HasOne("UMLight.Kernel.UML.Class", "Class")
                        .WithMany("Methods")
                        .HasForeignKey("ClassGuid")
                        .OnDelete(DeleteBehavior.ClientCascade)
                        .IsRequired();
                });

            modelBuilder.Entity("UMLight.Kernel.UML.Relationship", b =>
                {
                    // WithMany() names no navigation, so Class holds no collection of the
                    // relationships that use it as association. Since no delete behavior is set,
                    // tracked relationships have AssociationGuid cleared when that class is
                    // deleted.
                    b.HasOne("UMLight.Kernel.UML.Class", "Association")
                        .WithMany()
                        .HasForeignKey("AssociationGuid");
                });

            modelBuilder.Entity("UMLight.Kernel.UML.Side", b =>
                {
                    // A side depends on both its class and its relationship, so deleting either
                    // removes its tracked sides; a side left untracked blocks the delete at the
                    // database.
                    b.HasOne("UMLight.Kernel.UML.Class", "Class")
                        .WithMany("Sides")
                        .HasForeignKey("ClassId")
                        .OnDelete(DeleteBehavior.ClientCascade)
                        .IsRequired();

                    b.HasOne("UMLight.Kernel.UML.Relationship", "Relationship")
                        .WithMany("Sides")
                        .HasForeignKey("RelationshipId")
                        .OnDelete(DeleteBehavior.ClientCascade)
                        .IsRequired();
                });
#pragma warning restore 612, 618
        }
    }
}
