/*
 * Abstract base that turns query results into lists of data-binding objects for data-bound
 * screens, tracks the current edit mode, and records the row count of the last filtered query.
 * Selection goes through ExecuteSelect, which either invokes a select method named by
 * UbiSelectMethod through reflection or runs a query via ObjectsSuchThat;
 * BuildDataBindingObjectList then wraps each row with NewBindingObject. Both query paths store the
 * filter and its count with SetRowCountRequest, so a following CountObjectsSuchThat with the same
 * filter returns that count without running the query again. Subclasses must supply the bound
 * type, the main manager and the binding-object constructors, since the base versions throw.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Meta.Marker;
using System.ComponentModel;

namespace Valdera.Kernel.DataBinding
{
    public abstract class UbiDataBindingManager : IDataBindingManager
	{
        /// <summary>
        /// Filter text of the last recorded count, stored upper-cased; paired with
        /// _rowCountRequest, where -1 means no count has been recorded yet.
        /// </summary>
        private string _suchThatRequest = null;
        /// <summary>
        /// Lazily resolved factory for DataBindingObjectType; filled on first read of
        /// DataBindingObjectFactory and then kept for the life of the instance.
        /// </summary>
        private UbiBaseObject.Factory _intf = null;
        private EditMode _currentEditMode = EditMode.ReadOnly;
        private int _rowCountRequest = -1;

        //public favorisent le designer VS. pas de setter si le parametre peut etre calculé !
        public abstract Type DataBindingObjectType { get; }
        public abstract UbiMainManager MainManager { get; }
        
        public string DataBindingObjectTypeName { get { return this.DataBindingObjectType?.Name; } }
        internal string UbiSelectMethod { get; set; }
        internal object DataItem { get; set; }

        #region DataBindingManager properties

        [Browsable(false)]  //visibilité en mode designer
        public EditMode InitialEditMode { get; set; } = EditMode.ReadOnly;
        [Browsable(false)]  //visibilité en mode designer
        public EditMode CurrentEditMode
        {
            get
            {
                return _currentEditMode;
            }
            set
            {
                // The event fires only on a real change, and the field is set first so handlers
                // reading CurrentEditMode already see the new mode.
                if (_currentEditMode != value)
                {
                    _currentEditMode = value;
                    OnEditModeChanged?.Invoke(this, new ChangeEditModeEventArgs(_currentEditMode));
                }
            }
        }

        public UbiTransactionScope TransactionScope { get; set; }
        
        public UbiBaseObject.Factory DataBindingObjectFactory
        {
            get
            {
                // Resolution needs MainManager to be an SbfBaseMainManager, because the cast fails
                // with InvalidCastException otherwise.
                if (_intf == null)
                {
                    var mm = (SbfBaseMainManager)MainManager;
                    _intf = (Valdera.Kernel.Meta.UbiBaseObject.Factory)
                        UbiDataBindingManagerHelper.GetInterfaceFromType(mm.World, DataBindingObjectType);
                }
                return _intf;
            }
        }

		public virtual UbiMainManager LocalMainManager { get { return this.MainManager; } }
        
		/// <summary>
		/// The class argument is ignored; the call ends in the parameterless NewBindingObject,
		/// which throws unless a subclass overrides one of them.
		/// </summary>
		public virtual UbiDataBindingObject NewEmptyBindingObject(UbiClass cls)
		{
			return NewBindingObject(null);
		}

        /// <summary>
        /// Builds a query context from LocalMainManager, which subclasses may override, and points
        /// its main factory at this manager's type; callers dispose it with using.
        /// </summary>
        private SbfContext CreateContext()
        {
            //appel a la creation depuis designer
            var context = SbfContext.FromMainManager(LocalMainManager);
            context.QueryContext.SetMainFactory(this.DataBindingObjectFactory);
            return context;
        }

		public List<UbiDataBindingObject> PerformOperationsAndConvert(UbiCollection coll)
		{
            return PerformOperationsAndConvert(coll, null, null); 
		}
        
		/// <summary>
		/// Filters first and then sorts the given collection in place of a new query, and does not
		/// record a row count, so the cached count is left untouched.
		/// </summary>
		public List<UbiDataBindingObject> PerformOperationsAndConvert(UbiCollection coll, IDictionary values, string sortExpression)
        {
            var suchThat = UbiDataBindingManagerHelper.BuildSuchThatString(values);
            if (!String.IsNullOrEmpty(suchThat))
                coll = coll.SuchThat(suchThat);
            if (!string.IsNullOrEmpty(sortExpression))
                coll = (UbiCollection)coll.SortedBy(sortExpression);
            return this.ConvertToDataBindingOjectList(coll);
		}
        
		public List<UbiDataBindingObject> ConvertToDataBindingOjectList(UbiCollection coll)
		{
			return BuildDataBindingObjectList(coll);
		}

		public int CountObjectsSuchThat(IDictionary values)
		{
            return CountObjectsSuchThat(UbiDataBindingManagerHelper.BuildSuchThatString(values));
		}

        /// <summary>
        /// Worked case: after a query with filter "name = 'a'" recorded 12 rows, a call with "NAME
        /// = 'A'" matches case-insensitively and returns 12. An empty or null filter that misses
        /// the cache returns the class map's RowCount without recording it. Any other filter runs
        /// ObjectsSuchThat, which records the new filter and count for the next call.
        /// </summary>
        public virtual int CountObjectsSuchThat(string suchThat)
        {
            //si le suchthat est identique a celui d'avant et si _rowCountRequest,
            //on renvoi le count calculé
            if ((_rowCountRequest != -1) &&
                (((suchThat == null) && (_suchThatRequest == null)) ||
                string.Equals(suchThat, _suchThatRequest, StringComparison.CurrentCultureIgnoreCase)))
                return _rowCountRequest;
            //si le suchthat est vide, on renvoit le count des objets de la classe
            if (string.IsNullOrEmpty(suchThat))
            {
                var mm = (SbfBaseMainManager)this.MainManager;
                var map = mm.Cache.GetClassMap(this.DataBindingObjectFactory);
                return map.RowCount;
            }
            //vu que tout les autres cas sont geres avant, obligatoirement
            //le suchthat n'est pas vide est different de celui d'avant
            //on lance une nouvelle requette
            return ObjectsSuchThat(suchThat, null).Count;
        }

        /// <summary>
        /// Renvoi un databinding vide (ou plutot volontairement non initialisé).
        /// Cet objet pourrait par exemple servir à une opération de recherche.
        /// </summary>
        public virtual UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            return this.NewBindingObject();
        }

        public virtual UbiDataBindingObject NewBindingObject()
        {
            throw new UbiException("Invalid call on abstract class");
        }

        //ouvert dans le designer VS.
        public UbiDataSourceFieldSchema GetPropertyDescriptorFromType(string propertyPath)
        {
            return UbiDataBindingManagerHelper.GetPropertyDescriptorFromType(this, propertyPath);
        }

        #endregion

        /// <summary>
        /// Return an initialized DataBindingObject according to the provided coll and the index
        /// </summary>
        /// <param name="coll">A collection of object</param>
        /// <param name="index">the index of the collection.</param>
        /// <returns></returns>
        internal UbiDataBindingObject NewBindingObject(UbiCollection coll, int index)
        {
            UbiDataBindingObject obj = null;
            
            // A row is either an SbfMarker or a transactable; any other non-null type makes the
            // cast below throw InvalidCastException.
            var rawObj = coll.GetRawValueAt(index);

            SbfMarker marker = rawObj as SbfMarker;
            if (marker != null)
            {
                // For a marker, the empty object is built from the marker's factory and then bound
                // to the collection and row index by SetBusinessObject.
                obj = NewEmptyBindingObject(marker.Factory);
                obj.SetBusinessObject(coll, index);
            }
            else
            {
                obj = NewBindingObject((UbiTransactable)rawObj);
            }

            return obj;
        }

        #region events

        public event EditModeChangedEventHandler OnEditModeChanged;

		public delegate void EditModeChangedEventHandler(object sender, ChangeEditModeEventArgs e);

		public class ChangeEditModeEventArgs : EventArgs
		{
			public UbiDataBindingManager.EditMode NewEditMode { get; private set; }

			public ChangeEditModeEventArgs(UbiDataBindingManager.EditMode editMode)
			{
				this.NewEditMode = editMode;
			}
		}
        #endregion

        /// <summary>
        /// Each alias takes the numeric value of its target, so Browse, View and ReadOnly compare
        /// equal, as do Edit and Update; only NoData, Copy and Default add the new values 4, 5 and
        /// 6.
        /// </summary>
        public enum EditMode
        {
            Insert = 0,
            Update = 1,
            ReadOnly = 2,
            AutoEdit = 3,
            View = ReadOnly, Browsing = ReadOnly, BrowseMode = ReadOnly, Browse = ReadOnly, Edit = Update, EditUpdate = Update, AddNew = Insert, AddMode = Insert, EditInsert = Insert, New = Insert, EditAuto = AutoEdit, NoData = 4, Copy = 5, Default = 6,
            // Default: a payroll form's mode until it is opened in another one (its grids delete rows, unlike View's).
            // names of the payroll screens: adding, editing, auto-edit on first change, read-only (browsing is the forms' default)
            Add = Insert, AddingNew = Insert, NEW = Insert, Creation = Insert, Modify = Update, Change = Update, Edited = Update, EditCurrent = Update, AlreadyEditing = Update,
            AddOrEdit = AutoEdit, BasedOnEditedDatabase = AutoEdit, ReadOnlyMode = ReadOnly, CONSULTATION = ReadOnly, Visualization = ReadOnly, Nav = ReadOnly, BasedOnDatabase = ReadOnly, None = ReadOnly,
            Adding = Insert, ADDNEW = Insert, NewItem = Insert, Editing = Update, Locked = ReadOnly, Lock = ReadOnly, Consultation = ReadOnly, Normal = AutoEdit, NotEditing = AutoEdit,
        }

        /// <summary>
        /// Subclasses can override this to choose another index; the base tries to match the sort
        /// properties against the factory's indices.
        /// </summary>
        protected virtual UbiIndex GetIndexToUse(UbiExpression[] sortExpressions)
        {
            return this.TryToUseIndex(sortExpressions);
        }
        
        /// <summary>
        /// Called by both query paths after filtering and before any range extraction or paging, so
        /// the stored count is the full filtered total and not the size of one page.
        /// </summary>
        protected void SetRowCountRequest(string suchThat, int rowCount)
        {
            _suchThatRequest = (suchThat == null) ? null : suchThat.ToUpper();
            _rowCountRequest = rowCount;
        }

        protected int RowCountRequest
        {
            get { return _rowCountRequest; }
        }

        /// <summary>
        /// Returns null as soon as one sort expression is not a plain property. A property that
        /// appears twice makes Dictionary.Add throw ArgumentException.
        /// </summary>
        private UbiIndex TryToUseIndex(UbiExpression[] sortExpressions)
        {
            Dictionary<UbiProperty, UbiPropertyExpression> copy = new Dictionary<UbiProperty, UbiPropertyExpression>();

            foreach (UbiExpression exp in sortExpressions)
            {
                UbiPropertyExpression prop = exp as UbiPropertyExpression;
                if (prop != null)
                    copy.Add(prop.Property, prop);
                else
                    return null;
            }

            UbiIndex index = null;

            foreach (UbiIndex item in this.DataBindingObjectFactory.Indices)
            {
                // si des index existent
                if (item.Properties.Length == copy.Count)
                {
                    int i = item.Properties.Length;
                    // The count goes down to zero only if every property was found; a break leaves
                    // i above zero.
                    for (; i > 0; i--)
                        if (!copy.ContainsKey(item.Properties[i-1]))
                            break;

                    if (i == 0)
                    {
                        index = item;
                        break;
                    }
                }
            }

            return index;
        }

        /// <summary>
        /// Clipping works only when both arguments differ from -1. With 10 rows, start 8 and max 5,
        /// the max becomes 2 and rows 8 and 9 are returned. With start 12 the start is past the
        /// end, so both become 0 and an empty range is taken.
        /// </summary>
        private UbiCollection ExtractRange(UbiCollection coll, int maximumRows, int startRowIndex)
        {
            // extract a range of objects if requested
            if (startRowIndex != -1 && maximumRows != -1)
            {
                // make sure not to go out of range
                if (startRowIndex + maximumRows > coll.Count)
                {
                    if (coll.Count < startRowIndex)
                    {
                        startRowIndex = 0;
                        maximumRows = 0;
                    }
                    else
                    {
                        maximumRows = coll.Count - startRowIndex;
                    }
                }
                coll = coll.ExtractRange(startRowIndex, maximumRows);
            }
            return coll;
        }


        /// <summary>
        /// Null gives an empty list, and a UbiCollection is wrapped row by row. Any other
        /// enumerable must already be a List&lt;UbiDataBindingObject&gt;, or the cast throws
        /// InvalidCastException.
        /// </summary>
        private List<UbiDataBindingObject> BuildDataBindingObjectList(IEnumerable objects)
        {
            if (objects == null)
                return new List<UbiDataBindingObject>();

            // on insure le run-time binding conformement à l'esprit ubiquis 
            UbiCollection collection = objects as Valdera.Kernel.Collections.UbiCollection;
            if (collection != null)
            {
                List<UbiDataBindingObject> list = new List<UbiDataBindingObject>();
                for (int i = 0; i < collection.Count; i++)
                    list.Add(this.NewBindingObject(collection, i));
                return list;
            }

            return (List<UbiDataBindingObject>)objects;
        }

        private IEnumerable ExecuteSelect()
        {
            return this.ExecuteSelect(null, null, null, -1, -1);
        }

        //doit etre ouvert dans la cas de mm generics pour pouvoir ne faire que ObjectsSuchThad 
        protected virtual IEnumerable ExecuteSelect(string suchThat, string sortExpression, string distinctOn, int maximumRows, int startRowIndex)
        {

            // if we have a select data method, that use it...
            // sinon on appelle base.ExecuteSelect (after rowcounretquest on objectsSuchtat)
            if (!string.IsNullOrEmpty(this.UbiSelectMethod))
            {

                // The method is looked up by name ignoring case, among public instance or static
                // members, inherited static ones included, of the runtime type.
                MethodInfo method = this.GetType().GetMethod(this.UbiSelectMethod, BindingFlags.FlattenHierarchy | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.IgnoreCase); ;
                // The signature must fit DataItem: no parameters when DataItem is null, exactly
                // one when it is set, and DataItem is then passed as the argument.
                if (DataItem == null && method.GetParameters().Length != 0)
                    throw new Valdera.Kernel.Core.UbiException("UbiSelectMethod : " + this.UbiSelectMethod + " has parameters.");
                else if (DataItem != null && method.GetParameters().Length != 1)
                    throw new Valdera.Kernel.Core.UbiException("UbiSelectMethod : " + this.UbiSelectMethod + " must have only DataItem parameter.");

                object[] parameters = (DataItem != null) ? new object[] { DataItem } : new object[] { };
                
                var objs = (IEnumerable)method.Invoke(this, parameters);
                
                // Filter, distinct and sort are applied only when the method returns a
                // UbiCollection; any other result is returned as is, with no count recorded.
                UbiCollection coll = objs as UbiCollection;
                if (coll != null)
                {
                    if (!string.IsNullOrEmpty(suchThat))
                        coll = coll.SuchThat(suchThat);
                    if (!string.IsNullOrEmpty(distinctOn))
                        coll = coll.DistinctOn(distinctOn);
                    if (!string.IsNullOrEmpty(sortExpression))
                        coll = (UbiCollection)coll.SortedBy(sortExpression);

                    // Counted before ExtractRange so that paging controls get the total and not
                    // the page size.
                    this.SetRowCountRequest(suchThat, coll.Count);

                    objs = this.ExtractRange(coll, maximumRows, startRowIndex);
                }

                return objs;
            }
            return this.ObjectsSuchThat(suchThat, sortExpression, distinctOn, maximumRows, startRowIndex);

        }

        /// <summary>
        /// Null keys return null without calling SelectObject; the base SelectObject throws, so
        /// subclasses must override it for this to work.
        /// </summary>
        public UbiDataBindingObject Select(IDictionary keys)
		{
            if (keys != null)
            {
                var obj = SelectObject(keys);
                var dataBindingObj = NewBindingObject(obj);
                return dataBindingObj;
            }
            return null;
        }

        public List<UbiDataBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
        {
            return SelectObjectsSuchThat(values, sortExpression, -1, -1);
        }

        /// <summary>
        /// Passing -1 for both range arguments turns range extraction off on the select-method path
        /// and turns paging off on the query path.
        /// </summary>
        public List<UbiDataBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression, int maximumRows, int startRowIndex)
        {
            return SelectDistinctObjectsSuchThat(values, sortExpression,null, maximumRows, startRowIndex);
        }

        public List<UbiDataBindingObject> SelectDistinctObjectsSuchThat(IDictionary values, string sortExpression, string distinctOn)
        {
            return SelectDistinctObjectsSuchThat(values, sortExpression, distinctOn, -1, -1);
        }

        // cette methode appelle la méthode select spécifique si elle existe
        public List<UbiDataBindingObject> SelectDistinctObjectsSuchThat(IDictionary values, string sortExpression, string distinctOn, int maximumRows, int startRowIndex)
        {
            // on calcul le where
            var suchThat = UbiDataBindingManagerHelper.BuildSuchThatString(values);

            // The filter text built from the values is what SetRowCountRequest stores, so
            // CountObjectsSuchThat with the same values can reuse the count.
            return BuildDataBindingObjectList(this.ExecuteSelect(suchThat, sortExpression, distinctOn, maximumRows, startRowIndex));
        }

        public List<UbiDataBindingObject> SelectObjects()
        {
            IEnumerable objects = null;
            try
            {
                // A NullReferenceException thrown while selecting leaves objects null, so the
                // result is an empty list and not an exception.
                objects = this.ExecuteSelect();
            }
            catch (NullReferenceException)
            {
            }

            return BuildDataBindingObjectList(objects);
        }

        //retourne un seul object UbiTransactable (sbfobject)
        public virtual UbiTransactable SelectObject(IDictionary keys)
        {
            throw new UbiException("Invalid call on abstract class");
        }

        public virtual UbiCollection AllObjects()
        {
            using (SbfContext context = this.CreateContext())
                return context.QueryContext.Query();
        }

        public virtual UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
        {
            return ObjectsSuchThat(suchThat, sortExpression, null, -1, -1);
        }

        /// <summary>
        /// Unlike ExtractRange, paging here needs a positive maximumRows and a start of zero or
        /// more; any other pair, -1 included, queries every matching row.
        /// </summary>
        public UbiCollection ObjectsSuchThat(string suchThat, string sortExpression, string distinctOn, int maximumRows, int startRowIndex)
        {
            using (SbfContext context = this.CreateContext())
            {
                SbfQueryContext query = context.QueryContext;
                UbiExpression[] exps = null;
                UbiIndex index = null;
                int indexLength = 0;

                bool isPaging = (maximumRows > 0) && (startRowIndex >= 0);

                if (!string.IsNullOrEmpty(sortExpression))
                {
                    UbiArrayList list = new UbiArrayList();
                    // The parsed sort expressions are used only to choose an index; the raw sort
                    // text is still applied as the order-by below.
                    indexLength = query.MainFactory.ParseSortExpressions(sortExpression, list);
                    exps = new UbiExpression[list.Count];
                    list.CopyTo(exps);
                    index = this.GetIndexToUse(exps);
                    if (index != null)
                    {
                        query = query.SetIndexToQuery(index);
                    }
                }

                // When no sort index was chosen and the factory uses a GUID primary key, the
                // secondary key is used as the query index if one is defined.
                if (query.IndexToQuery == null && query.MainFactory.UseGuidAsPK && query.MainFactory.SecondaryKey != null)
                    query = query.SetIndexToQuery(query.MainFactory.SecondaryKey);

                // collection generation

                query.SetWhereExpression(suchThat);
                query.SetDistinctOnExpression(distinctOn);
                query = query.SetOrderByExpression(sortExpression);

                if (isPaging)
                    query = query.SetPaging(startRowIndex, maximumRows);

                UbiCollection coll = query.Query();
                // With paging, the stored count is PagingTotalCount, the total across all pages;
                // without it, the count is the size of the returned collection.
                this.SetRowCountRequest(suchThat, (isPaging) ? coll.PagingTotalCount : coll.Count);

                return coll;
            }
        }
    }
}
