/*
 * Tells a skinning renderer which caption parts to draw and how big the caption, caption buttons
 * and frame are. Each answer is derived from the form's ControlBox, MaximizeBox, MinimizeBox and
 * FormBorderStyle and from SystemInformation, so results follow the current system settings;
 * tool-window styles get the smaller tool-window measures and no minimize box, maximize box or
 * menu icon.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// Frame measures of a form drawn by a skinning renderer, from its border style and the system
    /// metrics.
    /// </summary>
    public static class FormExtenders
    {
        public static bool IsDrawControlBox(Form form)
        {
            // A borderless form has no caption, so it never draws a control box even when
            // ControlBox is true.
            return form.ControlBox && form.FormBorderStyle != FormBorderStyle.None;
        }

        public static bool IsDrawMaximizeBox(Form form)
        {
            return IsDrawControlBox(form) && form.MaximizeBox && !IsToolWindow(form);
        }

        public static bool IsDrawMinimizeBox(Form form)
        {
            return IsDrawControlBox(form) && form.MinimizeBox && !IsToolWindow(form);
        }

        /// <summary>
        /// True when the caption shows the system menu icon.
        /// </summary>
        public static bool HasMenu(Form form)
        {
            return IsDrawControlBox(form) && !IsToolWindow(form);
        }

        public static int GetCaptionHeight(Form form)
        {
            if (form.FormBorderStyle == FormBorderStyle.None)
                return 0;
            return IsToolWindow(form) ? SystemInformation.ToolWindowCaptionHeight : SystemInformation.CaptionHeight;
        }

        public static Size GetCaptionButtonSize(Form form)
        {
            return IsToolWindow(form) ? SystemInformation.ToolWindowCaptionButtonSize : SystemInformation.CaptionButtonSize;
        }

        public static Size GetBorderSize(Form form)
        {
            // Fixed3D, FixedSingle, FixedDialog and FixedToolWindow all fall to the default fixed
            // frame size.
            switch (form.FormBorderStyle)
            {
                case FormBorderStyle.None:
                    return Size.Empty;
                case FormBorderStyle.Sizable:
                case FormBorderStyle.SizableToolWindow:
                    return SystemInformation.FrameBorderSize;
                default:
                    return SystemInformation.FixedFrameBorderSize;
            }
        }

        /// <summary>
        /// The window bounds in screen coordinates.
        /// </summary>
        public static Rectangle GetScreenRect(Form form)
        {
            // A form with a parent has Bounds in the parent's client coordinates and is converted;
            // a top-level form's Bounds are already in screen coordinates.
            return form.Parent == null ? form.Bounds : form.Parent.RectangleToScreen(form.Bounds);
        }

        private static bool IsToolWindow(Form form)
        {
            return form.FormBorderStyle == FormBorderStyle.FixedToolWindow || form.FormBorderStyle == FormBorderStyle.SizableToolWindow;
        }
    }
}
