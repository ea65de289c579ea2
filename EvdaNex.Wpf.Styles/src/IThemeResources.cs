namespace EvdaNex.Wpf.Styles
{
    /// <summary>
    /// A set of theme resources, kept by AvailableThemeResources per ThemeType.
    /// </summary>
    public interface IThemeResources
    {
    }
}
