using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace SMARTentry_Statusmonitor.Migrations
{
    /// <inheritdoc />
    public partial class Initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Settings holds a single row. The seed below creates it with Id 1, and the start test
            // reads it with Single().
            migrationBuilder.CreateTable(
                name: "Settings",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    ShowImages = table.Column<bool>(type: "INTEGER", nullable: false),
                    ActivationCode = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Settings", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "Status",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    DisplayName = table.Column<string>(type: "TEXT", nullable: true),
                    Color = table.Column<string>(type: "TEXT", nullable: true),
                    IconClass = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Status", x => x.Id);
                });

            // Image and Active have column defaults, so a row inserted without them gets the
            // default picture and counts as active. The status page test relies on both.
            migrationBuilder.CreateTable(
                name: "Items",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    Image = table.Column<string>(type: "TEXT", nullable: true, defaultValue: "Files/Items/Defaultbild.jpg"),
                    Active = table.Column<bool>(type: "INTEGER", nullable: true, defaultValue: true),
                    StatusId = table.Column<int>(type: "INTEGER", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Items", x => x.Id);
                    // StatusId is nullable, so an item may exist without a status. The page test
                    // expects such items to stay off the status page.
                    table.ForeignKey(
                        name: "FK_Items_Status_StatusId",
                        column: x => x.StatusId,
                        principalTable: "Status",
                        principalColumn: "Id");
                });

            migrationBuilder.InsertData(
                table: "Settings",
                columns: new[] { "Id", "ActivationCode", "ShowImages" },
                values: new object[] { 1, null, true });

            // The tests read these names ordered by Id and expect Id 2 to render green, so keep
            // the Ids fixed.
            migrationBuilder.InsertData(
                table: "Status",
                columns: new[] { "Id", "Color", "DisplayName", "IconClass", "Name" },
                values: new object[,]
                {
                    { 1, "red", "Anwesend", "fa fa-users", "Anwesend" },
                    { 2, "green", "Abwesend", "fa fa-users", "Abwesend" },
                    { 3, "yellow", "Nicht Mehr Da", "fa fa-users", "Nicht Mehr Da" }
                });

            migrationBuilder.CreateIndex(
                name: "IX_Items_StatusId",
                table: "Items",
                column: "StatusId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Items is dropped first because its foreign key references Status.
            migrationBuilder.DropTable(
                name: "Items");

            migrationBuilder.DropTable(
                name: "Settings");

            migrationBuilder.DropTable(
                name: "Status");
        }
    }
}
