namespace CustomPromotion.Settings
{
    /// <summary>
    /// The store that a build is for.
    /// </summary>
    public enum Platform
    {
        Android = 0,
        Google,
        Amazon,
        IOs
    }
}
