using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaNex.LoggingUtility.ExceptionHandlingForms;

public static class ExceptionHandler
{
    /// <summary>Shows a modal error dialog with the exception's message and its full details.</summary>
    public static DialogResult Show(Exception exception)
    {
        using var form = new Form
        {
            Text = "Error",
            Size = new Size(640, 400),
            StartPosition = FormStartPosition.CenterScreen,
            MinimizeBox = false,
            MaximizeBox = false,
            ShowInTaskbar = false
        };
        var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
        var details = new TextBox
        {
            Text = exception.ToString(),
            Multiline = true,
            ReadOnly = true,
            ScrollBars = ScrollBars.Both,
            Dock = DockStyle.Fill
        };
        var message = new Label { Text = exception.Message, Dock = DockStyle.Top, Height = 48, Padding = new Padding(8) };
        form.Controls.Add(details);
        form.Controls.Add(message);
        form.Controls.Add(ok);
        form.AcceptButton = ok;
        return form.ShowDialog();
    }
}
