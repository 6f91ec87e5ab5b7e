// A caller of the library: it keeps a case, its claims, a creditor and an employer, looks them up,
// computes the payoff and a trustee fee, and prints the case statistics, on the SQL Server stand-in.
using MiroZo.Server.Bankruptcy;
using MiroZo.Server.Bankruptcy.Entities;
using MiroZo.Server.Bankruptcy.Extensions;
using MiroZo.Server.Bankruptcy.Posting;
using Stubs;

// Exactly one argument is expected, the path of the statistics PDF written at the end; anything
// else prints the usage and exits with code 1.
if (args.Length != 1)
{
    Console.Error.WriteLine("usage: dotnet run --project example -- <file.pdf>");
    return 1;
}

// The in-memory database lives only as long as this connection, so it stays open for the whole run
// and the context below uses it.
using var connection = SqlServerStandIn.Open();
using var context = new BankruptcyContext(SqlServerStandIn.Options<BankruptcyContext>(connection), null!);
// Tables and views must exist before the first Add and save; Create builds both from the model and
// the embedded schema.
SqlServerStandIn.Create(context);

var bkCase = new BankruptcyCase
{
    CaseNumber = "24-10001", Category = "B", DebtorName = "John Doe", Employer1 = "E100", BaseAmt = 21000m, PmtAmtTotal = 350m,
    Term = 60, FiledDate = DateTime.Today.AddMonths(-14), ConfirmDate = DateTime.Today.AddMonths(-12), TotalRcpts = 4550m,
};
context.Add(new ControlRecord { ControlKey = "01", TrusteeName = "Jane Roe", TrusteeRate = 0.10f, TrusteeCalcMthd = "1" });
context.Cases.Add(bkCase);
// SplitCode is an empty string because it is part of the claim's three-column key.
context.Claims.AddRange(
    new Claim { CaseId = bkCase.CaseNumber, ClaimNumber = "001", SplitCode = "", ClassCd = "S", Creditor = "ACME", AmtToPay = 8000m, PrinPdToDate = 2400m },
    new Claim { CaseId = bkCase.CaseNumber, ClaimNumber = "002", SplitCode = "", ClassCd = "U", Creditor = "ACME", AmtToPay = 6000m, AmountAllowed = 6000m, PrinPdToDate = 600m });
context.Creditors.Add(new Creditor { Id = "ACME", Name = "Acme Bank", Address1 = "1 Main St", City = "Springfield", State = "IL", Zip = "62701" });
context.Employers.Add(new Employer { Id = "E100", Name = "Widget Works", City = "Springfield", State = "IL" });
// Every row here is added, not modified, so the history step writes nothing and the count covers
// the six new rows.
Console.WriteLine($"Saved {context.SaveChanges("clerk")} rows.");

// The tracked creditor becomes modified, so the next save also writes one Change row whose
// OldValue is null, since the phone was never set; the printed count includes it.
context.Creditors.Single(c => c.Id == "ACME").Phone = "217-555-0100";
Console.WriteLine($"Saved the creditor's phone: {context.SaveChanges("clerk")} rows with its history.");

// ParseCriteria turns one address line into search criteria; the null-forgiving operators here and
// on SearchFor assume it parses and a creditor is found.
var criteria = Creditor.ParseCriteria("Acme Bank, 1 Main St, Springfield, IL 62701")!;
var creditor = criteria.SearchFor(context)!;
Console.WriteLine($"Creditor search: {creditor.Id} {creditor.Name}, phone {creditor.Phone}");
foreach (var change in creditor.History(context))
{
    Console.WriteLine($"  history: {change.FieldName} '{change.OldValue}' -> '{change.NewValue}' by {change.UserName}");
}

var employer = context.Employers.Single(e => e.Id == "E100");
Console.WriteLine($"Employer {employer.Name} cases: {string.Join(", ", employer.Cases(context).Select(c => $"{c.CaseNumber} {c.DebtorName}"))}");

var control = context.ControlRecord!;
var payoff = new Payoff(bkCase, control, new DisburseControl(), context.Claims.Where(c => c.CaseId == bkCase.CaseNumber).ToList());
payoff.Calculate();
Console.WriteLine($"Payoff: secured balance {payoff.SBal:N2}, unsecured balance {payoff.UBal:N2}, trustee {payoff.TBal:N2}, total {payoff.TotBal2:N2}, months to complete {payoff.EstimatedComplete}");

var rates = CashFeeCalculator.ResolveRates((decimal?)control.TrusteeRate, null, null, control.TrusteeCalcMthd);
// TotalReceipts already includes this receipt, 4550 + 350 = 4900, in the same way as the fee
// test's totals.
var fee = CashFeeCalculator.Calculate(new FeeCalculationInput
{
    PaymentAmount = 350m, Rate = rates.Rate, Rate2 = rates.Rate2, RateLimit = rates.Limit,
    TotalReceipts = bkCase.TotalRcpts!.Value + 350m, PaidCaseNumber = bkCase.CaseNumber,
});
Console.WriteLine($"Trustee fee on a receipt of 350.00 at {rates.Rate}: {fee.FeeAmount:N2}");

// L149 gets the count of all cases and ZEND the count of cases with no ClosedDate, here both 1.
var statistics = new CaseStatistics { L149 = context.Cases.Count(), ZEND = context.Cases.Count(c => c.ClosedDate == null) };
statistics.Print(DateTime.Today.Year, DateTime.Today.Month, args[0]);
Console.WriteLine($"Case statistics written to {args[0]}");
return 0;
