namespace Eka.Interfaces.Licensing
{
    /// <summary>
    /// None comes first, so a default level is never Unlimited.
    /// </summary>
    public enum FunctionalityLevel
    {
        None,
        Unlimited
    }
}
