/*
 * Describes the stored table that links a statut conventionnel to a rubrique, one row per pair of
 * Guid ids. The constructor declares the two id columns and two navigation properties that resolve
 * each id through the target type's primary-key index. It then sets an index and a secondary key
 * over the pair. The two indirection methods let callers cross the link in either direction, and
 * the collection methods return typed lists of these links.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Script;
using AlteTra.Model.PlanPaie;
using Sage.Shared.Core;
using AlteTra.Model.Main;
using AlteTra.Model.InfosGlobales;

namespace AlteTra.Model.InfosGlobales
{
	[Serializable]
	public abstract class AssociationStatutRubriqueModel : PaieTransactableModel, IUbiExtendedIndirectionFactory, IUbiIndirectionFactory
	{
		public readonly UbiProperty IdStatutConventionnelProperty;

		public readonly UbiProperty IdRubriqueProperty;

		public readonly UbiProperty RubriqueProperty;

		public readonly UbiProperty StatutConventionnelProperty;

		public readonly UbiIndex ByRubriqueIndex;

		protected AssociationStatutRubriqueModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "AssociationStatutRubrique")
		{
			IdStatutConventionnelProperty = new UbiProperty(this, "IdStatutConventionnel", UbiGuid.DefaultDomain, UbiProperty.Flags.NoFactory);
			IdRubriqueProperty = new UbiProperty(this, "IdRubrique", UbiGuid.DefaultDomain, UbiProperty.Flags.NoFactory);
			// The lookup is a string expression naming IdRubrique, so renaming that property also
			// means editing this text; the same holds for the statut lookup below.
			RubriqueProperty = new UbiProperty(this, "Rubrique", new UbiDomainThunk("AlteTra.Model.PlanPaie.IRubrique"), "IRubrique.IdxPrimaryKey(IdRubrique)", UbiProperty.Flags.NoFactory | UbiProperty.Flags.ParentChild);
			StatutConventionnelProperty = new UbiProperty(this, "StatutConventionnel", new UbiDomainThunk("AlteTra.Model.InfosGlobales.IStatutConventionnel"), "IStatutConventionnel.IdxPrimaryKey(IdStatutConventionnel)", UbiProperty.Flags.NoFactory | UbiProperty.Flags.ParentChild);
			// Orders the pair with the rubrique first, while the secondary key below orders the
			// same two columns with the statut first.
			ByRubriqueIndex = new UbiIndex(this, "ByRubrique", new UbiProperty[]
			{
				IdRubriqueProperty,
				IdStatutConventionnelProperty
			}, true, true, "", true);
			base.MakeSecondaryKey(new UbiProperty[]
			{
				IdStatutConventionnelProperty,
				IdRubriqueProperty
			}, true);
			base.TableName = "AssociationStatutRubrique";
			base.CanHaveFactoryPatcher = true;
			// Runs after every property, key and the table name are set, so user code sees a
			// complete model.
			ConstructorUserCode();
		}

		/// <summary>
		/// A false flag leads to the rubrique and a true flag to the statut.
		/// GetIndirectionPKProperties must answer each flag with the matching id column.
		/// </summary>
		public UbiProperty GetIndirectionProperty(bool reverse)
		{
			if (!reverse)
			{
				return RubriqueProperty;
			}
			return StatutConventionnelProperty;
		}

		public UbiProperty[] GetIndirectionPKProperties(bool reverse)
		{
			if (reverse)
			{
				return new UbiProperty[]
				{
					IdStatutConventionnelProperty
				};
			}
			return new UbiProperty[]
			{
				IdRubriqueProperty
			};
		}

		public UbiList<IAssociationStatutRubrique> NewCollection()
		{
			// The as cast yields null if the base builds a collection of another type.
			return base.NewCollection() as UbiList<IAssociationStatutRubrique>;
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IAssociationStatutRubrique>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.InfosGlobales.IAssociationStatutRubrique";
		}

		public override System.Resources.ResourceManager GetResourceManager()
		{
			return InfosGlobalesBaseStrings.ResourceManager;
		}

		private void ConstructorUserCode()
		{
		}
	}
}
