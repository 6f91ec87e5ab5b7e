/*
 * Maps the bankruptcy database to Entity Framework Core sets and adds user-stamped change tracking
 * on save. The connection comes either from a raw SQL Server connection string or from options
 * supplied by the caller. The control record and trustee statistics rows are loaded on first
 * access and cached in fields. SaveControlRecord saves through SaveChanges(userName) and then
 * drops the cached control record, so the next read fetches a fresh copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.Extensions.Configuration;
using MiroZo.Server.Bankruptcy.Entities;

namespace MiroZo.Server.Bankruptcy;

public partial class BankruptcyContext : DbContext, IEntityContext, IChangeContext
    {
        /// <summary>
        /// Cached control record; null until ControlRecord is first read, and reset to null by
        /// InvalidateControlRecord.
        /// </summary>
        private ControlRecord? _control;
        /// <summary>
        /// Cached trustee statistics row, filled on first read and never cleared by this class.
        /// </summary>
        private TrusteeStatistics? _trusteeStatistics;

        /// <summary>
        /// Empty means the connection comes from the options constructor instead; OnConfiguring
        /// tests for exactly this value.
        /// </summary>
        private string _connectionString = string.Empty;
        /// <summary>
        /// Leaves the options empty, so OnConfiguring must set up SQL Server from this string.
        /// </summary>
        public BankruptcyContext(string connectionString)
        {
            _connectionString = connectionString;

        }

        /// <summary>
        /// Relies on the passed options for the provider; the connection string stays empty, so
        /// OnConfiguring adds none of its own.
        /// </summary>
        public BankruptcyContext(DbContextOptions<BankruptcyContext> options, IConfiguration configuration)
            : base(options)
        {
        }

        public virtual DbSet<Change> Changes { get; set; }
        public virtual DbSet<Creditor> Creditors { get; set; }
        public virtual DbSet<Employer> Employers { get; set; }
        public virtual DbSet<Disbursed> Disbursed { get; set; }

        /// <summary>
        /// Records change entries for the pending edits under userName before the base save, so
        /// both are written in the same SaveChanges call.
        /// </summary>
        public int SaveChanges(string userName)
        {
            ChangeHelper helper = new ChangeHelper(this);
            helper.AddChangeEntries(userName);

            return SaveChanges();
        }

        public virtual DbSet<ACHControl> AchControls { get; set; }
        public virtual DbSet<BankruptcyCase> Cases { get; set; }
        public virtual DbSet<CaseSpouse> CaseSpouses { get; set; }
        public virtual DbSet<ImageDetail> ImageDetails { get; set; }
        public virtual DbSet<DocConstant> DocConstants { get; set; }
        public virtual DbSet<DocTypeUser> DocTypeUsers { get; set; }
        public virtual DbSet<EditLock> EditLocks { get; set; }

        public virtual DbSet<CaseSearch> CaseHeaders { get; set; }


        /// <summary>
        /// Protected so outside code reads the single control row through ControlRecord rather than
        /// querying the set.
        /// </summary>
        protected virtual DbSet<ControlRecord> ControlRecords { get; set; }

        /// <summary>
        /// Queried once and then served from _control; SingleOrDefault throws if more than one row
        /// has key "01" and yields null if none does.
        /// </summary>
        public ControlRecord? ControlRecord => ControlRecords is null ? null : _control ??= ControlRecords.SingleOrDefault(c => c.ControlKey == "01");

        /// <summary>
        /// Returns 0 without saving when the control record was never loaded; otherwise it saves
        /// every pending change in the context, not just the control record.
        /// </summary>
        public int SaveControlRecord(string userName)
        {
            if (_control is null)
            {
                return 0;
            }

            var result = SaveChanges(userName);
            // Done after the save so the next ControlRecord read reloads the row from the
            // database.
            InvalidateControlRecord();
            return result;
        }

        public virtual DbSet<CashJournal> CashJournals { get; set; }

        public virtual DbSet<Event> Events { get; set; }
        public virtual DbSet<Notice> Notices { get; set; }
        public virtual DbSet<Receipt> Receipts { get; set; }


        public virtual DbSet<EmployerStatistics> EmployerStatistics { get; set; }
        public virtual DbSet<ReceiptsTotal> ReceiptsTotals { get; set; }

        /// <summary>
        /// Protected, like ControlRecords, so callers go through the cached TrusteeStatistics
        /// property.
        /// </summary>
        protected virtual DbSet<TrusteeStatistics> TrusteeStatisticsSet { get; set; }

        public TrusteeStatistics? TrusteeStatistics
        {
            get
            {
                if (_trusteeStatistics == null)
                {
                    // SingleOrDefault throws if several rows have A equal to "1"; a null result is
                    // not cached, so a missing row is queried again on each read.
                    _trusteeStatistics = TrusteeStatisticsSet.SingleOrDefault(c => c.A == "1");
                }

                return _trusteeStatistics;
            }
        }

        public virtual DbSet<CreditorStatistics> CreditorStatistics { get; set; }

        public virtual DbSet<CaseStatistics> CaseStatistics { get; set; }

        public virtual DbSet<CaseStatisticsDetail> CaseStatisticsDetail { get; set; }

        public virtual DbSet<CaseNote> Notes { get; set; }
        public virtual DbSet<ACHJournal> AchJournals { get; set; }
        public virtual DbSet<ACHXmit> ACHXmits { get; set; }

        public virtual DbSet<ApplicationSetting> ApplicationSettings { get; set; }
        public virtual DbSet<CashInput> CashInputs { get; set; }
        public virtual DbSet<CheckDetail> CheckDetails { get; set; }
        public virtual DbSet<CheckHeader> CheckHeaders { get; set; }
        public virtual DbSet<Checksoutstdg> Checksoutstdgs { get; set; }
        public virtual DbSet<Claim> Claims { get; set; }
        public virtual DbSet<ClaimAsset> ClaimAssets { get; set; }
        public virtual DbSet<ClaimsHoldStatusCode> ClaimsHoldStatusCodes { get; set; }
        public virtual DbSet<Classcode> Classcodes { get; set; }
        public virtual DbSet<ClmsIntSchedule> ClmsIntSchedules { get; set; }
        public virtual DbSet<Clmspmtschedule> Clmspmtschedules { get; set; }
        public virtual DbSet<Codeslist> Codeslists { get; set; }
        public virtual DbSet<TaxCodeList> TaxCodeList { get; set; }
        public virtual DbSet<ActionCodeList> ActionCodeList { get; set; }
        public virtual DbSet<DispositionCodeList> DispositionCodeList { get; set; }
        public virtual DbSet<Creditorpetitionname> Creditorpetitionnames { get; set; }
        public virtual DbSet<FormRawData> FormRawData { get; set; }
        public virtual DbSet<DisburseControl> DisburseControls { get; set; }
        public virtual DbSet<Division> Divisions { get; set; }
        public virtual DbSet<Incometaxdue> Incometaxdues { get; set; }
        public virtual DbSet<Modified> Modifieds { get; set; }
        public virtual DbSet<Traninput> Traninputs { get; set; }
        public virtual DbSet<Tranjournal> Tranjournals { get; set; }
        public virtual DbSet<ActiveCreditor> ActiveCreditors { get; set; }
        public virtual DbSet<State> States { get; set; }
        public virtual DbSet<County> Counties { get; set; }
        public virtual DbSet<Country> Countries { get; set; }
        public virtual DbSet<EmployerAlias> EmployerAliases { get; set; }
        public virtual DbSet<CaseACHMaster> CaseACHMasters { get; set; }
        public virtual DbSet<CaseACHMasterDay> CaseACHMasterDays { get; set; }
        public virtual DbSet<CaseTrack> CaseTracks { get; set; }
        public virtual DbSet<ClaimsWizard> ClaimsWizards { get; set; }
        public virtual DbSet<CreditCounselingFM> CreditCounselingFMs { get; set; }
        public virtual DbSet<TrusteeFeeRate> TrusteeFeeRates { get; set; }
        /// <summary>
        /// Protected sets are reachable only from this class and its subclasses.
        /// </summary>
        protected virtual DbSet<PositivePayControl> PositivePayControls { get; set; }
        protected virtual DbSet<PacerControl> PacerControls { get; set; }
        public virtual DbSet<ExcludedCase> ExcludedCases { get; set; }
        public virtual DbSet<SuspenseCase> SuspenseCases { get; set; }
        public virtual DbSet<SuspenseTransaction> SuspenseTransactions { get; set; }
        public virtual DbSet<EnddayProgram> EnddayPrograms { get; set; }
        public virtual DbSet<MediaType> MediaTypes { get; set; }
        public virtual DbSet<EcfQueColumn> EcfQueColumns { get; set; }
        public virtual DbSet<ReportText> ReportTexts { get; set; }
        public virtual DbSet<ReceiptBackoutCode> ReceiptBackoutCodes { get; set; }
        public virtual DbSet<UserFullName> UserFullNames { get; set; }

        /// <summary>
        /// Detaching matters because a tracked entity would be handed back by the next query
        /// instead of fresh database values; after this, edits to the old instance are no longer
        /// saved.
        /// </summary>
        public void InvalidateControlRecord()
        {
            if (_control != null)
            {
                Entry(_control).State = EntityState.Detached;
            }

            _control = null;
        }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // Set only by the string constructor; with the options constructor the provider must
            // already be in the options.
            if (_connectionString != string.Empty)
            {
                optionsBuilder.UseSqlServer(_connectionString);
            }

            // Contexts whose MissingDivisionColumns differ need models of their own.
            optionsBuilder.ReplaceService<IModelCacheKeyFactory, BankruptcyModelCacheKeyFactory>();

            // Fails fast when neither the connection string nor the supplied options chose a
            // database provider.
            if (!optionsBuilder.IsConfigured)
            {
                throw new Exception("Bankruptcy Context it not configured");
            }
        }

        /// <summary>
        /// Comparison ignores case, so "Division" and "DIVISION" count as one entry.
        /// </summary>
        public HashSet<string> MissingDivisionColumns { get; } = new(StringComparer.OrdinalIgnoreCase);

}
