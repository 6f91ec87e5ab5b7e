/*
 * Checks how ParseCriteria splits a comma-separated search into name, street, city, state and zip,
 * and when it returns null or throws instead.
 */
using MiroZo.Server.Bankruptcy.Entities;

namespace MiroZo.Server.Bankruptcy.Tests;

public class CreditorTests
{
    [Fact]
    public void ParseCriteriaReadsAnAddressSearch()
    {
        // The spaces around each comma and the double space between state and zip are trimmed from
        // the parts.
        var creditor = Creditor.ParseCriteria("Acme Bank , 1 Main St , Springfield , IL  62701")!;
        Assert.Equal(("Acme Bank", "1 Main St", "Springfield", "IL", "62701"),
            (creditor.Name, creditor.Address1, creditor.City, creditor.State, creditor.Zip));

        // A search with no commas is not an address search and gives null rather than an error.
        Assert.Null(Creditor.ParseCriteria("Acme Bank"));
        // A comma inside the name makes one part too many, which throws. An extra token after the
        // zip throws the same way.
        Assert.Throws<FormatException>(() => Creditor.ParseCriteria("Acme, Bank, 1 Main St, Springfield, IL 62701"));
        Assert.Throws<FormatException>(() => Creditor.ParseCriteria("Acme Bank, 1 Main St, Springfield, IL 62701 1234"));
    }
}
