namespace MILENEX.Controls.Internals
{
    /// <summary>
    /// Ids of the library's effects: "ResolutionGroupName.EffectName", as the platform side exports
    /// them.
    /// </summary>
    internal static class EffectIds
    {
        internal const string ResolutionGroupName = "MILENEX.Controls";

        internal const string LifeCycleEffect = ResolutionGroupName + ".LifecycleEffect";

        internal const string ShadowEffect = ResolutionGroupName + ".ShadowEffect";
    }
}
