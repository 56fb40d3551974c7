/// <summary>
/// The single/divided glasses enum.
/// </summary>
public enum GlassType
{
    /// <summary>
    /// SINGLE is 0, so an unset GlassType field is SINGLE.
    /// </summary>
    SINGLE,
    DIVIDED
}
