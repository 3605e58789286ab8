namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Scope names of the custom section subtypes.
    /// </summary>
    public static class ElementCustomSectionScopes
    {
        public const string RendarioWaferLamellaWorkflow = "RendarioWaferLamellaWorkflow";
    }
}
