/*
 * Extends the WinForms BindingSource so that the sources on one UbiForm stay in step and so that
 * editing can go through a UbiDataBindingManager. Current-item and list changes are copied to the
 * form's secondary sources. During the copy, the form's FormSenderBindingSource marks the sender
 * so that the receiving sources do not copy back. The manager is created from an attribute on
 * DataSourceType; chained sources take it from the main source. Without a manager, the edit mode
 * is kept here or on the form's main source. Editing and add/remove calls use the manager when
 * present and then reload the form's controls; selects call manager methods found by name.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Valdera.Kernel.DataBinding;
using AlteTra.Winforms.Controls;
using Valdera.Winforms.Controls.Validators;
using System.Reflection;
using Valdera.Kernel.Core;

namespace Valdera.Winforms.Binding
{
    public class UbiBindingSource : BindingSource
    {
        #region Member properties

        /// <summary>
        /// Cached owning form. It is filled on the first read of ParentForm and is not recomputed
        /// afterwards, even if ParentContainer changes.
        /// </summary>
        private UbiForm _parentForm = null;

        /// <summary>
        /// Resolves the form from ParentContainer. The container itself is cast to UbiForm when its
        /// runtime type is assignable from UbiForm; otherwise it is cast to Control and FindForm
        /// supplies the form, so the container must then be a Control. Returns null while no
        /// container is set.
        /// </summary>
        protected UbiForm ParentForm
        {
            get
            {
                if (_parentForm == null && ParentContainer != null)
                {
                    if (ParentContainer.GetType().IsAssignableFrom(typeof(UbiForm)))
                        _parentForm = (UbiForm)ParentContainer;
                    else
                        _parentForm = (UbiForm)((Control)ParentContainer).FindForm();
                }
                return _parentForm;
            }
        }

        /// <summary>
        /// Backing field. The two-argument constructor writes it directly, so that path does not
        /// register this source in the container's BindingSourcesList.
        /// </summary>
        private IBindingSourceContainer _parentContainer = null;

        [Browsable(false)]
        public IBindingSourceContainer ParentContainer
        {
            get
            {
                // At design time, when no container was assigned, the designer host's root
                // component is used if it implements IBindingSourceContainer. It is cached but not
                // added to that component's list.
                if (_parentContainer == null && this.DesignMode)
                {
                    IDesignerHost host = GetService(typeof(IDesignerHost)) as IDesignerHost;
                    if (host != null)
                        _parentContainer = host.RootComponent as IBindingSourceContainer;
                }
                return _parentContainer;
            }
            set
            {
                // Keeps the container's BindingSourcesList in step. Only assigning null removes
                // this source from the previous container, and any non-null assignment appends it,
                // so assigning the same container twice lists it twice.
                if (value == null)
                    _parentContainer?.BindingSourcesList.Remove(this);
                _parentContainer = value;
                _parentContainer?.BindingSourcesList.Add(this);
            }
        }

        internal bool IsSender;

        #endregion

        #region Constructors

        /// <summary>
        /// AllowNew is turned on so that AddNew is permitted by default; OnAddingNew decides which
        /// object is created.
        /// </summary>
        public UbiBindingSource(IContainer container) : base(container)
        {
            this.AllowNew = true;
        }

        /// <summary>
        /// Chains to the container-only constructor, so AllowNew is set here as well.
        /// </summary>
        public UbiBindingSource(IContainer container, IBindingSourceContainer parentContainer) : this(container)
        {
            this._parentContainer = parentContainer;
        }

        #endregion

        #region Linked

        /// <summary>
        /// Role of a source for linked subforms. None keeps a source out of list propagation in
        /// OnListChanged and ChangeList. MainDataSource marks the root whose manager drives
        /// editing, and SetDataMember sets LinkedDataSource. The remaining values are handled like
        /// any non-None profile in this class.
        /// </summary>
        public enum DataSourceProfileEnum
        {
            None = 0,
            MainDataSource = 1,
            LinkedDataSource = 2,
            SecondaryDataSource = 3,
            OtherDataSource = 4
        }

        public void SetDataMember(UbiBindingSource bindingSource, string dataMember)
        {
            SetDataMember(bindingSource, dataMember, -1);
        }

        /// <summary>
        /// Rebinds this source to a member of another UbiBindingSource. BeginInit/EndInit hold off
        /// the rebinding until both DataSource and DataMember are set, so the new source is never
        /// bound with the old member.
        /// </summary>
        public void SetDataMember(UbiBindingSource bindingSource, string dataMember, int position)
        {
            this.BeginInit();
            this.DataSource = bindingSource;
            this.DataMember = dataMember;
            this.EndInit();

            // -1 keeps the position chosen by the rebinding. A position beyond the list is
            // ignored: for example, position 5 with Count 3 leaves the position unchanged.
            if (position != -1 && position < this.Count)
                this.Position = position;

            this.DataSourceProfile = DataSourceProfileEnum.LinkedDataSource;
        }

        /// <summary>
        /// Copies the sender's Position to every secondary source of the form except the sender.
        /// The receiving sources see FormSenderBindingSource already set and do not propagate
        /// further.
        /// </summary>
        private void ChangeCurrentItem()
        {
            foreach (UbiBindingSource bindingSource in this.ParentForm.GetAllSecondaryBindingSources())
            {
                if (bindingSource != this.ParentForm.FormSenderBindingSource)
                    bindingSource.Position = this.ParentForm.FormSenderBindingSource.Position;
            }
        }

        /// <summary>
        /// Gives every secondary source with a non-None profile the sender's DataSource, skipping
        /// the sender itself.
        /// </summary>
        private void ChangeList()
        {
            foreach (UbiBindingSource bindingSource in this.ParentForm.GetAllSecondaryBindingSources())
            {
                if (bindingSource.DataSourceProfile != DataSourceProfileEnum.None && bindingSource != this.ParentForm.FormSenderBindingSource)
                    bindingSource.DataSource = this.ParentForm.FormSenderBindingSource.DataSource;
            }
        }

        protected override void OnCurrentItemChanged(EventArgs e)
        {
            base.OnCurrentItemChanged(e);

            // FormSenderBindingSource also works as a reentrancy guard. Only a change that starts
            // while no sender is set propagates, and the guard is cleared afterwards so that the
            // next move can propagate again.
            if (this.ParentForm != null && this.ParentForm.FormSenderBindingSource == null)
            {
                this.ParentForm.FormSenderBindingSource = this;
                this.ChangeCurrentItem();
                this.ParentForm.FormSenderBindingSource = null;
            }
        }

        protected override void OnListChanged(ListChangedEventArgs e)
        {
            base.OnListChanged(e);

            // Same guard as in OnCurrentItemChanged, but a source with profile None neither starts
            // list propagation nor, in ChangeList, receives it.
            if (this.DataSourceProfile != DataSourceProfileEnum.None && this.ParentForm != null && this.ParentForm.FormSenderBindingSource == null)
            {
                this.ParentForm.FormSenderBindingSource = this;
                this.ChangeList();
                this.ParentForm.FormSenderBindingSource = null;
            }
        }

        /// <summary>
        /// DataSourceProfile for linked subforms
        /// </summary>
        [Category("Valdera Configuration"), DefaultValue(DataSourceProfileEnum.None), Description("Type de datasource.")]
        public DataSourceProfileEnum DataSourceProfile { get; set; }
        
        /// <summary>
        /// A Type assigned as DataSource without a DataMember is recorded as DataSourceType: for
        /// example, DataSource = typeof(Order) gives DataSourceType Order. Other data sources leave
        /// the recorded type as it was, which the manager lookup and the reflective selects rely
        /// on.
        /// </summary>
        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            if (string.IsNullOrEmpty(this.DataMember) && this.DataSource != null && typeof(Type).IsAssignableFrom(this.DataSource.GetType()))
                this.DataSourceType = (Type)this.DataSource;
        }

        [Browsable(false)]
        public Type DataSourceType { get; set; }

        #endregion

        #region Edition

        /// <summary>
        /// Raised with the manager's edit-mode changes once the manager is created. Without a
        /// manager, the EditMode setter raises it.
        /// </summary>
        public event UbiDataBindingManager.EditModeChangedEventHandler OnEditModeChanged;

        void _dataBindingManager_EditModeChanged(object sender, UbiDataBindingManager.ChangeEditModeEventArgs e)
        {
            OnEditModeChanged?.Invoke(sender, e);
        }

        
        /// <summary>
        /// Return main binding source data grid (or null)
        /// </summary>
        private UbiBindingSource _getMainBindingSource()
        {
            // Walks up the DataMember chain; each source with a DataMember must have another
            // UbiBindingSource as DataSource, or the cast fails. The root (empty DataMember) is
            // returned when it is a MainDataSource with a manager. Otherwise the form's
            // FormMainBindingSource is returned, and failing that the root, but only if it has a
            // manager. Reading DataBindingManager here may create the root's manager. Example: a
            // lines source with DataMember "Lines" over an order source marked Main with a manager
            // returns the order source.
            UbiBindingSource forBindingSource = this;

            // remonte jusqu'à la datasource
            while (!string.IsNullOrEmpty(forBindingSource.DataMember))
                forBindingSource = (UbiBindingSource)forBindingSource.DataSource;

            // C'est la datasource, donc si c'est un main -> retourne this
            if (forBindingSource.DataSourceProfile == DataSourceProfileEnum.MainDataSource && forBindingSource.DataBindingManager != null)
                return forBindingSource;

            // Sinon retourne le main du form

            if (this.ParentForm?.FormMainBindingSource != null)
                return this.ParentForm.FormMainBindingSource;

            // Si pas de main bien défini, retourne la downBindingSource apeller après toutes les autres remontées
            if (forBindingSource.DataBindingManager == null)
                return null;
            else
                return forBindingSource;
        }

        /// <summary>
        /// Get dataBindingManager for this or the main bindingsource
        /// </summary>
        private UbiDataBindingManager _getDataBindingManager()
        {
            // Null when no main source is found. Chained sources therefore share the root's
            // manager rather than creating their own.
            return this._getMainBindingSource()?.DataBindingManager;
        }

        [Browsable(false)]
        public bool IsReadOnlyMode
        {
            get
            {
                // Reads EditMode, so a chained source reports the main source's mode.
                return this.EditMode == UbiDataBindingManager.EditMode.Browse;
            }
        }
        
        /// <summary>
        /// Get edit mode from form or main bindingSource
        /// </summary>
        private UbiDataBindingManager.EditMode InitialEditMode
        {
            get
            {
                // Fallback order is the manager's initial mode, then the form's OpenMode, then
                // Browse. Cancel and a Submit without a manager restore this value.
                UbiDataBindingManager dataBindingManager = this._getDataBindingManager();
                if (dataBindingManager != null)
                    return dataBindingManager.InitialEditMode;
                else if (this.ParentForm != null)
                    return this.ParentForm.OpenMode;
                return UbiDataBindingManager.EditMode.Browse;
            }
        }

        /// <summary>
        /// Local mode, starting in Browse. It is read only when no manager is found and the form
        /// has no other main source.
        /// </summary>
        private UbiDataBindingManager.EditMode _editMode = UbiDataBindingManager.EditMode.Browse;
        
        /// <summary>
        /// Edition mode 
        /// </summary>
        [Browsable(false)]
        public UbiDataBindingManager.EditMode EditMode
        {
            get
            {
                // Priority is the manager's current mode, then the form's main source, then the
                // local field. The main source is skipped when it is this source, which would
                // otherwise recurse.
                UbiDataBindingManager dataBindingManager = this._getDataBindingManager();
                if (dataBindingManager != null)
                    return dataBindingManager.CurrentEditMode;
                else if (this.ParentForm?.FormMainBindingSource  != null && this.ParentForm.FormMainBindingSource != this)
                    return this.ParentForm.FormMainBindingSource.EditMode;
                return this._editMode;
            }
            set
            {
                // When a manager exists, the mode belongs to it and the assignment is ignored; the
                // mode then changes through the transaction helpers in Edit, AutoEdit, Cancel or
                // Submit.
                if (this._getDataBindingManager() != null)
                    return;
                // Forwarding to the form's main source keeps one shared mode per form. Only the
                // main source, or a source on a form without one, stores the mode and raises
                // OnEditModeChanged.
                if (this.ParentForm?.FormMainBindingSource != null && this.ParentForm.FormMainBindingSource != this)
                    this.ParentForm.FormMainBindingSource.EditMode = value;
                else
                {
                    this._editMode = value;
                    // The event carries the value read back through the getter, which now returns
                    // the stored field.
                    UbiDataBindingManager.ChangeEditModeEventArgs args = new UbiDataBindingManager.ChangeEditModeEventArgs(this.EditMode);
                    this._dataBindingManager_EditModeChanged(this, args);
                }
            }
        }

        /// <summary>
        /// Keeps the designer from writing EditMode into generated code.
        /// </summary>
        public bool ShouldSerializeEditMode()
        {
            return false;
        }


        /// <summary>
        /// Get current object if it is a UbiDataBindingObject
        /// </summary>
        protected UbiDataBindingObject DataBindingObject
        {
            get
            {
                // Null when Current is not a UbiDataBindingObject. The DTO and generic-source
                // views below follow the same pattern, and GetFieldSchema tries them in order.
                return this.Current as UbiDataBindingObject;
            }
        }

        protected UbiDataBindingDTO DataBindingDto
        {
            get
            {
                return this.Current as UbiDataBindingDTO;
            }
        }

        protected IGenericDataSource GenericDataSource
        {
            get
            {
                return this.Current as IGenericDataSource;
            }
        }

        [Browsable(false)]
        protected UbiDataBindingManager DataBindingManager
        {
            get
            {
                // A chained source never owns a manager. Any cached one is dropped and null is
                // returned, so callers reach the main source's manager through
                // _getMainBindingSource.
                if (!string.IsNullOrEmpty(this.DataMember))
                {
                    this._dataBindingManager = null;
                    return this._dataBindingManager;
                }

                // DataBindingManger is null, so try to get a new one from the DataSource
                if (this._dataBindingManager == null && this.DataSourceType != null)
                {
                    // Created lazily and cached; the type comes from the
                    // UbiDataBindingManagerTypeAttribute on DataSourceType. Without that attribute
                    // there is no manager and the source works with a local edit mode. The cached
                    // instance is kept even if DataSourceType changes later.
                    var type = UbiBindingSourceHelper.GetDataBindingManagerType(this.DataSourceType);
                    if (type != null)
                    {
                        this._dataBindingManager = (UbiDataBindingManager)Activator.CreateInstance(type);
                        // Relays the manager's mode changes through this source's
                        // OnEditModeChanged.
                        this._dataBindingManager.OnEditModeChanged += _dataBindingManager_EditModeChanged;
                    }
                }
                return this._dataBindingManager;
            }
        }

        /// <summary>
        /// DataBindingManager for schema retrieval only
        /// </summary>
        [Browsable(false)]
        protected UbiDataBindingManager DataBindingManagerForSchema
        {
            get
            {
                // Same creation rules as DataBindingManager, but this is a separate instance with
                // no event subscription. Only GetFieldSchema uses it.
                if (!string.IsNullOrEmpty(this.DataMember))
                {
                    this._dataBindingManagerForSchema = null;
                    return this._dataBindingManagerForSchema;
                }

                if (this._dataBindingManagerForSchema == null && this.DataSourceType != null)
                {
                    var type = UbiBindingSourceHelper.GetDataBindingManagerType(this.DataSourceType);
                    if (type != null)
                    {
                        this._dataBindingManagerForSchema = (UbiDataBindingManager)Activator.CreateInstance(type);
                    }
                }
                return this._dataBindingManagerForSchema;
            }
        }
        /// <summary>
        /// Caches for the two lazy properties. Both are reset to null whenever DataMember is
        /// non-empty.
        /// </summary>
        UbiDataBindingManager _dataBindingManager;
        UbiDataBindingManager _dataBindingManagerForSchema;

        internal UbiGenericDataSourceFieldHelper GetFieldSchema(string propertyName)
        {
            // Tries the sources of field metadata in order: the current UbiDataBindingObject, the
            // current DTO's type, the schema manager, the current IGenericDataSource, and finally
            // DataSourceType itself. Returns null when none is available, for example for an
            // untyped source with no current item.
            if (this.DataBindingObject != null)
                return new UbiGenericDataSourceFieldHelper(this.DataBindingObject.GetPropertyDescriptor(propertyName));
            else if (this.DataBindingDto != null)
                return new UbiGenericDataSourceFieldHelper(UbiDataBindingManagerHelper.GetPropertyDescriptorFromType(null, this.DataBindingDto.GetType(), propertyName));
            else if (this.DataBindingManagerForSchema != null)
                return new UbiGenericDataSourceFieldHelper(this.DataBindingManagerForSchema.GetPropertyDescriptorFromType(propertyName));
            else if (this.GenericDataSource != null)
                return new UbiGenericDataSourceFieldHelper(this.GenericDataSource.GetPropertyDescriptor(propertyName));
            else if (this.DataSourceType != null)
                return new UbiGenericDataSourceFieldHelper(UbiDataBindingManagerHelper.GetPropertyDescriptorFromType(null, this.DataSourceType, propertyName));
            return null;
        }

        public object GetFieldValue(string propertyName)
        {
            if (this.DataBindingObject != null)
                return this.DataBindingObject.GetFieldValue(propertyName);
            else if (this.GenericDataSource != null)
                return this.GenericDataSource.GetFieldValue(propertyName);
            else
            {
                // The reflection fallback reads a public instance property of Current. It yields
                // null when there is no current item or no property by that name.
                PropertyInfo propertyInfo = this.Current?.GetType().GetProperty(propertyName);
                if (propertyInfo != null)
                    return propertyInfo.GetValue(this.Current, null);
            }
            return null;
        }

        internal bool VerifyTransaction(string oldValue, string newValue)
        {
            // Decides whether a control may write a changed value. An unchanged value or Edit mode
            // allows it; AutoEdit first switches into editing through Edit and then allows it;
            // Browse refuses; any other mode, such as New, allows it. Example: in AutoEdit, "a"
            // changing to "b" calls Edit and returns true.
            if (oldValue == newValue) return true;
            else if (this.EditMode == UbiDataBindingManager.EditMode.Edit) return true;
            else if (this.EditMode == UbiDataBindingManager.EditMode.AutoEdit)
            {
                // Passage en mode édition.
                this.Edit();
                return true;
            }
            else if (this.EditMode == UbiDataBindingManager.EditMode.Browse) return false;
            return true;
        }

        private void _reloadFormControls()
        {
            // Does nothing when the source has no form.
            this.ParentForm?.ReloadControls();
        }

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

        /// <summary>
        /// Peut créer un nouvel objet sans rentrer dans le mode édition.
        /// </summary>
        protected override void OnAddingNew(AddingNewEventArgs e)
        {
            // The base call raises AddingNew first, so handlers run before this code. When a
            // manager exists, its new object replaces any object a handler supplied. Otherwise the
            // base logic creates the item and the mode switches to New.
            base.OnAddingNew(e);
            if (this.DataBindingManager != null)
                e.NewObject = UbiDataBindingTransactionHelper.NewObject(this.DataBindingManager);
            else
                this.EditMode = UbiDataBindingManager.EditMode.New;
        }

        public override object AddNew()
        {
            // Controls are reloaded after the item exists, so they show the new current item and
            // the mode set in OnAddingNew.
            object addedObject = base.AddNew();
            this._reloadFormControls();
            return addedObject;
        }

        public override void RemoveAt(int index)
        {
            // Suppres l'objet de la BD
            if (this.DataBindingManager != null)
            {
                // With a manager, the object is deleted through the manager before it leaves the
                // list, so every item must then be a UbiDataBindingObject. Errors are shown on the
                // parent form, but the item is removed from the list either way.
                UbiErrorContainer errors = UbiDataBindingTransactionHelper.DeleteObject(this.DataBindingManager, (UbiDataBindingObject)this.List[index]) ;
                if (errors.ErrorCount > 0)
                    UbiValidationSummary.ShowErrors((Form)this.ParentForm, "Erreur en suppression", errors);
            }
            base.RemoveAt(index);
            this._reloadFormControls();
        }

        public override void Remove(object value)
        {
            // Suppres l'objet de la BD
            if (this.DataBindingManager != null)
            {
                // Same as RemoveAt: deletion through the manager comes first and errors are shown,
                // then the item is removed from the list whatever the outcome.
                UbiErrorContainer errors = UbiDataBindingTransactionHelper.DeleteObject(this.DataBindingManager, (UbiDataBindingObject)value);
                if (errors.ErrorCount > 0)
                    UbiValidationSummary.ShowErrors((Form)this.ParentForm, "Erreur en suppression", errors);
            }
            base.Remove(value);
            this._reloadFormControls();
        }

        public void Edit()
        {
            // When already editing, nothing is done and controls are not reloaded.
            if (this.EditMode == UbiDataBindingManager.EditMode.Edit) return;
            UbiDataBindingManager dataBindingManager = this._getDataBindingManager();
            if (dataBindingManager != null)
            {
                // A source whose Current is not a UbiDataBindingObject, such as a chained list,
                // edits the main source's current object instead.
                UbiDataBindingObject dataBindingObjectTemp = this.DataBindingObject;
                if (dataBindingObjectTemp == null)
                {
                    UbiBindingSource mainBindingSource = this._getMainBindingSource();
                    if (mainBindingSource != null)
                        dataBindingObjectTemp = mainBindingSource.DataBindingObject;
                }
                UbiDataBindingTransactionHelper.EditObject(dataBindingManager, dataBindingObjectTemp);
            }
            else this.EditMode = UbiDataBindingManager.EditMode.Edit;
            this._reloadFormControls();
        }

        public void AutoEdit()
        {
            // Only this source's own DataBindingManager is checked here, unlike Edit, which uses
            // the main source's manager.
            if (this.DataBindingManager != null)
                UbiDataBindingTransactionHelper.AutoEdit(this.DataBindingManager);
            else this.EditMode = UbiDataBindingManager.EditMode.AutoEdit;
            this._reloadFormControls();
        }

        public void Cancel()
        {
            // CancelEdit first discards pending edits of the current item. Then the manager rolls
            // back the transaction, or, without a manager, the mode returns to InitialEditMode.
            this.CancelEdit();

            if (this.DataBindingManager != null)
                UbiDataBindingTransactionHelper.CancelTransaction(this.DataBindingManager, this.DataBindingObject);
            else
                this.EditMode = this.InitialEditMode;
                
            this._reloadFormControls();
        }

        #region EventHandler BeforeSubmit

        /// <summary>
        /// Handlers set Cancel to stop Submit before any edit is committed.
        /// </summary>
        public delegate void BeforeSubmitEventHandler(object sender, CancelEventArgs e);

        public event BeforeSubmitEventHandler OnBeforeSubmit;
        private void _beforeSubmit(object sender, CancelEventArgs e)
        {
            OnBeforeSubmit?.Invoke(sender, e);
        }

        #endregion

        /// <summary>
        /// Sauvegarde les changements.
        /// </summary>
        public bool Submit()
        {
            // Order matters: form validation and OnBeforeSubmit can both stop the save before
            // EndEdit commits pending edits. In those cases false is returned and controls are not
            // reloaded.
            if (this.ParentForm != null && !this.ParentForm.IsValid())
                return false;
            
            CancelEventArgs cancelEventArgs = new CancelEventArgs();
            this._beforeSubmit(this, cancelEventArgs);
            if (cancelEventArgs.Cancel)
                return false;

            bool result = true;
            // Pushes pending control edits into the current object, so the manager submits the
            // latest values.
            this.EndEdit();
            if (this.DataBindingManager != null)
            {
                UbiErrorContainer errors = UbiDataBindingTransactionHelper.SubmitTransaction(this.DataBindingManager, this.DataBindingObject);
                // Manager errors are shown on the form and make Submit return false; the mode is
                // left to the manager.
                if (errors.ErrorCount > 0)
                {
                    UbiValidationSummary.ShowErrors((Form)this.ParentForm, "Erreur en mise à jour", errors);
                    result = false;
                }
            }
            else
            {
                // Without a manager, saving returns the source to the initial mode and clears the
                // form's Updates flag.
                this.EditMode = this.InitialEditMode;
                if (this.ParentForm != null)
                    this.ParentForm.Updates = false;
            }

            this._reloadFormControls();

            return result;
        }

        #endregion

        #region New selects

        private IOrderedDictionary _makeDictionary(string[] keys, object[] values)
        {
            OrderedDictionary result = new OrderedDictionary();
            int nbValues = 0;
            // Pairs keys with values by index; keys beyond the values are skipped and extra values
            // are ignored. For example, keys {"A","B","C"} with values {1,2} give A=1 and B=2. A
            // repeated key makes OrderedDictionary.Add throw an ArgumentException.
            foreach (string key in keys)
            {
                if (nbValues < values.Length)
                    result.Add(key, values[nbValues]);
                nbValues++;
            }
            return result;
        }

        private IOrderedDictionary _makeDictionaryForPK(object value)
        {
            // Primary-key selects always filter on the single key InstanceId.
            return new OrderedDictionary
            {
                { "InstanceId", value }
            };
        }

        /// <summary>
        /// Cast de la liste de tous les objets en liste réelle : ne peut s'utiliser que dans le contexte dynamique (refexion), utiliser SelectAll.
        /// </summary>
        /// <typeparam name="BindingObjectsList"></typeparam>
        private BindingObjectsList CastedSelectAll<BindingObjectsList>()
        {
            // The manager method is found by name on the manager's runtime type and invoked
            // without arguments. Returns default(T) when there is no manager or no such method;
            // the cast to T throws if the result has another type.
            if (this.DataBindingManager == null)
                return default(BindingObjectsList);

            MethodInfo method = this.DataBindingManager.GetType().GetMethod("SelectObjects");
            if (method != null)
            {
                return (BindingObjectsList)method.Invoke(this.DataBindingManager, null);
            }

            return default(BindingObjectsList); ;
        }

        /// <summary>
        /// Réalise un SelectAll de l'objet.
        /// La liste contenu dans le bindingSource est mise à jour.
        /// </summary>
        public void SelectAll()
        {
            if (this.DataBindingManager == null)
                return;

            // DataSourceType decides the list type (Order gives List<Order>), so CastedSelectAll
            // is closed over that type at run time.
            Type listType = typeof(List<>).MakeGenericType(this.DataSourceType);

            MethodInfo method = this.GetType().GetMethod("CastedSelectAll", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).MakeGenericMethod(listType);

            if (method != null)
            {
                // The selected list replaces DataSource. Because the list is not a Type,
                // DataSourceType keeps its value for later selects.
                this.DataSource = method.Invoke(this, null);
            }
        }

        #endregion

        #region Select

        /// <summary>
        /// Cast dynamique du retour du select
        /// </summary>
        /// <typeparam name="BindingObject"></typeparam>
        /// <param name="dictionary"></param>
        private BindingObject CastedSelect<BindingObject>(IOrderedDictionary dictionary)
        {
            if (this.DataBindingManager == null)
                return default(BindingObject);

            // Select is found by name and given the dictionary as its only argument. Returns
            // default(T) when the manager or the method is missing.
            MethodInfo method = this.DataBindingManager.GetType().GetMethod("Select");
            if (method != null)
            {
                return (BindingObject)method.Invoke(this.DataBindingManager, new Object[] { dictionary });
            }
            return default(BindingObject);
        }


        public void Select(string[] keys, object[] values)
        {
            if (this.DataBindingManager == null) return;
            // Does nothing without a manager; otherwise the keys and values become an ordered
            // filter.
            this.Select(this._makeDictionary(keys, values));
        }

        public void Select(IOrderedDictionary dictionary)
        {
            if (this.DataBindingManager == null) return;
            // Closed over DataSourceType itself, so a single object rather than a list is
            // expected, and that object becomes the DataSource.
            MethodInfo method = this.GetType().GetMethod("CastedSelect", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).MakeGenericMethod(this.DataSourceType);

            if (method != null)
            {
                this.DataSource = method.Invoke(this, new Object[] { dictionary });
            }
        }

        public object SelectByPK(object id)
        {
            if (this.DataBindingManager == null)
                return null;
            MethodInfo method = this.GetType().GetMethod("CastedSelect", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).MakeGenericMethod(this.DataSourceType);

            if (method != null)
            {
                // Same select with an InstanceId filter, but the object is returned and DataSource
                // is left unchanged.
                return method.Invoke(this, new Object[] { this._makeDictionaryForPK(id) });                
            }

            return null;
        }
        #endregion

        #region Select Singleton

        /// <summary>
        /// Cast dynamique du retour du select
        /// </summary>
        /// <typeparam name="BindingObject"></typeparam>
        private BindingObject CastedSelectSingleton<BindingObject>()
        {
            if (this.DataBindingManager == null)
                return default(BindingObject);

            // SelectSingleton takes no arguments. Returns default(T) when the manager or the
            // method is missing.
            MethodInfo method = this.DataBindingManager.GetType().GetMethod("SelectSingleton");
            if (method != null)
                return (BindingObject)method.Invoke(this.DataBindingManager, null);

            return default(BindingObject);
        }

        /// <summary>
        /// Réalise un SelectSingleton de l'objet.
        /// L'objet contenu dans le bindingSource est mis à jour.
        /// </summary>
        public void SelectSingleton()
        {
            if (this.DataBindingManager == null)
                return;

            // As in Select, the result is cast to DataSourceType and replaces DataSource.
            MethodInfo method = this.GetType().GetMethod("CastedSelectSingleton", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).MakeGenericMethod(this.DataSourceType);

            if (method != null)
                this.DataSource = method.Invoke(this, null);
        }

        #endregion
    }
}
