using System.Windows;

namespace EvdaNex.CommonControls.Notification;

public partial class NotificationWindow : Window
{
    public NotificationWindow()
    {
        // Loads the XAML layout; without it the window shows nothing.
        InitializeComponent();
    }
}
