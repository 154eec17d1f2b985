namespace CalneLia.Kernel.Core.Gui.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using CalneLia.Kernel.InteropServices;

    /// <summary>
    /// Tato třída se stará o skinování.
    /// </summary>
    public class SkinningForm : NativeWindow
    {
        /// <summary>
        /// Obsahuje referenci na rodičovské okno.
        /// </summary>
        private Form _parentForm;

        /// <summary>
        /// Obsahuje instanci seznamu tlačítek v nekrajové oblasti.
        /// </summary>
        private readonly System.Collections.Generic.List<CaptionButton> _captionButtons;

        /// <summary>
        /// Indikuje zda je Form právě aktivní nebo ne.
        /// Aktivita okna je indikována tím, že na něm je právě uživatel.
        /// </summary>
        private bool _formIsActive;

        /// <summary>
        /// Obsahuje instanci kontextu bufferu pro spravování nekrajové oblasti.
        /// </summary>
        private readonly BufferedGraphicsContext _bufferContext;

        /// <summary>
        /// Obsahuje instanci bufferu pro spravování nekrajové oblasti.
        /// </summary>
        private BufferedGraphics _bufferGraphics;

        /// <summary>
        /// Obsahuje velikost aktuální cache bufferu.
        /// </summary>
        private Size _currentCacheSize;

        /// <summary>
        /// Obsahuje odkaz na instanci tlačítka nekrajového okna na které došlo ke kliknutí.
        /// </summary>
        private CaptionButton _pressedButton;

        /// <summary>
        /// Obsahuje odkaz na instanci tlačítka nekrajového okna nad kterým se nacházi myš.
        /// </summary>
        private CaptionButton _hoveredButton;

        /// <summary>
        /// Obsahuje odkaz na instanci rendereru.
        /// </summary>
        private readonly IWindowExRenderer _renderer;

        /// <summary>
        /// Vytvoří třídu skinningu pro daný formulář.
        /// </summary>
        /// <param name="parentForm">Formulář pro skinning.</param>
        /// <param name="renderer">Renderer skinningu.</param>
        public SkinningForm(Form parentForm, IWindowExRenderer renderer)
        {
            this._parentForm = parentForm;
            this._renderer = renderer;
            this._captionButtons = new System.Collections.Generic.List<CaptionButton>();

            this._bufferContext = BufferedGraphicsManager.Current;
            this._bufferGraphics = null;

            this.RegisterEventHandlers();
        }

        /// <summary>
        /// Destruktor.
        /// </summary>
        ~SkinningForm()
        {
            this.UnregisterEventHandlers();
        }

        /// <summary>
        /// Určuje zda je nutné zpracovávat nekrajovou oblast okna nebo ne.
        /// </summary>
        private bool IsProcessNcArea
        {
            get
            {
                if (this.Handle == IntPtr.Zero || this._parentForm == null)
                {
                    return false;
                }
                // Returns false before a handle is assigned, after the parent is disposed, and for
                // an MDI child while it is maximized. In those cases no frame is drawn and every
                // message goes straight to default processing.
                return this._parentForm.MdiParent == null || this._parentForm.WindowState != FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Zaregistruje potřebné handlery pro zpracovávání událostí.
        /// </summary>
        private void RegisterEventHandlers()
        {
            this._parentForm.HandleCreated += this.OnHandleCreated;
            this._parentForm.HandleDestroyed += this.OnHandleDestroyed;
            this._parentForm.TextChanged += this.OnTextChanged;
            this._parentForm.Disposed += this.OnParentDisposed;
        }

        /// <summary>
        /// Odregistruje potřebné handlery pro zpracovávání událostí.
        /// </summary>
        private void UnregisterEventHandlers()
        {
            if (this._parentForm != null)
            {
                this._parentForm.HandleCreated -= this.OnHandleCreated;
                this._parentForm.HandleDestroyed -= this.OnHandleDestroyed;
                this._parentForm.TextChanged -= this.OnTextChanged;
                this._parentForm.Disposed -= this.OnParentDisposed;
            }
        }

        /// <summary>
        /// Handler pro událost <see cref="Control.HandleCreated"/> okna.
        /// </summary>
        /// <param name="sender">Okno.</param>
        /// <param name="e">Data události.</param>
        private void OnHandleCreated(object sender, EventArgs e)
        {
            // Subclasses the form's own window, so this WndProc sees its messages before the
            // form's default processing does.
            this.AssignHandle(((Form)sender).Handle);

            if (this.IsProcessNcArea)
            {
                this.UpdateStyle();
                this.UpdateCaption();
            }
        }

        /// <summary>
        /// Handler pro událost <see cref="Control.HandleDestroyed"/> okna.
        /// </summary>
        /// <param name="sender">Okno.</param>
        /// <param name="e">Data události.</param>
        private void OnHandleDestroyed(object sender, EventArgs e)
        {
            this.ReleaseHandle();
        }

        /// <summary>
        /// Handler pro událost <see cref="Control.Disposed"/> okna.
        /// </summary>
        /// <param name="sender">Okno.</param>
        /// <param name="e">Data události.</param>
        private void OnParentDisposed(object sender, EventArgs e)
        {
            if (this._parentForm != null)
            {
                this.UnregisterEventHandlers();
            }
            // Once the parent is cleared, IsProcessNcArea stays false and every message goes to
            // default processing.
            this._parentForm = null;
        }

        /// <summary>
        /// Handler pro událost <see cref="Control.TextChanged"/> okna.
        /// </summary>
        /// <param name="sender">Okno.</param>
        /// <param name="e">Data události.</param>
        private void OnTextChanged(object sender, EventArgs e)
        {
            // The caption text is drawn by the renderer, so a text change needs the frame
            // repainted.
            this.Invalidate();
        }

        /// <summary>
        /// Aktualizuje styl okna.
        /// </summary>
        private void UpdateStyle()
        {
            // Aktualizuje styly okna - potřeba upravit pokud je zadán WS_BORDER na oknu, jinak to vypadá divně
            int windowStyle = User32.GetWindowLong(this.Handle, (int)GWL.GWL_STYLE);
            // Only windows that have WS_BORDER are changed. A window without it needs no frame
            // recalculation.
            if ((windowStyle & (int)WindowStyles.WS_BORDER) != 0)
            {
                windowStyle &= ~(int)WindowStyles.WS_BORDER;
                User32.SetWindowLong(this._parentForm.Handle, (int)GWL.GWL_STYLE, windowStyle);
                // SWP_FRAMECHANGED makes the system recalculate the frame with the new style. The
                // -1 values are ignored because of SWP_NOSIZE and SWP_NOMOVE.
                User32.SetWindowPos(this._parentForm.Handle, IntPtr.Zero, -1, -1, -1, -1, (uint)SWP.SWP_NOSIZE | (uint)SWP.SWP_NOMOVE | (uint)SWP.SWP_NOZORDER | (uint)SWP.SWP_NOREDRAW | (uint)SWP.SWP_NOACTIVATE | (uint)SWP.SWP_FRAMECHANGED);
            }
        }

        /// <summary>
        /// Aktualizuje nekrajovou oblast okna.
        /// </summary>
        private void UpdateCaption()
        {
            // Buttons are created only once. Later changes to ControlBox do not add or remove
            // buttons; only maximise and minimise visibility is refreshed below.
            if (this._captionButtons.Count == 0)
            {
                if (FormExtenders.IsDrawControlBox(this._parentForm))
                {
                    this._captionButtons.Add(new CaptionButton((int)HitTest.HTCLOSE));
                    if (FormExtenders.IsDrawMaximizeBox(this._parentForm))
                    {
                        var maxButton = new CaptionButton((int)HitTest.HTMAXBUTTON);
                        this._captionButtons.Add(maxButton);
                    }
                    if (FormExtenders.IsDrawMinimizeBox(this._parentForm))
                    {
                        var minButton = new CaptionButton((int)HitTest.HTMINBUTTON);
                        this._captionButtons.Add(minButton);
                    }
                }

                // Subscribed once, when the buttons are created. The list is never rebuilt.
                foreach (CaptionButton captionButton in this._captionButtons)
                {
                    captionButton.PropertyChanged += this.OnCommandButtonPropertyChanged;
                }
            }

            // získá informace o okně
            var windowInfo = new WINDOWINFO();
            // cbSize must be set before GetWindowInfo fills the struct.
            windowInfo.cbSize = (uint)Marshal.SizeOf(windowInfo);
            User32.GetWindowInfo(this._parentForm.Handle, ref windowInfo);

            Rectangle windowRect = windowInfo.rcWindow.ToRectangle();

            var sizingBorders = new Size((int)windowInfo.cxWindowBorders, (int)windowInfo.cyWindowBorders);
            // Shifts the rectangle to a 0,0 origin, because button bounds are relative to the
            // window.
            windowRect.Offset(-windowRect.Left, -windowRect.Top);

            // získá velikost tlačítek v caption okna
            Size captionButtonSize = FormExtenders.GetCaptionButtonSize(this._parentForm);
            // The first slot sits at the right edge, inside the sizing border. Example: window
            // width 800, border 4 and button width 30 give X = 766.
            var captionButtonRect = new Rectangle(
                windowRect.Right - sizingBorders.Width - captionButtonSize.Width,
                windowRect.Top + sizingBorders.Height,
                captionButtonSize.Width,
                captionButtonSize.Height);

            // Each button takes the next slot to the left in list order: close, then maximise,
            // then minimise. Hidden buttons keep their slot too.
            foreach (CaptionButton t in this._captionButtons)
            {
                t.Bounds = captionButtonRect;
                captionButtonRect.X -= captionButtonSize.Width;

                if (t.HitTest == (int)HitTest.HTMAXBUTTON)
                {
                    t.Visible = FormExtenders.IsDrawMaximizeBox(this._parentForm);
                }
                else if (t.HitTest == (int)HitTest.HTMINBUTTON)
                {
                    t.Visible = FormExtenders.IsDrawMinimizeBox(this._parentForm);
                }
            }
        }

        /// <summary>
        /// Handler pro událost změny vlastnosti commandButtonu v nekrajové oblasti.
        /// </summary>
        /// <param name="sender">Zdroj události.</param>
        /// <param name="e">Argumenty události.</param>
        private void OnCommandButtonPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only Pressed and Hovered trigger a repaint. Changes to Visible or Bounds do not
            // repaint by themselves.
            if (e.PropertyName == "Pressed" || e.PropertyName == "Hovered")
            {
                this.NcPaint(true);
            }
        }

        /// <summary>
        /// Získá instanci tlačítka nekrajového okna na daném bodu.
        /// </summary>
        /// <param name="point">Bod pro nějž nalézt instanci tlačítka nekrajového okna.</param>
        /// <returns>Pokud se na daném bodu tlačítko nekrajového okna nachází, pak je vrácena jeho instance, v opačném případě volá null.</returns>
        private CaptionButton CommandButtonFromPoint(Point point)
        {
            foreach (CaptionButton captionButton in this._captionButtons)
            {
                // The first button in list order whose bounds contain the point wins. Visible is
                // not checked here.
                if (captionButton.Bounds.Contains(point))
                {
                    return captionButton;
                }
            }

            return null;
        }

        /// <summary>
        /// Získá instanci tlačítka podle hitTestu.
        /// </summary>
        /// <param name="hitTest">HitTest.</param>
        /// <returns>Pokud se na daném bodu tlačítko nekrajového okna nachází, pak je vrácena jeho instance, v opačném případě volá null.</returns>
        private CaptionButton CommandButtonByHitTest(int hitTest)
        {
            foreach (CaptionButton captionButton in this._captionButtons)
            {
                if (captionButton.HitTest == hitTest)
                {
                    return captionButton;
                }
            }

            return null;
        }

        /// <summary>
        /// Obarví nekrajové oblast okna.
        /// </summary>
        public void Invalidate()
        {
            if (this.IsProcessNcArea)
            {
                this.NcPaint(true);
            }
        }

        /// <summary>
        /// Vykreslí nebo obarvý nekrajovou oblast okna.
        /// </summary>
        /// <param name="invalidateBuffer">Interní parametr určující zda se má vnitřní buffer obarvit nebo ne.</param>
        /// <returns>Pokud se nekrajova oblast obarvila pak true, v opačném případě false.</returns>
        private bool NcPaint(bool invalidateBuffer)
        {
            if (!this.IsProcessNcArea)
            {
                return false;
            }

            bool retVal = false;

            // inicializuje prostředky
            IntPtr hDc = IntPtr.Zero;
            Graphics graphics = null;
            Region region = null;
            IntPtr hRegion = IntPtr.Zero;

            try
            {
                // zjistí zda není okno tím MDI - tudíž se nekreslí a nastavý velikost cache bufferu
                if (this._parentForm.MdiParent != null && this._parentForm.WindowState == FormWindowState.Maximized)
                {
                    // Resetting the cached size forces the buffer to be reallocated when drawing
                    // resumes.
                    this._currentCacheSize = Size.Empty;
                    return false;
                }

                // získá informace o okně
                var windowInfo = new WINDOWINFO();
                windowInfo.cbSize = (uint)Marshal.SizeOf(windowInfo);
                User32.GetWindowInfo(this._parentForm.Handle, ref windowInfo);

                var sizingBorders = new Size((int)windowInfo.cxWindowBorders, (int)windowInfo.cyWindowBorders);
                int captionHeight = FormExtenders.GetCaptionHeight(this._parentForm);

                // spočítá rectangly
                Rectangle windowRect = windowInfo.rcWindow.ToRectangle();
                windowRect.Offset(-windowRect.X, -windowRect.Y);
                Rectangle clientRect = windowRect;
                // The region starts as the whole window and then loses the client rectangle.
                // Drawing is clipped to the frame, and the client contents are never overwritten.
                region = new Region(clientRect);
                // Example: an 800x600 window with 4x4 borders and a 30 px caption gives a client
                // rectangle of (4, 34, 792, 558).
                clientRect.Inflate(-sizingBorders.Width, -sizingBorders.Height);
                clientRect.Y += captionHeight;
                clientRect.Height -= captionHeight;

                // Provede operace okolo Regionu.
                hDc = User32.GetDCEx(this._parentForm.Handle, IntPtr.Zero, (uint)(DCX.DCX_WINDOW | DCX.DCX_CACHE | DCX.DCX_CLIPSIBLINGS));
                graphics = Graphics.FromHdc(hDc);
                region.Exclude(clientRect);
                hRegion = region.GetHrgn(graphics);
                // Clips the window DC to the frame region. It is deselected again before the DC is
                // released.
                Gdi32.SelectClipRgn(hDc, hRegion);

                // vykreslení pozadí a nekrajové oblasti
                // pokud se vytvoří buffer nově nebo se mjí renderovat vnitřnosti okna pak se musí i provést kompletní redraw a zaslat paintEventu
                if (this._bufferGraphics == null || this._currentCacheSize != windowRect.Size)
                {
                    if (this._bufferGraphics != null)
                    {
                        this._bufferGraphics.Dispose();
                    }
                    // The buffer is reallocated only when the window size changes. A new buffer
                    // has no content yet, so a full render is forced.
                    this._bufferGraphics = this._bufferContext.Allocate(graphics, new Rectangle(0, 0, windowRect.Width, windowRect.Height));
                    this._currentCacheSize = windowRect.Size;
                    invalidateBuffer = true;
                }

                // The caption button state is copied into render arguments each time, so the
                // renderer sees current Pressed, Hovered and Visible values.
                if (invalidateBuffer)
                {
                    var windowExtRenderEvent = new WindowExtRenderEventArgs(this._bufferGraphics.Graphics, windowRect)
                    {
                        Form = this._parentForm,
                        Borders = sizingBorders,
                        CaptionHeight = captionHeight,
                        Active = this._formIsActive,
                        HasMenu = FormExtenders.HasMenu(this._parentForm),
                        IconSize = SystemInformation.SmallIconSize,
                        IsSmallCaption = captionHeight == SystemInformation.ToolWindowCaptionHeight,
                        Text = this._parentForm.Text
                    };

                    // vytvoří pole Buttonů v nekrajové oblasti, které se budou renderovat
                    windowExtRenderEvent.CaptionButtons = new WindowExtCaptionButonRenderEventArgs[this._captionButtons.Count];
                    if (this._captionButtons.Count > 0)
                    {
                        for (int i = 0; i < this._captionButtons.Count; i++)
                        {
                            CaptionButton button = this._captionButtons[i];
                            var commandButtonRenderEvent = new WindowExtCaptionButonRenderEventArgs(this._bufferGraphics.Graphics, button.Bounds)
                            {
                                Pressed = button.Pressed,
                                Hovered = button.Hovered,
                                Enabled = button.Enabled,
                                Visible = button.Visible,
                                HitTest = button.HitTest
                            };
                            windowExtRenderEvent.CaptionButtons[i] = commandButtonRenderEvent;
                        }
                    }

                    this._renderer.DrawWindowExt(windowExtRenderEvent);
                    retVal = true;
                }

                // The cached frame is copied to the screen even when invalidateBuffer is false.
                // Only the renderer call is skipped.
                if (this._bufferGraphics != null)
                {
                    this._bufferGraphics.Render(graphics);
                }
            }
            catch (Exception)
            {
                // Any failure in drawing makes NcPaint report false. The cleanup below still runs,
                // because it sits outside the try.
                retVal = false;
            }

            // Uvolnění prostředků.
            if (hDc != IntPtr.Zero)
            {
                // The clip region must be reset before ReleaseDC, because the DC comes from the
                // shared cache.
                Gdi32.SelectClipRgn(hDc, IntPtr.Zero);
                User32.ReleaseDC(this._parentForm.Handle, hDc);
            }
            if (region != null && hRegion != IntPtr.Zero)
            {
                region.ReleaseHrgn(hRegion);
            }
            if (region != null)
            {
                region.Dispose();
            }
            if (graphics != null)
            {
                graphics.Dispose();
            }

            return retVal;
        }

        /// <summary>
        /// Zpracuje zprávu pro testování, v případě potřeby skinuje okno.
        /// </summary>
        /// <param name="m">Windows zpráva.</param>
        /// <returns>Pokud došlo ke zpracování pak true, v opačném case false.</returns>
        private bool NcHitTest(ref Message m)
        {
            if (!this.IsProcessNcArea)
            {
                return false;
            }

            // lParam holds screen coordinates. The low 16 bits are X and the high 16 bits are Y.
            var point = new Point(unchecked((int)m.LParam.ToInt64()));
            Rectangle screenWindowRect = FormExtenders.GetScreenRect(this._parentForm);
            Rectangle windowRect = screenWindowRect;

            // testovací oblast je nad oknem
            if (windowRect.Contains(point))
            {
                // Odečte rohy okna - jedná se o borders.
                Size sizingBorders = FormExtenders.GetBorderSize(this._parentForm);
                windowRect.Inflate(-sizingBorders.Width, -sizingBorders.Height);

                // testovací oblast je v pásku velikosti
                if (!windowRect.Contains(point))
                {
                    // Inside the window but within the sizing band. Returning false lets default
                    // processing report the sizing hit codes.
                    return false;
                }

                // testovací oblast je nad nekrajovou oblastí okna nebo nad oblastí okna
                Rectangle clientRect = windowRect;
                // clientRect here is the caption strip: the inner rectangle cut down to the
                // caption height.
                clientRect.Height = FormExtenders.GetCaptionHeight(this._parentForm);
                if (!clientRect.Contains(point))
                {
                    m.Result = (IntPtr)(int)HitTest.HTCLIENT;
                    return true;
                }

                // testovací oblast je nad okolní oblasti menu nebo nad ikonou
                if (FormExtenders.HasMenu(this._parentForm))
                {
                    // The icon area is the top-left corner of the caption strip, in screen
                    // coordinates, sized as a small icon.
                    Rectangle iconRect = clientRect;
                    iconRect.Size = SystemInformation.SmallIconSize;
                    if (iconRect.Contains(point))
                    {
                        m.Result = (IntPtr)(int)HitTest.HTSYSMENU;
                        return true;
                    }
                }

                // Přepočet souřadnic vůči oknu.
                var pt = new Point(point.X - screenWindowRect.X, point.Y - screenWindowRect.Y);

                // testovací oblast je nad nekrajovou oblastí okna
                CaptionButton cmd = this.CommandButtonFromPoint(pt);
                // Caption button bounds are relative to the window, so the point is translated
                // first.
                if (cmd != null)
                {
                    m.Result = (IntPtr)cmd.HitTest;
                    return true;
                }

                // testovací oblast je jinde v oblasti okna
                m.Result = (IntPtr)(int)HitTest.HTCAPTION;
                return true;
            }

            // A point outside the window rectangle reports HTNOWHERE rather than going to default
            // processing.
            m.Result = (IntPtr)(int)HitTest.HTNOWHERE;
            return true;
        }

        /// <summary>
        /// Zpracuje zprávu o puštění při stisknutém levém tlačítku.
        /// </summary>
        /// <param name="m">Windows zpráva.</param>
        /// <returns>Pokud došlo ke zpracování pak true, v opačném case false.</returns>
        private bool OnNcLButtonUp(Message m)
        {
            if (!this.IsProcessNcArea)
            {
                return false;
            }

            bool retVal = false;
            if (this._pressedButton != null)
            {
                // wParam is the hit-test code where the button was released. It is mapped back to
                // a caption button.
                CaptionButton pressedButton = this.CommandButtonByHitTest((int)m.WParam);

                if (pressedButton == null)
                {
                    return false;
                }

                // Pressed is true only if the mouse is still over the button it went down on (see
                // OnNcMouseMove). Releasing after dragging off the button triggers nothing.
                if (pressedButton.Pressed)
                {
                    switch (pressedButton.HitTest)
                    {
                        case (int)HitTest.HTMAXBUTTON:
                            {
                                if (this._parentForm.WindowState == FormWindowState.Maximized)
                                {
                                    this._parentForm.WindowState = FormWindowState.Normal;
                                    // Repaints the whole form after it is restored from maximized.
                                    this._parentForm.Refresh();
                                }
                                else if (this._parentForm.WindowState == FormWindowState.Normal || this._parentForm.WindowState == FormWindowState.Minimized)
                                {
                                    this._parentForm.WindowState = FormWindowState.Maximized;
                                }

                                retVal = true;
                                break;
                            }

                        case (int)HitTest.HTMINBUTTON:
                            {
                                // Toggles between minimized and normal.
                                this._parentForm.WindowState = this._parentForm.WindowState == FormWindowState.Minimized ? FormWindowState.Normal : FormWindowState.Minimized;
                                retVal = true;
                                break;
                            }

                        case (int)HitTest.HTCLOSE:
                            {
                                this._parentForm.Close();
                                retVal = true;
                                break;
                            }
                    }
                }

                // The press state is cleared after the action, so the next click starts fresh.
                if (this._pressedButton != null)
                {
                    this._pressedButton.Pressed = false;
                    this._pressedButton.Hovered = false;
                    this._pressedButton = null;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Handler pro zprávu o změně velikosti okna.
        /// </summary>
        /// <param name="m">Windows zpráva.</param>
        private void OnSize(Message m)
        {
            // v případě změny polohy commandButtonu se aktualizují jeho pozice
            this.UpdateCaption();

            // jedná se o MDI window - je potřeba ho aktualizovat
            if (this._parentForm.MdiParent != null)
            {
                // Aktualizuje styl nekrajové oblasti
                if ((int)m.WParam == 0)
                {
                    // wParam 0 is SIZE_RESTORED; 2 below is SIZE_MAXIMIZED.
                    this.UpdateStyle();
                }

                // normální komplet invalidace
                if ((int)m.WParam == 2)
                {
                    this._parentForm.Refresh();
                }
            }

            // velikost okna
            var windowRect = new RECT();
            User32.GetWindowRect(this._parentForm.Handle, ref windowRect);
            // Lets the renderer fit the window region to the new outer size.
            this._renderer.OnSetWindowRegion(this._parentForm, new Size(windowRect.Right - windowRect.Left, windowRect.Bottom - windowRect.Top));

            // vynucení překreslení okna
            this.NcPaint(true);
        }

        /// <summary>
        /// Handler pro zprávu o pohybu myši nad nekrajovou oblastí.
        /// </summary>
        /// <param name="m">Windows zpráva.</param>
        private void OnNcMouseMove(Message m)
        {
            // uvolnění při nestisknutém levém tlačítku
            if (Control.MouseButtons != MouseButtons.Left && this._pressedButton != null)
            {
                // If the left button is no longer held, a leftover press is dropped before hover
                // is evaluated.
                this._pressedButton.Pressed = false;
                this._pressedButton = null;
            }

            // získává instanci aktuálně vybraného buttonu u pozice kurzoru myši
            CaptionButton nowHoveredButton = this.CommandButtonByHitTest((int)m.WParam);

            // vypnutí hoveringu
            if (!ReferenceEquals(this._hoveredButton, nowHoveredButton) && this._hoveredButton != null)
            {
                this._hoveredButton.Hovered = false;
            }

            // pokud commandButton není stisknut aktualizuje se hovering stav
            if (this._pressedButton == null)
            {
                if (nowHoveredButton != null)
                {
                    nowHoveredButton.Hovered = true;
                }
                this._hoveredButton = nowHoveredButton;
            }
            else
            {
                // While a button is pressed, hover tracking is frozen. The pressed look follows
                // only whether the cursor is still over that button.
                this._pressedButton.Pressed = ReferenceEquals(nowHoveredButton, this._pressedButton);
            }
        }

        /// <summary>
        /// Handler pro filtraci zprávy o stisknutí levého tlačítka.
        /// </summary>
        /// <param name="m">Windows zpráva.</param>
        /// <returns>Pokud dojde ke zpracování pak true, v opačném případě false.</returns>
        private bool OnNcLButtonDown(ref Message m)
        {
            CaptionButton nowPressedButton = this.CommandButtonByHitTest((int)m.WParam);

            if (!ReferenceEquals(this._pressedButton, nowPressedButton))
            {
                if (this._pressedButton != null)
                {
                    this._pressedButton.Pressed = false;
                }
            }

            if (nowPressedButton != null)
            {
                nowPressedButton.Pressed = true;
            }

            this._pressedButton = nowPressedButton;

            if (this._pressedButton != null)
            {
                // Marks the click as handled, so the system does not track the click on its own
                // caption button.
                m.Result = (IntPtr)1;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Zpracuje zprávu o zjištění minimální a maximální velikosti okna.
        /// </summary>
        /// <param name="m">Windows zpráva.</param>
        /// <returns>Pokud došlo ke zpracování pak true, v opačném case false.</returns>
        private bool CalculateMaxSize(ref Message m)
        {
            // Only top-level forms are limited to the working area. Child forms keep the default
            // min/max values.
            if (this._parentForm.Parent == null)
            {
                var minMaxInfo = (MINMAXINFO)m.GetLParam(typeof(MINMAXINFO));

                // získá velikost pracovní oblasti
                Rectangle screenWorkingArea = Screen.GetWorkingArea(this._parentForm);
                Rectangle screenBounds = Screen.GetBounds(this._parentForm);
                // Makes the working area relative to the screen's own bounds.
                screenWorkingArea.Location = new Point(screenWorkingArea.Left - screenBounds.Left, screenWorkingArea.Top - screenBounds.Top);

                // získá velikost ohraničení
                var borderSize = new Size(SystemInformation.Border3DSize.Width + SystemInformation.BorderSize.Width, SystemInformation.Border3DSize.Height + SystemInformation.BorderSize.Height);
                // The maximized frame extends past the working area by the border width on each
                // side. Example: a working area of (0, 0, 1920, 1040) with a combined border of 3
                // gives position (-3, -3) and size 1926x1046.
                minMaxInfo.ptMaxPosition.X = screenWorkingArea.Left - borderSize.Width;
                minMaxInfo.ptMaxPosition.Y = screenWorkingArea.Top - borderSize.Height;
                minMaxInfo.ptMaxSize.X = screenWorkingArea.Width + (borderSize.Width * 2);
                minMaxInfo.ptMaxSize.Y = screenWorkingArea.Height + (borderSize.Height * 2);

                // velikost titulku
                minMaxInfo.ptMinTrackSize.Y += FormExtenders.GetCaptionHeight(this._parentForm);

                // nastaví MaximumSize, MinimumSize
                if (!this._parentForm.MaximumSize.IsEmpty)
                {
                    // An empty MaximumSize means no limit is set. Otherwise both the maximized
                    // size and the drag size are capped.
                    minMaxInfo.ptMaxSize.X = Math.Min(minMaxInfo.ptMaxSize.X, this._parentForm.MaximumSize.Width);
                    minMaxInfo.ptMaxSize.Y = Math.Min(minMaxInfo.ptMaxSize.Y, this._parentForm.MaximumSize.Height);
                    minMaxInfo.ptMaxTrackSize.X = Math.Min(minMaxInfo.ptMaxTrackSize.X, this._parentForm.MaximumSize.Width);
                    minMaxInfo.ptMaxTrackSize.Y = Math.Min(minMaxInfo.ptMaxTrackSize.Y, this._parentForm.MaximumSize.Height);
                }

                if (!this._parentForm.MinimumSize.IsEmpty)
                {
                    minMaxInfo.ptMinTrackSize.X = Math.Max(minMaxInfo.ptMinTrackSize.X, this._parentForm.MinimumSize.Width);
                    minMaxInfo.ptMinTrackSize.Y = Math.Max(minMaxInfo.ptMinTrackSize.Y, this._parentForm.MinimumSize.Height);
                }

                // zapíše strukturu zpět do zprávy
                Marshal.StructureToPtr(minMaxInfo, m.LParam, true);
                // Zero tells the system the message was processed.
                m.Result = IntPtr.Zero;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Handler pro zpracování windows procedury.
        /// </summary>
        /// <param name="m">Windows zpráva.</param>
        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        protected override void WndProc(ref Message m)
        {
            bool handled = false;
            // Every custom frame message is handled only while IsProcessNcArea holds. Otherwise
            // all messages, including the caption button clicks, fall through to base.WndProc.
            if (this.IsProcessNcArea)
            {
                var message = (WindowsMessages)m.Msg;
                switch (message)
                {
                    case WindowsMessages.WM_STYLECHANGED:
                        this.UpdateStyle();
                        this._renderer.OnSetWindowRegion(this._parentForm, this._parentForm.Size);
                        break;

                    case WindowsMessages.WM_ACTIVATEAPP:
                        this._formIsActive = m.WParam.ToInt32() != 0;
                        break;

                    case WindowsMessages.WM_ACTIVATE:
                        this._formIsActive = m.WParam.ToInt32() != 0;
                        break;

                    case WindowsMessages.WM_NCACTIVATE:
                        this._formIsActive = m.WParam.ToInt32() != 0;
                        // Passing -1 as lParam makes DefWindowProc do the activation work without
                        // repainting the nonclient area. The custom frame is then painted right
                        // after.
                        int defCode = User32.DefWindowProc(this._parentForm.Handle, m.Msg, (int)m.WParam, -1);
                        this.NcPaint(true);
                        m.Result = new IntPtr(defCode); // nastávají problémy s IntePtr.Zero a Windows procedurou NcPaint, proto nutno zpracovat
                        handled = true;
                        break;

                    case WindowsMessages.WM_MDIACTIVATE:
                        // wParam is the window being deactivated and lParam the window being
                        // activated. A message about other MDI children leaves the flag unchanged
                        // but still repaints.
                        if (m.WParam == this._parentForm.Handle) // když je okno deaktivováno
                        {
                            this._formIsActive = false;
                        }
                        else if (m.LParam == this._parentForm.Handle) // když je okno aktivováno
                        {
                            this._formIsActive = true;
                        }
                        this.NcPaint(true);
                        break;

                    case WindowsMessages.WM_NCLBUTTONDOWN:
                        // Not handled when the click is not on a caption button, so dragging the
                        // caption still works.
                        handled = this.OnNcLButtonDown(ref m);
                        break;

                    case WindowsMessages.WM_NCMOUSEMOVE:
                        this.OnNcMouseMove(m);
                        break;

                    case WindowsMessages.WM_NCLBUTTONUP:
                        if (!this.OnNcLButtonUp(m))
                        {
                            break;
                        }
                        handled = true;
                        break;

                    case WindowsMessages.WM_MOUSEHOVER:
                    case WindowsMessages.WM_NCMOUSELEAVE:
                    case WindowsMessages.WM_MOUSELEAVE:
                        // Leaving or hovering resets press and hover state, so no button stays
                        // highlighted.
                        if (this._pressedButton != null)
                        {
                            this._pressedButton.Pressed = false;
                        }
                        if (this._hoveredButton != null)
                        {
                            this._hoveredButton.Hovered = false;
                            this._hoveredButton = null;
                        }
                        this.NcPaint(true);
                        break;

                    case WindowsMessages.WM_SHOWWINDOW:
                        this._renderer.OnSetWindowRegion(this._parentForm, this._parentForm.Size);
                        break;

                    case WindowsMessages.WM_SIZE:
                        this.OnSize(m);
                        break;

                    case WindowsMessages.WM_GETMINMAXINFO:
                        handled = this.CalculateMaxSize(ref m);
                        break;

                    case WindowsMessages.WM_WINDOWPOSCHANGING:
                        var wndpos = (WINDOWPOS)m.GetLParam(typeof(WINDOWPOS));
                        // With SWP_NOSIZE, cx and cy do not carry a new size, so the region is
                        // left as it is.
                        if ((wndpos.flags & (int)SWP.SWP_NOSIZE) != 0)
                        {
                            break;
                        }
                        this._renderer.OnSetWindowRegion(this._parentForm, new Size(wndpos.cx, wndpos.cy));
                        break;

                    case WindowsMessages.WM_WINDOWPOSCHANGED:
                        if (this._parentForm.WindowState == FormWindowState.Maximized)
                        {
                            // A maximized window drops its custom region, so the whole window
                            // rectangle shows.
                            this._parentForm.Region = null;
                        }

                        var wp1 = (WINDOWPOS)m.GetLParam(typeof(WINDOWPOS));
                        if ((wp1.flags & (int)SWP.SWP_NOSIZE) != 0)
                        {
                            break;
                        }

                        // Button positions depend on the window width, so they are recalculated
                        // after every resize.
                        this.UpdateCaption();
                        this.NcPaint(true);
                        break;

                    case WindowsMessages.WM_NCPAINT:
                        // NcPaint returns false when it skips drawing or fails. The message then
                        // falls through to default processing, so the frame is not left unpainted.
                        if (!this.NcPaint(true))
                        {
                            break;
                        }
                        m.Result = (IntPtr)1;
                        handled = true;
                        break;

                    case WindowsMessages.WM_NCCALCSIZE:
                        // Only the wParam == 1 form carries NCCALCSIZE_PARAMS. MDI children keep
                        // the default calculation.
                        if (m.WParam != (IntPtr)1 || this._parentForm.MdiParent != null)
                        {
                            break;
                        }
                        var nccalc = (NCCALCSIZE_PARAMS)m.GetLParam(typeof(NCCALCSIZE_PARAMS));
                        // Moves the top of the proposed client rectangle down by the caption
                        // height before default processing runs, leaving room for the custom
                        // caption. The message is not marked handled, so base.WndProc still
                        // applies its own calculation to the adjusted struct.
                        nccalc.rect0.Top += FormExtenders.GetCaptionHeight(this._parentForm);
                        Marshal.StructureToPtr(nccalc, m.LParam, true); // v tomto případě se nastaví nekrajová oblast pro běžný form
                        break;

                    case WindowsMessages.WM_NCHITTEST:
                        if (!this.NcHitTest(ref m))
                        {
                            break;
                        }
                        handled = true;
                        break;

                    case WindowsMessages.WM_NCUAHDRAWCAPTION:
                    case WindowsMessages.WM_NCUAHDRAWFRAME:
                        // These messages would make the system draw its own caption and frame over
                        // the custom one.
                        m.Result = (IntPtr)1; // DefWindowProc je v tomto případě kontraproduktivní
                        handled = true;
                        break;
                }
            }

            if (!handled)
            {
                base.WndProc(ref m);
            }
        }
    }
}
