/*
 * Collection editor for UbiCollection properties that opens a modal form and creates new items
 * through the collection's element domain. EditValue must run first. It captures the collection,
 * the edited owner instance and the single item type, and CreateInstance, CreateNewItemTypes and
 * CreateCollectionItemType all rely on these. New items are built by the domain's factory, with
 * the owner passed as parent.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.ComponentModel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Reflection;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;

namespace Valdera.Desktop.Design
{
	public class UbiCollectionBuilderEditor : CollectionEditor
	{
		private Type[] _types;
		protected object _parent;

		public UbiCollectionBuilderEditor(Type type) : base(type)
		{
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			// For a value that is not a UbiCollection, the fields keep whatever an earlier call
			// stored.
			if (value is UbiCollection)
			{
                Collection = (UbiCollection)value;
                _parent = context.Instance;
				_types = new Type[] { Collection.ElementDomain.Type };
			}
            return base.EditValue(context, provider, value);
        }

		protected UbiCollection Collection { get; private set; }
		
        /// <summary>
        /// An item is created only when the element domain is a UbiSerializableObject.Factory;
        /// otherwise the result of UbiCore.InternalError is returned in place of an item.
        /// </summary>
        protected override object CreateInstance(Type itemType)
        {
            //On créé un nouveau objet dans la collection
            UbiSerializableObject.Factory f = Collection.ElementDomain as UbiSerializableObject.Factory;
            if (f != null)
            {
                return f.CreateObject(_parent);
            }
            else
            {
                return UbiCore.InternalError("Imposssible to create new object for this Collection builder");
            }
		}

		/// <summary>
		/// The array is the one captured in EditValue, so it is null until EditValue has seen a
		/// UbiCollection.
		/// </summary>
		protected override Type[] CreateNewItemTypes()
		{
			//On retourn le type prédéfini par le builder de collection. Un seul objet c'est possible actuellement
			return _types;
		}

        protected override Type CreateCollectionItemType()
        {
            return Collection.ElementDomain.Type;
        }

        /// <summary>
        /// Without an instance to edit, the base editor's style is used instead of the modal form.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            if (context != null && context.Instance != null)
            {
                return UITypeEditorEditStyle.Modal; //Ouvre une fenêtre d'édition
            }
            else
            {
                return base.GetEditStyle(context);
            }
		}

        protected CollectionForm Form { get; set; }
        /// <summary>
        /// Keeps the created form in Form so subclasses can reach it after creation.
        /// </summary>
        protected override CollectionForm CreateCollectionForm()
        {
            Form = base.CreateCollectionForm();

            //Rename le titre
            Form.Text = UbiDesignStringsBase.EditorTitle;
            return Form;
        }

	}
}
