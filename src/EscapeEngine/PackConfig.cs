namespace EscapeEngine
{
    /// <summary>
    /// One pack of levels. A bonus pack opens when it is bought.
    /// </summary>
    public class PackConfig
    {
        public bool IsPackOpen;
    }
}
