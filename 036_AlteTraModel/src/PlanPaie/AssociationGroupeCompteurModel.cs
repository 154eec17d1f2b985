/*
 * Describes the AssociationGroupeCompteur table, each row linking an IGroupeVariable to an
 * ICompteur, with IdGroupeVariable, IdCompteur and Ordre all flagged as primary key. The
 * constructor declares the ids, then the references that resolve them, then the ByCompteur index
 * and a secondary key, and only then sets the table name and runs the user hook. The two
 * indirection methods let callers walk the link from either side, and NewCollection hands out
 * lists typed as IAssociationGroupeCompteur.
 */
using System;
using System.Resources;
using Valdera.Kernel;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Reflection;
using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
	[Serializable]
	public abstract class AssociationGroupeCompteurModel : PaieTransactableModel, IUbiExtendedIndirectionFactory
	{
		#region Properties, Methods and Initialization
		public readonly UbiProperty IdGroupeVariableProperty;
		public readonly UbiProperty IdCompteurProperty;
		public readonly UbiProperty OrdreProperty;
		public readonly UbiProperty CompteurProperty;
		public readonly UbiProperty GroupeProperty;
		public readonly UbiIndex ByCompteurIndex;

		protected AssociationGroupeCompteurModel(UbiBaseWorld world, Type type, string name) : 
			base(world, type, name, "AssociationGroupeCompteur")
		{
			IdGroupeVariableProperty = new UbiProperty(this, "IdGroupeVariable", UbiGuid.DefaultDomain, UbiProperty.Flags.IsPrimaryKey);
			IdCompteurProperty = new UbiProperty(this, "IdCompteur", UbiGuid.DefaultDomain, UbiProperty.Flags.IsPrimaryKey);
			// Ordre carries IsPrimaryKey like the two ids, so it belongs to the key alongside
			// them.
			OrdreProperty = new UbiProperty(this, "Ordre", UbiInteger.Int32Domain, UbiProperty.Flags.IsPrimaryKey);
			// Resolved by evaluating ICompteur.IdxPrimaryKey on the IdCompteur value, with the
			// target type named by string through a UbiDomainThunk.
			CompteurProperty = new UbiProperty(this, "Compteur", new UbiDomainThunk("AlteTra.Model.PlanPaie.ICompteur"), "ICompteur.IdxPrimaryKey(IdCompteur)", UbiProperty.Flags.IsPrimaryKey | UbiProperty.Flags.IsReference);
			GroupeProperty = new UbiProperty(this, "Groupe", new UbiDomainThunk("AlteTra.Model.PlanPaie.IGroupeVariable"), "IGroupeVariable.IdxPrimaryKey(IdGroupeVariable)", UbiProperty.Flags.IsPrimaryKey | UbiProperty.Flags.IsReference);
			// ByCompteur puts IdCompteur before IdGroupeVariable, the opposite column order to the
			// secondary key declared next.
			ByCompteurIndex = new UbiIndex(this, "ByCompteur", new[]{IdCompteurProperty, IdGroupeVariableProperty}, true, true, "", true);

			MakeSecondaryKey(new[]{IdGroupeVariableProperty, IdCompteurProperty}, true);


			TableName = "AssociationGroupeCompteur";
			CanHaveFactoryPatcher = true;
			ConstructorUserCode();
		}

		/// <summary>
		/// Forward (reverse false) yields the Compteur side and reverse the Groupe side;
		/// GetIndirectionPKProperties must keep the same pairing.
		/// </summary>
		public UbiProperty GetIndirectionProperty(bool reverse)
		{
			if(!reverse)
			return CompteurProperty;
			return GroupeProperty;
		}

		/// <summary>
		/// Returns the id behind the property GetIndirectionProperty picks for the same flag, as a
		/// one-element array.
		/// </summary>
		public UbiProperty[] GetIndirectionPKProperties(bool reverse)
		{
			if(reverse)
			return new UbiProperty[]{IdGroupeVariableProperty};
			return new UbiProperty[]{IdCompteurProperty};
		}

		/// <summary>
		/// Casts the base result to the typed list; the override below is where this model builds
		/// UbiList&lt;IAssociationGroupeCompteur&gt; instances.
		/// </summary>
		public UbiList<IAssociationGroupeCompteur> NewCollection()
		{
			return (UbiList<IAssociationGroupeCompteur>) base.NewCollection();
		}

		public override UbiCollection NewCollection(Object[] contents, UbiExpression[] sortExpressions, int sortBits, Object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IAssociationGroupeCompteur>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.PlanPaie.IAssociationGroupeCompteur";
		}

		public override ResourceManager GetResourceManager()
		{
			return PlanPaieBaseStrings.ResourceManager;
		}
		#endregion

		#region Interface Implementations

		#endregion
		#region Custom Methods
		#endregion

		#region User Code Start (DO NOT DELETE)
		
		private void ConstructorUserCode()
		{

		}

		#endregion User Code End
	}
}
