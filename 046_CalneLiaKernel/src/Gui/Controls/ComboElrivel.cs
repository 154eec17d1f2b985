/*
 * Shows a variable as a drop-down list made of the model's choices for that variable, with "?"
 * added in front for no value. selIndex is the 1-based position in listeChamps, and 0 means "?".
 * The combo's SelectedIndex1 is always selIndex + 1 because of the extra "?" entry. InitializeItem
 * maps the stored model value to selIndex, and CreateWidget and UpdateValue rebuild the list from
 * it. On each selection change, Accept writes the chosen label into the view and, on any failure,
 * restores the old value and reselects what the model holds.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using CalneLia.Kernel.CoalaScript.Type;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Gui.Controls
{
    public sealed class ComboElrivel : ItemElrivel
    {
        public static ComboElrivelClass comboElrivelClass = new ComboElrivelClass();

        /// <summary>
        /// 1-based index into listeChamps; 0 stands for the "?" entry or no match.
        /// </summary>
        int selIndex;
        int longestLabelSize;
        /// <summary>
        /// True when the shown value was taken from the formatted text instead of the string value;
        /// every list entry is then shown in parentheses.
        /// </summary>
        bool heritee;
        CoalaCollection listeChamps;
        public bool GetList { set { getList = value; } }
        bool getList;
        object oldValue;

        /// <summary>
        /// Maps the combo position back to a label; for example with choices {A, B} the list is
        /// {"?", A, B}, so picking B gives SelectedIndex1 3, selIndex 2 and value "B".
        /// </summary>
        public override bool Accept()
        {
            WLabelControl<WCombo> w = (WLabelControl<WCombo>)widget;
            selIndex = w.Widget.SelectedIndex1 - 1;
            string value;

            // Position 0 or anything past the end is written as "?".
            if (selIndex <= 0 | selIndex > listeChamps.Count)
                value = "?";
            else
                value = (string)listeChamps.At_(selIndex);

            if (WManager.Default.ShiftDown() && variable._Historique())
            {
                // Il y a des dates en ajout apres la saisie en cours.
                Coala.WS.Reset();
                Coala.WS.NextPutAll_("Invalider les valeurs postérieures au ");
                CoalaDateTime.PrintJourMoisAn(view.CurrentDate(), Coala.WS);
                var res = CoalaCommonDialog.ChoiceYesNoCancel(Coala.WS.Contents());
                // Cancel reloads the item from the model and reselects the stored value, so the
                // combo does not keep the rejected choice.
                if (res == null)
                {
                    InitializeItem();
                    w.Widget.SelectedIndex1 = selIndex + 1;
                    return false;
                }
                if (res == true)
                    value = "!" + value;
            }

            var oldValue = view.GetValueCopyFor_(variable);
            view.OldValue = oldValue;
            // The value is set with no currency argument; a failed write restores the copied old
            // value and resyncs the combo.
            if (!view.SearchAndSetValueFor_devise_to_(this, null, value))
            {
                view.RestoreValueFor_with_(variable, oldValue);
                InitializeItem();
                w.Widget.SelectedIndex1 = selIndex + 1;
                return false;
            }

            this.oldValue = oldValue;
            // Further checks in the base item may still reject the value, which is then rolled
            // back the same way.
            if (!base.Accept())
            {
                view.RestoreValueFor_with_(variable, oldValue);
                InitializeItem();
                w.Widget.SelectedIndex1 = selIndex + 1;
                return false;
            }
            // On success the item is reread from the model so selIndex and heritee match what was
            // stored.
            InitializeItem();

            if (w != null)
                w.Widget.SelectedIndex1 = selIndex + 1;

            return true;
        }

        public override void Initialize()
        {
            base.Initialize();

            selIndex = 0;
            longestLabelSize = int.MinValue;
            heritee = false;
            getList = true;
        }


        // *************
        //  Items

        public override ItemElrivel InitializeItem()
        {
            heritee = false;
            listeChamps = variable.GetChampsForModel_(view.Model);
            if (visible)
                visible = !(view.GetValueBooleanFor_(variable.Nom + "_MASQUE"));

            editable = variable.ASaisir() &&
                       (!view.ReadOnly || !variable.Invalidante());

            if (editable)
                if (variable.EstControleDynamiquement())
                    if (variable.EstGriseDynamiquement_(view.Model))
                        editable = false;

            string value = view.GetStringValueFor_(variable);
            heritage = view.Heritage();

            // When the string value is empty or blank, the formatted value is read instead; less
            // than 3 characters means nothing is selected.
            if (value == null || CoalaString.NeContientQueDesSeparateurs(value))
            {
                Coala.WS.Reset();
                view.GetValueFor_on_(variable, Coala.WS);
                string h;
                if (Coala.WS.Contents() == String.Empty)
                    h = null;
                else
                    h = Coala.WS.Contents();
                if (h == null || CoalaString.NeContientQueDesSeparateurs(h) || h.Length < 3)
                {
                    selIndex = 0;
                    return this;
                }
                else
                {
                    // IndexOf counts from 1 and returns 0 when there is no '>', which gives 2
                    // here. For example, with '>' at position 4, the copy runs from position 6 to
                    // one character before the end.
                    int uneDimension = CoalaString.IndexOf(h, '>') + 2;
                    if (uneDimension == 2)
                    {
                        value = h;
                        heritee = false;
                    }
                    else
                    {
                        value = CoalaString.CopyFromTo(h, uneDimension, h.Length - 1);
                        // An extracted "?" is not marked as inherited.
                        heritee = (value != "?");
                    }
                }
            }

            // Prefix matching uses the first word of the value plus "*": "ABC DEF" becomes "ABC*",
            // and the first choice that matches it wins.
            if (variable.MatchSurDebut)
            {
                if (value == null)
                {
                    selIndex = 0;
                    return this;
                }

                string s = CoalaString.ReadStreamOn(value).UpTo_(CoalaCharacter.Space) + "*";
                int list_i = 1;
                foreach (string item in listeChamps)
                {
                    if (CoalaString.Match(s, item))
                    {
                        selIndex = list_i;
                        return this;
                    }
                    list_i++;
                }
                selIndex = 0;
                return this;
            }
            else
            {
                // Without prefix matching the value must equal a choice exactly.
                selIndex = listeChamps.IndexOf_(value);
                return this;
            }
        }
        private readonly static CoalaCollection Litteral_CreateWidget_1 = new CoalaCollection() { "?" };

        public override void CreateWidget()
        {
            if (!visible)
                return;

            // A fresh list is built with "?" first so that list positions are selIndex + 1.
            CoalaCollection liste = Litteral_CreateWidget_1.Concat(listeChamps);
            if (heritee)
                for (int curseur_3 = 1; curseur_3 <= liste.Count; curseur_3++)
                    liste.At_put_(curseur_3, "(" + liste.At_(curseur_3) + ")");

            WLabelControl<WCombo> w = null;

            if (widget == null)
            {
                widget = new WLabelControl<WCombo>();
                widget.Name = GetWidgetName();
                w = (WLabelControl<WCombo>)widget;
                GuiHelper.SetProperty(widget, "itemElrivel", this);
                GuiHelper.SetProperty(widget, "itemFocus", this);
                w.Label.Text = Titre();
                w.BackColor = Color.Transparent;
                w.Widget.Enter += (a, b) => { PrintFocus(); };
                w.Widget.Leave += (a, b) => { PrintFocus(); };
                // Every selection change is committed at once through Accept.
                w.Widget.SelectedIndexChanged += (a, b) => { Accept(); };
                w.Widget.MouseDown += (sender, e) =>
                {
                    if (e.Button == MouseButtons.Right)
                        MenuButtonDown_with_(sender as Control, e.Location);
                };
                w.Widget.KeyDown += (sender, e) =>
                {
                    e.Handled = view.SelectPreviousOrNext_with_(Widget, e.KeyValue) != null;
                };
            }
            w = (WLabelControl<WCombo>)widget;

            // Error colouring overrides both the explicit text colour and the inherited grey.
            if (view.AfficherErreur_(this))
            {
                w.Label.ForeColor = AttributesView.attributesViewClass._ColorCoala_(15);
                w.Widget.ForeColor = AttributesView.attributesViewClass._ColorCoala_(15);
            }
            else
            {
                int rgb = view.GetValueLongFor_(variable.Nom + "_COULEURTEXTE");
                if (rgb == int.MinValue)
                {
                    if (heritage)
                        w.Widget.ForeColor = Color.FromArgb(128, 128, 128);
                    else
                        w.Widget.ForeColor = Color.Black;
                }
                else
                {
                    // The stored colour puts red in the low byte, green next and blue in bits 16
                    // to 23.
                    widget.ForeColor = Color.FromArgb(255, rgb & 0xFF, (rgb & 0xFF00) >> 8, (rgb & 0xFF0000) >> 16);
                }
            }

            w.Widget.SetList((ArrayList)liste);
            w.Widget.SelectedIndex1 = selIndex + 1;

            if (editable)
                w.Enabled = true;
            else
                w.Enabled = false;
        }
        private readonly static CoalaCollection Litteral_UpdateValue_1 = new CoalaCollection() { "?" };
        /// <summary>
        /// Rebuilds the list the same way as CreateWidget and reapplies the selection and
        /// editability to an existing control.
        /// </summary>
        public override void UpdateValue()
        {
            if (widget == null)
                return;

            CoalaCollection liste = Litteral_UpdateValue_1.Concat(listeChamps);
            if (heritee)
                for (int curseur_4 = 1; curseur_4 <= liste.Count; curseur_4++)
                    liste.At_put_(curseur_4, "(" + liste.At_(curseur_4) + ")");

            WLabelControl<WCombo> w = (WLabelControl<WCombo>)widget;

            w.Widget.SetList((ArrayList)liste);
            w.Widget.SelectedIndex1 = selIndex + 1;
            w.Enabled = editable;
        }

        /// <summary>
        /// Exports the label and the selected choice, with "?" when selIndex is 0.
        /// </summary>
        public override void GenererFormatPivotAu_sur_(int uneDate, EasyDoc easyDoc)
        {
            easyDoc.Set_to_("libelle", Titre());

            if (selIndex != 0)
                easyDoc.Set_to_("chaine", (String)listeChamps.At_(selIndex));
            else
                easyDoc.Set_to_("chaine", "?");

            easyDoc.Section_("rnd/radio");
        }

        public override CoalaClass ThisClass { get { return comboElrivelClass; } }
    }

    public sealed class ComboElrivelClass : ItemElrivelClass
    {

        public override object NewInstance()
        {
            return new ComboElrivel();
        }
    }
}
