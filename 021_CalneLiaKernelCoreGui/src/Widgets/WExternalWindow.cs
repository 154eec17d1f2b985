/*
 * Keeps windows identified by a key, process id and handle text in the widget framework's window
 * bookkeeping. WExternalManager holds one window per Key in a dictionary and has a shared Default
 * instance. WExternalWindow registers itself with WManager.Default and WExternalManager.Default on
 * Open and removes itself from both on Destroy. Apart from the stored Key, Name, Title, Pid,
 * Handle and Properties, its IWindow members do nothing or return fixed values such as false,
 * Point.Empty, Rectangle.Empty or null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;

namespace CalneLia.Kernel.Core.Gui.Widgets {
    public class WExternalManager : Component {
        public WExternalManager() {
            Windows = new Dictionary<String, WExternalWindow>();
        }

        public Dictionary<String, WExternalWindow> Windows {
            get; private set;
        }

        /// <summary>
        /// A window whose Key is already present replaces the earlier entry. A null Key makes the
        /// dictionary throw.
        /// </summary>
        public void AddWindow(WExternalWindow window) {
            if(!Windows.ContainsKey(window.Key)) {
                Windows.Add(window.Key, window);
            }
            else {
                Windows[window.Key] = window;
            }
        }

        /// <summary>
        /// Removal goes by Key alone, so it also drops a different window registered under the same
        /// key.
        /// </summary>
        public void RemoveWindow(WExternalWindow window) {
            if(Windows.ContainsKey(window.Key)) {
                Windows.Remove(window.Key);
            }
        }

        public WExternalWindow FindWindow(String key) {
            if(Windows.ContainsKey(key)) {
                return Windows[key];
            }
            return null;
        }

        /// <summary>
        /// Created by the static constructor before first use. Every WExternalWindow built
        /// afterwards registers with this same instance.
        /// </summary>
        public static WExternalManager Default { get; private set; }

        static WExternalManager() {
            Default = new WExternalManager();
        }
    }

    public class WExternalWindow : IWindow {
        public WExternalWindow() {
            Manager = WManager.Default;
            ExternalManager = WExternalManager.Default;
            Properties = new Hashtable();
        }

        public Hashtable Properties { get; set; }
        public WManager Manager { get; private set; }
        public WExternalManager ExternalManager { get; private set; }

        public int Pid {
            get; set;
        }

        public String Key {
            get; set;
        }

        public String Name {
            get; set;
        }

        public String Title {
            get; set;
        }

        public String Handle {
            get; set;
        }

        public bool IsDisposed {
            get; set;
        }

        /// <summary>
        /// Unregisters from both managers but does not set IsDisposed, so a later Open registers
        /// the window again.
        /// </summary>
        public void Destroy() {
            Manager.RemoveWindow(this);
            ExternalManager.RemoveWindow(this);
        }

        /// <summary>
        /// Key should be set before this call because the external manager indexes windows by it. A
        /// window marked IsDisposed is not registered.
        /// </summary>
        public void Open() {
            if(IsDisposed)
                return;
            Manager.AddWindow(this);
            ExternalManager.AddWindow(this);
        }

        public void OpenDialog() {
        }

        public void OpenMaximized() {
        }

        public bool IsClosed() {
            return false;
        }

        public bool IsMaximized() {
            return false;
        }
        public bool IsMinimized() {
            return false;
        }

        public void Maximize() {
        }

        public void Minimize() {
        }

        public void Restore() {
        }
        public void SetSize(Size size) {
        }
        public void SetClientSize(Size size) {
        }
        public void SetMinimumSize(Size size) {
        }
        public void SetMaximumSize(Size size) {
        }
        public void SetSize(Point size) {
        }
        public void SetClientSize(Point size) {
        }
        public void SetMinimumSize(Point size) {
        }
        public void SetMaximumSize(Point size) {
        }
        public void BringToFront() {
        }
        public void RestoreSize() {
        }
        public String GetTitle() {
            return Title;
        }
        public void SetTitle(String title) {
            this.Title = title;
        }
        public Icon GetIcon() {
            return null;
        }
        public void SetIcon(Icon icon) {
        }
        public bool GetVisible() {
            return false;
        }
        public void SetVisible(bool visible) {
        }
        public bool GetTopMost() {
            return false;
        }
        public void SetTopMost(bool topMost) {
        }
        public Rectangle GetBounds() {
            return Rectangle.Empty;
        }
        public void SetBounds(Rectangle bounds) {
        }
        public Point GetLocation() {
            return Point.Empty;
        }
        public void SetLocation(Point location) {
        }

        public String GetName() {
            return Name;
        }

        public void SetName(String name) {
            Name = name;
        }

        /// <summary>
        /// Handle holds the numeric handle as decimal text, so "1234" gives handle 1234. int.Parse
        /// throws on null, non-numeric or out-of-range text.
        /// </summary>
        public IntPtr GetHandle() {
            return new IntPtr(int.Parse(this.Handle));
        }
        public void Invalidate() {
        }
    }
}
