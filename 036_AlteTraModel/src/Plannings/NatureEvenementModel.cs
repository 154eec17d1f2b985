/*
 * Describes the NatureEvenement record kind that EvenementModel reaches through IdNatureEvenement.
 * Its properties are Code, Libelle, Couleur, the ValoriseeHeure, ValoriseeJour and
 * ValoriseeMontant booleans, a TypeJourEnum value, the DecalageConges integer, and DADSU and DSN
 * absence codes. The constructor creates the properties and marks eight of them with SetIsResult.
 * It then builds a secondary key on Code and the key reference, and finally passes those same
 * eight properties to AddPreferences in ConstructorUserCode.
 */
using System;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Script;
using System.Resources;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Collections;
using AlteTra.Model.Main;
using Valdera.Kernel.Domains;

namespace AlteTra.Model.Plannings
{
	#region Classe NatureEvenementModel
	[Serializable]
	public abstract class NatureEvenementModel : PaieTransactableModel
	{
		#region Constructeur d'origine du MetaModel
		protected NatureEvenementModel(UbiBaseWorld world, Type type, string name)
			: base(world, type, name, "NatureEvenement")
		{
			// Code is Indexed and Nullable, and it is the only column of the secondary key built
			// below.
			CodeProperty = new UbiProperty(this, "Code",  UbiString.Domain.Make( 40,  UbiString.Domain.CmpEnum.Cmp,  UbiString.Domain.CharConstraintEnum.AnyChar), UbiProperty.Flags.Indexed | UbiProperty.Flags.Nullable);
			LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Cmp, UbiString.Domain.CharConstraintEnum.AnyChar, false, true));
			CouleurProperty = new UbiProperty(this, "Couleur",  UbiString.Domain.Make( 100,  UbiString.Domain.CmpEnum.Cmp,  UbiString.Domain.CharConstraintEnum.AnyChar, false, true));
			// The eight properties marked with SetIsResult in this constructor are exactly the
			// eight passed to AddPreferences in ConstructorUserCode.
			CouleurProperty.SetIsResult();
			ValoriseeHeureProperty = new UbiProperty(this, "ValoriseeHeure", UbiBoolean.DefaultDomain, UbiProperty.Flags.Nullable);
			ValoriseeHeureProperty.SetIsResult();
			ValoriseeJourProperty = new UbiProperty(this, "ValoriseeJour", UbiBoolean.DefaultDomain, UbiProperty.Flags.Nullable);
			ValoriseeJourProperty.SetIsResult();
			ValoriseeMontantProperty = new UbiProperty(this, "ValoriseeMontant", UbiBoolean.DefaultDomain, UbiProperty.Flags.Nullable);
			ValoriseeMontantProperty.SetIsResult();
			// TypeValorisationJours takes its allowed values from the TypeJourEnum C# enum.
			TypeValorisationJoursProperty = new UbiProperty(this, "TypeValorisationJours", UbiCSharpEnum.Domain.MakeDomain(typeof(TypeJourEnum), false),  UbiProperty.Flags.Nullable);
			TypeValorisationJoursProperty.SetIsResult();
			UtiliseeProperty = new UbiProperty(this, "Utilisee", UbiBoolean.DefaultDomain, UbiProperty.Flags.Nullable);
			UtiliseeProperty.SetIsResult();
			DecalageCongesProperty = new UbiProperty(this, "DecalageConges", UbiInteger.Int32Domain,  UbiProperty.Flags.Nullable);
			DecalageCongesProperty.SetIsResult();
			// IdMotifAbsenceDADSU takes its nullability from UbiGuid.NullableDomain, and its
			// reference is set further down to InstanceId of IPaieTransactable.
			IdMotifAbsenceDADSUProperty = new UbiProperty(this, "IdMotifAbsenceDADSU", UbiGuid.NullableDomain);
			IdMotifAbsenceDADSUProperty.SetIsResult();
			CodeMotifAbsenceDADSUProperty = new UbiProperty(this, "CodeMotifAbsenceDADSU",  UbiString.Domain.Make( 40,  UbiString.Domain.CmpEnum.Cmp,  UbiString.Domain.CharConstraintEnum.AnyChar, false, true));
			// CodeMotifAbsenceDADSU and CodeMotifAbsenceDSN are plain strings; of the two absence
			// reasons, only the DADSU one also has a link property, MotifAbsenceDADSU.
			CodeMotifAbsenceDSNProperty = new UbiProperty(this, "CodeMotifAbsenceDSN",  UbiString.Domain.Make( 100,  UbiString.Domain.CmpEnum.Cmp,  UbiString.Domain.CharConstraintEnum.AnyChar, false, true));
			MotifAbsenceDADSUProperty = new UbiProperty(this, "MotifAbsenceDADSU", new UbiDomainThunk("AlteTra.Model.DeclarationDADSU.IMotifAbsenceDADSU"), "IMotifAbsenceDADSU.IdxPrimaryKey(IdMotifAbsenceDADSU)",  UbiProperty.Flags.Unreachable);
			// The key on Code alone is built only after CodeProperty exists, and it receives the
			// same true argument that EvenementValeurModel passes.
			MakeSecondaryKey(new UbiProperty[] {CodeProperty},  true);
			IdMotifAbsenceDADSUProperty.PropertyReferences = new UbiPropertyThunk[] {new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
			TableName = "NatureEvenement";
			// Unlike the Evenement and EvenementValeur models, this one sets CanHaveFactoryPatcher
			// to true.
			CanHaveFactoryPatcher = true;
			ConstructorUserCode();
		}
		#endregion

		#region Définition des propriétés
		public readonly UbiProperty CodeProperty;
		public readonly UbiProperty LibelleProperty;
		public readonly UbiProperty CouleurProperty;
		public readonly UbiProperty ValoriseeHeureProperty;
		public readonly UbiProperty ValoriseeJourProperty;
		public readonly UbiProperty ValoriseeMontantProperty;
		public readonly UbiProperty TypeValorisationJoursProperty;
		public readonly UbiProperty UtiliseeProperty;
		public readonly UbiProperty DecalageCongesProperty;
		public readonly UbiProperty IdMotifAbsenceDADSUProperty;
		public readonly UbiProperty CodeMotifAbsenceDADSUProperty;
		public readonly UbiProperty CodeMotifAbsenceDSNProperty;
		public readonly UbiProperty MotifAbsenceDADSUProperty;
		#endregion

		/// <summary>
		/// Nouvelle collection.
		/// </summary>
		/// <returns>La nouvelle collection.</returns>
		public UbiList<INatureEvenement> NewCollection()
		{
			// The cast relies on the override below returning a UbiList<INatureEvenement>;
			// otherwise it raises InvalidCastException.
			return (UbiList<INatureEvenement>)base.NewCollection();
		}
		/// <inheritdoc cref="IUbiClass.NewCollection(object[], UbiExpression[], int, object[], bool)"/>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<INatureEvenement>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		/// <inheritdoc cref="WorldObject.GetDefaultRegistrationKey()"/>
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.Plannings.INatureEvenement";
		}

		/// <inheritdoc cref="IUbiClass.GetResourceManager()"/>
		public override ResourceManager GetResourceManager()
		{
			return PlanningsBaseStrings.ResourceManager;
		}

		private void ConstructorUserCode()
		{
			// Runs as the last constructor step, once every field is assigned, so none of these
			// eight arguments is null when passed.
			AddPreferences(CouleurProperty, DecalageCongesProperty, TypeValorisationJoursProperty, UtiliseeProperty, ValoriseeHeureProperty, ValoriseeJourProperty, ValoriseeMontantProperty, IdMotifAbsenceDADSUProperty);
		}
	}
	#endregion
}
