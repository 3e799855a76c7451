using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// Drives a window as its user does: shows it, clicks its controls and answers the dialogs that a
/// click opens.
/// </summary>
public class FormDriver : IDisposable
{
    public readonly Form Form;

    public FormDriver(Form form)
    {
        Form = form;
        Form.Show();
        Application.DoEvents();
    }

    public T Get<T>(string field)
    {
        return (T)Form.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
    }

    public object Call(string method, params object[] args)
    {
        return Form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(Form, args);
    }

    /// <summary>
    /// A button is clicked only while the user could click it; a label takes any click.
    /// </summary>
    public void Click(string control)
    {
        Button button = Get<Control>(control) as Button;
        if (button != null)
            button.PerformClick();
        else
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Get<Control>(control), new object[] { EventArgs.Empty });
        Application.DoEvents();
    }

    public void Check(string radioButton)
    {
        Get<RadioButton>(radioButton).Checked = true;
        Application.DoEvents();
    }

    public string[] Items(string list)
    {
        return Get<ListBox>(list).Items.Cast<object>().Select(i => i.ToString()).ToArray();
    }

    /// <summary>
    /// Clicks the button, then answers the dialog it opens: types the file name, if any, and
    /// presses the dialog's button with the given text.
    /// </summary>
    public void ClickAndAnswer(string button, string fileName, params string[] answers)
    {
        int answered = 0;
        Timer timer = new Timer { Interval = 200 };
        timer.Tick += (sender, e) =>
        {
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            if (dialog == null)
                return;
            if (fileName != null && answered == 0)
                All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
            All(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == answers[answered]).PerformClick();
            if (++answered == answers.Length)
                timer.Stop();
        };
        timer.Start();
        Click(button);
        timer.Stop();
    }

    private static Control[] All(Control parent)
    {
        return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c))).ToArray();
    }

    public void Dispose()
    {
        Form.Dispose();
    }
}
