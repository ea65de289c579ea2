namespace EvdaNex.Wpf.Styles
{
    public enum ThemeType
    {
        Light,
        Dark
    }
}
