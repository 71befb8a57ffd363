using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using UMLight.Database;

namespace UMLight.Migrations
{
    [DbContext(typeof(MainContext))]
    [Migration("20221231133826_database-v2-init")]
    partial class databasev2init
    {
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "3.1.30")
                .HasAnnotation("Relational:MaxIdentifierLength", 64);

            modelBuilder.Entity("UMLight.Kernel.ProjectClasses.Project", b =>
                {
                    b.Property<byte[]>("Guid")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("varbinary(16)");

                    b.Property<DateTime>("Creation")
                        .HasColumnType("datetime");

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

                    b.HasIndex("Email")
                        .IsUnique()
                        .HasName("UX_IDTypes_Email");

                    b.ToTable("Users");
                });

            modelBuilder.Entity("UMLight.Kernel.ProjectClasses.UserProjectRank", b =>
                {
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
                    b.HasOne("UMLight.Kernel.UML.Class", "Class")
                        .WithMany("Attributes")
                        .HasForeignKey("ClassGuid")
                        .OnDelete(DeleteBehavior.ClientCascade)
                        .IsRequired();
                });

            modelBuilder.Entity("UMLight.Kernel.UML.Class", b =>
                {
                    b.HasOne("UMLight.Kernel.UML.Class", "Parent")
                        .WithMany("Children")
                        .HasForeignKey("ParentGuid");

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
                    b.HasOne("UMLight.Kernel.UML.Class", "Association")
                        .WithMany()
                        .HasForeignKey("AssociationGuid");
                });

            modelBuilder.Entity("UMLight.Kernel.UML.Side", b =>
                {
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
