/*
 * Import record for a rubric tied to a calculation setting, carrying the setting and rubric codes,
 * a direction, an element kind and a nature. It maps onto an association between a calculation
 * data object and a rubric. In the key check, lookup and creation, the rubric code is resolved to
 * a Guid with ImportHelper.GetPKRubrique. TrouvePaieObject finds an existing association under the
 * parent calculation, and CreatePaieObject builds a new one from the parent and rubric ids.
 * RemplitPaieObject then copies the imported values onto whichever association Transactable holds.
 * Instances are built through the nested Factory.
 */
using System;

using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

using AlteTra.Model.ImportPaie;
using AlteTra.Velnefen.ImportPaie.ImportHelpers;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Velnefen.ImportPaie
{
	[Serializable()]
	public sealed class ParametrageCalculRubriqueImportObject: DonneeImportObject, IParametrageCalculRubriqueImport
	{
		#region Constructeur

		private ParametrageCalculRubriqueImportObject(ParametrageCalculRubriqueImportModel model, UbiMainManager mainMng) : base(model,mainMng)
		{
			_constructorUserCode();
		}

		#endregion //Constructeur

		#region Proprietes persistantes

		public string CodeParametrage
		{
			get { return StringPropertyValue(_getModel().CodeParametrageProperty); }
			set { SetStringPropertyValue(_getModel().CodeParametrageProperty, value); }
		}

		public string CodeRubrique
		{
			get { return StringPropertyValue(_getModel().CodeRubriqueProperty); }
			set { SetStringPropertyValue(_getModel().CodeRubriqueProperty, value); }
		}

		public AjoutEnum Sens
		{
			get { return (AjoutEnum) EnumPropertyValue(_getModel().SensProperty); }
			set { SetEnumPropertyValue(_getModel().SensProperty, value); }
		}

		public ElementEnum Element
		{
			get { return (ElementEnum) EnumPropertyValue(_getModel().ElementProperty); }
			set { SetEnumPropertyValue(_getModel().ElementProperty, value); }
		}

		public string Nature
		{
			get { return StringPropertyValue(_getModel().NatureProperty); }
			set { SetStringPropertyValue(_getModel().NatureProperty, value); }
		}


		#endregion //Proprietes persistantes

		#region Methodes et proprietes privees

		private ParametrageCalculRubriqueImportModel _getModel()
		{
			return (ParametrageCalculRubriqueImportModel) GetFactory();
		}

		private Factory.FactoryContext _getFactoryContext()
		{
			return (Factory.FactoryContext) GetFactory().Context;
		}

		private void _constructorUserCode()
		{
		}

		#endregion //Methodes et proprietes privees

        #region IDonneeImport Members

        protected override bool VerifiePrimaryKey()
        {
            // The key is valid when the rubric code resolves to an id; a code with no matching
            // rubric fails the check.
            return ImportHelper.GetPKRubrique(CodeRubrique, MainManager) != null;
        }

        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            // The cast below throws InvalidOperationException if the code does not resolve, so the
            // code must name an existing rubric here, which is what VerifiePrimaryKey checks.
            Guid? rubriqueId = ImportHelper.GetPKRubrique(CodeRubrique, MainManager);
            
            IAssociationCalculDonneeRubrique retour = MainManager.DeclarationsManager.CreateAssociationCalculDonneeRubrique();
            // The parent's InstanceId becomes the calculation id; unlike TrouvePaieObject, the
            // parent's type is not checked here.
            retour.IdCalculDonnee = parent.InstanceId;
            retour.IdRubrique = (Guid)rubriqueId;
            
            return retour;            
        }

        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            ICalculDonnee cal = parent as ICalculDonnee;
            Guid? rubriqueId = ImportHelper.GetPKRubrique(CodeRubrique, MainManager);
            // A parent that is not an ICalculDonnee, or a code that does not resolve, gives null.
            if (cal != null && rubriqueId != null)
            {
                // The association is looked up by rubric id and Nature together, with null as the
                // third argument.
                return cal.GetFromAssociationsCalculDonneeRubrique((Guid)rubriqueId, Nature, null);
            }
            return null;
        }

        protected override void RemplitPaieObject()
        {
            IAssociationCalculDonneeRubrique associationCalculDonneeRubrique = (IAssociationCalculDonneeRubrique)Transactable;
            // SetEnum receives the imported and current values as shorts, and its result is cast
            // back to the target enum.
            associationCalculDonneeRubrique.Sens = (AjoutEnum)((int)SetEnum((short)Sens, (short)associationCalculDonneeRubrique.Sens));
            // ElementEnum is converted to TypeElementCalculDonneeEnum by numeric value, so the two
            // enums must share numbers; an Element of 2 gives the association the member whose
            // value is 2.
            associationCalculDonneeRubrique.Element = (TypeElementCalculDonneeEnum)((int)SetEnum((short)Element, (short)associationCalculDonneeRubrique.Element));
            // Nature does not go through SetEnum: the imported value, null included, replaces the
            // current one directly.
            associationCalculDonneeRubrique.Nature = Nature;         
        }
        #endregion

		#region Classe factory

		[Serializable()]
		public sealed class Factory: ParametrageCalculRubriqueImportModel
		{

			/// <summary>
			/// Registers the object type and the "IParametrageCalculRubriqueImport" name with the
			/// base, then creates the context from the finished model.
			/// </summary>
			internal Factory(PaieModel model): base(model,typeof (ParametrageCalculRubriqueImportObject),"IParametrageCalculRubriqueImport")
			{
				Context = new FactoryContext(this);
			}

			/// <summary>
			/// Sealed, so no further subclass can change which object type this factory builds.
			/// </summary>
			public sealed override UbiBaseObject NewInstance(UbiMainManager mainMng)
			{
				return new ParametrageCalculRubriqueImportObject(this,mainMng);
			}

			public sealed class FactoryContext: DonneeImportObject.Factory.FactoryContext
			{
				internal FactoryContext(ParametrageCalculRubriqueImportModel model): base(model)
				{
					_factoryContextConstructorUserCode();
				} 
                         
				public ParametrageCalculRubriqueImportModel Model
				{
					get { return (ParametrageCalculRubriqueImportModel)base.Model; }
				}

				private void _factoryContextConstructorUserCode()
				{
				}
			}
		} // Classe factory

		#endregion // Classe factory
	} // Objet metier
} // Namespace
