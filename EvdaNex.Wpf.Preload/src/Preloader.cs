/*
 * Constructs and discards one object from each referenced library, so calling Load makes the
 * runtime load those assemblies and run their type initializers early.
 */
using EvdaNex.TreeListViewControl.TreeListViewCustom;
using Ac.WpfControls;
using EvdaNex.Wpf.Common;
using EvdaNex.Wpf.Controls;
using EvdaNex.Wpf.Extensions;
using EvdaNex.Wpf.Styles;
using EvdaNex.HelpWindow.ToolTipModlessWindow;
using EvdaNex.Microsoft.Xaml.Behaviors.Media;

namespace EvdaNex.Wpf.Preload;

public static class Preloader
{
    public static void Load()
    {
        // Both imported namespaces define WpfStylesPreload, so the prefixes pick which one to
        // create.
        new Extensions.WpfStylesPreload();
        new Styles.WpfStylesPreload();
        new Controls.Preload();
        new Common.Preload();
        new IntegerUpDown();
        new TextChangedBehavior();
        new HelpItem();
        new PlaySoundAction();
    }
}
