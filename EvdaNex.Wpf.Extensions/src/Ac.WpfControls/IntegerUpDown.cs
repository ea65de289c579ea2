using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Ac.WpfControls
{
    /// <summary>
    /// A text box holding a whole number in Value; the Up and Down keys step it by one.
    /// </summary>
    public class IntegerUpDown : TextBox
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            nameof(Value), typeof(int), typeof(IntegerUpDown),
            new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                (d, e) => ((IntegerUpDown)d).Text = e.NewValue.ToString()));

        public int Value
        {
            get => (int)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public IntegerUpDown()
        {
            Text = "0";
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            // Text that is not a number leaves Value as it was.
            if (int.TryParse(Text, out var value))
                Value = value;
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Up || e.Key == Key.Down)
            {
                Value += e.Key == Key.Up ? 1 : -1;
                e.Handled = true;
            }
            base.OnPreviewKeyDown(e);
        }
    }
}
