/*
 * Exposes the stored fields of a payroll charges statement (period start and end, PDF bytes,
 * statement type). Each property reads and writes through a property descriptor of the model
 * returned by GetFactory. The two public edition methods hand their arguments unchanged to private
 * implementations in the other part of the class, and those implementations fill the caller's
 * Hashtable. The constructor is private and is reached through the nested Factory's NewInstance.
 * It then runs ConstructorUserCode.
 */
using System.Collections;
using System.Data.SqlTypes;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Bulletins;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Dossier;
using AlteTra.Model.EtatsDePaie;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Model.Outils;
using AlteTra.GenerationCOPLAT.Main;
using Valdera.Kernel.DateTime;

namespace AlteTra.Velnefen.EtatsDePaie {
	[System.Serializable (), Valdera.Kernel.Meta.UbiClassMapping (typeof (EtatChargesModel), "AlteTra", "IEtatCharges", IsAbstract=false)]
	public sealed partial class EtatChargesObject : PaieObject, IEtatCharges {

		#region CONSTRUCTOR

		/// <summary>
		/// Marked for the framework's factory-based construction; base construction runs before
		/// ConstructorUserCode.
		/// </summary>
		[Valdera.Kernel.Meta.UbiConstructorWithFactory ()]
		private EtatChargesObject (EtatChargesModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager) {
    	ConstructorUserCode ();
		}

		#endregion CONSTRUCTOR

		#region PROPERTIES

		#region DebutPeriode

		/// <summary>
		/// Gets or sets the DebutPeriode to be edited.
		/// </summary>		
		public Valdera.Kernel.DateTime.UbiDate DebutPeriode {
			get { return DatePropertyValue (Model.DebutPeriodeProperty); }
			set { SetDatePropertyValue (Model.DebutPeriodeProperty, value); }
		}

	#endregion DebutPeriode

	#region FinPeriode

		/// <summary>
		/// Gets or sets the FinPeriode to be edited.
		/// </summary>		
		public Valdera.Kernel.DateTime.UbiDate FinPeriode {
			get { return DatePropertyValue (Model.FinPeriodeProperty); }
			set { SetDatePropertyValue (Model.FinPeriodeProperty, value); }
		}

	#endregion FinPeriode

	#region FichierPdf

		/// <summary>
		/// Gets or sets the FichierPdf to be edited.
		/// </summary>		
		[System.ComponentModel.TypeConverter (typeof(Valdera.Kernel.DataConversion.Utilities.UbiInternalBytesConverter))]
		public byte[] FichierPdf {
			get { return BytesPropertyValue (Model.FichierPdfProperty); }
			set { SetBytesPropertyValue (Model.FichierPdfProperty, value); }
		}

	#endregion FichierPdf

	#region TypeEtatCharges

		/// <summary>
		/// Gets or sets the TypeEtatCharges to be edited.
		/// </summary>		
		public TypeEtatCharges TypeEtatCharges {
			// The stored enum value comes back untyped and is cast here, so the stored value must
			// belong to TypeEtatCharges.
			get { return (TypeEtatCharges)EnumPropertyValue (Model.TypeEtatChargesProperty); }
			set { SetEnumPropertyValue (Model.TypeEtatChargesProperty, value); }
		}

	#endregion TypeEtatCharges


	#endregion PROPERTIES

	#region METHODS

		/// <summary>
		/// Fills listChargeEntete, keyed by establishment code, with one header per establishment
		/// and its rubric rows for DebutPeriode to FinPeriode.
		/// </summary>
		public void InitialiseEdition(Hashtable listChargeEntete, bool filtreUtilisateurActif) {
      InitialiseEditionImplementation(listChargeEntete, filtreUtilisateurActif);
		}

    public void InitialiseEditionDUCS(Hashtable listChargeEntete, DUCSHelper.ListeOrganismesEtEtablissements listeOrganismesEtEtablissements) {
      InitialiseEditionDUCSImplementation(listChargeEntete, listeOrganismesEtEtablissements);
    }

		#endregion METHODS

		#region PRIVATE_METHODS
		/// <summary>
		/// The factory is itself an EtatChargesModel (Factory derives from it), so this cast gives
		/// the typed property descriptors used by the accessors above.
		/// </summary>
		private EtatChargesModel Model {
			get {return (EtatChargesModel)GetFactory();}
		}

		/// <summary>
		/// Hides the inherited member with the typed context created in the Factory constructor.
		/// </summary>
		private new Factory.FactoryContext FactoryContext {
			get {return (Factory.FactoryContext)GetFactory().Context;}
		}
		#endregion
};
}
