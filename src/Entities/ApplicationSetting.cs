namespace MiroZo.Server.Bankruptcy.Entities;

/// <summary>
/// A setting value, named by its application and key.
/// </summary>
public class ApplicationSetting
{
    public string? ApplicationName { get; set; }
    public string? KeyName { get; set; }
    public string? KeyValue { get; set; }
}
