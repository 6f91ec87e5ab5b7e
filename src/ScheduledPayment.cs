/*
 * Pairs a payment amount with its date in an immutable, value-equal record.
 */
using System;
using System.Runtime.CompilerServices;

using MiroZo.Server;
using MiroZo.Server.Bankruptcy;

namespace MiroZo.Server.Bankruptcy
{
    public record ScheduledPayment(decimal MonthPaymentAmount, System.DateTime PaymentDate);
}
