/*
 * Maps the transmission entity to the ACHXmit table, naming its primary key constraint and setting
 * column widths, Unicode use, and SQL Server datetime and money types.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MiroZo.Server.Bankruptcy.Entities.Configurations
{
    public class ACHXmitConfiguration : IEntityTypeConfiguration<ACHXmit>
    {
        public void Configure(EntityTypeBuilder<ACHXmit> entity)
        {
            entity.HasKey(e => e.XmitId)
                .HasName("PK_ACHXmit_XmitId");

            entity.ToTable("ACHXmit");

            // Two similarly named properties map to separate columns, BankABANum and
            // BankABANumber, each char(9); the explicit column names keep them distinct.
            entity.Property(e => e.BankAbanum).IsUnicode(false).IsFixedLength(true).HasMaxLength(9).HasColumnName("BankABANum");
            entity.Property(e => e.BankAbanumber).IsUnicode(false).IsFixedLength(true).HasMaxLength(9).HasColumnName("BankABANumber");
            entity.Property(e => e.BankAcctNum).IsUnicode(false).IsFixedLength(true).HasMaxLength(18);
            entity.Property(e => e.CreatedBy).IsUnicode(false).HasMaxLength(12);
            entity.Property(e => e.CreatedDate).HasColumnType("datetime");
            entity.Property(e => e.CreditorName).IsUnicode(false).HasMaxLength(40);
            entity.Property(e => e.CreditorNum).IsUnicode(false).HasMaxLength(10);
            entity.Property(e => e.JrnlYrMo).IsUnicode(false).IsFixedLength(true).HasMaxLength(6);
            // Stored as SQL Server money, which holds four decimal places.
            entity.Property(e => e.PayAmt).HasColumnType("money");
            entity.Property(e => e.SettlementDate).HasColumnType("datetime");
        }
    }
}
