/*
 * Maps CaseSearch onto the case_search view in the web schema, giving each property its view
 * column name and SQL Server storage type. The type has no key, so EF Core can query it but cannot
 * track, insert, update or delete rows through it. Monetary amounts use the money type, and text
 * columns are non-Unicode with fixed or maximum lengths.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MiroZo.Server.Bankruptcy.Configuration;

public class CaseSearchConfiguration : IEntityTypeConfiguration<CaseSearch>
{
    public void Configure(EntityTypeBuilder<CaseSearch> entity)
    {
        // Because nothing identifies a row, two identical rows in the view come back as two
        // separate objects rather than being merged.
        entity.HasNoKey();

        entity.ToView("case_search", "web");

        entity.Property(e => e.Address1)
            .HasMaxLength(50)
            .IsUnicode(false)
            .HasColumnName("address1");
        entity.Property(e => e.Address2)
            .HasMaxLength(50)
            .IsUnicode(false)
            .HasColumnName("address2");
        // money on SQL Server keeps four decimal places, so amounts read into the entity carry at
        // most four.
        entity.Property(e => e.BaseAmt).HasColumnType("money");
        entity.Property(e => e.CaseNumber)
            .HasMaxLength(14)
            .IsUnicode(false)
            .HasColumnName("casenumber");
        entity.Property(e => e.Chapter).IsFixedLength()
            .HasMaxLength(2)
            .IsUnicode(false)
            .HasColumnName("chapter");
        entity.Property(e => e.City)
            .HasMaxLength(35)
            .IsUnicode(false)
            .HasColumnName("city");
        // CodebtorName reads the codbtrname column, the only name here that differs from its
        // property by more than letter case.
        entity.Property(e => e.CodebtorName)
            .HasMaxLength(100)
            .IsUnicode(false)
            .HasColumnName("codbtrname");
        entity.Property(e => e.DebtorName)
            .HasMaxLength(50)
            .IsUnicode(false)
            .HasColumnName("debtorname");
        entity.Property(e => e.DelqAmt).HasColumnType("money");

        entity.Property(e => e.Div).HasMaxLength(3)
            .IsUnicode(false)
            .HasColumnName("div");
        entity.Property(e => e.FundsAvail).HasColumnType("money");
        entity.Property(e => e.LastName)
            .HasMaxLength(30)
            .IsUnicode(false)
            .HasColumnName("lastname");
        // NDCStatus and the money properties have no explicit column name, so each maps to a
        // column named exactly like its property.
        entity.Property(e => e.NDCStatus)
            .HasMaxLength(4)
            .IsUnicode(false);

        entity.Property(e => e.PendingStatus)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("pendingstatus");
        entity.Property(e => e.Ssn)
            .HasMaxLength(4)
            .IsUnicode(false)
            .HasColumnName("ssn");
        entity.Property(e => e.Ssn2)
            .HasMaxLength(4)
            .IsUnicode(false)
            .HasColumnName("ssn2");
        entity.Property(e => e.State)
            .IsFixedLength()
            .HasMaxLength(2)
            .IsUnicode(false)
            .HasColumnName("state");
        entity.Property(e => e.Status).IsFixedLength()
            .HasMaxLength(1)
            .IsUnicode(false)
            .HasColumnName("status");
        entity.Property(e => e.TotalBalDue).HasColumnType("money");
        entity.Property(e => e.TotalRcpts).HasColumnType("money");
        entity.Property(e => e.Zip)
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("zip");
    }
}
