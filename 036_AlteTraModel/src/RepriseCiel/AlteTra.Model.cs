using System;
using System.Globalization;
using System.Resources;
using System.Reflection;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using AlteTra.Model.Salaries;
using AlteTra.Model.Main;

namespace AlteTra.Model.RepriseCiel
{
	/// <summary>
	/// base class for <see cref="RepriseSalarieHistoriqueModel"/>.
	/// </summary>
	[Serializable]
	public abstract class RepriseSalarieHistoriqueModel
		: AlteTra.Model.Main.PaieTransactableModel
	{
		/// <summary>The property PeriodeProperty( Periode, TypeReprisePeriodeEnum) of the class RepriseSalarieHistorique.</summary>
		public readonly Valdera.Kernel.Meta.UbiProperty PeriodeProperty;
		/// <summary>The property AnneePeriodeProperty( AnneePeriode, Int32) of the class RepriseSalarieHistorique.</summary>
		public readonly Valdera.Kernel.Meta.UbiProperty AnneePeriodeProperty;
		/// <summary>The property NumeroPeriodeProperty( NumeroPeriode, Int32) of the class RepriseSalarieHistorique.</summary>
		public readonly Valdera.Kernel.Meta.UbiProperty NumeroPeriodeProperty;
		/// <summary>The property TypeMimeProperty( TypeMime, String( 50)) of the class RepriseSalarieHistorique.</summary>
		public readonly Valdera.Kernel.Meta.UbiProperty TypeMimeProperty;
		/// <summary>The property FichierProperty( Fichier, ByteArray( null)) of the class RepriseSalarieHistorique.</summary>
		public readonly Valdera.Kernel.Meta.UbiProperty FichierProperty;
		/// <summary>The property IdSalarieProperty( IdSalarie, Guid) of the class RepriseSalarieHistorique.</summary>
		public readonly Valdera.Kernel.Meta.UbiProperty IdSalarieProperty;
		/// <summary>The property NoOrdreProperty( NoOrdre, Int32) of the class RepriseSalarieHistorique.</summary>
		public readonly Valdera.Kernel.Meta.UbiProperty NoOrdreProperty;
		/// <summary>The property SalarieProperty( Salarie, ISalarie) of the class RepriseSalarieHistorique.</summary>
		public readonly Valdera.Kernel.Meta.UbiProperty SalarieProperty;
		
		protected RepriseSalarieHistoriqueModel( UbiBaseWorld world, Type type, string name ) : base(world, type, name, "RepriseSalarieHistorique")
		{
			this.PeriodeProperty = new Valdera.Kernel.Meta.UbiProperty( this, "Periode", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.RepriseCiel.TypeReprisePeriodeEnum), false), UbiProperty.Flags.MakeMandatory);
			this.AnneePeriodeProperty = new Valdera.Kernel.Meta.UbiProperty( this, "AnneePeriode", Valdera.Kernel.Core.UbiInteger.Int32Domain, UbiProperty.Flags.MakeMandatory);
			this.NumeroPeriodeProperty = new Valdera.Kernel.Meta.UbiProperty( this, "NumeroPeriode", Valdera.Kernel.Core.UbiInteger.Int32Domain, UbiProperty.Flags.MakeMandatory);
			this.TypeMimeProperty = new Valdera.Kernel.Meta.UbiProperty( this, "TypeMime", UbiString.Domain.Make( 50, (UbiString.Domain.CmpEnum)2, 0, false, true));
			// The byte array domain is bound to TypeMimeProperty, so TypeMime must already be
			// built above. Moving this line before it would hand a null property to the domain.
			this.FichierProperty = new Valdera.Kernel.Meta.UbiProperty( this, "Fichier", UbiByteArray.Domain.Make(true, TypeMimeProperty));
			this.IdSalarieProperty = new Valdera.Kernel.Meta.UbiProperty( this, "IdSalarie", Valdera.Kernel.Core.UbiGuid.DefaultDomain, UbiProperty.Flags.MakeMandatory);
			this.NoOrdreProperty = new Valdera.Kernel.Meta.UbiProperty( this, "NoOrdre", Valdera.Kernel.Core.UbiInteger.Int32Domain, UbiProperty.Flags.MakeMandatory);
			// The Salarie object is resolved through ISalarie's primary key using IdSalarie.
			// IdSalarie must therefore be declared before this line, and both are mandatory so the
			// lookup always has a value.
			this.SalarieProperty = new Valdera.Kernel.Meta.UbiProperty( this, "Salarie", UbiBaseObject.DefaultDomain, "ISalarie.IdxPrimaryKey(IdSalarie)", UbiProperty.Flags.MakeMandatory);
			// The key runs IdSalarie, AnneePeriode, Periode, NumeroPeriode, NoOrdre, so one
			// employee can hold several files for the same period, told apart by NoOrdre. The
			// manager's collection path at the "repriseSalarieHistoriques" property uses one
			// wildcard per key part. Adding, removing or reordering a property here means changing
			// that five-wildcard string too.
			MakeSecondaryKey (new Valdera.Kernel.Meta.UbiProperty[]{ this.IdSalarieProperty, this.AnneePeriodeProperty, this.PeriodeProperty, this.NumeroPeriodeProperty, this.NoOrdreProperty}, true);
			// IdSalarie is also declared as referring to InstanceId of IPaieTransactable. The
			// employee GUID is the same identifier space as transactable instance ids.
			this.IdSalarieProperty.PropertyReferences = new Valdera.Kernel.Meta.UbiPropertyThunk[]{new Valdera.Kernel.Meta.UbiPropertyThunk( base.WorldObject, "IPaieTransactable", "InstanceId" )};
			TableName = "RepriseSalarieHistorique";
			CanHaveFactoryPatcher = false;
			// This must run after every property above is assigned, because the override reads
			// FichierProperty. Called earlier, it would register a null property.
			AddGdprProperties ();
			ConstructorUserCode();
		}
		
		protected override void AddGdprProperties()
		{
			// The base call comes first so inherited GDPR entries are kept. This override only
			// appends the file content.
			base.AddGdprProperties();
			
			// The archived file is the only column of this model registered here, and it is at
			// level 3.
			GdprProperties.Add( new AlteTra.Model.Main.GdprProperty( FichierProperty, AlteTra.Model.Main.GdprLevel.Level3 ) );
		}
		
		/// <summary>create a list of <see cref="IRepriseSalarieHistorique"/> items.</summary>
		public Valdera.Kernel.Collections.UbiList<IRepriseSalarieHistorique> NewCollection()
		{
			// The cast succeeds only while the override below keeps returning UbiList of
			// IRepriseSalarieHistorique. Changing that return type turns this into an
			// InvalidCastException at run time.
			return (Valdera.Kernel.Collections.UbiList<IRepriseSalarieHistorique>)base.NewCollection();
		}
		
		/// <summary>create a list of <see cref="IRepriseSalarieHistorique"/> items.</summary>
		/// <param name="contents">create a list that contains them.</param>
		/// <param name="sortExpressions">give a custom list of sort expressions.</param>
		/// <param name="sortBits">tell which expression is ascending and which is descending.</param>
		/// <param name="restrictingValues">when reusing a collection, tell which sub-tree are interested.</param>
		/// <param name="readOnly">do not allow insertion or deletion in it. Allow mutation.</param>
		public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly )
		{
			return new Valdera.Kernel.Collections.UbiList<IRepriseSalarieHistorique>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		
		protected override String GetDefaultRegistrationKey ()
		{
			// The key is the full interface name as a string. Renaming the interface or namespace
			// without changing it breaks registration lookup.
			return "AlteTra.Model.RepriseCiel.IRepriseSalarieHistorique";
		}
			
		public override ResourceManager GetResourceManager ()
		{
			// Both history models share one resource set, so labels for either are looked up in
			// RepriseCielBaseStrings.
			return global::AlteTra.Model.RepriseCiel.RepriseCielBaseStrings.ResourceManager;
		}
		
		private void ConstructorUserCode()
		{
		}
	}
	
	/// <summary>
	/// base class for <see cref="RepriseDossierHistoriqueModel"/>.
	/// </summary>
	[Serializable]
	public abstract class RepriseDossierHistoriqueModel
		: AlteTra.Model.Main.PaieTransactableModel
	{
		/// <summary>The property TypeEtatProperty( TypeEtat, TypeRepriseEtatEnum) of the class RepriseDossierHistorique.</summary>
		public readonly Valdera.Kernel.Meta.UbiProperty TypeEtatProperty;
		/// <summary>The property PeriodeProperty( Periode, TypeReprisePeriodeEnum) of the class RepriseDossierHistorique.</summary>
		public readonly Valdera.Kernel.Meta.UbiProperty PeriodeProperty;
		/// <summary>The property AnneePeriodeProperty( AnneePeriode, Int32) of the class RepriseDossierHistorique.</summary>
		public readonly Valdera.Kernel.Meta.UbiProperty AnneePeriodeProperty;
		/// <summary>The property NumeroPeriodeProperty( NumeroPeriode, Int32) of the class RepriseDossierHistorique.</summary>
		public readonly Valdera.Kernel.Meta.UbiProperty NumeroPeriodeProperty;
		/// <summary>The property TypeMimeProperty( TypeMime, String( 50)) of the class RepriseDossierHistorique.</summary>
		public readonly Valdera.Kernel.Meta.UbiProperty TypeMimeProperty;
		/// <summary>The property FichierProperty( Fichier, ByteArray( null)) of the class RepriseDossierHistorique.</summary>
		public readonly Valdera.Kernel.Meta.UbiProperty FichierProperty;
		
		protected RepriseDossierHistoriqueModel( UbiBaseWorld world, Type type, string name ) : base(world, type, name, "RepriseDossierHistorique")
		{
			this.TypeEtatProperty = new Valdera.Kernel.Meta.UbiProperty( this, "TypeEtat", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.RepriseCiel.TypeRepriseEtatEnum), false), UbiProperty.Flags.MakeMandatory);
			this.PeriodeProperty = new Valdera.Kernel.Meta.UbiProperty( this, "Periode", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.RepriseCiel.TypeReprisePeriodeEnum), false), UbiProperty.Flags.MakeMandatory);
			this.AnneePeriodeProperty = new Valdera.Kernel.Meta.UbiProperty( this, "AnneePeriode", Valdera.Kernel.Core.UbiInteger.Int32Domain, UbiProperty.Flags.MakeMandatory);
			this.NumeroPeriodeProperty = new Valdera.Kernel.Meta.UbiProperty( this, "NumeroPeriode", Valdera.Kernel.Core.UbiInteger.Int32Domain, UbiProperty.Flags.MakeMandatory);
			this.TypeMimeProperty = new Valdera.Kernel.Meta.UbiProperty( this, "TypeMime", UbiString.Domain.Make( 50, (UbiString.Domain.CmpEnum)2, 0, false, true));
			// Same rule as for the employee file: TypeMimeProperty must be assigned before the
			// file domain that names it.
			this.FichierProperty = new Valdera.Kernel.Meta.UbiProperty( this, "Fichier", UbiByteArray.Domain.Make(true, TypeMimeProperty));
			// The key is TypeEtat, AnneePeriode, Periode, NumeroPeriode, with no employee and no
			// sequence number. The manager's "repriseDossierHistoriques" path has four wildcards
			// to match, and both must change together.
			MakeSecondaryKey (new Valdera.Kernel.Meta.UbiProperty[]{ this.TypeEtatProperty, this.AnneePeriodeProperty, this.PeriodeProperty, this.NumeroPeriodeProperty}, true);
			TableName = "RepriseDossierHistorique";
			CanHaveFactoryPatcher = false;
			// This runs after FichierProperty exists, for the same reason as in the employee
			// model.
			AddGdprProperties ();
			ConstructorUserCode();
		}
		
		protected override void AddGdprProperties()
		{
			base.AddGdprProperties();
			
			// Only the file content is registered. TypeEtat and the period fields carry no
			// personal data of their own.
			GdprProperties.Add( new AlteTra.Model.Main.GdprProperty( FichierProperty, AlteTra.Model.Main.GdprLevel.Level3 ) );
		}
		
		/// <summary>create a list of <see cref="IRepriseDossierHistorique"/> items.</summary>
		public Valdera.Kernel.Collections.UbiList<IRepriseDossierHistorique> NewCollection()
		{
			// The cast depends on the override below returning UbiList of
			// IRepriseDossierHistorique.
			return (Valdera.Kernel.Collections.UbiList<IRepriseDossierHistorique>)base.NewCollection();
		}
		
		/// <summary>create a list of <see cref="IRepriseDossierHistorique"/> items.</summary>
		/// <param name="contents">create a list that contains them.</param>
		/// <param name="sortExpressions">give a custom list of sort expressions.</param>
		/// <param name="sortBits">tell which expression is ascending and which is descending.</param>
		/// <param name="restrictingValues">when reusing a collection, tell which sub-tree are interested.</param>
		/// <param name="readOnly">do not allow insertion or deletion in it. Allow mutation.</param>
		public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly )
		{
			return new Valdera.Kernel.Collections.UbiList<IRepriseDossierHistorique>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		
		protected override String GetDefaultRegistrationKey ()
		{
			// This must stay equal to the full name of IRepriseDossierHistorique.
			return "AlteTra.Model.RepriseCiel.IRepriseDossierHistorique";
		}
			
		public override ResourceManager GetResourceManager ()
		{
			return global::AlteTra.Model.RepriseCiel.RepriseCielBaseStrings.ResourceManager;
		}
		
		private void ConstructorUserCode()
		{
		}
	}
	
	/// <summary>strongly-type resource accessor class for 'RepriseCielBaseStrings' see resource file for 'RepriseCielBaseStrings.resx'.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class RepriseCielBaseStrings
	{
		private static global::System.Resources.ResourceManager resourceMan;
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		internal RepriseCielBaseStrings() {}
		
		/// <summary>Returns the cached ResourceManager instance used by this class.</summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Resources.ResourceManager ResourceManager
		{
			get 
			{
				// Creation is lazy and not locked. Two threads may each build an instance, and
				// both load the same resources, so whichever is stored last is used.
				if ((resourceMan == null)) 
				{
					// The base name must match the embedded resource's namespace and file name, or
					// every GetString call returns null.
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlteTra.Model.RepriseCiel.RepriseCielBaseStrings", typeof(RepriseCielBaseStrings).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		/// <summary>Overrides the current thread's CurrentUICulture property for all resource lookups using this strongly typed resource class.</summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				// While this is null, each lookup falls back to the calling thread's
				// CurrentUICulture.
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}
		
		/// <summary>Looks up a localized string similar to RepriseDossierHistorique.</summary>
		public static string RepriseDossierHistorique 
		{
			get
			{
				// GetString returns null when the key is missing from the resources, not an
				// exception.
				return ResourceManager.GetString("RepriseDossierHistorique", resourceCulture);
			}
		}
		
		/// <summary>Looks up a localized string similar to AnneePeriode.</summary>
		public static string RepriseDossierHistoriqueAnneePeriode 
		{
			get
			{
				return ResourceManager.GetString("RepriseDossierHistoriqueAnneePeriode", resourceCulture);
			}
		}
		
		/// <summary>Looks up a localized string similar to Fichier.</summary>
		public static string RepriseDossierHistoriqueFichier 
		{
			get
			{
				return ResourceManager.GetString("RepriseDossierHistoriqueFichier", resourceCulture);
			}
		}
		
		/// <summary>Looks up a localized string similar to NumeroPeriode.</summary>
		public static string RepriseDossierHistoriqueNumeroPeriode 
		{
			get
			{
				return ResourceManager.GetString("RepriseDossierHistoriqueNumeroPeriode", resourceCulture);
			}
		}
		
		/// <summary>Looks up a localized string similar to Periode.</summary>
		public static string RepriseDossierHistoriquePeriode 
		{
			get
			{
				return ResourceManager.GetString("RepriseDossierHistoriquePeriode", resourceCulture);
			}
		}
		
		/// <summary>Looks up a localized string similar to TypeEtat.</summary>
		public static string RepriseDossierHistoriqueTypeEtat 
		{
			get
			{
				return ResourceManager.GetString("RepriseDossierHistoriqueTypeEtat", resourceCulture);
			}
		}
		
		/// <summary>Looks up a localized string similar to TypeMime.</summary>
		public static string RepriseDossierHistoriqueTypeMime 
		{
			get
			{
				return ResourceManager.GetString("RepriseDossierHistoriqueTypeMime", resourceCulture);
			}
		}
		
		/// <summary>Looks up a localized string similar to RepriseSalarieHistorique.</summary>
		public static string RepriseSalarieHistorique 
		{
			get
			{
				return ResourceManager.GetString("RepriseSalarieHistorique", resourceCulture);
			}
		}
		
		/// <summary>Looks up a localized string similar to AnneePeriode.</summary>
		public static string RepriseSalarieHistoriqueAnneePeriode 
		{
			get
			{
				return ResourceManager.GetString("RepriseSalarieHistoriqueAnneePeriode", resourceCulture);
			}
		}
		
		/// <summary>Looks up a localized string similar to Fichier.</summary>
		public static string RepriseSalarieHistoriqueFichier 
		{
			get
			{
				return ResourceManager.GetString("RepriseSalarieHistoriqueFichier", resourceCulture);
			}
		}
		
		/// <summary>Looks up a localized string similar to IdSalarie.</summary>
		public static string RepriseSalarieHistoriqueIdSalarie 
		{
			get
			{
				return ResourceManager.GetString("RepriseSalarieHistoriqueIdSalarie", resourceCulture);
			}
		}
		
		/// <summary>Looks up a localized string similar to NoOrdre.</summary>
		public static string RepriseSalarieHistoriqueNoOrdre 
		{
			get
			{
				return ResourceManager.GetString("RepriseSalarieHistoriqueNoOrdre", resourceCulture);
			}
		}
		
		/// <summary>Looks up a localized string similar to NumeroPeriode.</summary>
		public static string RepriseSalarieHistoriqueNumeroPeriode 
		{
			get
			{
				return ResourceManager.GetString("RepriseSalarieHistoriqueNumeroPeriode", resourceCulture);
			}
		}
		
		/// <summary>Looks up a localized string similar to Periode.</summary>
		public static string RepriseSalarieHistoriquePeriode 
		{
			get
			{
				return ResourceManager.GetString("RepriseSalarieHistoriquePeriode", resourceCulture);
			}
		}
		
		/// <summary>Looks up a localized string similar to TypeMime.</summary>
		public static string RepriseSalarieHistoriqueTypeMime 
		{
			get
			{
				return ResourceManager.GetString("RepriseSalarieHistoriqueTypeMime", resourceCulture);
			}
		}
		
		/// <summary>Looks up a localized string similar to Etat de paiement par banque.</summary>
		public static string TypeRepriseEtatEnumBordereauVirement 
		{
			get
			{
				return ResourceManager.GetString("TypeRepriseEtatEnumBordereauVirement", resourceCulture);
			}
		}
		
		/// <summary>Looks up a localized string similar to Charges à payer par caisse.</summary>
		public static string TypeRepriseEtatEnumChargesAPayerParCaisse 
		{
			get
			{
				return ResourceManager.GetString("TypeRepriseEtatEnumChargesAPayerParCaisse", resourceCulture);
			}
		}
		
		/// <summary>Looks up a localized string similar to DUCS.</summary>
		public static string TypeRepriseEtatEnumDUCS 
		{
			get
			{
				return ResourceManager.GetString("TypeRepriseEtatEnumDUCS", resourceCulture);
			}
		}
		
		/// <summary>Looks up a localized string similar to Ecriture comptable.</summary>
		public static string TypeRepriseEtatEnumEcritureTexte 
		{
			get
			{
				return ResourceManager.GetString("TypeRepriseEtatEnumEcritureTexte", resourceCulture);
			}
		}
		
		/// <summary>Looks up a localized string similar to Etat des paiements par virement.</summary>
		public static string TypeRepriseEtatEnumEtatPaiementVirement 
		{
			get
			{
				return ResourceManager.GetString("TypeRepriseEtatEnumEtatPaiementVirement", resourceCulture);
			}
		}
		
		/// <summary>Looks up a localized string similar to DADS.</summary>
		public static string TypeRepriseEtatEnumEtatPreparatoireDADS 
		{
			get
			{
				return ResourceManager.GetString("TypeRepriseEtatEnumEtatPreparatoireDADS", resourceCulture);
			}
		}
		
		/// <summary>Looks up a localized string similar to Journal de paye détaillé.</summary>
		public static string TypeRepriseEtatEnumJournalDePayeDetaille 
		{
			get
			{
				return ResourceManager.GetString("TypeRepriseEtatEnumJournalDePayeDetaille", resourceCulture);
			}
		}
		
		/// <summary>Looks up a localized string similar to Journal de paye récapitulatif.</summary>
		public static string TypeRepriseEtatEnumJournalDePayeRecap 
		{
			get
			{
				return ResourceManager.GetString("TypeRepriseEtatEnumJournalDePayeRecap", resourceCulture);
			}
		}
		
		/// <summary>Looks up a localized string similar to Liste d&apos;écritures comptables.</summary>
		public static string TypeRepriseEtatEnumListeEcriture 
		{
			get
			{
				return ResourceManager.GetString("TypeRepriseEtatEnumListeEcriture", resourceCulture);
			}
		}
		
		/// <summary>Looks up a localized string similar to Livre de paie détaillé.</summary>
		public static string TypeRepriseEtatEnumLivreDePayeDetaille 
		{
			get
			{
				return ResourceManager.GetString("TypeRepriseEtatEnumLivreDePayeDetaille", resourceCulture);
			}
		}
		
		/// <summary>Looks up a localized string similar to Livre de paie récapitulatif.</summary>
		public static string TypeRepriseEtatEnumLivreDePayeRecap 
		{
			get
			{
				return ResourceManager.GetString("TypeRepriseEtatEnumLivreDePayeRecap", resourceCulture);
			}
		}
		
		/// <summary>Looks up a localized string similar to Réductions de cotisations patronales liées à l&apos;allègement &quot;Fillon&quot;.</summary>
		public static string TypeRepriseEtatEnumReductionCotiPatFillon 
		{
			get
			{
				return ResourceManager.GetString("TypeRepriseEtatEnumReductionCotiPatFillon", resourceCulture);
			}
		}
		
		/// <summary>Looks up a localized string similar to Fichier de virement au format texte.</summary>
		public static string TypeRepriseEtatEnumVirementTexte 
		{
			get
			{
				return ResourceManager.GetString("TypeRepriseEtatEnumVirementTexte", resourceCulture);
			}
		}
	}
	
	/// <summary>strongly-type resource accessor class for 'RepriseCielStrings' see resource file for 'RepriseCielStrings.resx'.</summary>
	public sealed class RepriseCielStrings
		: RepriseCielBaseStrings
	{
		/// <summary>
		/// This adds nothing to the base, and its instances reach the same static members.
		/// </summary>
		public RepriseCielStrings () {}
	}
	
	[Serializable]
	public abstract class RepriseCielManagerModel : AlteTra.Model.Main.PaieTransactableModel
	{
		/// <summary>The property ColRepriseSalarieHistoriqueProperty(repriseSalarieHistoriques, UbiCollection) of the class RepriseCielManager.</summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColRepriseSalarieHistoriqueProperty;
		/// <summary>The property ColRepriseDossierHistoriqueProperty(repriseDossierHistoriques, UbiCollection) of the class RepriseCielManager.</summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColRepriseDossierHistoriqueProperty;
		public RepriseSalarieHistoriqueModel RepriseSalarieHistoriqueModel
		{ get; protected set; }
		public RepriseDossierHistoriqueModel RepriseDossierHistoriqueModel
		{ get; protected set; }
		/// <summary>
		/// Implementations run from the base constructor, before their own constructor body and
		/// field initializers, so they must not rely on subclass state.
		/// </summary>
		protected abstract void InitSubFactories ();
		
		protected RepriseCielManagerModel( Valdera.Kernel.Meta.UbiBaseWorld world, System.Type type, string name, string externalName ) : base(world, type, name, externalName)
		{
			// The object is marked as a manager before any property is created, so the properties
			// below are attached to a manager.
			SetIsManager();
			// The path names the secondary key with five wildcards, one per key part of
			// RepriseSalarieHistorique, so the collection spans every employee, year, period type,
			// number and order.
			this.ColRepriseSalarieHistoriqueProperty = new Valdera.Kernel.Meta.UbiProperty( this, "repriseSalarieHistoriques", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IRepriseSalarieHistorique.IdxSecondaryKey(*,*,*,*,*)");
			// Four wildcards match the four-part key of RepriseDossierHistorique.
			this.ColRepriseDossierHistoriqueProperty = new Valdera.Kernel.Meta.UbiProperty( this, "repriseDossierHistoriques", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IRepriseDossierHistorique.IdxSecondaryKey(*,*,*,*)");
			// This is called last so subclasses see both collection properties already set. They
			// are expected to fill RepriseSalarieHistoriqueModel and RepriseDossierHistoriqueModel
			// here, since both start null.
			InitSubFactories();
		}
	}
}

namespace AlteTra.Model.EtatsDePaie
{
	/// <summary>
	/// base class for <see cref="EtatChargesModel"/>.
	/// </summary>
	[Serializable]
	public abstract class EtatChargesModel
		: AlteTra.Model.Main.PaieTransactableModel
	{
		/// <summary>The property DebutPeriodeProperty( DebutPeriode, UbiDate) of the class EtatCharges.</summary>
		public readonly Valdera.Kernel.Meta.UbiProperty DebutPeriodeProperty;
		/// <summary>The property FinPeriodeProperty( FinPeriode, UbiDate) of the class EtatCharges.</summary>
		public readonly Valdera.Kernel.Meta.UbiProperty FinPeriodeProperty;
		/// <summary>The property FichierPdfProperty( FichierPdf, ByteArray( null)) of the class EtatCharges.</summary>
		public readonly Valdera.Kernel.Meta.UbiProperty FichierPdfProperty;
		/// <summary>The property TypeEtatChargesProperty( TypeEtatCharges, TypeEtatCharges) of the class EtatCharges.</summary>
		public readonly Valdera.Kernel.Meta.UbiProperty TypeEtatChargesProperty;
		
		protected EtatChargesModel( UbiBaseWorld world, Type type, string name ) : base(world, type, name, "EtatCharges")
		{
			this.DebutPeriodeProperty = new Valdera.Kernel.Meta.UbiProperty( this, "DebutPeriode", Valdera.Kernel.DateTime.UbiDate.DefaultDomain, UbiProperty.Flags.MakeMandatory);
			this.FinPeriodeProperty = new Valdera.Kernel.Meta.UbiProperty( this, "FinPeriode", Valdera.Kernel.DateTime.UbiDate.DefaultDomain, UbiProperty.Flags.MakeMandatory);
			// Unlike the report archives, this file has no companion MIME property, and the
			// content is always treated as PDF by name only.
			this.FichierPdfProperty = new Valdera.Kernel.Meta.UbiProperty( this, "FichierPdf", UbiByteArray.Domain.Make(true));
			this.TypeEtatChargesProperty = new Valdera.Kernel.Meta.UbiProperty( this, "TypeEtatCharges", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.EtatsDePaie.TypeEtatCharges), false), UbiProperty.Flags.MakeMandatory);
			// FinPeriode comes before DebutPeriode in this key, so index order is by end date
			// first. Two statements of the same type with the same start and end dates fall on the
			// same key value.
			MakeSecondaryKey (new Valdera.Kernel.Meta.UbiProperty[]{ this.FinPeriodeProperty, this.DebutPeriodeProperty, this.TypeEtatChargesProperty}, true);
			TableName = "EtatCharges";
			CanHaveFactoryPatcher = false;
			// FichierPdfProperty must be set before this call, since the override registers it.
			AddGdprProperties ();
			ConstructorUserCode();
		}
		
		protected override void AddGdprProperties()
		{
			base.AddGdprProperties();
			
			// The PDF content is the single GDPR-tracked column of this model.
			GdprProperties.Add( new AlteTra.Model.Main.GdprProperty( FichierPdfProperty, AlteTra.Model.Main.GdprLevel.Level3 ) );
		}
		
		/// <summary>create a list of <see cref="IEtatCharges"/> items.</summary>
		public Valdera.Kernel.Collections.UbiList<IEtatCharges> NewCollection()
		{
			// The cast depends on the override below returning UbiList of IEtatCharges.
			return (Valdera.Kernel.Collections.UbiList<IEtatCharges>)base.NewCollection();
		}
		
		/// <summary>create a list of <see cref="IEtatCharges"/> items.</summary>
		/// <param name="contents">create a list that contains them.</param>
		/// <param name="sortExpressions">give a custom list of sort expressions.</param>
		/// <param name="sortBits">tell which expression is ascending and which is descending.</param>
		/// <param name="restrictingValues">when reusing a collection, tell which sub-tree are interested.</param>
		/// <param name="readOnly">do not allow insertion or deletion in it. Allow mutation.</param>
		public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly )
		{
			return new Valdera.Kernel.Collections.UbiList<IEtatCharges>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		
		protected override String GetDefaultRegistrationKey ()
		{
			// This must stay equal to the full name of IEtatCharges in this namespace.
			return "AlteTra.Model.EtatsDePaie.IEtatCharges";
		}
			
		public override ResourceManager GetResourceManager ()
		{
			// This points at EtatsDePaieBaseStrings in the payroll-reports namespace, not at the
			// RepriseCiel resources.
			return global::AlteTra.Model.EtatsDePaie.EtatsDePaieBaseStrings.ResourceManager;
		}
		
		private void ConstructorUserCode()
		{
		}
	}
}
