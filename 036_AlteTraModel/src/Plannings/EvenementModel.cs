/*
 * Describes the Evenement record kind as metadata, not data. The constructor creates one
 * UbiProperty per column or link, then the IdxSalarie index, the key references, the table name
 * and the GDPR entries. That order matters because each later step reads fields set by the steps
 * before it. Links go to a nature through IdNatureEvenement, to SalariePoste through
 * IdSalariePoste, to SalarieArretTravailDSN through IdSalarieArretTravailDSN, and to value rows
 * through the Valeurs collection. Collections built from this descriptor are typed
 * UbiList<IEvenement>, and its texts come from PlanningsBaseStrings.
 */
using System;
using System.Resources;

using AlteTra.Model.Main;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;

using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Script;

namespace AlteTra.Model.Plannings
{
	#region Classe EvenementModel
	[Serializable]
	public abstract class EvenementModel : PaieTransactableModel
	{
		#region Constructeur d'origine du MetaModel
		/// <summary>
		/// Builds every descriptor field; the base call receives "Evenement" as its name argument,
		/// the same text later assigned to TableName.
		/// </summary>
		protected EvenementModel(UbiBaseWorld world, Type type, string name)
			: base(world, type, name, "Evenement")
		{
			CommentaireProperty = new UbiProperty(this, "Commentaire", UbiString.Domain.Make( 100,  UbiString.Domain.CmpEnum.Cmp,  UbiString.Domain.CharConstraintEnum.AnyChar, false, true));
			// DateDebut and DateFin carry the Indexed flag alongside Nullable, while the other
			// plain value properties here are at most Nullable.
			DateDebutProperty = new UbiProperty(this, "DateDebut", UbiDate.DefaultDomain, UbiProperty.Flags.Nullable | UbiProperty.Flags.Indexed);
			DateFinProperty = new UbiProperty(this, "DateFin", UbiDate.DefaultDomain, UbiProperty.Flags.Nullable | UbiProperty.Flags.Indexed);
			// CodeNature and, further down, CodeSalarie are the only properties here flagged
			// Derived and marked with SetIsResult right after they are created.
			CodeNatureProperty = new UbiProperty(this, "CodeNature",  UbiString.Domain.Make( 40,  UbiString.Domain.CmpEnum.Cmp,  UbiString.Domain.CharConstraintEnum.AnyChar, false, true), UbiProperty.Flags.Derived | UbiProperty.Flags.Unreachable);
			CodeNatureProperty.SetIsResult();
			MontantProperty = new UbiProperty(this, "Montant", UbiDecimal.Domain.Make( 20, 5, false, "DecimalMontant"), UbiProperty.Flags.Nullable);
			NbJoursProperty = new UbiProperty(this, "NbJours", UbiDecimal.Domain.Make( 5, 2), UbiProperty.Flags.Nullable);
			NbHeuresProperty = new UbiProperty(this, "NbHeures", UbiDecimal.Domain.Make( 10, 2), UbiProperty.Flags.Nullable);
			CodeSalarieProperty = new UbiProperty(this, "CodeSalarie",  UbiString.Domain.Make( 40,  UbiString.Domain.CmpEnum.Cmp,  UbiString.Domain.CharConstraintEnum.AnyChar), UbiProperty.Flags.Derived | UbiProperty.Flags.Nullable | UbiProperty.Flags.Unreachable);
			CodeSalarieProperty.SetIsResult();
			ApresMidiProperty = new UbiProperty(this, "ApresMidi", UbiBoolean.DefaultDomain, UbiProperty.Flags.Nullable);
			MatinProperty = new UbiProperty(this, "Matin", UbiBoolean.DefaultDomain, UbiProperty.Flags.Nullable);
			IdSalariePosteProperty = new UbiProperty(this, "IdSalariePoste", UbiGuid.DefaultDomain, UbiProperty.Flags.Nullable);
			IdNatureEvenementProperty = new UbiProperty(this, "IdNatureEvenement", UbiGuid.DefaultDomain, UbiProperty.Flags.Nullable);
			DateValiditeProperty = new UbiProperty(this, "DateValidite", UbiDate.DefaultDomain);
			// IdSalarieArretTravailDSN takes its nullability from UbiGuid.NullableDomain rather
			// than from the Nullable flag used by the other Guid keys.
			IdSalarieArretTravailDSNProperty = new UbiProperty(this, "IdSalarieArretTravailDSN", UbiGuid.NullableDomain);
			NbJoursOuvresProperty = new UbiProperty(this, "NbJoursOuvres", UbiDecimal.Domain.Make( 5, 2), UbiProperty.Flags.Nullable);
			NbJoursCalendairesProperty = new UbiProperty(this, "NbJoursCalendaires", UbiDecimal.Domain.Make( 5, 2), UbiProperty.Flags.Nullable);
			// The expression string names IdNatureEvenement as text, so renaming that key property
			// means editing this string too; the same holds for SalarieArretTravailDSN and
			// SalariePoste below.
			NatureEvenementProperty = new UbiProperty(this, "NatureEvenement", new UbiDomainThunk("AlteTra.Model.Plannings.INatureEvenement"), "INatureEvenement.IdxPrimaryKey(IdNatureEvenement)",  UbiProperty.Flags.Unreachable);
			// Valeurs queries the secondary key that EvenementValeurModel builds on IdEvenement
			// then InstanceId. It passes this event's InstanceId for the first column and * for
			// the second, so the event's InstanceId lines up with the IdEvenement column of the
			// value rows.
			ValeursProperty = new UbiProperty(this, "Valeurs", UbiCollection.DefaultDomain, "IEvenementValeur.IdxSecondaryKey(InstanceId,*)",  UbiProperty.Flags.Computed);
			SalarieArretTravailDSNProperty = new UbiProperty(this, "SalarieArretTravailDSN", new UbiDomainThunk("AlteTra.Model.DeclarationDSN.ISalarieArretTravailDSN"), "ISalarieArretTravailDSN.IdxPrimaryKey(IdSalarieArretTravailDSN)", UbiProperty.Flags.Unreachable);
			SalariePosteProperty = new UbiProperty(this, "SalariePoste", UbiBaseObject.DefaultDomain, "ISalariePoste.IdxPrimaryKey(IdSalariePoste)",  UbiProperty.Flags.Nullable);
			// The index lists IdSalariePosteProperty and the inherited InstanceIdProperty, so it
			// can only be built after IdSalariePoste has been created above.
			IdxSalarieIndex = new UbiIndex(this, "IdxSalarie", new UbiProperty[] {IdSalariePosteProperty, InstanceIdProperty},  true,  true, "",  true);
			// All three Guid keys point their reference at InstanceId of IPaieTransactable, not at
			// the interfaces named by their link properties.
			IdSalariePosteProperty.PropertyReferences = new UbiPropertyThunk[] {new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
			IdNatureEvenementProperty.PropertyReferences = new UbiPropertyThunk[] {new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
			IdSalarieArretTravailDSNProperty.PropertyReferences = new UbiPropertyThunk[] {new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
			TableName = "Evenement";
			CanHaveFactoryPatcher = false;
			// Runs only after every property field is assigned, because AddGdprProperties wraps
			// those fields; called earlier, it would wrap null references.
			AddGdprProperties();
			// Called last so that any code it holds can use every descriptor; in this class it
			// does nothing.
			ConstructorUserCode();
		}
		#endregion

		#region Définition des propriétés
		public readonly UbiProperty CommentaireProperty;
		public readonly UbiProperty DateDebutProperty;
		public readonly UbiProperty DateFinProperty;
		public readonly UbiProperty CodeNatureProperty;
		public readonly UbiProperty MontantProperty;
		public readonly UbiProperty NbJoursProperty;
		public readonly UbiProperty NbHeuresProperty;
		public readonly UbiProperty CodeSalarieProperty;
		public readonly UbiProperty ApresMidiProperty;
		public readonly UbiProperty MatinProperty;
		public readonly UbiProperty IdSalariePosteProperty;
		public readonly UbiProperty IdNatureEvenementProperty;
		public readonly UbiProperty DateValiditeProperty;
		public readonly UbiProperty IdSalarieArretTravailDSNProperty;
		public readonly UbiProperty NbJoursOuvresProperty;
		public readonly UbiProperty NbJoursCalendairesProperty;
		public readonly UbiProperty NatureEvenementProperty;
		public readonly UbiProperty ValeursProperty;
		public readonly UbiProperty SalarieArretTravailDSNProperty;
		public readonly UbiProperty SalariePosteProperty;
		public readonly UbiIndex IdxSalarieIndex;
		#endregion

		#region Fonctions gérant le GDPR
		protected override void AddGdprProperties()
		{
			// The base entries are added first, and this class's entries are appended to the same
			// GdprProperties list.
			base.AddGdprProperties();

			// Thirteen properties are registered at Level1 and IdSalarieArretTravailDSN at Level3.
			// NbJoursOuvres, NbJoursCalendaires and the link and collection properties are not
			// registered here.
			GdprProperties.Add(new GdprProperty(CommentaireProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty(DateDebutProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty(DateFinProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty(CodeNatureProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty(MontantProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty(NbJoursProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty(NbHeuresProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty(CodeSalarieProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty(ApresMidiProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty(MatinProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty(IdSalariePosteProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty(IdNatureEvenementProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty(DateValiditeProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty(IdSalarieArretTravailDSNProperty, GdprLevel.Level3));
		}
		#endregion

		/// <summary>
		/// Nouvelle collection.
		/// </summary>
		/// <returns>La nouvelle collection.</returns>
		public UbiList<IEvenement> NewCollection()
		{
			// The cast holds only if the parameterless base call returns the list built by the
			// override below; any other UbiCollection would raise InvalidCastException.
			return (UbiList<IEvenement>)base.NewCollection();
		}
		/// <inheritdoc cref="IUbiClass.NewCollection(object[], UbiExpression[], int, object[], bool)"/>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			// Every collection built from this descriptor is a UbiList<IEvenement>, whatever its
			// contents, sort or restricting values, which is what the typed NewCollection above
			// relies on.
			return new UbiList<IEvenement>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		/// <inheritdoc cref="WorldObject.GetDefaultRegistrationKey()"/>
		protected override string GetDefaultRegistrationKey()
		{
			// The key is the namespace-qualified name of IEvenement written as a literal, so
			// moving or renaming that interface requires editing it here.
			return "AlteTra.Model.Plannings.IEvenement";
		}

		/// <inheritdoc cref="IUbiClass.GetResourceManager()"/>
		public override ResourceManager GetResourceManager()
		{
			// The same resource manager is returned by the EvenementValeur and NatureEvenement
			// models.
			return PlanningsBaseStrings.ResourceManager;
		}

		private void ConstructorUserCode() { }
	}
	#endregion
}
