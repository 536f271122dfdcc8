namespace TalmeTo
{
    /// <summary>
    /// Empty class: it has no members, so it holds no state and does nothing.
    /// </summary>
    public class Load
    {
    }
}
