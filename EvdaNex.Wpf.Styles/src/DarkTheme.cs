namespace EvdaNex.Wpf.Styles
{
    public class DarkTheme : IThemeResources
    {
    }
}
