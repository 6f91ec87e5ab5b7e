using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using MiroZo.Server.Bankruptcy.Contexts;

#nullable disable

namespace MiroZo.Server.Bankruptcy.Migrations.Microsoft
{
    [global::Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(BankruptcyContextMicrosoft))]
    [global::Microsoft.EntityFrameworkCore.Migrations.Migration("20240109221356_Employers")]
    public class Employers : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "6.0.11")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

            modelBuilder.Entity("MiroZo.Server.Bankruptcy.Entities.Creditor", b =>
                {
                    b.Property<string>("Id")
                        .IsFixedLength()
                        .HasMaxLength(10)
                        .IsUnicode(false)
                        .HasColumnType("char(10)")
                        .HasColumnName("CreditorNum");

                    b.Property<string>("ABACheckDigit")
                        .IsFixedLength()
                        .HasMaxLength(1)
                        .IsUnicode(false)
                        .HasColumnType("char(1)")
                        .HasColumnName("BankABANumberCheckDigit");

                    b.Property<string>("ABANumber")
                        .IsFixedLength()
                        .HasMaxLength(64)
                        .IsUnicode(false)
                        .HasColumnType("char(64)")
                        .HasColumnName("BankABANumber");

                    b.Property<string>("AccountNumber")
                        .HasMaxLength(64)
                        .IsUnicode(false)
                        .HasColumnType("varchar(64)")
                        .HasColumnName("AccountNum");

                    b.Property<string>("Address1")
                        .HasMaxLength(40)
                        .IsUnicode(false)
                        .HasColumnType("varchar(40)")
                        .HasColumnName("Address1");

                    b.Property<string>("Address2")
                        .HasMaxLength(40)
                        .IsUnicode(false)
                        .HasColumnType("varchar(40)")
                        .HasColumnName("Address2");

                    b.Property<string>("AlphaSort")
                        .HasMaxLength(30)
                        .IsUnicode(false)
                        .HasColumnType("varchar(30)")
                        .HasColumnName("AlphaSort");

                    b.Property<string>("BankAccountType")
                        .IsFixedLength()
                        .HasMaxLength(1)
                        .IsUnicode(false)
                        .HasColumnType("char(1)")
                        .HasColumnName("BankAcctType");

                    b.Property<byte?>("BankPreNoteDone")
                        .HasColumnType("tinyint");

                    b.Property<string>("BusinessTypeCode")
                        .HasMaxLength(26)
                        .IsUnicode(false)
                        .HasColumnType("varchar(26)");

                    b.Property<string>("CheckTo")
                        .IsFixedLength()
                        .HasMaxLength(8)
                        .IsUnicode(false)
                        .HasColumnType("char(8)");

                    b.Property<string>("City")
                        .HasMaxLength(25)
                        .IsUnicode(false)
                        .HasColumnType("varchar(25)");

                    b.Property<string>("Comment")
                        .HasMaxLength(50)
                        .IsUnicode(false)
                        .HasColumnType("varchar(50)");

                    b.Property<string>("Contact")
                        .HasMaxLength(50)
                        .IsUnicode(false)
                        .HasColumnType("varchar(50)");

                    b.Property<short>("CrSeqNum")
                        .HasColumnType("smallint");

                    b.Property<DateTime?>("DateLastI9")
                        .HasColumnType("smalldatetime");

                    b.Property<string>("Email")
                        .HasMaxLength(255)
                        .IsUnicode(false)
                        .HasColumnType("varchar(255)")
                        .HasColumnName("EMailAddr");

                    b.Property<string>("Email2")
                        .HasMaxLength(255)
                        .IsUnicode(false)
                        .HasColumnType("varchar(255)")
                        .HasColumnName("EmailAddr2");

                    b.Property<string>("Fax")
                        .IsFixedLength()
                        .HasMaxLength(13)
                        .IsUnicode(false)
                        .HasColumnType("char(13)");

                    b.Property<DateTime?>("I9Expiration")
                        .HasColumnType("smalldatetime")
                        .HasColumnName("DateI9Expires");

                    b.Property<string>("IATAccount")
                        .IsFixedLength()
                        .HasMaxLength(1)
                        .IsUnicode(false)
                        .HasColumnType("char(1)")
                        .HasColumnName("IATAccount");

                    b.Property<DateTime?>("LastUpdated")
                        .HasColumnType("smalldatetime")
                        .HasColumnName("CrLastUpdate");

                    b.Property<string>("LastUpdatedBy")
                        .HasMaxLength(178)
                        .IsUnicode(false)
                        .HasColumnType("varchar(178)")
                        .HasColumnName("CrLastUpdateBy");

                    b.Property<string>("NDCNumber")
                        .HasMaxLength(12)
                        .IsUnicode(false)
                        .HasColumnType("varchar(12)")
                        .HasColumnName("CrNDCNum");

                    b.Property<string>("Name")
                        .HasMaxLength(50)
                        .IsUnicode(false)
                        .HasColumnType("varchar(50)");

                    b.Property<string>("PayToEmail")
                        .HasMaxLength(255)
                        .IsUnicode(false)
                        .HasColumnType("varchar(255)")
                        .HasColumnName("EMailAddrPAyTo");

                    b.Property<string>("PayType")
                        .IsFixedLength()
                        .HasMaxLength(1)
                        .IsUnicode(false)
                        .HasColumnType("char(1)");

                    b.Property<string>("Phone")
                        .IsFixedLength()
                        .HasMaxLength(20)
                        .IsUnicode(false)
                        .HasColumnType("char(20)");

                    b.Property<string>("SingleChecks")
                        .IsFixedLength()
                        .HasMaxLength(1)
                        .IsUnicode(false)
                        .HasColumnType("char(1)");

                    b.Property<string>("SortOnAddress1")
                        .IsFixedLength()
                        .HasMaxLength(1)
                        .IsUnicode(false)
                        .HasColumnType("char(1)")
                        .HasColumnName("sortaddr1");

                    b.Property<string>("State")
                        .IsFixedLength()
                        .HasMaxLength(2)
                        .IsUnicode(false)
                        .HasColumnType("char(2)");

                    b.Property<string>("TaxId")
                        .HasMaxLength(32)
                        .IsUnicode(false)
                        .HasColumnType("varchar(32)")
                        .HasColumnName("TaxIDNumber");

                    b.Property<string>("Type")
                        .IsFixedLength()
                        .HasMaxLength(1)
                        .IsUnicode(false)
                        .HasColumnType("char(1)")
                        .HasColumnName("CredType");

                    b.Property<string>("Zip")
                        .IsFixedLength()
                        .HasMaxLength(10)
                        .IsUnicode(false)
                        .HasColumnType("char(10)");

                    b.HasKey("Id");

                    b.HasIndex(new[] { "Id" }, "credidx")
                        .IsUnique()
                        .IsClustered();

                    b.HasIndex(new[] { "Name" }, "crednameidx");

                    b.ToTable("creditors", (string)null);
                });

            modelBuilder.Entity("MiroZo.Server.Bankruptcy.Entities.CreditorStatistics", b =>
                {
                    b.Property<string>("Id")
                        .HasColumnType("nvarchar(450)");

                    b.Property<int?>("Active")
                        .HasColumnType("int");

                    b.Property<int?>("Closed")
                        .HasColumnType("int");

                    b.Property<int?>("Pending")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.ToTable("CreditorStatistics");
                });
#pragma warning restore 612, 618
        }
    }
}
