using System;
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
