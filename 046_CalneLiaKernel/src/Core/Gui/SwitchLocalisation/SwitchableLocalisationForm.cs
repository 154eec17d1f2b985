/*
 * Provides the Windows Forms dialog that plays the view role for SwitchLocalisationPresenter. It
 * shows a country combo and a group of read-only detail fields plus one text box for the currency
 * name. It turns combo selection and the OK and Cancel clicks into parameterless events, and it
 * shows whatever LocalisationInfo is assigned to CurrentLocalisation by data-binding each field to
 * it. Construction order matters: the presenter subscribes first, then InitializeComponent creates
 * the container and buttons, then InitializeComponent2 fills that container and hooks the buttons.
 * Data arrives only when the form raises Load.
 */
using System;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Core.Gui.LanvaFen.Gui.Combo;
using CalneLia.Kernel.Gui.Dialog;
using Action = System.Action;

namespace CalneLia.Kernel.Core.Gui.SwitchLocalisation
{
    public class SwitchableLocalisationForm : WWindow, ISwitchableLocalisationForm
    {
        private WCombo comboBox1;
        private WText textBox1;
        private WLabel countryCodeLabel;
        private WLabel countryNameLabel;
        private WLabel currencyCodeLabel;
        private WLabel currencySymbolLabel;
        private WLabel currencyDecimalDigitsLabel;
        private readonly SwitchLocalisationPresenter presenter;
        /// <summary>
        /// Null until the presenter assigns a localisation; ShowLocalisationDetails reads it
        /// directly.
        /// </summary>
        private LocalisationInfo currentLocalisation;
        private System.ComponentModel.IContainer components;
        private WGroupContainer wGroupContainer1;
        private WButton wButton1;
        private WButton wButton2;

        public SwitchableLocalisationForm()
        {
            // The presenter is created before the controls exist. This works because its
            // constructor only subscribes to events, and the controls are first used when Load is
            // raised.
            presenter = new SwitchLocalisationPresenter(this);
            InitializeComponent();
            // This must follow InitializeComponent, since it adds widgets to wGroupContainer1 and
            // attaches handlers to wButton1 and wButton2, which are created there.
            InitializeComponent2();
        }

        public SwitchLocalisationPresenter Presenter
        {
            get { return presenter; }
        }

        public string SelectedLocalisation
        {
            get
            {
                string str = null;
                // The read runs inside the delegate given to base.UpdateUI, and the captured local
                // carries the value out. The result is null when SelectedValue is not a string,
                // for example when nothing is selected.
                base.UpdateUI(delegate
                {
                    str = comboBox1.SelectedValue as string;
                });
                return str;
            }
        }

        public LocalisationInfo CurrentLocalisation
        {
            get { return currentLocalisation; }
            set
            {
                // Precondition: value must not be null, because ShowLocalisationDetails reads its
                // Code before binding.
                currentLocalisation = value;
                ShowLocalisationDetails();
            }
        }

        public event Action LocalisationSelected;


        public event Action SaveClicked;

        public event Action CancelClicked;

        void ISwitchableLocalisationForm.Close()
        {
            base.Close();
        }

        /// <summary>
        /// The explicit interface event forwards subscriptions to the form's own Load event, so the
        /// presenter's LoadData runs when the form loads.
        /// </summary>
        event EventHandler ISwitchableLocalisationForm.Load
        {
            add { Load += value; }
            remove { Load -= value; }
        }

        private void InitializeComponent2()
        {
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Text = "Paramétrage de la localisation";
            Icon = global::CalneLia.Kernel.Gui.Editors.EditeurGOO.editeurGOOClass._IconeProduit();
            // One caption width shared by every row keeps the captions in a single aligned column.
            int labelWidth = 200;
            // 
            // Events
            // 
            wButton1.Click += OnValidated;
            wButton2.Click += OnCancel;
            // 
            // comboBox1
            // 
            var labelControl1 = new WLabelControl<WCombo>()
            {
                Label =
                {
                    Text = "Pays",
                    Width = labelWidth,
                },
            };
            labelControl1.Widget.SelectedIndexChanged += OnSelectionChanged;
            // The field points at the widget inside the label control, which
            // InitializeLocalisations and SelectedLocalisation then work on.
            comboBox1 = labelControl1.Widget;
            this.wGroupContainer1.Controls.Add(labelControl1);
            // 
            // Group container
            // 
            var group = new WGroupXP() { Name = "Detail", Text = "Détails" };
            // Disabling collapse keeps the detail rows visible at all times.
            group.CanCollapse = false;
            this.wGroupContainer1.Controls.Add(group);
            // 
            // Country informations
            // 
            var wCountryCodeLabelControl = new WLabelControl<WLabel>
            {
                Name = "CodePays",
                Label =
                {
                    Text = "Code pays",
                    Width = labelWidth,
                }
            };
            countryCodeLabel = wCountryCodeLabelControl.Widget;
            group.Controls.Add(wCountryCodeLabelControl);
            var wCountryCodeLabelControl2 = new WLabelControl<WLabel>
            {
                Name = "Libelle",
                Label =
                {
                    Text = "Libellé",
                    Width = labelWidth,
                }
            };
            countryNameLabel = wCountryCodeLabelControl2.Widget;
            group.Controls.Add(wCountryCodeLabelControl2);

            var wCurrencyCodeLabelControl = new WLabelControl<WLabel>
            {
                Name = "CodeDevise",
                Label =
                {
                    Text = "Code devise",
                    Width = labelWidth,
                }
            };
            currencyCodeLabel = wCurrencyCodeLabelControl.Widget;
            group.Controls.Add(wCurrencyCodeLabelControl);
            var wCurrencyLabelControl = new WLabelControl<WText>
            {
                Name = "LibelleDevise",
                Label =
                {
                    Text = "Libellé devise",
                    Width = labelWidth,
                }
            };
            // The currency name is shown in a text widget instead of a label, but it is bound the
            // same way as the other fields.
            this.textBox1 = wCurrencyLabelControl.Widget;
            group.Controls.Add(wCurrencyLabelControl);
            var wCurrencySymbolLabelControl = new WLabelControl<WLabel>
            {
                Name = "SymboleDevise",
                Label =
                {
                    Text = "Symbole devise",
                    Width = labelWidth,
                }
            };
            currencySymbolLabel = wCurrencySymbolLabelControl.Widget;
            group.Controls.Add(wCurrencySymbolLabelControl);
            var wCurrencyDecimalDigitsLabelControl = new WLabelControl<WLabel>
            {
                Name = "Nombre2decimales",
                Label =
                {
                    Text = "Nombre de décimales",
                    Width = labelWidth,
                }
            };
            currencyDecimalDigitsLabel = wCurrencyDecimalDigitsLabelControl.Widget;
            group.Controls.Add(wCurrencyDecimalDigitsLabelControl);
        }

        public void NotifyUserLocalisationNotPossible()
        {
            CoalaCommonDialog.MessageStop_("La localisation n'est actuellement pas possible.", null, null);
        }

        public void NotifyUserSaveLocalisationFailed()
        {
            CoalaCommonDialog.MessageStop_("Erreur lors de la sauvegarde du paramétrage.", null, null);
        }

        public void InitializeLocalisations(System.Collections.Generic.List<LocalisationInfo> localisations)
        {
            // The handler is detached while ValueMember, DisplayMember and DataSource are set,
            // because assigning a data source can change the selected index and would raise
            // LocalisationSelected mid-setup. With ValueMember set to "Code", SelectedValue yields
            // the code string that the presenter looks up.
            comboBox1.SelectedIndexChanged -= OnSelectionChanged;
            comboBox1.ValueMember = "Code";
            comboBox1.DisplayMember = "Name";
            comboBox1.DataSource = localisations;
            comboBox1.SelectedIndexChanged += OnSelectionChanged;
        }

        private void ShowLocalisationDetails()
        {
            // The combo is re-selected only when it differs, which bounds re-entry. Suppose the
            // combo shows "FR" and the presenter assigns "BE". SetSelectedValue("BE") may raise
            // SelectedIndexChanged, the presenter then assigns "BE" again, the codes now match,
            // and the cycle stops after one pass.
            if (SelectedLocalisation != CurrentLocalisation.Code)
            {
                comboBox1.SetSelectedValue(CurrentLocalisation.Code);
            }
            // Country code
            countryCodeLabel.DataBindings.Clear();
            countryCodeLabel.DataBindings.Add(new Binding("Text", CurrentLocalisation, "Code"));
            // Country name
            countryNameLabel.DataBindings.Clear();
            countryNameLabel.DataBindings.Add(new Binding("Text", CurrentLocalisation, "Name"));
            // Currency code
            currencyCodeLabel.DataBindings.Clear();
            currencyCodeLabel.DataBindings.Add(new Binding("Text", CurrentLocalisation, "CurrencyCode"));
            // Currency name
            textBox1.DataBindings.Clear();
            textBox1.DataBindings.Add(new Binding("Text", CurrentLocalisation, "CurrencyName"));
            // Currency symbol
            currencySymbolLabel.DataBindings.Clear();
            currencySymbolLabel.DataBindings.Add(new Binding("Text", CurrentLocalisation, "CurrencySymbol"));
            // Currency decimal digits
            currencyDecimalDigitsLabel.DataBindings.Clear();
            currencyDecimalDigitsLabel.DataBindings.Add(new Binding("Text", CurrentLocalisation, "CurrencyDecimalDigits"));

            // The repaint shows the newly bound values at once.
            Refresh();
        }

        private void OnSelectionChanged(object sender, EventArgs e)
        {
            // With no subscriber the event is null, so nothing is raised.
            if (LocalisationSelected != null)
            {
                LocalisationSelected();
            }
        }

        private void OnCancel(object sender, EventArgs e)
        {
            if (CancelClicked != null)
            {
                CancelClicked();
            }
        }

        private void OnValidated(object sender, EventArgs e)
        {
            if (SaveClicked != null)
            {
                SaveClicked();
            }
        }

        /// <summary>
        /// Disposes the designer component container, if any, before the base form releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var wLocation1 = new global::CalneLia.Kernel.Core.Gui.Widgets.WLocation();
            var office2007RendererEx1 = new global::CalneLia.Kernel.Core.Gui.Forms.Office2007RendererEx();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::CalneLia.Kernel.Core.Gui.SwitchLocalisation.SwitchableLocalisationForm));
            this.wGroupContainer1 = new global::CalneLia.Kernel.Core.Gui.Widgets.WGroupContainer();
            this.wButton2 = new global::CalneLia.Kernel.Core.Gui.Widgets.WButton();
            this.wButton1 = new global::CalneLia.Kernel.Core.Gui.Widgets.WButton();
            this.SuspendLayout();
            // 
            // wGroupContainer1
            // 
            this.wGroupContainer1.AllowToolTip = false;
            this.wGroupContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.wGroupContainer1.AutoScroll = true;
            this.wGroupContainer1.Location = new System.Drawing.Point(0, 0);
            this.wGroupContainer1.Location2 = wLocation1;
            this.wGroupContainer1.Name = "wGroupContainer1";
            office2007RendererEx1.RoundedEdges = true;
            this.wGroupContainer1.Renderer = office2007RendererEx1;
            this.wGroupContainer1.RenderType = global::CalneLia.Kernel.Core.Gui.Forms.RenderType.Square;
            this.wGroupContainer1.Size = new System.Drawing.Size(550, 345);
            this.wGroupContainer1.TabIndex = 0;
            this.wGroupContainer1.TabStop = true;
            // 
            // wButton2
            // 
            this.wButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.wButton2.ButtonType = global::CalneLia.Kernel.Core.Gui.Forms.ButtonType.Cancel;
            this.wButton2.Location = new System.Drawing.Point(463, 351);
            this.wButton2.Name = "wButton2";
            this.wButton2.Size = new System.Drawing.Size(75, 23);
            this.wButton2.TabIndex = 2;
            this.wButton2.Tag = resources.GetObject("wButton2.Tag");
            this.wButton2.Text = "Annuler";
            this.wButton2.UseVisualStyleBackColor = true;
            // 
            // wButton1
            // 
            this.wButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.wButton1.ButtonType = global::CalneLia.Kernel.Core.Gui.Forms.ButtonType.OK;
            this.wButton1.Location = new System.Drawing.Point(369, 351);
            this.wButton1.Name = "wButton1";
            this.wButton1.Size = new System.Drawing.Size(75, 23);
            this.wButton1.TabIndex = 1;
            this.wButton1.Tag = resources.GetObject("wButton1.Tag");
            this.wButton1.Text = "OK";
            this.wButton1.UseVisualStyleBackColor = true;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(550, 392);
            this.Controls.Add(this.wButton2);
            this.Controls.Add(this.wButton1);
            this.Controls.Add(this.wGroupContainer1);
            this.Name = "SwitchableLocalisationForm";
            this.Text = "Form1";
            this.ResumeLayout(false);

        }
    }

}
