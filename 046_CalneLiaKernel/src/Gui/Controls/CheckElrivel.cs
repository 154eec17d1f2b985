/*
 * Shows a boolean variable either as a plain check box or, when the variable is a drawer
 * (EstTiroir), as a checkable group that holds sub-items and opens when checked. InitializeItem
 * reads the model value into _checked, where only "1" counts as checked, and works out visibility,
 * editability, inheritance and whether the drawer should be open. CreateWidget builds the control
 * once, then refreshes its colours and state, and UpdateValue pushes _checked, open and editable
 * back onto an existing control. User changes arrive through Check or SlideAction_, which flip
 * _checked first and then call Accept. Accept writes "1" or "0" into the view, validates it and
 * rolls back on failure, so the caller must restore _checked when Accept returns false.
 */
using System.Drawing;
using System.Windows.Forms;
using CalneLia.Kernel.CoalaScript.Type;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Gui.Forms;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.Gui.Editors;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Gui.Controls
{
    /// <summary>
    /// Boolean item whose drawer behaviour (open, bottom, slides) comes from SlideElrivel;
    /// instances are made through the shared CheckElrivelClass returned by ThisClass.
    /// </summary>
    public sealed class CheckElrivel : SlideElrivel
    {
        public static CheckElrivelClass checkElrivelClass = new CheckElrivelClass();

        /// <summary>
        /// Pending check state: it is changed before Accept runs and put back if Accept rejects it.
        /// </summary>
        bool _checked;

        /// <summary>
        /// Writes _checked into the view and returns false when the value is refused; returns true
        /// with no write when the state already matches the model and no invalidation was chosen.
        /// </summary>
        public override bool Accept()
        {
            bool choix = false;
            // With Shift held on a variable that has history, the user is asked whether to
            // invalidate values after the current date; Cancel aborts and Yes marks the value with
            // a "!" prefix.
            if (WManager.Default.ShiftDown() && variable._Historique())
            {
                // Il y a des dates en ajout apres la saisie en cours.
                Coala.WS.Reset();
                Coala.WS.NextPutAll_("Invalider les valeurs postérieures au ");
                CoalaDateTime.PrintJourMoisAn(view.CurrentDate(), Coala.WS);
                var res = CoalaCommonDialog.ChoiceYesNoCancel(Coala.WS.Contents());
                if (res == null) return false;
                if (res == true)
                    choix = true;
            }

            // Any stored value other than "1" counts as unchecked, so a stored "0" and an empty
            // value both equal an unchecked box.
            if (!choix && (_checked == (view.GetValueFor_(variable) == "1")))
            {
                return true;
            }

            string value;
            if (_checked)
            {
                if (choix)
                    value = "!1";
                else
                    value = "1";
            }
            else
            {
                if (choix)
                    value = "!0";
                else
                    value = "0";
            }
            // The copy is taken before the write so a failed validation can put the model back
            // exactly as it was.
            var oldValue = view.GetValueCopyFor_(variable);
            view.OldValue = oldValue;
            // If the write itself fails, false is returned without restoring, unlike the
            // validation failure below.
            if (!view.SearchAndSetValueFor_to_(this, value))
                return false;

            if (!view.Validate_(variable))
            {
                view.RestoreValueFor_with_(variable, oldValue);
                return false;
            }
            else
            {
                return true;
            }
        }

        // *************
        //  Items

        public override ItemElrivel InitializeItem()
        {
            // The _MASQUE value can only hide the item; once visible is false this line never
            // makes it true again.
            if (visible)
                visible = !(view.GetValueBooleanFor_(variable.Nom + "_MASQUE"));

            // Editable needs the variable to be enterable and either a writable view or a variable
            // that is not Invalidante; dynamic greying can then still switch it off.
            editable = variable.ASaisir() &&
                       (!view.ReadOnly || !variable.Invalidante());

            if (editable)
                if (variable.EstControleDynamiquement())
                    if (variable.EstGriseDynamiquement_(view.Model))
                        editable = false;

            // The flag is cleared before the read and copied right after it, so heritage reflects
            // only this GetValueFor_ call.
            ObjetGOO.Herited = false;
            _checked = (view.GetValueFor_(variable) == "1");
            heritage = ObjetGOO.Herited;

            // A drawer returns bottom rather than itself; when unchecked, any open sub-slides are
            // closed and, if bottom is unset, the item becomes its own bottom.
            if (variable.EstTiroir())
            {
                if (_checked)
                {
                    if (!open)
                    {
                        if (Transparent())
                            OpenTransparentSlide();
                        else
                            OpenSlide();
                    }
                }
                else
                {
                    if (open)
                        CloseInternalSlides();
                    if (bottom == null)
                    {
                        if (!open && (bottom == this))
                        {
                            // tiroir qu'on ouvre mais qui n'a pas de sous-item
                            if (Transparent())
                                OpenTransparentSlide();
                            else
                                OpenSlide();
                        }
                        bottom = this;
                    }
                }
                return bottom;
            }
            else
                return this;
        }

        public new WCheck WidgetCheck()
        {
            return (WCheck)Widget;
        }

        public new WGroupXP WidgetGroup()
        {
            return (WGroupXP)Widget;
        }

        // *************
        //  Widgets

        public override void Initialize()
        {
            base.Initialize();
            _checked = false;
            open = false;
        }

        /// <summary>
        /// Hidden items get no widget; otherwise the control is created once with its handlers and
        /// then refreshed on every call.
        /// </summary>
        public override void CreateWidget()
        {
            WCheck w;

            if (!visible)
                return;

            if (variable.EstTiroir())
            {
                if (widget == null)
                {
                    // Drawer variables get a checkable group box, which cannot expand when the
                    // item is transparent.
                    widget = new WGroupXP
                             {
                                 Name = GetWidgetName(),
                                 Checkable = true
                             };
                    var groupBox = (CalneLia.Kernel.Core.Gui.Widgets.WGroupXP)widget;
                    groupBox.Properties["itemElrivel"] = this;
                    groupBox.Properties["itemFocus"] = this;

                    if (Transparent())
                        groupBox.ExpandStates = ExpandStates.DontExpand;
                    else
                        groupBox.ExpandStates = ExpandStates.Expandable;

                    // The group header reflects the current open state, check state, inherited
                    // grey and editability at creation time.
                    groupBox.SetExpanded(IsOpen());

                    widget.Text = Titre();
                    if (heritage)
                        groupBox.ForeColor = Color.FromArgb(128, 128, 128);

                    groupBox.SetChecked(_checked);

                    if (editable)
                        groupBox.Enabled = true;
                    else
                        groupBox.Enabled = false;

                    groupBox.IntermediateStateImage = groupBox.GetInternalImage(GroupBoxExp.IntrernalImage.Box);

                    groupBox.ControlAdded += WidgetControlAdded;
                    groupBox.ControlRemoved += WidgetControlRemoved;
                    groupBox.CheckedChanged += WidgetCheckedChanged;
                    groupBox.ExpandStateChanged += WidgetExpandStateChanged;
                    // A handled key means the view moved focus to a previous or next item.
                    groupBox.KeyDown += (sender, e) =>
                    {
                        e.Handled = view.SelectPreviousOrNext_with_(Widget, e.KeyValue) != null;
                    };
                    groupBox.Enter += (a, b) => { PrintFocus(); };
                    groupBox.Leave += (a, b) => { PrintFocus(); };

                    groupBox.MouseDown += (sender, e) =>
                    {
                        if (e.Button == MouseButtons.Right)
                            MenuButtonDown_with_(sender as Control, e.Location);
                    };
                }
                var groupBox2 = (WGroupXP)widget;

                // The error icon and the colour override are applied on every call, not only at
                // creation.
                if (view.AfficherErreur_(this))
                {
                    var bmp = EditeurGOO.editeurGOOClass._ImageDeNom_("erreur.bmp", 16, Color.Orange);
                    groupBox2.Icon = Icon.FromHandle(bmp.GetHicon());
                }
                // int.MinValue means no colour is set; otherwise the low byte is red, the next is
                // green and bits 16 to 23 are blue, so 0x123456 gives R 0x56, G 0x34, B 0x12.
                int rgb = view.GetValueLongFor_(variable.Nom + "_COULEURTEXTE");
                if (rgb != int.MinValue)
                    groupBox2.HeaderForeColor = Color.FromArgb(255, rgb & 0xFF, (rgb & 0xFF00) >> 8, (rgb & 0xFF0000) >> 16);

                // Builds the widgets of the items inside the drawer.
                CreateAllWidgets();
            }
            else
            {
                if (widget == null)
                {
                    widget = new WCheck();
                    widget.Name = GetWidgetName();
                    w = (WCheck)widget;
                    w.Properties["itemElrivel"] = this;
                    w.Properties["itemFocus"] = this;
                    widget.BackColor = Color.Transparent;
                    widget.Enter += (a, b) => { PrintFocus(); };
                    widget.Leave += (a, b) => { PrintFocus(); };
                    w.CheckedChanged += (a, b) => { Check(); };
                    w.MouseDown += (sender, e) =>
                    {
                        if (e.Button == MouseButtons.Right)
                            MenuButtonDown_with_(sender as Control, e.Location);
                    };
                    w.KeyDown += (sender, e) =>
                    {
                        e.Handled = view.SelectPreviousOrNext_with_(Widget, e.KeyValue) != null;
                    };
                }
                w = (WCheck)widget;

                w.Text = Titre();

                // An explicit colour wins over the grey used for inherited values.
                int rgb = view.GetValueLongFor_(variable.Nom + "_COULEURTEXTE");
                if (rgb == int.MinValue)
                {
                    if (heritage)
                        w.ForeColor = Color.FromArgb(128, 128, 128);
                }
                else
                {
                    widget.ForeColor = Color.FromArgb(255, rgb & 0xFF, (rgb & 0xFF00) >> 8, (rgb & 0xFF0000) >> 16);
                }

                w.SetChecked(_checked);

                // When three-state booleans are shown, a value the view reports as int.MinValue
                // (no value) is flagged with a red background.
                if (view.GetLongValueFor_(variable) == int.MinValue && view.Model.AfficherBooleens3Etats())
                    w.BackColor = Color.Red;
                else
                    w.BackColor = Color.Transparent;

                if (editable)
                    w.Enabled = true;
                else
                    w.Enabled = false;
            }
        }

        /// <summary>
        /// Only syncs an existing control; a drawer also relays out its children because open may
        /// have changed.
        /// </summary>
        public override void UpdateValue()
        {
            WCheck w;

            if (widget == null)
                return;

            if (variable.EstTiroir())
            {
                WGroupXP groupBox = (WGroupXP)widget;
                groupBox.SetChecked(_checked);
                groupBox.SetExpanded(open);
                groupBox.Enabled = editable;
                RepositionControls(true);
            }
            else
            {
                w = (WCheck)widget;
                w.SetChecked(_checked);
                w.Enabled = editable;
            }
        }
        /// <summary>
        /// depuisWidget true means the box was clicked: the state is toggled through Accept, and
        /// the drawer opens or closes on success. Otherwise it is a tab or expand action that only
        /// opens or leaves the drawer without changing the value.
        /// </summary>
        public override void SlideAction_(bool depuisWidget)
        {
            if (depuisWidget)
            {
                if (_checked)
                {
                    _checked = false;
                    if (Accept())
                    {
                        CloseInternalSlides();
                        heritage = false;
                    }
                    else
                    {
                        // Rejected: restore the previous state and resync the header check box,
                        // which the click had already changed.
                        _checked = true;
                        WidgetGroup().SetChecked(_checked);
                    }
                }
                else
                {
                    _checked = true;
                    if (Accept())
                    {
                        OpenSlide();
                        heritage = false;
                    }
                    else
                    {
                        _checked = false;
                        WidgetGroup().SetChecked(_checked);
                    }
                }
                // After a click the drawer is open exactly when it is checked, whether or not
                // Accept succeeded.
                open = _checked;
            }
            else
                // On tabule.
                if (open)    // On essaie de sortir du tiroir
                {
                    CloseInternalSlides();
                    open = false;
                    heritage = false;
                }
                else
                {
                    if (_checked)    // Entrer dans le tiroir.
                    {
                        // Shift is passed through so entry into the drawer can depend on the
                        // direction of tabbing.
                        OpenSlide_(WManager.Default.ShiftDown());
                        heritage = false;
                    }
                }
            // Repaints the whole view because opening or closing a drawer changes the layout.
            view.Widget.Invalidate();
        }
        public void WidgetCheckedChanged(object sender, System.EventArgs e)
        {
            Check();
            RepositionControls(true);
        }
        public override void WidgetExpandStateChanged(object sender, System.EventArgs e)
        {
            this.SuspendLayout();
            SlideAction_(false);
            RepositionControls(true);
            this.ResumeLayout();
        }
        /// <summary>
        /// Toggles the slide before the group resizes, and gives the new height unless it is
        /// collapsing.
        /// </summary>
        public override void WidgetExpandStateChanging(object sender, ExpandStateChangingEventArgs e)
        {
            SlideAction_(false);
            if (e.State != ExpandState.Collapsing)
                e.Height = ComputeHeight();
        }
        /// <summary>
        /// Drawers go through SlideAction; plain boxes toggle, try Accept, revert on refusal and
        /// resync the control. Both paths return false.
        /// </summary>
        public bool Check()
        {
            if (variable.EstTiroir())
            {
                SlideAction();
                return false;
            }
            _checked = !_checked;
            if (!Accept())
            {
                _checked = !_checked;
            }
            if (widget != null)
                ((WCheck)widget).SetChecked(_checked);
            return false;
        }

        /// <summary>
        /// Exports the label, the check state as "1" or "0" under "open", and a section type that
        /// tells a drawer from a plain boolean.
        /// </summary>
        public override void GenererFormatPivotAu_sur_(int uneDate, EasyDoc easyDoc)
        {
            string etat;

            easyDoc.Set_to_("libelle", Titre());

            if (_checked)
                etat = "1";
            else
                etat = "0";
            easyDoc.Set_to_("open", etat);

            string genre;

            if (variable.EstTiroir())
                genre = "rnd/tir_bool";
            else
                genre = "rnd/zon_bool";
            easyDoc.Section_(genre);
        }

        /// <summary>
        /// A drawer counts as transparent only while it is checked and the base item is
        /// transparent.
        /// </summary>
        public override bool Transparent()
        {
            return variable.EstTiroir() && base.Transparent() && _checked;
        }
        public override CoalaClass ThisClass { get { return checkElrivelClass; } }
    }


    public sealed class CheckElrivelClass : SlideElrivelClass
    {
        public override object NewInstance()
        {
            return new CheckElrivel();
        }
    }
}
