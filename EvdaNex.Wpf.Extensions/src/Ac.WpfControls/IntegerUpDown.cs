namespace Ac.WpfControls
{
    /// <summary>Constructed by the preloader only, so its assembly loads early; no window uses it here.</summary>
    public class IntegerUpDown;
}
