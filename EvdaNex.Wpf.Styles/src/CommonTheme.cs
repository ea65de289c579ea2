namespace EvdaNex.Wpf.Styles
{
    public class CommonTheme : IThemeResources
    {
    }
}
