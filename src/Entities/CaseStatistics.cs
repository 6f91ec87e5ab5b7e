/*
 * Carries a set of nullable integer counts, one property per labelled line, where null means no
 * value was set, which differs from a count of zero.
 */
namespace MiroZo.Server.Bankruptcy.Entities;

public class CaseStatistics
{
    public int? L148 { get; set; }
    public int? L149 { get; set; }
    public int? L150 { get; set; }
    public int? L151 { get; set; }
    public int? L154 { get; set; }
    public int? L155 { get; set; }
    public int? L156 { get; set; }
    public int? L157 { get; set; }
    public int? L158 { get; set; }
    public int? L159A { get; set; }
    public int? L159S { get; set; }
    public int? L161 { get; set; }
    public int? L162 { get; set; }
    public int? L164 { get; set; }
    public int? ZEND { get; set; }
}
