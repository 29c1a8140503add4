using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Global;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Q6000.Tests
{
    /// <summary>
    /// Starts the program the way frmStartup does (configuration read from the instrument
    /// stand-in, then the main menu), once for all tests, and calls private members of the forms.
    /// </summary>
    internal static class Start
    {
        private static frmMain menu;

        public static frmMain Program()
        {
            if (menu == null)
            {
                // An exception in an event handler fails the test instead of opening Mono's dialog.
                Application.ThreadException += (sender, e) => { throw e.Exception; };
                frmStartup startup = new frmStartup();
                Call(startup, "OperatingMode_Determine");
                Variables.noDetector = Variables.wrapper.openAllSpectrometers() == 0;
                Call(startup, "SystemConfiguration_Get");
                menu = new frmMain();
                menu.Show();
            }
            return menu;
        }

        public static object Call(object target, string name, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            MethodInfo method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                return method.Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>
        /// Runs act while a timer works each modal window it opens with the next step: a message
        /// box gets the button of that text, a file dialog the path typed and accepted, any other
        /// window the action. A window with no step left is closed and fails the call, so nothing
        /// waits forever. Returns the message box texts.
        /// </summary>
        public static List<string> Modal(Action act, params object[] steps)
        {
            List<string> texts = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            Exception failed = null;
            bool busy = false;
            int next = 0;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible);
                if (busy || top == null || !seen.Add(top)) return;
                string text = (string)top.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(top);
                if (text != null) texts.Add(text);
                busy = true;
                try
                {
                    if (next == steps.Length) throw new InvalidOperationException("Unexpected window: " + top.Text + " " + text);
                    object step = steps[next++];
                    if (step is Action<Form>)
                    {
                        ((Action<Form>)step)(top);
                    }
                    else if (Path.IsPathRooted((string)step))
                    {
                        top.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList).Text = (string)step;
                        ((Button)top.AcceptButton).PerformClick();
                    }
                    else
                    {
                        top.Controls.OfType<Button>().First(b => b.Text == (string)step).PerformClick();
                    }
                }
                catch (Exception ex)
                {
                    failed = failed ?? ex;
                    top.Close();
                }
                busy = false;
            };
            timer.Start();
            try { act(); } finally { timer.Dispose(); }
            if (failed != null) throw failed;
            return texts;
        }

        /// <summary>A real left mouse click (xdotool on the X display) in the middle of a grid cell; row -1 is the header.</summary>
        public static void ClickCell(DataGridView grid, int column, int row)
        {
            Application.DoEvents();
            System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(column, row, false);
            System.Drawing.Point p = grid.PointToScreen(new System.Drawing.Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2));
            System.Diagnostics.Process.Start("xdotool", "mousemove " + p.X + " " + p.Y + " click 1").WaitForExit();
            for (int i = 0; i < 20; i++)
            {
                System.Threading.Thread.Sleep(10);
                Application.DoEvents();
            }
        }

        /// <summary>Clicks the menu button with this text and returns the screen it opened.</summary>
        public static Form Open(string button)
        {
            Program().Show();
            foreach (Control c in Program().Controls)
            {
                if (c is Button && c.Text == button)
                {
                    ((Button)c).PerformClick();
                    Application.DoEvents();
                    return Variables.frmMyForm;
                }
            }
            throw new ArgumentException(button);
        }
    }
}
