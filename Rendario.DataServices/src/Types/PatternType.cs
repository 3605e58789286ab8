namespace Rendario.DataServices.Types
{
    /// <summary>
    /// The kinds of pattern a patterning execution draws.
    /// </summary>
    public enum PatternType : int
    {
        /// <summary>
        /// The pattern type has not been set.
        /// </summary>
        Unknown = 0
    }
}
