namespace Rendario.DataServices.Types
{
    /// <summary>
    /// How a file is watermarked.
    /// </summary>
    public enum WatermarkPolicyType : int
    {
        /// <summary>
        /// The policy has not been set.
        /// </summary>
        Unknown = 0
    }
}
