/*
 * A form base that finds the data binding sources in its control tree, opens the main one in the
 * mode given by OpenMode when it loads, and tracks pending edits in Updates, which also marks the
 * title with a star. OnLoad first hooks every control's bindings, then opens the main source, then
 * loads rules and validators through UbiControlHelper. CommitTransaction and RollbackTransaction
 * submit or cancel the main source. The static Open methods create a form of a given type, set its
 * mode and data, and show it. When RebindForm is set, closing the form refreshes that form's main
 * source.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Valdera.Kernel.DataBinding;
using Valdera.Winforms.Controls.Validators;
using Valdera.Winforms.Binding;
using Valdera.Winforms.Controls;

namespace AlteTra.Winforms.Controls
{
    public class UbiForm : BaseForm, IBindingSourceContainer, IUbiBindingForm
    {
        /// <summary>
        /// These explicit members forward to internal members, so code outside the assembly reaches
        /// them only through IUbiBindingForm.
        /// </summary>
        UbiBindingSource IUbiBindingForm.FormMainBindingSource { get { return FormMainBindingSource; } }
        UbiBindingSource IUbiBindingForm.FormSenderBindingSource { get { return FormSenderBindingSource; } set { FormSenderBindingSource = value; } }
        List<UbiBindingSource> IUbiBindingForm.GetAllSecondaryBindingSources() { return GetAllSecondaryBindingSources(); }
        #region public properties

        /// <summary>
        /// Each form gets its own error provider and tooltip, which are created with the form.
        /// </summary>
        public ErrorProvider FormErrorProvider { get; } = new ErrorProvider();
        public ToolTip FormToolTip { get; } = new ToolTip();

        private readonly List<UbiBindingSource> _bindingSourcesList = new List<UbiBindingSource>();

        /// <summary>
        /// This holds the form's own sources; the tree searches below read this list first when
        /// they start from the form itself.
        /// </summary>
        List<UbiBindingSource> IBindingSourceContainer.BindingSourcesList
        {
            get { return _bindingSourcesList; }
        }

        // Title

        private string _title;

        /// <summary>
        /// When Title is null, Text is left as the designer set it. Otherwise, Title "Client" with
        /// Updates true gives "Client *".
        /// </summary>
        private void _designText()
        {
            if (Title != null)
                Text = Updates ? Title + " *" : Title;
        }

        [Category("Ubiquis Configuration")]
        [DefaultValue(null)]
        [Description("Titre de la form.")]
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
                _designText();
            }
        }

        // Updated flag

        private bool _updates;

        /// <summary>
        /// Each assignment, even of the same value, refreshes the title text.
        /// </summary>
        public bool Updates
        {
            get
            {
                return _updates;
            }
            set
            {
                _updates = value;
                _designText();
            }
        }

        // Transactions

        public bool IsInTransaction
        {
            // Reading this can trigger the lazy lookup of the main source. The form counts as in a
            // transaction when Updates is set or when the main source is inserting or updating.
            get
            {
                return Updates ||
                       ((FormMainBindingSource != null) &&
                        ((FormMainBindingSource.EditMode == UbiDataBindingManager.EditMode.EditInsert) ||
                        (FormMainBindingSource.EditMode == UbiDataBindingManager.EditMode.EditUpdate)));
            }
        }

        // Valider la transaction (appelé par les formulaires fils via formulaire père) et valider tous les formulaires de maniere récursive

        // Virtual CommitTransaction (specifity for each forms)
        protected virtual bool SpecificCommitTransaction()
        {
            return true;
        }

        /// <summary>
        /// Returns true when there is nothing pending. A false from SpecificCommitTransaction
        /// aborts without submitting. With a main source, the result is Submit's and Updates is not
        /// touched here; without one, Updates is cleared and the commit succeeds.
        /// </summary>
        public bool CommitTransaction()
        {
            if (IsInTransaction)
            {
                // Specificites implementation
                if (SpecificCommitTransaction())
                {
                    if (FormMainBindingSource != null)
                        return FormMainBindingSource.Submit();
                    Updates = false;
                    return true;
                }
                return false;
            }
            return true;
        }

        // Annuler les actions en cours et annuler les actions en cours sur les composants fils

        public void RollbackTransaction()
        {
            // Outside a transaction this does nothing; otherwise it cancels the main source, if
            // any, and clears the pending flag.
            if (IsInTransaction)
            {
                if (FormMainBindingSource != null)
                    FormMainBindingSource.Cancel();

                Updates = false;
            }
        }

        #endregion

        #region Binding Source

        /// <summary>
        /// Walks the tree depth-first, taking a container's own secondary sources before those of
        /// its children, and returns an empty list when there are none.
        /// </summary>
        private List<UbiBindingSource> _findSecondaryBindingSources(Control control)
        {
            var bindingSourceList = new List<UbiBindingSource>();

            var bindingSourceContainer = control as IBindingSourceContainer;

            if (bindingSourceContainer != null)
            {
                // On regarde la liste des binding sources du controle et on ajoute toutes les binding sources
                // qui n'ont pas vocation a etre binding a la main
                foreach (UbiBindingSource bindingSource in bindingSourceContainer.BindingSourcesList)
                {
                    if (bindingSource.DataSourceProfile == UbiBindingSource.DataSourceProfileEnum.SecondaryDataSource)
                        bindingSourceList.Add(bindingSource);
                }
            }

            foreach (Control inner in control.Controls)
            {
                // Appel recursif
                bindingSourceList.AddRange(_findSecondaryBindingSources(inner));
            }

            return bindingSourceList;
        }

        internal List<UbiBindingSource> GetAllSecondaryBindingSources()
        {
            return _findSecondaryBindingSources(this);
        }

        /// <summary>
        /// Same walk as the secondary search but keeps every source, whatever its profile.
        /// </summary>
        private List<UbiBindingSource> _findAllBindingSources(Control control)
        {
            var bindingSourceList = new List<UbiBindingSource>();

            var bindingSourceContainer = control as IBindingSourceContainer;

            if (bindingSourceContainer != null)
            {
                bindingSourceList.AddRange(bindingSourceContainer.BindingSourcesList);
            }

            foreach (Control inner in control.Controls)
            {
                // Appel recursif
                bindingSourceList.AddRange(_findAllBindingSources(inner));
            }

            return bindingSourceList;
        }

        internal List<UbiBindingSource> GetAllBindingSources()
        {
            return _findAllBindingSources(this);
        }

        /// <summary>
        /// Depth-first search that stops at the first MainDataSource, checking a container's own
        /// list before its children, so the outermost and earliest one wins; returns null when none
        /// exists.
        /// </summary>
        private UbiBindingSource _findMainBindingSource(Control control)
        {
            var bindingSourceContainer = control as IBindingSourceContainer;

            if (bindingSourceContainer != null)
            {
                foreach (UbiBindingSource bindingSource in bindingSourceContainer.BindingSourcesList)
                {
                    if (bindingSource.DataSourceProfile == UbiBindingSource.DataSourceProfileEnum.MainDataSource)
                        return bindingSource;
                }
            }

            foreach (Control inner in control.Controls)
            {
                // Appel recursif
                UbiBindingSource s = _findMainBindingSource(inner);
                if (s != null)
                    return s;
            }

            return null;
        }

        /// <summary>
        /// Only hooked in EditAuto mode: the source's move into or out of update or insert drives
        /// Updates, and with it the title star.
        /// </summary>
        private void _form_EditModeChanged(object sender, UbiDataBindingManager.ChangeEditModeEventArgs e)
        {
            if ((e.NewEditMode == UbiDataBindingManager.EditMode.EditUpdate) ||
                (e.NewEditMode == UbiDataBindingManager.EditMode.EditInsert))
                Updates = true;
            else
                Updates = false;
        }

        /// <summary>
        /// Resets every source found in the tree, whether main or secondary.
        /// </summary>
        public void ResetAllBindings()
        {
            //Raz de la binding source et de ses soeurs (sources secondaires sans entity)
            foreach (UbiBindingSource b in GetAllBindingSources())
            {
                b.ResetBindings(false);
            }
        }

        private UbiBindingSource _formMainBindingSource;

        /// <summary>
        /// Searched on first access and cached; a null result is searched again next time. The
        /// EditModeChanged hook is attached only if OpenMode is already EditAuto when the source is
        /// first found, so OpenMode must be set before any access. _openForm sets OpenMode before
        /// touching this property.
        /// </summary>
        internal UbiBindingSource FormMainBindingSource
        {
            get
            {
                if (_formMainBindingSource == null)
                {
                    _formMainBindingSource = _findMainBindingSource(this);
                    if (_formMainBindingSource != null && OpenMode == UbiDataBindingManager.EditMode.EditAuto)
                        _formMainBindingSource.OnEditModeChanged += _form_EditModeChanged;
                }

                return _formMainBindingSource;
            }
        }

        internal UbiBindingSource FormSenderBindingSource { get; set; }

        public UbiDataBindingManager.EditMode OpenMode { get; set; }

        #endregion

        #region Validators

        /// <summary>
        /// These lists are filled while the controls load and emptied by each ReloadControls.
        /// </summary>
        internal List<UbiBaseValidator> Validators = new List<UbiBaseValidator>();

        internal List<UbiBaseValidator> InvalidValidators = new List<UbiBaseValidator>();

        #endregion

        #region Overrides

        /// <summary>
        /// Bindings are hooked before the source is opened, and controls are loaded last.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Initialisation des controles
            UbiControlHelper.InitControls(this);

            // On ouvre la source de la binding source en fonction du cas d'ouverture
            if (FormMainBindingSource != null)
            {
                // Any OpenMode other than these four leaves the main source in its current mode.
                switch (OpenMode)
                {
                    case UbiDataBindingManager.EditMode.EditInsert:
                        FormMainBindingSource.AddNew();
                        break;
                    case UbiDataBindingManager.EditMode.EditUpdate:
                        FormMainBindingSource.Edit();
                        break;
                    case UbiDataBindingManager.EditMode.EditAuto:
                        FormMainBindingSource.AutoEdit();
                        break;
                    case UbiDataBindingManager.EditMode.Default:
                        // a payroll form's own mode: a source with no manager takes it (it stayed in View, a browsing mode)
                        FormMainBindingSource.EditMode = OpenMode;
                        break;
                }
            }
            else if (OpenMode == UbiDataBindingManager.EditMode.Default)
                // with no main source, so do the form's sources (the CICE report's buttons follow its list source)
                foreach (UbiBindingSource b in GetAllBindingSources()) b.EditMode = OpenMode;
            

            // Chargement des controles
            ReloadControls();
            
        }

        public UbiForm RebindForm { get; set; }

        protected override void OnClosed(EventArgs e)
        {
            // RebindForm is set only when the form was opened with needToRebind. The owner's main
            // source, when it has one, is then refreshed so it shows what this form saved.
            base.OnClosed(e);
            // Permet de rebinder le formulaire père
            RebindForm?.FormMainBindingSource?.ResetBindings(false);
        }

        #endregion

        /// <summary>
        /// In design mode both lists stay empty. The parameterless List.Sort uses the default
        /// comparer, so the validators must be comparable or the sort throws.
        /// </summary>
        public void ReloadControls()
        {
            // Clear validators
            Validators.Clear();
            InvalidValidators.Clear();
            // Si on n'est pas en mode conception
            if (!DesignMode)
            {
                // Chargement des controles
                UbiControlHelper.LoadControls(this);
                Validators.Sort();
            }
        }

        /// <summary>
        /// Validates only descendants of the given control, in Form mode, recursing into every
        /// child, whether or not it is itself bound; all calls share one CancelEventArgs.
        /// </summary>
        private void _validateControls(Control control, CancelEventArgs e)
        {
            foreach (Control inner in control.Controls)
            {
                if (typeof(IBoundControl).IsAssignableFrom(inner.GetType()))
                {
                    UbiValidatorsHelper.ValidateBoundControl((IBoundControl)inner, e, UbiAbstractValidator.ValidatorValidationMode.Form);
                }
                _validateControls(inner, e);
            }
        }

        /// <summary>
        /// The form is valid unless ValidateForm set Cancel on the shared args.
        /// </summary>
        public bool IsValid()
        {
            // Initialisation de l'arg
            CancelEventArgs cee = new CancelEventArgs();
            // On appel la validation du formulaire
            UbiValidatorsHelper.ValidateForm(this, cee);

            return !cee.Cancel;
        }

        /// <summary>
        /// The base form always allows closing; derived forms can override this.
        /// </summary>
        public virtual bool AllowClose()
        {
            return true;
        }

        #region OpenForm methods

        /// <summary>
        /// Returns null when no type is given.
        /// </summary>
        private static UbiForm _openForm(Type ecran, UbiDataBindingManager.EditMode openMode, bool modal, object dataSource, string[] keys, object[] values, Form owner, bool needToRebind)
        {
            if (ecran != null)
            {
                // The type must have a public constructor taking the owner, otherwise
                // CreateInstance throws; a null owner makes the constructor match ambiguous.
                UbiForm freeForm = (UbiForm)Activator.CreateInstance(ecran, new object[] { owner });

                freeForm.ShowInTaskbar = false;

                freeForm.OpenMode = openMode;

                // This relies on the numeric order of EditMode: only modes from EditUpdate to
                // EditAuto inclusive get data loaded. The main source must exist then, or the
                // access throws.
                if ((openMode >= UbiDataBindingManager.EditMode.EditUpdate) &&
                    (openMode <= UbiDataBindingManager.EditMode.EditAuto))
                {
                    // An explicit data source wins over keys; with neither, the source is left as
                    // found.
                    if (dataSource != null)
                        freeForm.FormMainBindingSource.DataSource = dataSource;
                    else if ((keys != null) && (keys.Length > 0))
                        freeForm.FormMainBindingSource.Select(keys, values);
                }

                // The owner must then be a UbiForm, or this cast throws.
                if (needToRebind)
                    freeForm.RebindForm = (UbiForm)owner;

                // ShowDialog blocks until the form closes, so a modal call returns a form that is
                // already closed; Show returns at once.
                if (modal)
                    freeForm.ShowDialog();
                else
                    freeForm.Show();

                return freeForm;
            }

            return null;
        }

        public static UbiForm OpenFormInInsertMode(Type ecran, bool modal, Form owner, bool needToRebind)
        {
            return _openForm(ecran, UbiDataBindingManager.EditMode.EditInsert, modal, null, null, null, owner, needToRebind);
        }

        public static UbiForm OpenFormWithDatasource(Type ecran, UbiDataBindingManager.EditMode openMode, bool modal, object dataSource, Form owner, bool needToRebind)
        {
            return _openForm(ecran, openMode, modal, dataSource, null, null, owner, needToRebind);
        }

        public static UbiForm OpenFormWithDictionary(Type ecran, UbiDataBindingManager.EditMode openMode, bool modal, string[] keys, object[] values, Form owner, bool needToRebind)
        {
            return _openForm(ecran, openMode, modal, null, keys, values, owner, needToRebind);
        }

        public static UbiForm OpenFormWithPK(Type ecran, UbiDataBindingManager.EditMode openMode, bool modal, Guid? value, Form owner, bool needToRebind)
        {
            // The value, even null, is passed as the single key "InstanceId", so Select is always
            // called in the modes that load data.
            return _openForm(ecran, openMode, modal, null, new[] { "InstanceId" }, new object[] { value }, owner, needToRebind);
        }

        #endregion
    }
}
