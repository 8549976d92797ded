// Stand-in for the enums of the Client.UI skin library (Client.UI.Base.Enums).
namespace Client.UI.Base.Enums
{
    /// <summary>
    /// Effect of a tab change; kept for the designer, not animated here.
    /// </summary>
    public enum AnimationType
    {
        None,
        Transparent
    }

    /// <summary>
    /// Which corners are rounded; kept for the designer, corners are drawn square here.
    /// </summary>
    public enum RoundStyle
    {
        None,
        All
    }
}
