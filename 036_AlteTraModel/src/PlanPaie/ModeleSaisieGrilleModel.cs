/*
 * Describes the ModeleSaisieGrille table model. The constructor declares scalar columns, two
 * composed child collections and a secondary key on Code, then sets the table name and allows a
 * factory patcher. Lignes and Selections are found through secondary-key index expressions on the
 * child interfaces, with this object's InstanceId as the first key value. Once every descriptor
 * exists, ConstructorUserCode registers three boolean properties as preferences, so it has to stay
 * the final constructor step. Collections and registration are typed as IModeleSaisieGrille.
 */
using System;
using System.Resources;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Security;
using AlteTra.Model.Main;
namespace AlteTra.Model.PlanPaie
{
	#region ModeleSaisieGrilleModel
	/// <summary>
	/// Abstract, so a concrete subclass supplies the world, type and name; the base also receives
	/// the fixed string ModeleSaisieGrille.
	/// </summary>
	[Serializable]
	public abstract class ModeleSaisieGrilleModel : PaieTransactableModel
	{
		#region Declaring Properties
		/// <summary>
		/// Readonly descriptors, each assigned once in the constructor before the user zone reads
		/// any of them.
		/// </summary>
		public readonly UbiProperty CodeProperty;

		public readonly UbiProperty LibelleProperty;

		public readonly UbiProperty EtablissementDebutProperty;

		public readonly UbiProperty EtablissementFinProperty;

		public readonly UbiProperty StatutConventionnelDebutProperty;

		public readonly UbiProperty StatutConventionnelFinProperty;

		public readonly UbiProperty TousEtablissementsProperty;

		public readonly UbiProperty TousStatutsProperty;

		public readonly UbiProperty TousSalariesProperty;

		public readonly UbiProperty FavoriProperty;

		public readonly UbiProperty ModifieUtilisateurProperty;

		public readonly UbiProperty UtiliseProperty;

		public readonly UbiProperty LignesProperty;

		public readonly UbiProperty SelectionsProperty;

		#endregion
		#region Constructor
		protected ModeleSaisieGrilleModel(UbiBaseWorld world, Type type, string name)
			: base(world, type, name, "ModeleSaisieGrille")
		{
			#region mapping creation
			// Code uses the three-argument string domain form, unlike the other strings here, and
			// it is the only column in the secondary key declared below.
			CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.uCI, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Reference);
			LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.uCI, UbiString.Domain.CharConstraintEnum.None, false, true));
			// The start and end bounds for establishment and conventional status use identical
			// 40-argument string domains. The Tous* booleans that follow are separate Reference
			// properties.
			EtablissementDebutProperty = new UbiProperty(this, "EtablissementDebut", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.uCI, UbiString.Domain.CharConstraintEnum.None, false, true));
			EtablissementFinProperty = new UbiProperty(this, "EtablissementFin", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.uCI, UbiString.Domain.CharConstraintEnum.None, false, true));
			StatutConventionnelDebutProperty = new UbiProperty(this, "StatutConventionnelDebut", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.uCI, UbiString.Domain.CharConstraintEnum.None, false, true));
			StatutConventionnelFinProperty = new UbiProperty(this, "StatutConventionnelFin", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.uCI, UbiString.Domain.CharConstraintEnum.None, false, true));
			TousEtablissementsProperty = new UbiProperty(this, "TousEtablissements", UbiBoolean.DefaultDomain, UbiProperty.Flags.Reference);
			TousStatutsProperty = new UbiProperty(this, "TousStatuts", UbiBoolean.DefaultDomain, UbiProperty.Flags.Reference);
			TousSalariesProperty = new UbiProperty(this, "TousSalaries", UbiBoolean.DefaultDomain, UbiProperty.Flags.Reference);
			FavoriProperty = new UbiProperty(this, "Favori", UbiBoolean.DefaultDomain, UbiProperty.Flags.Reference);
			// Favori, ModifieUtilisateur and Utilise are the only properties here marked with
			// SetIsResult. They are also the three passed to AddPreferences in
			// ConstructorUserCode.
			FavoriProperty.SetIsResult();
			ModifieUtilisateurProperty = new UbiProperty(this, "ModifieUtilisateur", UbiBoolean.DefaultDomain, UbiProperty.Flags.Reference);
			ModifieUtilisateurProperty.SetIsResult();
			UtiliseProperty = new UbiProperty(this, "Utilise", UbiBoolean.DefaultDomain, UbiProperty.Flags.Reference);
			UtiliseProperty.SetIsResult();
			// The expression puts this object's InstanceId in the first position of
			// IModeleSaisieGrilleLigne's secondary key and leaves the other two as wildcards.
			// Selections below follows the same pattern with IModeleSaisieGrilleSelection.
			LignesProperty = new UbiProperty(this, "Lignes", UbiCollection.DefaultDomain, "IModeleSaisieGrilleLigne.IdxSecondaryKey(InstanceId,*,*)", UbiProperty.Flags.Composition);
			SelectionsProperty = new UbiProperty(this, "Selections", UbiCollection.DefaultDomain, "IModeleSaisieGrilleSelection.IdxSecondaryKey(InstanceId,*,*)", UbiProperty.Flags.Composition);
			#endregion
			#region Factory Patcher creation
			#endregion
			#region PropertyChangedEvent forwarding
			#endregion
			#region Pk and Index creation
			// The secondary key is built from Code alone.
			MakeSecondaryKey(new UbiProperty[] {CodeProperty}, true);
			#endregion
			#region Physical mapping
			#endregion
			#region Remote mapping
			#endregion
			#region Secondary mapping
			#endregion
			#region Components
			#endregion
			#region TypeCode mapping
			#endregion
			#region ClientSide caching
			#endregion
			#region cloning
			#endregion
			#region ElementQualifier
			#endregion
			#region Validation
			#endregion
			#region Trigger
			#endregion
			#region Ui Associations
			#endregion
			#region MemberOf right reverse
			#endregion
			#region UI Server queries definitions
			#endregion
			#region Server queries definitions
			#endregion
			#region Standard data
			#endregion
			TableName = "ModeleSaisieGrille";
			// Set to true here, whereas ElementProfilCompteurVersionModel sets it to false.
			CanHaveFactoryPatcher = true;

			ConstructorUserCode();
		}
		#endregion

		#region NewCollection methods Overrides

		/// <summary>
		/// Hides the base method to return a typed list. The cast relies on the override below
		/// producing UbiList&lt;IModeleSaisieGrille&gt;.
		/// </summary>
		public new UbiList<IModeleSaisieGrille> NewCollection() 
		{
			return (UbiList<IModeleSaisieGrille>)(base.NewCollection());
		}



		/// <summary>
		/// Builds the typed list with this model as its first argument and forwards the remaining
		/// arguments unchanged.
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IModeleSaisieGrille>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		#endregion
		#region GetDefaultRegistrationKey Overrides
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.PlanPaie.IModeleSaisieGrille";
		}
		#endregion
		#region GetResourceManager Overrides

		/// <summary>
		/// Shares PlanPaieBaseStrings with ElementProfilCompteurVersionModel.
		/// </summary>
		public override ResourceManager GetResourceManager()
		{
			return PlanPaieBaseStrings.ResourceManager;
		}

		#endregion
		#region default values and global default values


		#endregion
		#region integrity sets and cascade mapping


		#endregion
		#region order and where semantic


		#endregion
		#region user code constructor
		private void ConstructorUserCode()
		{
			#region User Zone 1

			// AddPreferences receives the three fields assigned in the constructor. Calling it
			// before they were set would put nulls in the array, which is why this method runs
			// last.
			AddPreferences(new[] { ModifieUtilisateurProperty, UtiliseProperty, FavoriProperty });

			#endregion
		}
		#endregion
 
	}
	#endregion
}
