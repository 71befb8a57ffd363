/*
 * Creates the database schema for projects, users, UML classes and their members, relationships
 * and relationship sides, and can remove it again. Up builds eight tables in an order where every
 * table named by a foreign key already exists, then adds the secondary indexes and the unique
 * e-mail index. Down drops the same eight tables child-first, so no drop hits a table still
 * referenced by another. Every foreign key is created with Restrict, so the database itself
 * refuses to delete a row that others still point at. The companion designer model marks most of
 * these links as ClientCascade, which leaves removing the dependent rows to Entity Framework.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;


namespace UMLight.Migrations
{

    public partial class databasev2init : Migration
    {
        /// <summary>
        /// Runs the statements in sequence; each CreateTable with a foreign key must come after its
        /// principal table, and the indexes come last because they need their tables.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Projects and Users come first because neither has a foreign key, and most later
            // tables point at them.
            migrationBuilder.CreateTable(
                name: "Projects",
                columns: table => new
                {
                    Guid = table.Column<byte[]>(nullable: false),
                    Name = table.Column<string>(maxLength: 32, nullable: false),
                    Description = table.Column<string>(maxLength: 256, nullable: false),
                    Creation = table.Column<DateTime>(nullable: false),
                    LastChange = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Projects_ProjectID", x => x.Guid);
                });

            // Users has no foreign keys of its own; Email gets a unique index at the end of Up.
            migrationBuilder.CreateTable(
                name: "Users",
                columns: table => new
                {
                    Guid = table.Column<byte[]>(nullable: false),
                    Email = table.Column<string>(maxLength: 254, nullable: false),
                    FirstName = table.Column<string>(maxLength: 64, nullable: false),
                    LastName = table.Column<string>(maxLength: 64, nullable: false),
                    Password = table.Column<string>(maxLength: 128, nullable: false),
                    Salary = table.Column<int>(nullable: false),
                    Rank = table.Column<string>(maxLength: 32, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Users_UserID", x => x.Guid);
                });

            // Classes points at Projects and at itself, so only Projects has to exist before it.
            // ParentGuid is nullable, so a class without a parent stores null, while ProjectGuid
            // is required.
            migrationBuilder.CreateTable(
                name: "Classes",
                columns: table => new
                {
                    Guid = table.Column<byte[]>(nullable: false),
                    Name = table.Column<string>(maxLength: 32, nullable: false),
                    ProjectGuid = table.Column<byte[]>(nullable: false),
                    Abstract = table.Column<bool>(nullable: false),
                    ParentGuid = table.Column<byte[]>(nullable: true),
                    CoordX = table.Column<int>(nullable: false),
                    CoordY = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Classes_ClassID", x => x.Guid);
                    // Because of Restrict, a class that other classes name as parent cannot be
                    // deleted until those children are deleted or given another parent.
                    table.ForeignKey(
                        name: "FK_Classes_Classes_ParentGuid",
                        column: x => x.ParentGuid,
                        principalTable: "Classes",
                        principalColumn: "Guid",
                        onDelete: ReferentialAction.Restrict);
                    // Deleting a project with any class rows fails in the database; the dependent
                    // classes must be removed first.
                    table.ForeignKey(
                        name: "FK_Classes_Projects_ProjectGuid",
                        column: x => x.ProjectGuid,
                        principalTable: "Projects",
                        principalColumn: "Guid",
                        onDelete: ReferentialAction.Restrict);
                });

            // UserProjectRanks links users and projects, so both of those tables must already
            // exist.
            migrationBuilder.CreateTable(
                name: "UserProjectRanks",
                columns: table => new
                {
                    UserId = table.Column<byte[]>(nullable: false),
                    ProjectId = table.Column<byte[]>(nullable: false),
                    Rank = table.Column<string>(maxLength: 16, nullable: false)
                },
                constraints: table =>
                {
                    // The composite key allows one row per user and project pair; a second rank
                    // for the same pair is rejected as a duplicate key. UserId leads the key, so
                    // only ProjectId gets its own index below.
                    table.PrimaryKey("PK_UserProjectRanks_UserProjectRankID", x => new { x.UserId, x.ProjectId });
                    table.ForeignKey(
                        name: "FK_UserProjectRanks_Projects_ProjectId",
                        column: x => x.ProjectId,
                        principalTable: "Projects",
                        principalColumn: "Guid",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_UserProjectRanks_Users_UserId",
                        column: x => x.UserId,
                        principalTable: "Users",
                        principalColumn: "Guid",
                        onDelete: ReferentialAction.Restrict);
                });

            // Attributes and Methods each hold a required ClassGuid, so they have to be created
            // after Classes.
            migrationBuilder.CreateTable(
                name: "Attributes",
                columns: table => new
                {
                    Guid = table.Column<byte[]>(nullable: false),
                    Name = table.Column<string>(maxLength: 32, nullable: false),
                    Scope = table.Column<string>(maxLength: 12, nullable: false),
                    Type = table.Column<string>(maxLength: 32, nullable: false),
                    ClassGuid = table.Column<byte[]>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Attributes_AttributeID", x => x.Guid);
                    table.ForeignKey(
                        name: "FK_Attributes_Classes_ClassGuid",
                        column: x => x.ClassGuid,
                        principalTable: "Classes",
                        principalColumn: "Guid",
                        onDelete: ReferentialAction.Restrict);
                });

            migrationBuilder.CreateTable(
                name: "Methods",
                columns: table => new
                {
                    Guid = table.Column<byte[]>(nullable: false),
                    Name = table.Column<string>(maxLength: 64, nullable: false),
                    Scope = table.Column<string>(maxLength: 12, nullable: false),
                    ClassGuid = table.Column<byte[]>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Methods_MethodID", x => x.Guid);
                    table.ForeignKey(
                        name: "FK_Methods_Classes_ClassGuid",
                        column: x => x.ClassGuid,
                        principalTable: "Classes",
                        principalColumn: "Guid",
                        onDelete: ReferentialAction.Restrict);
                });

            // Relationships must exist before Sides, whose second foreign key points here.
            // AssociationGuid is nullable, so a relationship can exist without an associated
            // class.
            migrationBuilder.CreateTable(
                name: "Relationships",
                columns: table => new
                {
                    Guid = table.Column<byte[]>(nullable: false),
                    Name = table.Column<string>(maxLength: 32, nullable: false),
                    AssociationGuid = table.Column<byte[]>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Relationships_RelationshipID", x => x.Guid);
                    table.ForeignKey(
                        name: "FK_Relationships_Classes_AssociationGuid",
                        column: x => x.AssociationGuid,
                        principalTable: "Classes",
                        principalColumn: "Guid",
                        onDelete: ReferentialAction.Restrict);
                });

            // Sides joins a class to a relationship and records a multiplicity of at most four
            // characters.
            migrationBuilder.CreateTable(
                name: "Sides",
                columns: table => new
                {
                    ClassId = table.Column<byte[]>(nullable: false),
                    RelationshipId = table.Column<byte[]>(nullable: false),
                    Multiplicity = table.Column<string>(maxLength: 4, nullable: false)
                },
                constraints: table =>
                {
                    // The (ClassId, RelationshipId) key lets a class appear at most once on each
                    // relationship. ClassId leads the key, so only RelationshipId needs a separate
                    // index.
                    table.PrimaryKey("PK_Sides_SideIDs", x => new { x.ClassId, x.RelationshipId });
                    table.ForeignKey(
                        name: "FK_Sides_Classes_ClassId",
                        column: x => x.ClassId,
                        principalTable: "Classes",
                        principalColumn: "Guid",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_Sides_Relationships_RelationshipId",
                        column: x => x.RelationshipId,
                        principalTable: "Relationships",
                        principalColumn: "Guid",
                        onDelete: ReferentialAction.Restrict);
                });

            // These indexes cover the foreign key columns that are not the leading column of a
            // primary key. They support lookups and Restrict checks from the principal side.
            migrationBuilder.CreateIndex(
                name: "IX_Attributes_ClassGuid",
                table: "Attributes",
                column: "ClassGuid");

            migrationBuilder.CreateIndex(
                name: "IX_Classes_ParentGuid",
                table: "Classes",
                column: "ParentGuid");

            migrationBuilder.CreateIndex(
                name: "IX_Classes_ProjectGuid",
                table: "Classes",
                column: "ProjectGuid");

            migrationBuilder.CreateIndex(
                name: "IX_Methods_ClassGuid",
                table: "Methods",
                column: "ClassGuid");

            migrationBuilder.CreateIndex(
                name: "IX_Relationships_AssociationGuid",
                table: "Relationships",
                column: "AssociationGuid");

            migrationBuilder.CreateIndex(
                name: "IX_Sides_RelationshipId",
                table: "Sides",
                column: "RelationshipId");

            migrationBuilder.CreateIndex(
                name: "IX_UserProjectRanks_ProjectId",
                table: "UserProjectRanks",
                column: "ProjectId");

            // Unique index: inserting or updating a user to an e-mail address already stored
            // fails.
            migrationBuilder.CreateIndex(
                name: "UX_IDTypes_Email",
                table: "Users",
                column: "Email",
                unique: true);
        }

        /// <summary>
        /// Reverses Up by dropping tables that reference others before the tables they reference.
        /// Indexes and keys go away with their tables, so none are dropped on their own.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Attributes, Methods, Sides and UserProjectRanks are leaf tables that nothing
            // references, so they can be dropped first in any order.
            migrationBuilder.DropTable(
                name: "Attributes");

            migrationBuilder.DropTable(
                name: "Methods");

            migrationBuilder.DropTable(
                name: "Sides");

            migrationBuilder.DropTable(
                name: "UserProjectRanks");

            // Relationships can go only after Sides, whose foreign key points at it.
            migrationBuilder.DropTable(
                name: "Relationships");

            migrationBuilder.DropTable(
                name: "Users");

            // Classes is dropped after every table that references it: Attributes, Methods, Sides
            // and Relationships. Its self-reference does not block dropping the table itself.
            migrationBuilder.DropTable(
                name: "Classes");

            // Projects goes last because Classes and UserProjectRanks both reference it.
            migrationBuilder.DropTable(
                name: "Projects");
        }
    }
}
