namespace Rendario.DataServices.Types.QueryTypes
{
    /// <summary>
    /// Where a parameter's configuration applies.
    /// </summary>
    public enum ParameterConfigurationScope : int
    {
        /// <summary>
        /// The scope has not been set.
        /// </summary>
        Unknown = 0
    }
}
