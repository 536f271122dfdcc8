namespace RptMain.Gocator
{
    /// <summary>
    /// The sensor a setup value belongs to: the main sensor or its buddy.
    /// </summary>
    public enum GoRole
    {
        GO_ROLE_MAIN = 0,
        GO_ROLE_BUDDY = 1,
    }
}
