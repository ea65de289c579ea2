namespace EvdaNex.Wpf.Styles
{
    public class LightTheme : IThemeResources
    {
    }
}
