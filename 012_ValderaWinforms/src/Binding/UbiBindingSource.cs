/*
 * Binds WinForms controls to ORM records and makes several binding sources on one form act as a
 * group. A source with no data member owns a data-binding manager, created from its
 * DataSourceType, and routes edit, insert, cancel, submit, select and delete calls through it. A
 * source bound to another source's member uses the manager found by walking up that chain. When
 * one source on a form changes position or list, it registers itself as the form's sender and
 * pushes the change to the form's secondary sources. The sender slot is cleared afterwards, which
 * stops those pushes from echoing back. Records that arrive after the main record went into edit
 * are given their own scope, and Submit or Cancel later replays that scope after the main one's.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Valdera.Kernel.DataBinding;
using System.ComponentModel;
using Valdera.Winforms.Controls;
using System.ComponentModel.Design;
using Valdera.Kernel.Core;
using System.Reflection;
using System.Collections.Specialized;
using Valdera.Winforms.Controls.Validators;

/// <summary>
/// Namespace des objets permettant de lier des contrôles WinForms avec des données "ORM".
/// </summary>
namespace Valdera.Winforms.Binding
{
    /// <summary>
    /// BindingSource "intelligent" permettant de pouvoir gérer <i>"intelligemment"</i> des UbiDataSources et par la suite des contrôles dans des formulaires.<br/>
    /// 
    /// Un <u>DataSource</u> correspond à un bindingsource concernant un type ORM <br/>
    /// 
    /// Un autre DataSource qui dépendrait du DataSource précédemment nommé DocumentDataSource<br/>
    /// qui concorde sur une liste d'objet ORM correspondant aux lignes du document<br/>
    /// 
    /// Un exemple de liaison d'un DataSource en tant que liste d'objet ORM: <br/>
    /// DocumentLigneDataSource.SetDataMember(DocumentDataSource,"DocumentLigne");<br/>
    /// 
    /// Il est possible dans des formulaires de spécifier le DataMember du contrôle en tant que<br/>
    /// "NomDuDataSource.NomDuChamp" : exemple pour une zone de texte comportant un tarif : "DocumentDataSource.Montant"
    /// </summary>
    public class UbiBindingSource : BindingSource
    {
        #region Properties

        /// <summary>
        /// Sets AllowNew to true so that AddNew is accepted and OnAddingNew can supply the new
        /// record.
        /// </summary>
        public UbiBindingSource(IContainer container)
            : base(container)
        {
            AllowNew = true;
        }

        public UbiBindingSource(IContainer container, IBindingSourceContainer parentContainer)
            : this(container)
        {
            // Assigns the field directly rather than through the ParentContainer setter, so this
            // source is not added to the container's BindingSourcesList here.
            _parentContainer = parentContainer;
        }

        /// <summary>
        /// Resolves the form that owns this source from ParentContainer, reading it as the form
        /// itself or as the form that contains the control. The result is cached once found, and
        /// the lookup is retried on each read while it is still null.
        /// </summary>
        protected IUbiBindingForm ParentForm
        {
            get
            {
                if (_parentForm == null && ParentContainer != null)
                {
                    if (ParentContainer.GetType().IsAssignableFrom(typeof(IUbiBindingForm)))
                    {
                        _parentForm = (IUbiBindingForm)ParentContainer;
                    }
                    else 
                        _parentForm = (IUbiBindingForm)((Control)ParentContainer).FindForm();
                }
                return _parentForm;
            }
        }

        private IUbiBindingForm _parentForm;

        /// <summary>
        /// At design time with no container set, the designer host's root component is used, so a
        /// designer-placed source finds its container without being given one.
        /// </summary>
        [Browsable(false)]
        public IBindingSourceContainer ParentContainer
        {
            get
            {
                if (_parentContainer == null && DesignMode)
                {
                    IDesignerHost _designerHostService = GetService(typeof(IDesignerHost)) as IDesignerHost;
                    if (_designerHostService != null)
                    {
                        _parentContainer = _designerHostService.RootComponent as IBindingSourceContainer;
                    }
                }
                return _parentContainer;
            }
            set
            {
                // Clearing the container removes this source from the old container's list. A
                // non-null value adds this source to the new container's list.
                if (value == null && _parentContainer != null)
                {
                    _parentContainer.BindingSourcesList.Remove(this);
                }
                _parentContainer = value;
                if (_parentContainer != null)
                {
                    _parentContainer.BindingSourcesList.Add(this);
                }
            }
        }

        private IBindingSourceContainer _parentContainer;

        internal bool IsSender = false;

        /// <summary>
        /// Lie ce DataSource à un membre d'un autre DataSource.
        /// </summary>
        public void SetDataMember(UbiBindingSource bindingSource, string dataMember)
        {
            // The value -1 tells the overload to leave the position wherever binding puts it.
            SetDataMember(bindingSource, dataMember, -1);
        }

        /// <summary>
        /// Lie ce DataSource à un membre d'un autre DataSource et se positionne sur l'élément demandé.
        /// </summary>
        public void SetDataMember(UbiBindingSource bindingSource, string dataMember, int position)
        {
            ((ISupportInitialize)this).BeginInit();
            // Both values are set between BeginInit and EndInit, so the member is resolved against
            // the new parent source once, at EndInit, rather than after each assignment.
            this.DataSource = bindingSource;
            this.DataMember = dataMember;
            ((ISupportInitialize)this).EndInit();
            // A requested position is applied only when it falls inside the list. For example,
            // position 5 on a list of 3 rows leaves the position that binding chose.
            if (position != -1 && position < this.Count)
            {
                this.Position = position;
            }
            // The profile is set after EndInit, so any list-change handling during initialisation
            // still sees the previous profile.
            this.DataSourceProfile = DataSourceProfileEnum.LinkedDataSource;
        }

        /// <summary>
        /// Copies the sender's row index to every other secondary source of the form, so those
        /// lists stay aligned by index. The caller must have set FormSenderBindingSource, and
        /// ParentForm must not be null.
        /// </summary>
        private void _changeCurrentItem()
        {
            foreach (UbiBindingSource _bindingSource in ParentForm.GetAllSecondaryBindingSources())
            {
                if (_bindingSource != ParentForm.FormSenderBindingSource)
                {
                    _bindingSource.Position = ParentForm.FormSenderBindingSource.Position;
                }
            }
        }

        /// <summary>
        /// Gives every profiled secondary source other than the sender the sender's DataSource, so
        /// they all show the same list. Sources with profile None are left alone.
        /// </summary>
        private void _changeList()
        {
            foreach (UbiBindingSource _bindingSource in ParentForm.GetAllSecondaryBindingSources())
            {
                if (_bindingSource.DataSourceProfile != DataSourceProfileEnum.None && _bindingSource != ParentForm.FormSenderBindingSource)
                {
                    _bindingSource.DataSource = ParentForm.FormSenderBindingSource.DataSource;
                }
            }
        }

        protected override void OnCurrentItemChanged(EventArgs e)
        {
            base.OnCurrentItemChanged(e);
            // Only the first source to change acts as sender. The secondary sources it repositions
            // raise this event again, but they then find the sender slot taken and do not
            // propagate further.
            if (ParentForm != null && ParentForm.FormSenderBindingSource == null)
            {
                ParentForm.FormSenderBindingSource = this;
                _changeCurrentItem();
                ParentForm.FormSenderBindingSource = null;
            }
        }

        /// <summary>
        /// Mono makes a source bound to a member of an empty source a list of the member's own type: while empty, the type it declares gives its rows' properties.
        /// </summary>
        public override PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            // For example, with Count 0, DataSourceType set to some record type and no accessors,
            // the returned descriptors are that type's properties, so bound columns and controls
            // still find their fields on an empty list.
            return Count == 0 && DataSourceType != null && (listAccessors == null || listAccessors.Length == 0) ? TypeDescriptor.GetProperties(DataSourceType) : base.GetItemProperties(listAccessors);
        }

        protected override void OnListChanged(ListChangedEventArgs e)
        {
            // Mono tells the sources bound to a member of this one of a new list while it still stands before the first row of the old (empty) one: it stands on the first row first.
            if (e.ListChangedType == ListChangedType.PropertyDescriptorChanged && Count > 0 && CurrencyManager.Position < 0)
                CurrencyManager.Position = 0;
            // The base call goes first so that listeners are told of the change before the list is
            // pushed to the other sources. The same sender guard as in OnCurrentItemChanged keeps
            // the push from recursing.
            base.OnListChanged(e);
            if (DataSourceProfile != DataSourceProfileEnum.None && ParentForm != null && ParentForm.FormSenderBindingSource == null)
            {
                ParentForm.FormSenderBindingSource = this;
                _changeList();
                ParentForm.FormSenderBindingSource = null;
            }
        }

        /// <summary>
        /// DefaultValue None lets the designer skip writing the property while it is left at None.
        /// </summary>
        [Description("Type de datasource.")]
        [Category("Ubiquis Configuration")]
        [DefaultValue(DataSourceProfileEnum.None)]
        public DataSourceProfileEnum DataSourceProfile
        {
            get
            {
                return _dataSourceProfile;
            }
            set
            {
                _dataSourceProfile = value;
            }
        }

        /// <summary>
        /// Sources whose profile is None are skipped by _changeList and take no part in list
        /// propagation.
        /// </summary>
        public enum DataSourceProfileEnum
        {
            None,
            MainDataSource,
            LinkedDataSource,
            SecondaryDataSource,
            OtherDataSource,
            // names of the payroll screens: a sheet's own element is the form's main source, lists and pages are plain sources
            SimpleElement = MainDataSource, Edition = MainDataSource, ViewPropertiesNotTracked = MainDataSource,
            /// <summary>
            /// The aliases share values with the first five members, so a comparison cannot tell
            /// SimpleElement from MainDataSource, or List from None.
            /// </summary>
            NotDefined = None, STANDARD = None, List = None, ListeComportementActif = None, Universal = None, Custom = None
        }

        private DataSourceProfileEnum _dataSourceProfile;

        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            // Binding a source to a Type with no data member records that type, which later
            // decides which manager is created and which schema is used while the list is empty.
            if (String.IsNullOrEmpty(this.DataMember) && this.DataSource != null && typeof(System.Type).IsAssignableFrom(DataSource.GetType()))
            {
                this.DataSourceType = (System.Type)DataSource;
            }
            // Only the root of a chain, and only when it is the main source, checks on each new
            // data source whether its record needs an edit scope.
            if (String.IsNullOrEmpty(this.DataMember) && !(this.DataSource is System.Type) && this._getMainBindingSource() == this)
                this._editArrivedRecord();
        }

        [Browsable(false)]
        public System.Type DataSourceType
        {
            get
            {
                return _dataSourceType;
            }
            set
            {
                _dataSourceType = value;
            }
        }

        private System.Type _dataSourceType;

        /// <summary>
        /// L'évènement sera investigé par le UbiForm an aval pour permettre le changement de mode enregistrement.
        /// </summary>
        public event UbiDataBindingManager.EditModeChangedEventHandler OnEditModeChanged;

        /// <summary>
        /// Relays the manager's edit-mode change, or this source's own, to subscribers of
        /// OnEditModeChanged.
        /// </summary>
        private void _dataBindingManager_EditModeChanged(object sender, UbiDataBindingManager.ChangeEditModeEventArgs e)
        {
            if (OnEditModeChanged != null)
            {
                OnEditModeChanged(sender, e);
            }
        }

        /// <summary>
        /// Returns the source whose manager drives this one. The result is the chain's root if that
        /// root is a main source with a manager. Failing that it is the form's main source, then
        /// the root if it has any manager, and otherwise null.
        /// </summary>
        private UbiBindingSource _getMainBindingSource()
        {
            UbiBindingSource _temp = this;
            // Each source that has a data member must have an UbiBindingSource as its DataSource,
            // as SetDataMember sets it, or the cast fails.
            while (!String.IsNullOrEmpty(_temp.DataMember))
            {
                _temp = (UbiBindingSource)_temp.DataSource;
            }
            if (_temp.DataSourceProfile == DataSourceProfileEnum.MainDataSource && _temp.DataBindingManager != null)
            {
                return _temp;
            }
            else if (ParentForm != null && ParentForm.FormMainBindingSource != null)
            {
                return ParentForm.FormMainBindingSource;
            }
            else if (_temp.DataBindingManager != null)
            {
                return _temp;
            }
            return null;
        }

        /// <summary>
        /// Returns null when no main source can be found, and callers then fall back to the form or
        /// to the locally stored mode.
        /// </summary>
        private UbiDataBindingManager _getDataBindingManager()
        {
            UbiBindingSource _temp = _getMainBindingSource();
            if (_temp != null)
                return _temp.DataBindingManager;
            return null;
        }

        [Browsable(false)]
        public bool IsReadOnlyMode
        {
            get
            {
                // True only in View mode. Insert, Edit and AutoEdit all count as writable.
                return EditMode == UbiDataBindingManager.EditMode.View;
            }
        }

        /// <summary>
        /// The mode to return to after Cancel, or after a Submit without a manager. It comes from
        /// the manager, then from the form's open mode, and otherwise defaults to View.
        /// </summary>
        private UbiDataBindingManager.EditMode _initialEditMode
        {
            get
            {
                UbiDataBindingManager _manager = _getDataBindingManager();
                if (_manager != null)
                {
                    return _manager.InitialEditMode;
                }
                else if (ParentForm != null)
                {
                    return ParentForm.OpenMode;
                }
                return UbiDataBindingManager.EditMode.View;
            }
        }
        /// <summary>
        /// Type de mode de saisie en cours.
        /// 
        /// Wrapper du DataBindingManager.
        /// </summary>
        [Browsable(false)]
        public UbiDataBindingManager.EditMode EditMode
        {
            // The mode is read from the manager first, then from the form's main source when that
            // is a different source, and only then from the local field.
            get
            {
                UbiDataBindingManager _manager = _getDataBindingManager();
                if (_manager != null)
                {
                    return _manager.CurrentEditMode;
                }
                else if (ParentForm != null && ParentForm.FormMainBindingSource != null && ParentForm.FormMainBindingSource != this)
                {
                    return ParentForm.FormMainBindingSource.EditMode;
                }
                return _editMode;
            }
            set
            {
                // While a manager exists the setter does nothing, because the mode then follows
                // the manager's transactions.
                UbiDataBindingManager _manager = _getDataBindingManager();
                if (_manager != null)
                    return;
                if (ParentForm != null && ParentForm.FormMainBindingSource != null && ParentForm.FormMainBindingSource != this)
                {
                    ParentForm.FormMainBindingSource.EditMode = value;
                    return;
                }
                _editMode = value;
                // The event carries the value re-read through the getter, which at this point
                // returns the field that was just set.
                UbiDataBindingManager.ChangeEditModeEventArgs _changeEditModeEvent =
                    new UbiDataBindingManager.ChangeEditModeEventArgs(this.EditMode);
                _dataBindingManager_EditModeChanged(this, _changeEditModeEvent);
            }
        }

        /// <summary>
        /// A source without a manager or form starts read-only.
        /// </summary>
        UbiDataBindingManager.EditMode _editMode = UbiDataBindingManager.EditMode.View;

        /// <summary>
        /// Sources whose own records were put into edit scopes that are separate from this main
        /// source's scope. Submit and Cancel process them in reverse order of joining.
        /// </summary>
        private readonly List<UbiBindingSource> _joined = new List<UbiBindingSource>();

        /// <summary>
        /// Returning false keeps the designer from writing EditMode, because its value comes from
        /// the manager or from the form at run time.
        /// </summary>
        public bool ShouldSerializeEditMode()
        {
            return false;
        }

        /// <summary>
        /// Current Item Selected bindé sur une instance de classe métier.
        /// </summary>
        protected UbiDataBindingObject DataBindingObject
        {
            get
            {
                // Null whenever the current row is not an UbiDataBindingObject, including when
                // there is no current row.
                UbiDataBindingObject _temp = Current as UbiDataBindingObject;
                return _temp;
            }
        }

        /// <summary>
        /// Current Item Selected bindé sur une instance de classe Data Transfer Object.
        /// </summary>
        protected UbiDataBindingDTO DataBindingDto
        {
            get
            {
                UbiDataBindingDTO _temp = Current as UbiDataBindingDTO;
                return _temp;
            }
        }

        /// <summary>
        /// Current Item Selected bindé (de manière générique) en tant qu'instance d'un objet gérable par un DataSetManager.
        /// </summary>
        protected IGenericDataSource GenericDataSource
        {
            get
            {
                IGenericDataSource _temp = Current as IGenericDataSource;
                return _temp;
            }
        }

        /// <summary>
        /// DataSourceManager : objet depuis un currentItem livré à un gestionnaire de dataSource permettant la mise à jour
        /// </summary>
        [Browsable(false)]
        protected UbiDataBindingManager DataBindingManager
        {
            get
            {
                // A source bound to a member never owns a manager, and any manager it held earlier
                // is dropped.
                if (!String.IsNullOrEmpty(DataMember))
                {
                    _dataBindingManager = null;
                    return _dataBindingManager;
                }
                // Created lazily once the type is known. A type with no registered manager type
                // leaves this null, and the property tries again on the next read.
                if (_dataBindingManager == null && DataSourceType != null)
                {
                    Type _managerType = UbiBindingSourceHelper.GetDataBindingManagerType(_dataSourceType);
                    if (_managerType != null)
                    {
                        _dataBindingManager = (UbiDataBindingManager)Activator.CreateInstance(_managerType);
                        // Only this instance forwards its mode changes. The schema instance below
                        // is created separately and has no subscription.
                        _dataBindingManager.OnEditModeChanged += new UbiDataBindingManager.EditModeChangedEventHandler(_dataBindingManager_EditModeChanged);
                    }
                }
                return _dataBindingManager;
            }
        }

        private UbiDataBindingManager _dataBindingManager;

        /// <summary>
        /// DataSourceManager : objet depuis un currentItem livré à un gestionnaire de dataSource permettant la gestion du schéma
        /// </summary>
        [Browsable(false)]
        protected UbiDataBindingManager DataBindingManagerForSchema
        {
            get
            {
                if (!String.IsNullOrEmpty(DataMember))
                {
                    _dataBindingManagerForSchema = null;
                    return _dataBindingManagerForSchema;
                }
                // This is a second instance of the same manager type, used only to read property
                // descriptors, so schema lookups do not go through the instance that carries
                // transactions.
                if (_dataBindingManagerForSchema == null && DataSourceType != null)
                {
                    Type _managerType = UbiBindingSourceHelper.GetDataBindingManagerType(_dataSourceType);
                    if (_managerType != null)
                    {
                        _dataBindingManagerForSchema = (UbiDataBindingManager)Activator.CreateInstance(_managerType);
                    }
                }
                return _dataBindingManagerForSchema;
            }
        }

        private UbiDataBindingManager _dataBindingManagerForSchema;

        /// <summary>
        /// Propriétés trouvée sur le schéma si implémenté (ou génériquement sur les autres)
        /// </summary>
        internal UbiGenericDataSourceFieldHelper GetFieldSchema(string propertyName)
        {
            // The descriptor source is chosen in a fixed order: the current ORM record, then the
            // current DTO's type, then the schema manager, then a generic current item, and
            // finally the declared type. Null is returned when none of these applies.
            if (DataBindingObject != null)
            {
                return new UbiGenericDataSourceFieldHelper(DataBindingObject.GetPropertyDescriptor(propertyName));
            }
            else if (DataBindingDto != null)
            {
                return new UbiGenericDataSourceFieldHelper(UbiDataBindingManagerHelper.GetPropertyDescriptorFromType(null, DataBindingDto.GetType(), propertyName));
            }
            else if (DataBindingManagerForSchema != null)
            {
                return new UbiGenericDataSourceFieldHelper(DataBindingManagerForSchema.GetPropertyDescriptorFromType(propertyName));
            }
            else if (GenericDataSource != null)
            {
                return new UbiGenericDataSourceFieldHelper(GenericDataSource.GetPropertyDescriptor(propertyName));
            }
            else if (DataSourceType != null)
            {
                return new UbiGenericDataSourceFieldHelper(UbiDataBindingManagerHelper.GetPropertyDescriptorFromType(null, DataSourceType, propertyName));
            }
            return null;
        }

        public object GetFieldValue(string propertyName)
        {
            if (DataBindingObject != null)
            {
                return DataBindingObject.GetFieldValue(propertyName);
            }
            else if (GenericDataSource != null)
            {
                return GenericDataSource.GetFieldValue(propertyName);
            }
            else if (Current != null)
            {
                // Falls back to the current item's public property of that name through
                // reflection. An unknown name gives null.
                PropertyInfo _prop = Current.GetType().GetProperty(propertyName);
                if (_prop != null)
                {
                    return _prop.GetValue(Current, null);
                }
            }
            return null;
        }

        /// <summary>
        /// Decides whether a control may write a changed value. Edit allows it, AutoEdit first
        /// switches to Edit and then allows it, and View refuses it.
        /// </summary>
        internal bool VerifyTransaction(string oldValue, string newValue)
        {
            // Mono's Binding writes each shown value back.
            this._editArrivedRecord();
            // For example, an old value of "12" and a new value of "12" pass in any mode, which
            // lets the write-back of an unchanged shown value through even on a read-only form.
            if (oldValue == newValue) return true;

            if (this.EditMode == UbiDataBindingManager.EditMode.Edit)
            {
                return true;
            }
            else if (this.EditMode == UbiDataBindingManager.EditMode.AutoEdit)
            {
                this.Edit();
                return true;
            }
            else if (this.EditMode == UbiDataBindingManager.EditMode.View)
            {
                return false;
            }
            // Any other mode, such as Insert, accepts the write.
            return true;
        }

        /// <summary>
        /// A record read after Edit() (the settings wizards' pages read theirs as they load) gets its scope as it arrives
        /// or at its first write; a page's own record written before the main one's scope is open gets its own, saved
        /// with the main one.
        /// </summary>
        private void _editArrivedRecord()
        {
            // (called at each write: the chain of sources is walked only for a record still outside a scope)
            if (this.EditMode != UbiDataBindingManager.EditMode.Edit || DataBindingObject == null || DataBindingObject.IsInTransaction())
                return;
            // The manager is this source's own, or failing that the main source's.
            UbiBindingSource _main = this._getMainBindingSource();
            UbiDataBindingManager _manager = this.DataBindingManager ?? _main?.DataBindingManager;
            // A separate scope is opened when this is the main source, or when the main source has
            // no record or has not opened its scope yet.
            if (_manager != null && (_main == this || _main?.DataBindingObject == null || !_main.DataBindingObject.IsInTransaction()))
            {
                UbiDataBindingTransactionHelper.EditObject(_manager, DataBindingObject);
                // A scope opened outside the main one is recorded on the main source so that its
                // Submit and Cancel also settle this record.
                if (_main != this) _main?._joined.Add(this);
            }
        }

        /// <summary>
        /// Refreshes the form's controls so that their read-only state follows the new mode.
        /// </summary>
        private void _reloadFormControls()
        {
            if (this.ParentForm != null)
                this.ParentForm.ReloadControls();
        }

        /// <summary>
        /// Indique si l'édition est autorisée.
        /// </summary>
        public override bool AllowEdit
        {
            get
            {
                return base.AllowEdit;
            }
        }

        public override bool AllowNew
        {
            get
            {
                return base.AllowNew;
            }
            set
            {
                base.AllowNew = value;
            }
        }

        public override bool AllowRemove
        {
            get
            {
                return base.AllowRemove;
            }
        }

        protected override void OnAddingNew(AddingNewEventArgs e)
        {
            base.OnAddingNew(e);
            // With a manager, the manager creates the new record. Without one, the source only
            // switches to Insert mode and leaves creation to the base class.
            if (this.DataBindingManager != null)
            {
                e.NewObject = UbiDataBindingTransactionHelper.NewObject(this.DataBindingManager);
            }
            else
            {
                this.EditMode = UbiDataBindingManager.EditMode.Insert;
            }
        }

        public override object AddNew()
        {
            // Controls are reloaded after the row is added so that they show it.
            object _object = base.AddNew();
            this._reloadFormControls();
            return _object;
        }

        public override void RemoveAt(int index)
        {
            // The record is deleted through the manager before being removed from the list. The
            // row is removed from the list even when errors were shown, and items are expected to
            // be UbiDataBindingObject.
            if (this.DataBindingManager != null)
            {
                UbiErrorContainer _errors =
                    UbiDataBindingTransactionHelper.DeleteObject(this.DataBindingManager, (UbiDataBindingObject)this.List[index]);
                if (_errors.ErrorCount > 0) UbiValidationSummary.ShowErrors((Form)ParentForm, "Erreur en suppression", _errors);
            }
            base.RemoveAt(index);
            this._reloadFormControls();
        }

        public override void Remove(object value)
        {
            if (this.DataBindingManager != null)
            {
                UbiErrorContainer _errors =
                    UbiDataBindingTransactionHelper.DeleteObject(this.DataBindingManager, (UbiDataBindingObject)value);
                if (_errors.ErrorCount > 0) UbiValidationSummary.ShowErrors((Form)ParentForm, "Erreur en suppression", _errors);
            }
            base.Remove(value);
            this._reloadFormControls();
        }

        /// <summary>
        /// Basculer en mode édition.
        /// </summary>
        public void Edit()
        {
            // Calling Edit again while already in Edit opens no second scope.
            if (this.EditMode == UbiDataBindingManager.EditMode.Edit)
            {
                return;
            }
            UbiDataBindingManager _manager = this._getDataBindingManager();
            if (_manager != null)
            {
                // A member-bound source has no record of its own, so the main source's current
                // record is put into edit instead.
                UbiDataBindingObject _object = this.DataBindingObject;
                if (_object == null)
                {
                    UbiBindingSource _temp = this._getMainBindingSource();
                    if (_temp != null)
                    {
                        _object = _temp.DataBindingObject;
                    }
                }
                UbiDataBindingTransactionHelper.EditObject(_manager, _object);
            }
            else
            {
                // Without a manager, only the mode changes, which goes through the setter and may
                // forward to the form's main source.
                this.EditMode = UbiDataBindingManager.EditMode.Edit;
            }
            this._reloadFormControls();
        }

        /// <summary>
        /// Basculer en mode saisie.
        /// 
        /// Wrapper du DataBindingManager.
        /// </summary>
        public void AutoEdit()
        {
            // The manager's AutoEdit changes the mode. Without a manager the mode is set directly.
            if (this.DataBindingManager != null)
            {
                UbiDataBindingTransactionHelper.AutoEdit(this.DataBindingManager);
            }
            else
            {
                this.EditMode = UbiDataBindingManager.EditMode.AutoEdit;
            }
            this._reloadFormControls();
        }

        /// <summary>
        /// Annuler l'enregistrement en cours.
        /// 
        /// Wrapper du DataBindingManager.
        /// </summary>
        public void Cancel()
        {
            // Pending edits on the current row are discarded first, then the main transaction is
            // rolled back, then each joined record in reverse order of joining.
            this.CancelEdit();
            if (this.DataBindingManager != null)
            {
                UbiDataBindingTransactionHelper.CancelTransaction(this.DataBindingManager, this.DataBindingObject);
                // A joined source that has no manager of its own is rolled back through this
                // source's manager.
                foreach (UbiBindingSource _source in Enumerable.Reverse(_joined))
                    UbiDataBindingTransactionHelper.CancelTransaction(_source.DataBindingManager ?? this.DataBindingManager, _source.DataBindingObject);
            }
            else
            {
                this.EditMode = _initialEditMode;
            }
            this._reloadFormControls();
        }

        public delegate void BeforeSubmitEventHandler(object sender, System.ComponentModel.CancelEventArgs e);

        /// <summary>
        /// Evènement invoqué lors du submit
        /// </summary>
        public event BeforeSubmitEventHandler OnBeforeSubmit;

        private void _beforeSubmit(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (OnBeforeSubmit != null)
            {
                OnBeforeSubmit(sender, e);
            }
        }

        /// <summary>
        /// Valide l'enregistrement en cours (update ou insert)
        /// 
        /// Wrapper du DataBindingManager.
        /// </summary>
        public bool Submit()
        {
            // The form's validators run first, and an invalid form stops the submit before any
            // event or write happens.
            if (ParentForm != null && !ParentForm.IsValid()) return false;


            System.ComponentModel.CancelEventArgs _cancel = new System.ComponentModel.CancelEventArgs();
            // A handler of OnBeforeSubmit can set Cancel to stop the submit, in which case false
            // is returned and nothing is written.
            _beforeSubmit(this, _cancel);

            if (_cancel.Cancel) return false;

            bool _retVal = true;
            // Committing the current row's edit first pushes pending control values into the
            // record before it is saved.
            this.EndEdit();
            if (this.DataBindingManager != null)
            {
                UbiErrorContainer _errors =
                    UbiDataBindingTransactionHelper.SubmitTransaction(this.DataBindingManager, this.DataBindingObject);
                // Then the pages' own records, whose scopes were opened before (outside) the main one's.
                foreach (UbiBindingSource _source in Enumerable.Reverse(_joined))
                    if (_errors.ErrorCount == 0)
                        _errors = UbiDataBindingTransactionHelper.SubmitTransaction(_source.DataBindingManager ?? this.DataBindingManager, _source.DataBindingObject);
                // The joined records are submitted only while no error has occurred. For example,
                // with A then B joined, the order is main, then B, then A, and an error on B
                // leaves A unsaved and B's errors shown.
                if (_errors.ErrorCount > 0)
                {
                    UbiValidationSummary.ShowErrors((Form)ParentForm, "Erreur en mise à jour", _errors);
                    _retVal = false;
                }
            }
            else
            {
                // Without a manager, submitting only restores the initial mode and clears the
                // form's pending-update flag.
                this.EditMode = this._initialEditMode;
                if (this.ParentForm != null)
                    this.ParentForm.Updates = false;
            }
            this._reloadFormControls();
            return _retVal;
        }
        /// <summary>
        /// Construit un dictionnaire associant chaque clef à la valeur de même rang.
        /// </summary>
        private IOrderedDictionary _makeDictionary(string[] keys, object[] values)
        {
            // Keys are paired with values by position, and keys beyond the number of values are
            // dropped. For example, keys {"a","b","c"} with values {1,2} give a→1 and b→2. A
            // repeated key makes OrderedDictionary.Add throw.
            OrderedDictionary _retVal = new System.Collections.Specialized.OrderedDictionary();
            int _cnt = 0;
            foreach (string _clef in keys)
            {
                if (_cnt < values.Length)
                {
                    _retVal.Add(_clef, values[_cnt]);
                }
                _cnt++;
            }
            return _retVal;
        }

        /// <summary>
        /// Fait l'équivalence entre une PK et une Key pour un objet généré automatiquement par l'ORM.
        /// </summary>
        private IOrderedDictionary _makeDictionaryForPK(object value)
        {
            IOrderedDictionary _retVal = new OrderedDictionary();
            // The key is the single entry "InstanceId", whatever the type's own key fields are.
            _retVal.Add("InstanceId", value);
            return _retVal;
        }

        /// <summary>
        /// Sélectionner toutes les instances de la source.
        /// </summary>
        public void SelectAll()
        {
            if (DataBindingManager == null)
            {
                return;
            }
            // The closed List<T> of the record type becomes the type argument of _castedSelectAll,
            // so the untyped result of the manager call is cast to that list.
            Type _genericType = typeof(System.Collections.Generic.List<>).MakeGenericType(DataSourceType);
            MethodInfo _selectAllMethod = (this.GetType().GetMethod("_castedSelectAll", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)).MakeGenericMethod(_genericType);
            if (_selectAllMethod != null)
            {
                // Assigning the result raises OnDataSourceChanged, and through it the edit-scope
                // check and the list propagation.
                this.DataSource = _selectAllMethod.Invoke(this, null);
            }
        }

        private BindingObjectsList _castedSelectAll<BindingObjectsList>()
        {
            if (DataBindingManager == null)
            {
                return default(BindingObjectsList);
            }
            // The manager method is looked up by its public name and called with no arguments. A
            // manager without a SelectObjects method gives the default value, which is null.
            MethodInfo _selectAllMethod = DataBindingManager.GetType().GetMethod("SelectObjects");
            if (_selectAllMethod != null)
            {
                return (BindingObjectsList)_selectAllMethod.Invoke(DataBindingManager, null);
            }
            return default(BindingObjectsList);
        }

        /// <summary>
        /// Sélection par tableau de clefs et de valeurs.
        /// </summary>
        public void Select(string[] keys, object[] values)
        {
            if (DataBindingManager == null)
            {
                return;
            }
            // Returns without doing anything when there is no manager, before any dictionary is
            // built.
            this.Select(this._makeDictionary(keys, values));
        }
        /// <summary>
        /// Sélection par dictionnaire
        /// </summary>
        public void Select(IOrderedDictionary dictionary)
        {
            if (DataBindingManager == null)
            {
                return;
            }
            // _castedSelect is closed over the record type so that the manager's untyped Select
            // result is cast to that type.
            MethodInfo _selectMethod = this.GetType()
                .GetMethod("_castedSelect", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .MakeGenericMethod(DataSourceType);
            if (_selectMethod != null)
            {
                this.DataSource = _selectMethod.Invoke(this, new object[] { dictionary });
            }
        }

        /// <summary>
        /// Sélection par PK (on génère le dictionnaire automatiquement).
        /// </summary>
        /// <returns>L'objet récupéré.</returns>
        public object SelectByPK(object id)
        {
            if (DataBindingManager == null)
            {
                return null;
            }
            MethodInfo _selectMethod = this.GetType()
                .GetMethod("_castedSelect", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .MakeGenericMethod(DataSourceType);
            if (_selectMethod != null)
            {
                // Unlike Select, the record found is returned to the caller and is not assigned as
                // this source's DataSource.
                return _selectMethod.Invoke(this, new object[] { _makeDictionaryForPK(id) });
            }
            return null;
        }

        /// <summary>
        /// Sélection d'une instance de la source
        /// </summary>
        public void SelectSingleton()
        {
            if (DataBindingManager == null)
            {
                return;
            }
            MethodInfo _singletonMethod = this.GetType()
                .GetMethod("_castedSelectSingleton", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .MakeGenericMethod(DataSourceType);
            if (_singletonMethod != null)
            {
                // The single record from the manager becomes the whole data source.
                this.DataSource = _singletonMethod.Invoke(this, null);
            }
        }

        private BindingObject _castedSelect<BindingObject>(IOrderedDictionary dictionary)
        {
            if (DataBindingManager == null)
            {
                return default(BindingObject);
            }
            // Calls the manager's public Select method, found by name, with the key dictionary. A
            // manager without such a method yields the default value.
            MethodInfo _selectMethod = DataBindingManager.GetType().GetMethod("Select");
            if (_selectMethod != null)
            {
                return (BindingObject)_selectMethod.Invoke(DataBindingManager, new object[] { dictionary });
            }
            return default(BindingObject);
        }

        private BindingObject _castedSelectSingleton<BindingObject>()
        {
            if (DataBindingManager == null)
            {
                return default(BindingObject);
            }
            // Calls the manager's public SelectSingleton method with no arguments and casts its
            // result to the record type.
            MethodInfo _singletonMethod = DataBindingManager.GetType().GetMethod("SelectSingleton");
            if (_singletonMethod != null)
            {
                return (BindingObject)_singletonMethod.Invoke(DataBindingManager, null);
            }
            return default(BindingObject);
        }
        #endregion
    }
}
