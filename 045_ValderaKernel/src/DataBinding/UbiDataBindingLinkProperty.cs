/*
 * Holds a list of data-binding objects and finds them by primary key rather than by reference,
 * through IsPrimaryKeyInValues. An optional factory delegate supplies new items, which AddNewItem
 * and UpdateItems use for value sets that no existing item matches. Removing by key also deletes
 * each matching item's transactable. SuchThat copies the items into a UbiCollection, then filters,
 * sorts and de-duplicates them there. It wraps the remaining ones in fresh objects of the first
 * item's runtime type.
 */
using System;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;

using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
namespace Valdera.Kernel.DataBinding {
  public class UbiDataBindingLinkProperty<TDataBindingObject> : List<TDataBindingObject> where TDataBindingObject : UbiDataBindingObject {
    /// <summary>
    /// Stays null when the parameterless constructor is used, so AddNewItem then returns null.
    /// </summary>
    readonly UbiDataBindingLinkProperty<TDataBindingObject>.NewDataBindingObject _newDataBindingObject;

    /// <summary>
    /// Null both for an empty list and for two or more items; for example, Count 3 gives null.
    /// </summary>
    public TDataBindingObject SingleItem { get { return (this.Count != 1) ? null : this[0]; } }

    /// <summary>
    /// Returns whatever the factory returns; this method itself does not add the item to the list.
    /// </summary>
    public TDataBindingObject AddNewItem() {
      if (this._newDataBindingObject == null) return null;
      return this._newDataBindingObject();
    }

    /// <summary>
    /// Calls Delete on each matching item's transactable before RemoveAll drops the item, and
    /// returns how many were removed (0 when none match).
    /// </summary>
    public int RemoveByPrimaryKey(IDictionary primaryKey) {
      return this.RemoveAll(item => {
        if (item.IsPrimaryKeyInValues(primaryKey)) {
          item.Transactable.Delete();
          return true;
        }
        return false;
      });
    }

    /// <summary>
    /// Compares primary keys, so a different instance with the same key still counts as found.
    /// </summary>
    public int IndexOfDataBindingObject(TDataBindingObject item) {
      for (int i = 0; i < this.Count; i++) {
        if (this[i].IsPrimaryKeyInValues(item.PrimaryKey))
          return i;
      }
      return -1;
    }

    public TDataBindingObject FindByPrimaryKey(IDictionary primaryKey) {
      return this.Find(item => item.IsPrimaryKeyInValues(primaryKey));
    }

    public TDataBindingObject FindByIndex(int index) {
      return (index < this.Count) ? this[index] : null;
    }

    /// <summary>
    /// Matched value sets are removed from the caller's valuesList, and each item takes at most one
    /// set. For example, 3 items and 4 sets with 2 matches gives 2 fills plus 2 new items, so it
    /// returns 4, or less if the factory returns null.
    /// </summary>
    public int UpdateItems(List<IDictionary> valuesList, int linkIndex) {
      int count = 0;
      int index = 0;
      foreach (TDataBindingObject item in this) {
        foreach (IDictionary values in valuesList) {
          if (item.IsPrimaryKeyInValues(values)) {
            item.FillBusinessObject(values);
            count++;
            valuesList.Remove(values);
            // Leaving the inner loop right after Remove keeps the changed list from being
            // enumerated again.
            break;
          }
        }
        index++;
      }

      // These should be new records
      foreach (IDictionary values in valuesList) {
        TDataBindingObject item = this.AddNewItem();
        if (item != null) {
          item.FillBusinessObject(values);
          count++;
        }
      }
      return count;
    }

    public UbiDataBindingLinkProperty() : base() {


    }

    public UbiDataBindingLinkProperty(NewDataBindingObject newMethod) : this() {
      this._newDataBindingObject = newMethod;
    }

    public UbiDataBindingLinkProperty<TDataBindingObject> SuchThat(IDictionary values, string sortExpression, string distinctOn) {
      return this.SuchThat(UbiDataBindingManagerHelper.BuildSuchThatString(values), sortExpression, distinctOn);
    }

    public UbiDataBindingLinkProperty<TDataBindingObject> SuchThat(string suchThatExpression, string sortExpression, string distinctOn) {
      // Returns this same instance, not a copy, when the list is empty or no expression is given.
      if (this.Count <= 0) return this;
      if (string.IsNullOrEmpty(suchThatExpression) && string.IsNullOrEmpty(sortExpression) && string.IsNullOrEmpty(distinctOn)) return this;

      // CREATE OUR NEW COLLECTION
      var linkProperty = new UbiDataBindingLinkProperty<TDataBindingObject>();
      // CREATE OUR LIST THAT IMPLEMENTS COLLECTION
      UbiCollection transactableList = UbiDataBindingManagerHelper.ConvertToUbiCollection<TDataBindingObject>(this);

      // Get the parameterless constructor
      ConstructorInfo ci = this[0].GetType().GetConstructor(new Type[] { });
      // Every result is built through the first item's parameterless constructor, so all of them
      // get that item's runtime type.
      if (ci == null) throw new UbiException("Empty concrete constructor not found for UbiDataBindingLinkProperty filtering.");
      object[] parameters = new Object[] { };

      if (!string.IsNullOrEmpty(suchThatExpression))
        transactableList = transactableList.SuchThat(suchThatExpression);

      // SORT THE COLLECTION BASED ON A SORT EXPRESSION
      if (!string.IsNullOrEmpty(sortExpression))
        transactableList = (UbiCollection)transactableList.SortedBy(sortExpression);

      // FILTER BASED ON DISTINCT
      if (!string.IsNullOrEmpty(distinctOn))
        transactableList = transactableList.DistinctOn(distinctOn);

      // ADD THE TRANSACTABLE LIST (AFTER FILTERING) TO OUR DATA BINDING COLLECTION
      foreach (UbiTransactable transactable in transactableList) {
        TDataBindingObject dataBindingObject = (TDataBindingObject)ci.Invoke(parameters);
        dataBindingObject.SetBusinessObject(transactable);
        linkProperty.Add(dataBindingObject);
      }
      // return our links in the new collection that will replace the link of the existing one.
      return linkProperty;
    }

    public delegate TDataBindingObject NewDataBindingObject();
  }
}
