/*
 * Reflection helpers for tests that drive controls without a message loop: invoking protected
 * handlers, painting to a bitmap, sending characters and reading private fields.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Tests.AlraVioLib
{
    /// <summary>Drives controls as WinForms does: their protected On* handlers, and painting into a Bitmap.</summary>
    static class Ui
    {
        public static void Call(Control control, string handler, EventArgs args)
        {
            // The handler is looked up on Control by the argument's runtime type; invoking it
            // reaches the control's own override, as reflection calls virtual methods virtually.
            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { args.GetType() }, null)
                .Invoke(control, new object[] { args });
        }

        public static MouseEventArgs Mouse(int x, int y, MouseButtons button = MouseButtons.Left, int delta = 0)
        {
            return new MouseEventArgs(button, 1, x, y, delta);
        }

        public static Bitmap Render(Control control)
        {
            var bitmap = new Bitmap(control.Width, control.Height);
            // The bitmap matches the control's size, so pixel coordinates equal control
            // coordinates.
            control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
            return bitmap;
        }

        /// <summary>Types into a text box as the keyboard does (WM_CHAR), so its MaxLength holds.</summary>
        public static void Type(TextBox box, string text)
        {
            var wndProc = typeof(TextBoxBase).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            // Reading box.Handle creates the window if needed; each character goes as its own
            // message.
            foreach (char c in text)
                wndProc.Invoke(box, new object[] { Message.Create(box.Handle, 0x102, (IntPtr)c, IntPtr.Zero) });
        }

        public static object Field(object target, string name)
        {
            // GetField on the runtime type sees fields declared there, not private fields of base
            // classes.
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }
    }
}
