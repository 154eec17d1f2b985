/*
 * Connects the fields view to its model and carries out every edit to the property tree. Loading
 * the view fills the title and list, closing saves unless the close was cancelled, and a selection
 * change sets model.CurrentProperty and refreshes the sub-view. Create, duplicate and paste all
 * pass through AddPropertyCore, which checks the new name against the whole model and may turn a
 * clash into a RedefinedProperty. Changing a property's type or group kind replaces the object at
 * the same index in its host and then reselects it. The "Change…" and column methods act on
 * model.CurrentProperty, so a property must be selected first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalneLia.CoalaScript;

namespace CalneLia.Kernel.Gui.Forms
{
    public class FieldsPresenter
    {
        private readonly IFieldsView view;
        private readonly IFieldsModel model;

        public FieldsPresenter(IFieldsView view, IFieldsModel model)
        {
            this.view = view;
            this.model = model;

            this.view.Load += (s, e) => LoadData();
            // If another handler cancels the close before this one runs, nothing is written.
            this.view.FormClosing += (s, e) => { if (!e.Cancel) model.Save(); };
            this.view.SelectionChanged += (s, e) => ChangeSelection();
        }

        private void LoadData()
        {
            view.SetMainTitle(model.GetName());
            view.SetList(model.GetList());
        }

        public Property CreatePropertyFrom(Property p, bool groupCreation)
        {
            // Picks the host: with no property, the root "_own_" group; with a real group
            // (IsGroup), the group itself; otherwise the property's own host, so the new one
            // becomes a sibling.
            var host = p != null ? (p is IGroupProperty && ((IGroupProperty)p).IsGroup) ? p as IPropertiesHost : p.Host : model.FindProperty("_own_") as IPropertiesHost;
            // For a sibling the insert position is just after p. Inside a group it is null, which
            // means append. When p is null, IndexOf gives -1, so the new property goes in at
            // position 0 of "_own_".
            int? index = !(p is IGroupProperty && ((IGroupProperty)p).IsGroup) ? host.Properties.IndexOf(p) + 1 : (int?)null;
            var name = view.AskUserForNewPropertyName();
            // A plain creation always makes a MoneyProperty; its type can be changed afterwards
            // with ChangeCurrentPropertyType.
            var newProperty = !groupCreation ? (Property)new MoneyProperty() { Name = name } : new GroupProperty() { Name = name };
            // Returns null when the name clashes and no redefinition is made.
            return AddPropertyCore(newProperty, host, index);
        }

        private bool AddProperty(Property p, IPropertiesHost host, int? index = null)
        {
            if (!index.HasValue)
                host.AddProperty(p);
            else
                host.InsertProperty(p, index.Value);
            // The back-reference is set only after the property is in the host's list. Removal and
            // type changes read it later to find the host.
            p.Host = host;
            return true;
        }

        public bool RemoveProperty(Property p)
        {
            if (view.AskUserToConfirmRemoval())
            {
                p.Host.RemoveProperty(p);
                // Clears the back-reference so the detached property no longer points at its
                // former host.
                p.Host = null;
                return true;
            }
            return false;
        }

        private Property AddPropertyCore(Property p, IPropertiesHost host, int? index = null)
        {
            // The clash check covers the entity and its class, not only the target host, so a name
            // already used anywhere is refused or redefined.
            var sameNameProperty = model.FindProperty(p.Name);
            if (sameNameProperty != null)
            {
                // The user is asked even when the clashing property is a real group, but a group
                // is never redefined, so that case returns null.
                if (view.AskUserToCreateRedefinedProperty() && !(sameNameProperty is IGroupProperty && ((IGroupProperty)sameNameProperty).IsGroup))
                {
                    // The redefinition takes the existing property's name and points at it; the
                    // incoming property p is discarded.
                    var redef = new RedefinedProperty() { Name = sameNameProperty.Name, RefProperty = sameNameProperty as BaseProperty };
                    AddProperty(redef, host, index);
                    return redef;
                }
                return null;
            }

            AddProperty(p, host, index);
            if (p is IGroupProperty && ((IGroupProperty)p).IsGroup)
            {
                var groupProperty = (IGroupProperty)p;
                if (groupProperty.Properties != null)
                {
                    var groupPropertyHost = p as IPropertiesHost;
                    // The children are copied first because the group's own list is cleared and
                    // then refilled through AddPropertyCore. Each child is therefore name-checked
                    // and appended, and a clashing child becomes a redefinition or is dropped.
                    var children = new List<Property>(groupProperty.Properties);
                    groupProperty.Properties.Clear();
                    foreach (var child in children)
                        AddPropertyCore(child, groupPropertyHost);
                }
            }
            return p;
        }

        public List<Property> DuplicateProperty(Property p, IPropertiesHost host, int? index = null)
        {
            var count = view.AskUserForNewPropertiesCount();
            // Only the last character is taken as the number. "Prime3" with count 2 gives "Prime4"
            // and "Prime5", while "Prime12" splits into "Prime1" and 2 and yields "Prime13". A
            // name not ending in a digit makes int.Parse throw FormatException.
            var pName = p.Name.Substring(0, p.Name.Length - 1);
            var number = int.Parse(p.Name.Substring(p.Name.Length - 1));
            var list = new List<Property>();
            // A count of 0 or less makes no clones and returns an empty list.
            for (int i = number + 1; i <= number + count; i++)
            {
                var pClone = p.Clone();
                pClone.Name = string.Format("{0}{1}", pName, i);
                var addedProperty = AddPropertyCore(pClone, host, index);
                if (addedProperty != null)
                {
                    list.Add(addedProperty);
                    // The index moves forward only when a clone was actually inserted, so accepted
                    // clones stay consecutive and in order. A null index means every clone is
                    // appended.
                    if (index != null)
                        index++;
                }
            }
            return list;
        }

        public void CopyProperty(Property p)
        {
            CopyProperties(new List<Property> { p });
        }

        public void CopyProperties(List<Property> properties)
        {
            // Stores the serialized text, which PasteProperties reads back with
            // DeserializePropertyList.
            Clipboard.SetDataObject(CoalaJsonPropertiesSerializer.SerializePropertyList(properties));
        }

        public List<Property> PastePropertiesFrom(Property p)
        {
            // Uses the same host and index choice as CreatePropertyFrom, so a paste lands where a
            // new property would.
            var host = p != null ? (p is IGroupProperty && ((IGroupProperty)p).IsGroup) ? p as IPropertiesHost : p.Host : model.FindProperty("_own_") as IPropertiesHost;
            var index = !(p is IGroupProperty && ((IGroupProperty)p).IsGroup) ? host.Properties.IndexOf(p) + 1 : (int?)null;
            return PasteProperties(host, index);
        }

        public List<Property> PasteProperties(IPropertiesHost host, int? index = null)
        {
            if (Clipboard.ContainsText())
            {
                List<Property> list = null;
                // Any text that does not deserialize is treated as nothing to paste, and the
                // method returns null.
                try { list = CoalaJsonPropertiesSerializer.DeserializePropertyList(Clipboard.GetText()); }
                catch { }

                if (list != null)
                {
                    var addedProperties = new List<Property>();

                    // Pasting exactly one property while Ctrl is held turns the paste into
                    // numbered duplication.
                    if (list.Count == 1 && view.CtrlDown())
                        addedProperties.AddRange(DuplicateProperty(list[0], host, index));
                    else
                        list.ForEach(p =>
                        {
                            var addedProperty = AddPropertyCore(p, host, index);
                            if (addedProperty != null)
                                addedProperties.Add(addedProperty);
                        });
                    // Properties rejected by AddPropertyCore are left out, so this list can be
                    // empty even though the clipboard held properties.
                    return addedProperties;
                }
            }
            return null;
        }

        public Property GetCurrentProperty()
        {
            return model.CurrentProperty;
        }

        private void ChangeSelection()
        {
            // Having no selected node, or a node whose Tag is not a Property, clears the
            // selection.
            var p = view.GetSelectedNode()?.Tag as Property;
            SetSelectedProperty(p);
        }

        /// <summary>
        /// Keeps model.CurrentProperty, the subtitle and the sub-view in step. A null property
        /// hides the sub-view.
        /// </summary>
        private void SetSelectedProperty(Property p)
        {
            if (p == null)
            {
                model.CurrentProperty = null;
                view.SetSubTitle(null);
                view.HideSubView();
            }
            else
            {
                model.CurrentProperty = p;
                view.SetSubTitle(p.Name);
                view.UpdateSubView();
            }
        }

        public List<Tuple<DataType, string>> GetDataTypes()
        {
            return model.GetDataTypes();
        }

        public List<Tuple<CurrencyType, string>> GetCurrencyTypes()
        {
            return model.GetCurrencyTypes();
        }

        public List<string> GetEnumItemTypes()
        {
            return model.GetEnumItemTypes();
        }

        public void ChangeCurrentPropertyType(DataType type)
        {
            var oldProperty = GetCurrentProperty();
            // Needs a current property. Choosing the type it already has changes nothing.
            if (oldProperty.Type == type)
                return;

            var host = oldProperty.Host;
            int index = host.Properties.IndexOf(oldProperty);

            var newProperty = PropertyFactory.CreateProperty(type);
            newProperty.Name = oldProperty.Name;
            newProperty.CopyCommonPropertiesFrom(oldProperty);
            newProperty.Host = host;

            // The replacement goes straight into the list at the old index, skipping
            // AddPropertyCore, because its name is meant to match the property it replaces. It is
            // inserted before the old one is removed, which keeps its position.
            host.Properties.Insert(index, newProperty);
            host.RemoveProperty(oldProperty);

            // Reselects so the model and sub-view point at the new object instead of the detached
            // old one.
            SetSelectedProperty(newProperty);
        }

        public bool ChangeCurrentPropertyName(string name)
        {
            var oldProperty = GetCurrentProperty();
            if (oldProperty.Name == name)
                return true;

            // Any property with that name, whether in the entity or its class, blocks the rename.
            // Returning false tells the caller the name was kept.
            if (model.FindProperty(name) != null)
            {
                view.NotifyUserPropertyAlreadyExists();
                return false;
            }

            oldProperty.Name = name;
            view.UpdateSelectedNode();
            return true;
        }

        public void ChangeCurrentPropertyGroupType(bool toCheck)
        {
            var oldProperty = GetCurrentProperty();
            var oldGroupProperty = oldProperty as IGroupProperty;

            // Does nothing for properties that cannot be groups, or when the requested check mode
            // is already set.
            if (oldGroupProperty == null || oldGroupProperty.Check == toCheck)
                return;

            var host = oldProperty.Host;
            int index = host.Properties.IndexOf(oldProperty);

            // A checked group is a BooleanProperty with IsGroup set; an unchecked one is a plain
            // GroupProperty.
            var newProperty = toCheck ? (Property)new BooleanProperty() { IsGroup = true } : (Property)new GroupProperty();
            newProperty.Name = oldProperty.Name;
            newProperty.Host = host;

            var newGroupProperty = (IGroupProperty)newProperty;

            host.Properties.Insert(index, newProperty);
            host.RemoveProperty(oldProperty);

            if (oldGroupProperty.Properties != null)
                oldGroupProperty.Properties.ForEach(child =>
                {
                    // Special children are not carried over to the new group; the others are moved
                    // in their original order.
                    if (!child.IsSpecial)
                        ((IPropertiesHost)newGroupProperty).AddProperty(child);
                });

            SetSelectedProperty(newProperty);
        }

        public List<string> GetClassPropertiesNames(string className)
        {
            return model.GetClassPropertiesNames(className);
        }

        public void CreateBlankColumnFoCurrentProperty()
        {
            var p = GetCurrentProperty();
            // Unlike the list and enum setters below, this has no null check, so a current
            // property must exist.
            if (p.Type != DataType.LIST)
                return;
            ((ListProperty)p).AddColumn();
        }

        public void RemoveColumnFoCurrentProperty(string columnKey)
        {
            var p = GetCurrentProperty();
            if (p.Type != DataType.LIST)
                return;
            ((ListProperty)p).RemoveColumn(columnKey);
        }

        public void ReorderColumnFoCurrentProperty(string columnKey, bool up = true)
        {
            var p = GetCurrentProperty();
            if (p.Type != DataType.LIST)
                return;
            ((ListProperty)p).ReorderColumn(columnKey, up);
        }

        public bool ChangeDataTypeForCurrentListProperty(string dataType)
        {
            var p = GetCurrentProperty();
            if (p == null || p.Type != DataType.LIST)
                return false;
            // The column data type of a list must be an existing class name.
            if (!model.IsValidClassName(dataType))
            {
                view.NotifyUserForInvalidClassName();
                return false;
            }
            ((ListProperty)p).SetDataType(dataType);
            return true;
        }

        public bool ChangeClassNameForCurrentObjectProperty(string className)
        {
            var p = GetCurrentProperty();
            if (p == null || p.Type != DataType.OBJECT)
                return false;
            if (!model.IsValidClassName(className))
            {
                view.NotifyUserForInvalidClassName();
                return false;
            }
            ((ObjectProperty)p).ClassName = className;
            return true;
        }

        public bool ChangeItemsCountForCurrentEnumProperty(string expertedCount)
        {
            var p = GetCurrentProperty();
            if (p == null || p.Type != DataType.ENUM)
                return false;

            int count;
            // Non-numeric text is rejected with no change.
            if (!int.TryParse(expertedCount, out count))
                return false;

            var enumProperty = (EnumProperty)p;
            if (enumProperty.ItemsCount != count)
            {
                enumProperty.SetItemsCount(count);
                view.UpdateSubView();
            }
            // Reports whether ItemsCount now equals the request, so false means SetItemsCount did
            // not apply it. The view is refreshed only when the count differed.
            return enumProperty.ItemsCount == count;
        }

        public void ChangeCurrentEnumPropertyMode(bool listMode)
        {
            var p = GetCurrentProperty();
            if (p == null || p.Type != DataType.ENUM)
                return;
            ((EnumProperty)p).SetMode(listMode ? EnumMode.LIST : EnumMode.STRING);
            view.UpdateSubView();
        }

        public List<Pair<string, string>> GetEnumItems(List<string> items)
        {
            var list = new List<Pair<string, string>>();
            if (items != null)
                for (int i = 0; i < items.Count; i++)
                    list.Add(new Pair<string, string>(String.Format("Champ {0}", i + 1), items[i]));
            return list;
        }
    }

    /// <summary>
    /// A two-value holder whose Item1 and Item2 can be set after construction, unlike Tuple.
    /// </summary>
    public class Pair<T1, T2>
    {
        public Pair(T1 first, T2 second)
        {
            Item1 = first;
            Item2 = second;
        }

        public T1 Item1 { get; set; }
        public T2 Item2 { get; set; }
    }
}
