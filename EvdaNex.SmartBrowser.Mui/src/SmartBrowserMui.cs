using System.Windows.Forms;
namespace EvdaNex.SmartBrowser.Mui;

/// <summary>
/// Localization helpers for the EvdaNex.SmartBrowser.Mui assembly.
/// </summary>
public static class SmartBrowserMui
{
	/// <summary>
	/// Looks up the string for <paramref name="mlCode"/> in the active culture, with
	/// <paramref name="defaultValue"/> as fallback.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static string GetString(string mlCode, string defaultValue = "")
	{
		// Always this assembly, unlike the overload below, so every caller gets this assembly's
		// strings whichever assembly it lives in.
		var assembly = System.Reflection.Assembly.GetExecutingAssembly();

		return Ac.Mui.Localization.GetString(assembly, mlCode, defaultValue);
	}
	/// <summary>
	/// Looks up the string for <paramref name="name"/> for the calling assembly, passing
	/// <paramref name="arguments"/> along.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static string GetString(string name, object[] arguments)
	{
		// Resolves to the assembly that called this method, not this one. NoInlining keeps this
		// frame on the stack so that inlining cannot shift the result to another assembly.
		var assembly = System.Reflection.Assembly.GetCallingAssembly();

		return Ac.Mui.Localization.GetString(assembly, name, arguments);
	}
	/// <summary>
	/// Applies translations to the controls in the <paramref name="container"/> tree.
	/// </summary>
	public static void SetControlsText(Control container) => Ac.Mui.Localization.SetControlsText(container);
};
/// <summary>
/// Marker type without functionality.
/// </summary>
public class SmartBrowserMuiHack;
