/*
 * Creates the tables of the GALREVAN_USERS_MANAGER PostgreSQL schema through EF Core, and can
 * remove them again. EF Core runs Up when the migration is applied and Down when it is reverted.
 * Up first ensures the schema exists, then creates 41 tables, then adds two unique indexes. Every
 * table has an integer identity primary key named Id, and no table has a foreign key, so the
 * tables can be created or dropped in any order among themselves. The schema must exist before any
 * table, and a table must exist before its index. Down drops the same 41 tables; the schema itself
 * stays.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;


#nullable disable

namespace GALREVAN.Identity.DB.Postgresql.Migrations
{
    /// <inheritdoc />
    public partial class DefaultDb : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // EnsureSchema issues CREATE SCHEMA IF NOT EXISTS, so it does not fail on a database
            // that already has the schema. It has to run first because every CreateTable below
            // names this schema. EF quotes the name, so hand-written SQL must quote it as well;
            // PostgreSQL folds unquoted identifiers to lower case and would look for a different,
            // lower-case schema.
            migrationBuilder.EnsureSchema(
                name: "GALREVAN_USERS_MANAGER");

            // The Id identity is BY DEFAULT: PostgreSQL fills Id from the column's sequence when
            // an insert leaves it out, but it also accepts an explicit Id. Explicit Ids do not
            // advance the sequence. For example, seeding Id 1 by hand and then letting the
            // database generate the next row yields 1 again, which is a primary key violation. The
            // same holds for every table in this migration. Here only specific_block_code_id
            // accepts NULL, and these columns carry no database comment.
            migrationBuilder.CreateTable(
                name: "ApiKeyPaths",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    controller_type = table.Column<int>(type: "integer", nullable: false),
                    controller_id = table.Column<int>(type: "integer", nullable: false),
                    specific_block_code_id = table.Column<int>(type: "integer", nullable: true),
                    route_level = table.Column<int>(type: "integer", nullable: false)
                },
                constraints: table => table.PrimaryKey("PK_ApiKeyPaths", x => x.Id));

            // Each comment argument becomes a PostgreSQL column comment, stored in the catalog for
            // tools to show; it constrains nothing. The block column is NOT NULL with no default,
            // so a raw SQL insert that leaves it out is rejected.
            migrationBuilder.CreateTable(
                name: "BlockIdentifier",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    block = table.Column<int>(type: "integer", nullable: false, comment: "block")
                },
                constraints: table => table.PrimaryKey("PK_BlockIdentifier", x => x.Id));

            // default_type_id is a plain integer with no foreign key, so the database never checks
            // that the number matches a row anywhere. The same applies to every column ending in
            // _id in this migration; keeping those references valid is up to the code that writes
            // them.
            migrationBuilder.CreateTable(
                name: "DefaultEmailAddressTypeIdentifier",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    default_type_id = table.Column<int>(type: "integer", nullable: false, comment: "default_type_id")
                },
                constraints: table => table.PrimaryKey("PK_DefaultEmailAddressTypeIdentifier", x => x.Id));

            // abbreviation is stored as an integer, not as text. icon_url has the store type text,
            // so the 128 limit exists only in EF's model and is not a database constraint. A
            // 200-character value written through raw SQL is accepted.
            migrationBuilder.CreateTable(
                name: "DefaultLabeledIdentifier",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    abbreviation = table.Column<int>(type: "integer", nullable: false, comment: "abbreviation"),
                    icon_url = table.Column<string>(type: "text", maxLength: 128, nullable: true, comment: "icon_url")
                },
                constraints: table => table.PrimaryKey("PK_DefaultLabeledIdentifier", x => x.Id));

            // default_abbreviation is character varying(2), so the database itself rejects a
            // three-character value such as "abc" with a value-too-long error. The column is NOT
            // NULL, and the unique index created at the end of Up means each row holds a distinct
            // two-character value. default_description_id is required, while icon_url may be NULL.
            migrationBuilder.CreateTable(
                name: "DefaultLanguageLabeledIdentifier",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    default_description_id = table.Column<int>(type: "integer", nullable: false, comment: "default_description_id"),
                    default_abbreviation = table.Column<string>(type: "character varying(2)", maxLength: 2, nullable: false, comment: "default_abbreviation"),
                    icon_url = table.Column<string>(type: "text", maxLength: 128, nullable: true, comment: "icon_url")
                },
                constraints: table => table.PrimaryKey("PK_DefaultLanguageLabeledIdentifier", x => x.Id));

            // Sixteen integer columns sit beside Id. Only
            // default_measure_unit_convertable_width_projected_id accepts NULL. A raw SQL insert
            // must therefore supply the other fifteen values, because none of them has a database
            // default. As elsewhere, none of the _id columns is a foreign key.
            migrationBuilder.CreateTable(
                name: "DefaultLocationMeasureUnitConvertableIdentifier",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    converter_type_id = table.Column<int>(type: "integer", nullable: false, comment: "converter_type_id"),
                    location_measure_unit_convertable_square_volume_id = table.Column<int>(type: "integer", nullable: false, comment: "location_measure_unit_convertable_square_volume_id"),
                    location_measure_unit_convertable_square_volume_id_projected = table.Column<int>(type: "integer", nullable: false, comment: "location_measure_unit_convertable_square_volume_id_projected"),
                    location_measure_unit_convertable_square_area_id = table.Column<int>(type: "integer", nullable: false, comment: "location_measure_unit_convertable_square_area_id"),
                    location_measure_unit_convertable_square_area_id_projected = table.Column<int>(type: "integer", nullable: false, comment: "location_measure_unit_convertable_square_area_id_projected"),
                    location_measure_unit_convertable_volume_id = table.Column<int>(type: "integer", nullable: false, comment: "location_measure_unit_convertable_volume_id"),
                    location_measure_unit_convertable_square_area = table.Column<int>(type: "integer", nullable: false, comment: "location_measure_unit_convertable_square_area"),
                    default_measure_unit_convertable_width_projected_id = table.Column<int>(type: "integer", nullable: true, comment: "default_measure_unit_convertable_width_projected_id"),
                    default_measure_unit_convertable_width_id = table.Column<int>(type: "integer", nullable: false, comment: "default_measure_unit_convertable_width_id"),
                    default_measure_unit_convertable_width_id_projected = table.Column<int>(type: "integer", nullable: false, comment: "default_measure_unit_convertable_width_id_projected"),
                    default_measure_unit_convertable_latitude_id = table.Column<int>(type: "integer", nullable: false, comment: "default_measure_unit_convertable_latitude_id"),
                    default_measure_unit_convertable_latitude_id_projected = table.Column<int>(type: "integer", nullable: false, comment: "default_measure_unit_convertable_latitude_id_projected"),
                    default_measure_unit_convertable_height_id = table.Column<int>(type: "integer", nullable: false, comment: "default_measure_unit_convertable_height_id"),
                    default_measure_unit_convertable_height_3d_id = table.Column<int>(type: "integer", nullable: false, comment: "default_measure_unit_convertable_height_3d_id"),
                    default_measure_unit_convertable_longitude_id = table.Column<int>(type: "integer", nullable: false, comment: "default_measure_unit_convertable_longitude_id"),
                    default_measure_unit_convertable_longitude_id_projected = table.Column<int>(type: "integer", nullable: false, comment: "default_measure_unit_convertable_longitude_id_projected")
                },
                constraints: table => table.PrimaryKey("PK_DefaultLocationMeasureUnitConvertableIdentifier", x => x.Id));

            // numeric with no precision or scale keeps each value exactly as written, with no
            // fixed number of decimal places. For example, 0.3048 is stored as 0.3048 and 1.5 as
            // 1.5, with no rounding to a scale.
            migrationBuilder.CreateTable(
                name: "DefaultMeasureUnitConvertableIdentifier",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    default_measure_unit_convertable_value = table.Column<decimal>(type: "numeric", nullable: false, comment: "default_measure_unit_convertable_value")
                },
                constraints: table => table.PrimaryKey("PK_DefaultMeasureUnitConvertableIdentifier", x => x.Id));

            // Unlike the other labeled tables, icon_url here is NOT NULL, so every row must carry
            // a value; its 128 limit is still not enforced by the text type.
            // si_relation_unit_multiplier is an integer and holds whole numbers only.
            // si_relation_unit_id may be NULL while the multiplier is always required.
            migrationBuilder.CreateTable(
                name: "DefaultMeasureUnitLabeledIdentifier",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    abbreviation = table.Column<int>(type: "integer", nullable: false, comment: "abbreviation"),
                    icon_url = table.Column<string>(type: "text", maxLength: 128, nullable: false, comment: "icon_url"),
                    si_relation_unit_multiplier = table.Column<int>(type: "integer", nullable: false, comment: "si_relation_unit_multiplier"),
                    si_relation_unit_id = table.Column<int>(type: "integer", nullable: true, comment: "si_relation_unit_id")
                },
                constraints: table => table.PrimaryKey("PK_DefaultMeasureUnitLabeledIdentifier", x => x.Id));

            // icon_url uses character varying(128) here, so the database does enforce the limit: a
            // 129-character value fails on insert or update. The sibling tables use text, which
            // accepts any length.
            migrationBuilder.CreateTable(
                name: "DefaultMeasurementSystemLabeledIdentifier",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    abbreviation = table.Column<int>(type: "integer", nullable: false, comment: "abbreviation"),
                    icon_url = table.Column<string>(type: "character varying(128)", maxLength: 128, nullable: true, comment: "icon_url")
                },
                constraints: table => table.PrimaryKey("PK_DefaultMeasurementSystemLabeledIdentifier", x => x.Id));

            // This table has the same column set as DefaultLabeledIdentifier and as the two
            // numbered tables that follow. Each is a separate table with its own identity
            // sequence, so Id values overlap across them; Id 1 can exist in all three at once.
            migrationBuilder.CreateTable(
                name: "DefaultMediaTypeLabeledIdentifier",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    abbreviation = table.Column<int>(type: "integer", nullable: false, comment: "abbreviation"),
                    icon_url = table.Column<string>(type: "text", maxLength: 128, nullable: true, comment: "icon_url")
                },
                constraints: table => table.PrimaryKey("PK_DefaultMediaTypeLabeledIdentifier", x => x.Id));

            // Same shape as the table above. Nothing links the rows of the two tables, and Ids are
            // generated independently in each.
            migrationBuilder.CreateTable(
                name: "DefaultMediaTypeLabeledIdentifier1",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    abbreviation = table.Column<int>(type: "integer", nullable: false, comment: "abbreviation"),
                    icon_url = table.Column<string>(type: "text", maxLength: 128, nullable: true, comment: "icon_url")
                },
                constraints: table => table.PrimaryKey("PK_DefaultMediaTypeLabeledIdentifier1", x => x.Id));

            // A third table with the same columns and its own independent Id sequence.
            migrationBuilder.CreateTable(
                name: "DefaultMediaTypeLabeledIdentifier2",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    abbreviation = table.Column<int>(type: "integer", nullable: false, comment: "abbreviation"),
                    icon_url = table.Column<string>(type: "text", maxLength: 128, nullable: true, comment: "icon_url")
                },
                constraints: table => table.PrimaryKey("PK_DefaultMediaTypeLabeledIdentifier2", x => x.Id));

            // This table carries default_description_id where its numbered siblings below carry
            // abbreviation, so rows cannot be copied between them column for column.
            migrationBuilder.CreateTable(
                name: "DefaultPhoneNumberTypeLabeledIdentifier",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    default_description_id = table.Column<int>(type: "integer", nullable: false, comment: "default_description_id"),
                    icon_url = table.Column<string>(type: "text", maxLength: 128, nullable: true, comment: "icon_url")
                },
                constraints: table => table.PrimaryKey("PK_DefaultPhoneNumberTypeLabeledIdentifier", x => x.Id));

            // Same columns as DefaultLabeledIdentifier: a required integer abbreviation and an
            // optional icon_url whose 128 limit lives only in EF's model.
            migrationBuilder.CreateTable(
                name: "DefaultPhoneNumberTypeLabeledIdentifier1",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    abbreviation = table.Column<int>(type: "integer", nullable: false, comment: "abbreviation"),
                    icon_url = table.Column<string>(type: "text", maxLength: 128, nullable: true, comment: "icon_url")
                },
                constraints: table => table.PrimaryKey("PK_DefaultPhoneNumberTypeLabeledIdentifier1", x => x.Id));

            // Same shape as the table above, with an independent identity sequence.
            migrationBuilder.CreateTable(
                name: "DefaultPhoneNumberTypeLabeledIdentifier2",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    abbreviation = table.Column<int>(type: "integer", nullable: false, comment: "abbreviation"),
                    icon_url = table.Column<string>(type: "text", maxLength: 128, nullable: true, comment: "icon_url")
                },
                constraints: table => table.PrimaryKey("PK_DefaultPhoneNumberTypeLabeledIdentifier2", x => x.Id));

            // Four integer columns are required here; only icon_url accepts NULL.
            // base_user_type_id and default_description_id are unchecked integers with no foreign
            // key.
            migrationBuilder.CreateTable(
                name: "DefaultUserTypeLabeledIdentifier",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    base_user_type_id = table.Column<int>(type: "integer", nullable: false, comment: "base_user_type_id"),
                    default_description_id = table.Column<int>(type: "integer", nullable: false, comment: "default_description_id"),
                    object_type = table.Column<int>(type: "integer", nullable: false, comment: "object_type"),
                    abbreviation = table.Column<int>(type: "integer", nullable: false, comment: "abbreviation"),
                    icon_url = table.Column<string>(type: "text", maxLength: 128, nullable: true, comment: "icon_url")
                },
                constraints: table => table.PrimaryKey("PK_DefaultUserTypeLabeledIdentifier", x => x.Id));

            // Both default_description_id and abbreviation are required, so this table needs one
            // more value per row than DefaultLabeledIdentifier.
            migrationBuilder.CreateTable(
                name: "DefaultWeblinkTypeLabeledIdentifier",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    default_description_id = table.Column<int>(type: "integer", nullable: false, comment: "default_description_id"),
                    abbreviation = table.Column<int>(type: "integer", nullable: false, comment: "abbreviation"),
                    icon_url = table.Column<string>(type: "text", maxLength: 128, nullable: true, comment: "icon_url")
                },
                constraints: table => table.PrimaryKey("PK_DefaultWeblinkTypeLabeledIdentifier", x => x.Id));

            // Holds a single required integer next to the generated Id.
            migrationBuilder.CreateTable(
                name: "DescriptionIdentifier",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    description_id = table.Column<int>(type: "integer", nullable: false, comment: "description_id")
                },
                constraints: table => table.PrimaryKey("PK_DescriptionIdentifier", x => x.Id));

            // character varying(254) makes the database reject any value longer than 254
            // characters; a 255-character string fails. Together with the unique index added at
            // the end of Up, no two rows can hold the same string.
            migrationBuilder.CreateTable(
                name: "EmailAddressIdentifier",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    email_address = table.Column<string>(type: "character varying(254)", maxLength: 254, nullable: false, comment: "email_address")
                },
                constraints: table => table.PrimaryKey("PK_EmailAddressIdentifier", x => x.Id));

            // Both columns accept NULL, so a row may hold neither value. lookup_unique_key has the
            // store type text, so its 256 limit is not a database constraint.
            migrationBuilder.CreateTable(
                name: "GeneratedIdentifier",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    specific_lookup_id = table.Column<int>(type: "integer", nullable: true, comment: "specific_lookup_id"),
                    lookup_unique_key = table.Column<string>(type: "text", maxLength: 256, nullable: true, comment: "lookup_unique_key")
                },
                constraints: table => table.PrimaryKey("PK_GeneratedIdentifier", x => x.Id));

            // Two required integers, both with no foreign key behind them.
            migrationBuilder.CreateTable(
                name: "GenericMediaCollectionIdentifier",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    media_collection_id = table.Column<int>(type: "integer", nullable: false, comment: "media_collection_id"),
                    generic_collection = table.Column<int>(type: "integer", nullable: false, comment: "generic_collection")
                },
                constraints: table => table.PrimaryKey("PK_GenericMediaCollectionIdentifier", x => x.Id));

            // Same shape as GenericMediaCollectionIdentifier but with different column names; the
            // two tables are unrelated in the schema.
            migrationBuilder.CreateTable(
                name: "GenericUserTypesList",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    user_types_list_list_id = table.Column<int>(type: "integer", nullable: false, comment: "user_types_list_list_id"),
                    generic_collection = table.Column<int>(type: "integer", nullable: false, comment: "generic_collection")
                },
                constraints: table => table.PrimaryKey("PK_GenericUserTypesList", x => x.Id));

            // id_string is unbounded text and may be NULL, so the database accepts any length,
            // including no value at all.
            migrationBuilder.CreateTable(
                name: "IdStringIdentifier2",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    id_string = table.Column<string>(type: "text", nullable: true, comment: "id_string")
                },
                constraints: table => table.PrimaryKey("PK_IdStringIdentifier2", x => x.Id));

            // A single required integer wrapper. The tables that follow, up to
            // PhoneNumberIdentifier, share this one-column shape.
            migrationBuilder.CreateTable(
                name: "MeasureUnitIdentifier",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    measure_unit_id = table.Column<int>(type: "integer", nullable: false, comment: "measure_unit_id")
                },
                constraints: table => table.PrimaryKey("PK_MeasureUnitIdentifier", x => x.Id));

            // Required integer, unchecked by any foreign key.
            migrationBuilder.CreateTable(
                name: "MeasurementSystemIdentifier",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    measurement_system_id = table.Column<int>(type: "integer", nullable: false, comment: "measurement_system_id")
                },
                constraints: table => table.PrimaryKey("PK_MeasurementSystemIdentifier", x => x.Id));

            // Same single-column shape. The media_collection_id column name also appears in two
            // other tables, but nothing in the database links them.
            migrationBuilder.CreateTable(
                name: "MediaCollectionIdentifier",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    media_collection_id = table.Column<int>(type: "integer", nullable: false, comment: "media_collection_id")
                },
                constraints: table => table.PrimaryKey("PK_MediaCollectionIdentifier", x => x.Id));

            // Required integer with no default, so raw inserts must supply it.
            migrationBuilder.CreateTable(
                name: "MediaTypeIdentifier",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    media_type_id = table.Column<int>(type: "integer", nullable: false, comment: "media_type_id")
                },
                constraints: table => table.PrimaryKey("PK_MediaTypeIdentifier", x => x.Id));

            // Required integer wrapper like the ones above.
            migrationBuilder.CreateTable(
                name: "OptionIdentifier",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    option_id = table.Column<int>(type: "integer", nullable: false, comment: "option_id")
                },
                constraints: table => table.PrimaryKey("PK_OptionIdentifier", x => x.Id));

            // phone_number_id and phone_extension_id are both required. default_phone_extension_id
            // may be NULL, so a row can omit it while the other two must always be present.
            migrationBuilder.CreateTable(
                name: "PhoneNumberIdentifier",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    phone_number_id = table.Column<int>(type: "integer", nullable: false, comment: "phone_number_id"),
                    phone_extension_id = table.Column<int>(type: "integer", nullable: false, comment: "phone_extension_id"),
                    default_phone_extension_id = table.Column<int>(type: "integer", nullable: true, comment: "default_phone_extension_id")
                },
                constraints: table => table.PrimaryKey("PK_PhoneNumberIdentifier", x => x.Id));

            // Same shape as DefaultEmailAddressTypeIdentifier: one required default_type_id.
            migrationBuilder.CreateTable(
                name: "PhoneNumberTypeIdentifier",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    default_type_id = table.Column<int>(type: "integer", nullable: false, comment: "default_type_id")
                },
                constraints: table => table.PrimaryKey("PK_PhoneNumberTypeIdentifier", x => x.Id));

            // One required integer column named specific_lookup.
            migrationBuilder.CreateTable(
                name: "SpecificLookupIdentifier",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    specific_lookup = table.Column<int>(type: "integer", nullable: false, comment: "specific_lookup")
                },
                constraints: table => table.PrimaryKey("PK_SpecificLookupIdentifier", x => x.Id));

            // The columns are identical to SpecificLookupIdentifier, yet this is a separate table
            // with its own rows and Id sequence.
            migrationBuilder.CreateTable(
                name: "SpecificLookupMeasureUnitConvertableIdentifier",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    specific_lookup = table.Column<int>(type: "integer", nullable: false, comment: "specific_lookup")
                },
                constraints: table => table.PrimaryKey("PK_SpecificLookupMeasureUnitConvertableIdentifier", x => x.Id));

            // Combines a required media_collection_id with the required specific_lookup column
            // used in the two tables above.
            migrationBuilder.CreateTable(
                name: "SpecificLookupMediaCollectionIdentifier",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    media_collection_id = table.Column<int>(type: "integer", nullable: false, comment: "media_collection_id"),
                    specific_lookup = table.Column<int>(type: "integer", nullable: false, comment: "specific_lookup")
                },
                constraints: table => table.PrimaryKey("PK_SpecificLookupMediaCollectionIdentifier", x => x.Id));

            // Both columns are 4-byte integers, with a range from -2147483648 to 2147483647. That
            // range holds every value from 0 to 65535 for the column named uint16, which smallint,
            // with a maximum of 32767, could not.
            migrationBuilder.CreateTable(
                name: "T16Identifier",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    int16 = table.Column<int>(type: "integer", nullable: false, comment: "int16"),
                    uint16 = table.Column<int>(type: "integer", nullable: false, comment: "uint16")
                },
                constraints: table => table.PrimaryKey("PK_T16Identifier", x => x.Id));

            // uint32 is stored as bigint because integer tops out at 2147483647. A value such as
            // 3000000000 fits only in the 8-byte type, and unsigned 32-bit values reach
            // 4294967295.
            migrationBuilder.CreateTable(
                name: "T32Identifier",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    int32 = table.Column<int>(type: "integer", nullable: false, comment: "int32"),
                    uint32 = table.Column<long>(type: "bigint", nullable: false, comment: "uint32")
                },
                constraints: table => table.PrimaryKey("PK_T32Identifier", x => x.Id));

            // PostgreSQL has no 1-byte integer, so the column named int8 uses smallint, the
            // smallest integer type at 2 bytes, and uint8 uses integer. In PostgreSQL's own SQL,
            // int8 is an alias for bigint; that alias has nothing to do with this column's name.
            migrationBuilder.CreateTable(
                name: "T8Identifier",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    int8 = table.Column<short>(type: "smallint", nullable: false, comment: "int8"),
                    uint8 = table.Column<int>(type: "integer", nullable: false, comment: "uint8")
                },
                constraints: table => table.PrimaryKey("PK_T8Identifier", x => x.Id));

            // api_user_type_id is required; the eight integer columns after it may be NULL. The
            // three Base64 columns are text, so their lengths are not enforced by the database.
            // Base64 spends 4 characters per 3 bytes, so 16 characters carry at most 12 bytes and
            // 44 characters at most 33. Salt is raw bytea, not Base64. The last four integers are
            // required, and their descriptive comments are stored as column comments.
            migrationBuilder.CreateTable(
                name: "ApiKeys",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    api_user_type_id = table.Column<int>(type: "integer", nullable: false, comment: "api_user_type_id"),
                    generic_taxonomy_type_id = table.Column<int>(type: "integer", nullable: true, comment: "generic_taxonomy_type_id"),
                    specific_taxonomy_type_id = table.Column<int>(type: "integer", nullable: true, comment: "specific_taxonomy_type_id"),
                    generic_taxonomy_type = table.Column<int>(type: "integer", nullable: true, comment: "generic_taxonomy_type"),
                    specific_object_id = table.Column<int>(type: "integer", nullable: true, comment: "specific_object_id"),
                    order_by = table.Column<int>(type: "integer", nullable: true, comment: "order_by"),
                    generic_search_id = table.Column<int>(type: "integer", nullable: true, comment: "generic_search_id"),
                    specific_search_id = table.Column<int>(type: "integer", nullable: true, comment: "specific_search_id"),
                    specific_translate_id = table.Column<int>(type: "integer", nullable: true, comment: "specific_translate_id"),
                    Base64ApikeyNonce = table.Column<string>(type: "text", maxLength: 16, nullable: false, comment: "Base64ApikeyNonce"),
                    Base64ApikeyTag = table.Column<string>(type: "text", maxLength: 16, nullable: false, comment: "Base64ApikeyTag"),
                    Base64EncryptedApikey = table.Column<string>(type: "text", maxLength: 44, nullable: false, comment: "Base64EncryptedApikey"),
                    Salt = table.Column<byte[]>(type: "bytea", nullable: false, comment: "Salt"),
                    HashString = table.Column<string>(type: "text", maxLength: 128, nullable: false, comment: "HashString"),
                    LoginResponseType = table.Column<int>(type: "integer", nullable: false, comment: "Login response type"),
                    CreationType = table.Column<int>(type: "integer", nullable: false, comment: "Checks the creation type"),
                    SearchRequestType = table.Column<int>(type: "integer", nullable: false, comment: "Checks the search type (get list from followers or by id)"),
                    AuthenticatingPurpose = table.Column<int>(type: "integer", nullable: false, comment: "Checks the purpose (Sign In / read list from followers or by id)")
                },
                constraints: table => table.PrimaryKey("PK_ApiKeys", x => x.Id));

            // UUID is a NOT NULL uuid with no database default and no unique index. Each insert
            // must therefore bring its own value, and duplicate values are accepted.
            migrationBuilder.CreateTable(
                name: "UUIDIdentifier2",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    UUID = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table => table.PrimaryKey("PK_UUIDIdentifier2", x => x.Id));

            // Single required integer column.
            migrationBuilder.CreateTable(
                name: "UserTypesListIdentifier",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    user_types_list_id = table.Column<int>(type: "integer", nullable: false, comment: "user_types_list_id")
                },
                constraints: table => table.PrimaryKey("PK_UserTypesListIdentifier", x => x.Id));

            // Same shape as UserTypesListIdentifier. The user_types_list_list_id name also appears
            // in GenericUserTypesList, but no constraint joins the two tables.
            migrationBuilder.CreateTable(
                name: "UserTypesListListIdentifier",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    user_types_list_list_id = table.Column<int>(type: "integer", nullable: false, comment: "user_types_list_list_id")
                },
                constraints: table => table.PrimaryKey("PK_UserTypesListListIdentifier", x => x.Id));

            // Single required integer, the last table created; no table here depends on another,
            // so its position in the order does not matter.
            migrationBuilder.CreateTable(
                name: "WeblinkIdentifier",
                schema: "GALREVAN_USERS_MANAGER",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    weblink_id = table.Column<int>(type: "integer", nullable: false, comment: "weblink_id")
                },
                constraints: table => table.PrimaryKey("PK_WeblinkIdentifier", x => x.Id));

            // This index must come after its table is created. Because it is unique, a second row
            // with an already-stored two-character value, for example "xy" twice, fails with a
            // unique violation. The unique check rests on this index, not on the column
            // definition.
            migrationBuilder.CreateIndex(
                name: "IX_DefaultLanguageLabeledIdentifier_default_abbreviation",
                schema: "GALREVAN_USERS_MANAGER",
                table: "DefaultLanguageLabeledIdentifier",
                column: "default_abbreviation",
                unique: true);

            // Under PostgreSQL's default deterministic collation, this unique check is
            // case-sensitive: two strings that differ only in letter case count as distinct and
            // are both accepted.
            migrationBuilder.CreateIndex(
                name: "IX_EmailAddressIdentifier_email_address",
                schema: "GALREVAN_USERS_MANAGER",
                table: "EmailAddressIdentifier",
                column: "email_address",
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // DropTable issues DROP TABLE, which deletes the table's rows, its indexes and the
            // identity sequence it owns. Reverting therefore loses all data, and if Up runs again,
            // Ids start over. With no foreign keys between the tables, the drop order is free. The
            // schema created by EnsureSchema is not dropped.
            migrationBuilder.DropTable(
                name: "ApiKeyPaths",
                schema: "GALREVAN_USERS_MANAGER");

            // Dropping this table deletes every stored Salt, HashString and encrypted key.
            // Applying Up again gives back an empty table.
            migrationBuilder.DropTable(
                name: "ApiKeys",
                schema: "GALREVAN_USERS_MANAGER");

            // Once the table is dropped, its identity sequence goes with it, so a recreated table
            // generates Ids from the start again.
            migrationBuilder.DropTable(
                name: "BlockIdentifier",
                schema: "GALREVAN_USERS_MANAGER");

            migrationBuilder.DropTable(
                name: "DefaultEmailAddressTypeIdentifier",
                schema: "GALREVAN_USERS_MANAGER");

            migrationBuilder.DropTable(
                name: "DefaultLabeledIdentifier",
                schema: "GALREVAN_USERS_MANAGER");

            // Dropping this table also removes
            // IX_DefaultLanguageLabeledIdentifier_default_abbreviation, so Down needs no separate
            // DropIndex.
            migrationBuilder.DropTable(
                name: "DefaultLanguageLabeledIdentifier",
                schema: "GALREVAN_USERS_MANAGER");

            // Removes all sixteen measure columns together; their data cannot be recovered from
            // any other table.
            migrationBuilder.DropTable(
                name: "DefaultLocationMeasureUnitConvertableIdentifier",
                schema: "GALREVAN_USERS_MANAGER");

            migrationBuilder.DropTable(
                name: "DefaultMeasureUnitConvertableIdentifier",
                schema: "GALREVAN_USERS_MANAGER");

            migrationBuilder.DropTable(
                name: "DefaultMeasureUnitLabeledIdentifier",
                schema: "GALREVAN_USERS_MANAGER");

            migrationBuilder.DropTable(
                name: "DefaultMeasurementSystemLabeledIdentifier",
                schema: "GALREVAN_USERS_MANAGER");

            // This and the next two drops remove three same-shaped tables whose Ids were
            // independent of each other.
            migrationBuilder.DropTable(
                name: "DefaultMediaTypeLabeledIdentifier",
                schema: "GALREVAN_USERS_MANAGER");

            migrationBuilder.DropTable(
                name: "DefaultMediaTypeLabeledIdentifier1",
                schema: "GALREVAN_USERS_MANAGER");

            migrationBuilder.DropTable(
                name: "DefaultMediaTypeLabeledIdentifier2",
                schema: "GALREVAN_USERS_MANAGER");

            // This drop and the two after it remove the phone number type tables, including the
            // one shaped differently from its numbered siblings.
            migrationBuilder.DropTable(
                name: "DefaultPhoneNumberTypeLabeledIdentifier",
                schema: "GALREVAN_USERS_MANAGER");

            migrationBuilder.DropTable(
                name: "DefaultPhoneNumberTypeLabeledIdentifier1",
                schema: "GALREVAN_USERS_MANAGER");

            migrationBuilder.DropTable(
                name: "DefaultPhoneNumberTypeLabeledIdentifier2",
                schema: "GALREVAN_USERS_MANAGER");

            migrationBuilder.DropTable(
                name: "DefaultUserTypeLabeledIdentifier",
                schema: "GALREVAN_USERS_MANAGER");

            migrationBuilder.DropTable(
                name: "DefaultWeblinkTypeLabeledIdentifier",
                schema: "GALREVAN_USERS_MANAGER");

            migrationBuilder.DropTable(
                name: "DescriptionIdentifier",
                schema: "GALREVAN_USERS_MANAGER");

            // The unique index IX_EmailAddressIdentifier_email_address is dropped together with
            // this table.
            migrationBuilder.DropTable(
                name: "EmailAddressIdentifier",
                schema: "GALREVAN_USERS_MANAGER");

            migrationBuilder.DropTable(
                name: "GeneratedIdentifier",
                schema: "GALREVAN_USERS_MANAGER");

            migrationBuilder.DropTable(
                name: "GenericMediaCollectionIdentifier",
                schema: "GALREVAN_USERS_MANAGER");

            migrationBuilder.DropTable(
                name: "GenericUserTypesList",
                schema: "GALREVAN_USERS_MANAGER");

            // Any text of any length stored in id_string is lost with the table.
            migrationBuilder.DropTable(
                name: "IdStringIdentifier2",
                schema: "GALREVAN_USERS_MANAGER");

            migrationBuilder.DropTable(
                name: "MeasureUnitIdentifier",
                schema: "GALREVAN_USERS_MANAGER");

            migrationBuilder.DropTable(
                name: "MeasurementSystemIdentifier",
                schema: "GALREVAN_USERS_MANAGER");

            migrationBuilder.DropTable(
                name: "MediaCollectionIdentifier",
                schema: "GALREVAN_USERS_MANAGER");

            migrationBuilder.DropTable(
                name: "MediaTypeIdentifier",
                schema: "GALREVAN_USERS_MANAGER");

            migrationBuilder.DropTable(
                name: "OptionIdentifier",
                schema: "GALREVAN_USERS_MANAGER");

            // All three phone columns are removed with the table, including the optional
            // default_phone_extension_id.
            migrationBuilder.DropTable(
                name: "PhoneNumberIdentifier",
                schema: "GALREVAN_USERS_MANAGER");

            migrationBuilder.DropTable(
                name: "PhoneNumberTypeIdentifier",
                schema: "GALREVAN_USERS_MANAGER");

            migrationBuilder.DropTable(
                name: "SpecificLookupIdentifier",
                schema: "GALREVAN_USERS_MANAGER");

            // This table has the same columns as SpecificLookupIdentifier, but its rows were
            // separate, so dropping it does not affect the table dropped just before.
            migrationBuilder.DropTable(
                name: "SpecificLookupMeasureUnitConvertableIdentifier",
                schema: "GALREVAN_USERS_MANAGER");

            migrationBuilder.DropTable(
                name: "SpecificLookupMediaCollectionIdentifier",
                schema: "GALREVAN_USERS_MANAGER");

            // This drop and the next two remove the tables whose column types were sized to each
            // named range: integer, bigint and smallint.
            migrationBuilder.DropTable(
                name: "T16Identifier",
                schema: "GALREVAN_USERS_MANAGER");

            migrationBuilder.DropTable(
                name: "T32Identifier",
                schema: "GALREVAN_USERS_MANAGER");

            migrationBuilder.DropTable(
                name: "T8Identifier",
                schema: "GALREVAN_USERS_MANAGER");

            // The stored uuid values are discarded; nothing else in the schema held a copy of
            // them.
            migrationBuilder.DropTable(
                name: "UUIDIdentifier2",
                schema: "GALREVAN_USERS_MANAGER");

            migrationBuilder.DropTable(
                name: "UserTypesListIdentifier",
                schema: "GALREVAN_USERS_MANAGER");

            migrationBuilder.DropTable(
                name: "UserTypesListListIdentifier",
                schema: "GALREVAN_USERS_MANAGER");

            // This is the last of the 41 drops and mirrors the last CreateTable in Up. After it
            // runs, the schema remains, but it is empty of these tables.
            migrationBuilder.DropTable(
                name: "WeblinkIdentifier",
                schema: "GALREVAN_USERS_MANAGER");
        }
    }
}
