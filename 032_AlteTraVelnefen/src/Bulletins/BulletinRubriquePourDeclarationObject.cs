/*
 * Holds one payroll record's rubric code, a start and end attachment date and a bulletin Guid,
 * stored in the PaieObject base's property store rather than in fields of its own. The constructor
 * is private, so instances come only from the nested Factory's NewInstance, and that Factory is
 * itself the model. Each accessor fetches its property descriptor from the factory returned by
 * GetFactory and reads or writes the value through the base class's typed getter and setter for
 * strings, dates or Guids.
 */
using System;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Bulletins
{
	[Serializable]
	public sealed class BulletinRubriquePourDeclarationObject : PaieObject, IBulletinRubriquePourDeclaration
	{
		private void  ConstructorUserCode () {}
		private BulletinRubriquePourDeclarationObject (BulletinRubriquePourDeclarationModel model, UbiMainManager mainManager) : base (model, mainManager)
		{
			ConstructorUserCode ();
		}
		
		#region Class Factory

		[Serializable]
		public sealed class Factory : BulletinRubriquePourDeclarationModel
		{
			/// <summary>
			/// Passes this class's type and interface name to the model base, then attaches a
			/// FactoryContext over itself; the private FactoryContext accessor below casts
			/// GetFactory().Context to this nested type, so the assignment has to happen here.
			/// </summary>
			internal Factory (PaieModel model) : base (model, typeof (BulletinRubriquePourDeclarationObject), "IBulletinRubriquePourDeclaration")
			{
				Context = new FactoryContext (this);
			}

			public override UbiBaseObject NewInstance (UbiMainManager mainManager)
			{
				return new BulletinRubriquePourDeclarationObject (this, mainManager);
			}

			public new sealed class FactoryContext : PaieObject.Factory.FactoryContext
			{
				private void FactoryContextConstructorUserCode () {}
				internal FactoryContext (BulletinRubriquePourDeclarationModel model) : base (model)
				{
					FactoryContextConstructorUserCode ();
				}
				
				public new BulletinRubriquePourDeclarationModel Model
				{
					get
					{
						return (BulletinRubriquePourDeclarationModel)base.Model;
					}
				}
			}
		}
		
		#endregion
		
		#region Property Accessors

		/// <summary>Gets or sets the value of the 'CodeRubrique' property.</summary>
		public string CodeRubrique
		{
			get { return StringPropertyValue (Model.CodeRubriqueProperty); }
			set { SetStringPropertyValue (Model.CodeRubriqueProperty, value); }
		}

		/// <summary>Gets or sets the value of the 'DateDebutRattachement' property.</summary>
		public UbiDate DateDebutRattachement
		{
			get { return DatePropertyValue (Model.DateDebutRattachementProperty); }
			set { SetDatePropertyValue (Model.DateDebutRattachementProperty, value); }
		}

		/// <summary>Gets or sets the value of the 'DateFinRattachement' property.</summary>
		public UbiDate DateFinRattachement
		{
			get { return DatePropertyValue (Model.DateFinRattachementProperty); }
			set { SetDatePropertyValue (Model.DateFinRattachementProperty, value); }
		}

		/// <summary>Gets or sets the value of the 'IdBulletin' property.</summary>
		public new Guid IdBulletin
		{
			// Declared with new, so it hides an IdBulletin member inherited from PaieObject; code
			// that holds a base reference reaches the base member, not this one.
			get { return GuidPropertyValue (Model.IdBulletinProperty); }
			set { SetGuidPropertyValue (Model.IdBulletinProperty, value); }
		}

		#endregion

		#region MetaModel & Context

		private new BulletinRubriquePourDeclarationModel Model
		{
			// The cast succeeds only if the factory that built this object is this class's
			// Factory; any other model type throws InvalidCastException on the first property
			// access.
			get {return (BulletinRubriquePourDeclarationModel)GetFactory ();}
		}

		private new BulletinRubriquePourDeclarationObject.Factory.FactoryContext FactoryContext
		{
			get {return (BulletinRubriquePourDeclarationObject.Factory.FactoryContext)GetFactory ().Context;}
		}
		#endregion
	}
}
