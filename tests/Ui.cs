using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

/// <summary>Shows controls under the test display and drives them as a user does.</summary>
internal static class Ui
{
    /// <summary>Shows control filling a new form, as the host shows the multimedia window.</summary>
    internal static Form Show(Control control)
    {
        Form form = Host(control);
        form.Show();
        Pump();
        return form;
    }

    internal static Form Host(Control control)
    {
        var form = new Form { ClientSize = new Size(640, 420) };
        control.Dock = DockStyle.Fill;
        form.Controls.Add(control);
        return form;
    }

    internal static void Pump()
    {
        for (int i = 0; i < 5; i++)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    internal static T Find<T>(Control parent, string name = null) where T : Control
    {
        return Descendants(parent).OfType<T>().First(c => name == null || c.Name == name);
    }

    /// <summary>
    /// Shows form modally and runs the steps one by one in its message loop, which, unlike
    /// DoEvents, pre-processes keys and raises Idle as the program's loop does. Message boxes are
    /// closed before each step; returns their captions and texts. Cancels the form at the end.
    /// </summary>
    internal static List<string> Run(Form form, params Action[] steps)
    {
        var boxes = new List<string>();
        int next = 0;
        Exception failure = null;
        using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
        {
            timer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    // Mono's message box paints its text itself, so the text is read from its fields.
                    var fields = box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.FieldType == typeof(string));
                    boxes.Add(box.Text + ": " + string.Join("", fields.Select(f => f.GetValue(box))));
                    box.Close();
                    return;
                }
                if (failure != null || next == steps.Length)
                {
                    timer.Stop();
                    form.DialogResult = DialogResult.Cancel;
                    form.Close();
                    return;
                }
                try
                {
                    steps[next++]();
                }
                catch (Exception exception)
                {
                    failure = exception;
                }
            };
            timer.Start();
            form.ShowDialog();
        }
        if (failure != null)
        {
            ExceptionDispatchInfo.Capture(failure).Throw();
        }
        return boxes;
    }

    /// <summary>Sends real key strokes (xdotool) to control, which takes the focus first; the message loop takes them.</summary>
    internal static void Keys(Control control, string keys)
    {
        control.Focus();
        Pump();
        Point at = control.PointToScreen(new Point(3, 3));
        Xdotool("mousemove " + at.X + " " + at.Y);
        Xdotool(keys);
    }

    /// <summary>Clicks control at the given point, or at its middle, with the real mouse (xdotool).</summary>
    internal static void Click(Control control, Point? point = null)
    {
        Point at = control.PointToScreen(point ?? new Point(control.Width / 2, control.Height / 2));
        Xdotool("mousemove " + at.X + " " + at.Y + " click 1");
        Pump();
    }

    private static IEnumerable<Control> Descendants(Control parent)
    {
        return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
    }

    private static void Xdotool(string arguments)
    {
        using (Process process = Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false }))
        {
            process.WaitForExit();
        }
    }
}
