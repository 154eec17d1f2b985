using System;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Velnefen.Main;
using AlteTra.Model.EtatsDePaie;
using AlteTra.Model.Main;


namespace AlteTra.Velnefen.EtatsDePaie
{
	/// <summary>
	/// Représentation de l'objet métier EtatPrepaDADSULigneInfoMontant1.
	/// </summary>
	[Serializable]
	public class EtatPrepaDADSULigneInfoMontant1 : PaieSerializableObject, IEtatPrepaDADSULigneInfoMontant1
	{
		/// <summary>
		/// La Factory de métadonnées de la classe EtatPrepaDADSULigneInfoMontant1.
		/// </summary>
		public static readonly Factory FACTORY = new Factory();


		/// <summary>
		/// Création d'une instance de la classe EtatPrepaDADSULigneInfoMontant1. Ce constructeur est réservé à la Factory.
		/// </summary>
		/// <param name="parent">Parent de l'instance créée.</param>
		/// <param name="generatedConstructor">Toujours vrai. Simplement pour le différencier des autres constructeurs.</param>
		private EtatPrepaDADSULigneInfoMontant1(Object parent, UbiMainManager mainManager, bool generatedConstructor) : base(FACTORY, parent, mainManager)
		{
		}

		/// <summary>
		/// Crée une instance de la classe EtatPrepaDADSULigneInfoMontant1.
		/// Les classes dérivées peuvent appeler ce constructeur, en passant en paramètre une autre factory que celle par défaut.
		/// </summary>
		/// <param name="factory">La Factory par laquelle doit être créé l'instance.</param>
		/// <param name="parent">Parent de l'instance créée.</param>
		/// <param name="mainManager">Le Manager du domaine auquel cet objet appartient.</param>
		protected EtatPrepaDADSULigneInfoMontant1(EtatPrepaDADSULigneInfoMontant1Model factory, Object parent, UbiMainManager mainManager) : base(factory, parent, mainManager)
		{
		}

		/// <summary>
		/// Métadonnées de la classe EtatPrepaDADSULigneInfoMontant1.
		/// </summary>
		public new sealed class Factory : EtatPrepaDADSULigneInfoMontant1Model
		{
			/// <summary>
			/// Crée une nouvelle instance de la classe EtatPrepaDADSULigneInfoMontant1. Ce constructeur est réservé à la Factory.
			/// Tous les autres constructeurs passeront par lui.
			/// </summary>
			/// <param name="generatedConstructor">Toujours vrai. Simplement pour le différencier des autres constructeurs.</param>
			private Factory(bool generatedConstructor) : base("IEtatPrepaDADSULigneInfoMontant1", typeof(EtatPrepaDADSULigneInfoMontant1))
			{
			}

			/// <summary>
			/// Crée la Factory de la classe EtatPrepaDADSULigneInfoMontant1.
			/// </summary>
			public Factory() : this(true)
			{
			}

			/// <summary>
			/// Instancie un objet de type EtatPrepaDADSULigneInfoMontant1.
			/// </summary>
			/// <param name="parent">Le parent de l'objet créé</param>
			/// <returns>Un objet de type EtatPrepaDADSULigneInfoMontant1</returns>
			public override UbiSerializableObject CreateObject(Object parent)
			{
				// Builds the object without a domain manager. Setters that convert amounts then
				// call ConvertValue with a null manager.
				return new EtatPrepaDADSULigneInfoMontant1(parent, null);
			}

			/// <summary>
			/// Instancie un objet de type EtatPrepaDADSULigneInfoMontant1.
			/// </summary>
			/// <param name="parent">Le parent de l'objet créé</param>
			/// <param name="mainManager">Le Manager du domaine auquel l'objet créé doit être attaché.</param>
			/// <returns>Un objet de type EtatPrepaDADSULigneInfoMontant1</returns>
			public override UbiSerializableObject CreateObject(Object parent, UbiMainManager mainManager)
			{
				return new EtatPrepaDADSULigneInfoMontant1(parent, mainManager);
			}
		}		
			#region CHAMPS
		/// <summary>
		/// Spécifie le nom du salarié      
		/// </summary>
		private string _nomSalarie;
		/// <summary>
		/// Spécifie le prénom du salarié
		/// </summary>
		private string _prenomSalarie;
		/// <summary>
		/// Montant de la CSG du salarié
		/// </summary>
		private decimal _montantCSG;
		/// <summary>
		/// Montant du total du salarié
		/// </summary>
		private decimal _montantTotalite;
		/// <summary>
		/// Montant du plafond du salarié
		/// </summary>
		private decimal _montantPlafond;
		/// <summary>
		/// Montant du précompte spécifique [Salarié]
		/// </summary>
		private decimal _montantExoCasParticulier;
		/// <summary>
		/// Montant du Brut Fiscal [Salarié]
		/// </summary>
		private decimal _montantBaseBrutFiscal;
		/// <summary>
		/// Montant de la rému. nette [Salarié]
		/// </summary>
		private decimal _montantRemunerationNette;
		/// <summary>
		/// Montant des avantages en nature du salarié      
		/// </summary>
		private decimal _montantAvantagesEnNature;
		/// <summary>
		/// Montant des frais pro du salarié
		/// </summary>
		private decimal _montantFraisProfessionnels;
		#endregion CHAMPS
			
		#region RAW PROPERTIES
		/// <summary>
		/// Spécifie le nom du salarié      
		/// </summary>
		public string NomSalarie
		{
			// Names are stored as given. Only the amount properties go through the domain
			// conversion.
			get { return _nomSalarie; }
			set
			{
				_nomSalarie = value;
			}
		}
		/// <summary>
		/// Spécifie le prénom du salarié
		/// </summary>
		public string PrenomSalarie
		{
			get { return _prenomSalarie; }
			set
			{
				_prenomSalarie = value;
			}
		}
		/// <summary>
		/// Montant de la CSG du salarié
		/// </summary>
		public decimal MontantCSG
		{
			get { return _montantCSG; }
			set
			{
				// Each amount is passed through its property's domain before it is stored. The
				// value read back may therefore differ from the value set, for example by
				// rounding, and totals computed by callers add up the converted values.
				_montantCSG = (decimal)FACTORY.MontantCSGProperty.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Montant du total du salarié
		/// </summary>
		public decimal MontantTotalite
		{
			get { return _montantTotalite; }
			set
			{
				_montantTotalite = (decimal)FACTORY.MontantTotaliteProperty.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Montant du plafond du salarié
		/// </summary>
		public decimal MontantPlafond
		{
			get { return _montantPlafond; }
			set
			{
				_montantPlafond = (decimal)FACTORY.MontantPlafondProperty.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Montant du précompte spécifique [Salarié]
		/// </summary>
		public decimal MontantExoCasParticulier
		{
			get { return _montantExoCasParticulier; }
			set
			{
				// The report builder does not assign this amount, but still adds it into the
				// totals.
				_montantExoCasParticulier = (decimal)FACTORY.MontantExoCasParticulierProperty.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Montant du Brut Fiscal [Salarié]
		/// </summary>
		public decimal MontantBaseBrutFiscal
		{
			get { return _montantBaseBrutFiscal; }
			set
			{
				_montantBaseBrutFiscal = (decimal)FACTORY.MontantBaseBrutFiscalProperty.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Montant de la rému. nette [Salarié]
		/// </summary>
		public decimal MontantRemunerationNette
		{
			get { return _montantRemunerationNette; }
			set
			{
				_montantRemunerationNette = (decimal)FACTORY.MontantRemunerationNetteProperty.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Montant des avantages en nature du salarié      
		/// </summary>
		public decimal MontantAvantagesEnNature
		{
			get { return _montantAvantagesEnNature; }
			set
			{
				_montantAvantagesEnNature = (decimal)FACTORY.MontantAvantagesEnNatureProperty.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Montant des frais pro du salarié
		/// </summary>
		public decimal MontantFraisProfessionnels
		{
			get { return _montantFraisProfessionnels; }
			set
			{
				_montantFraisProfessionnels = (decimal)FACTORY.MontantFraisProfessionnelsProperty.Domain.ConvertValue(MainManager, value);
			}
		}
		
		#endregion RAW PROPERTIES
		#region CONSTRUCTION

		/// <summary>
		/// Création d'une instance de la classe EtatPrepaDADSULigneInfoMontant1.
		/// </summary>
		/// <param name="parent">Parent de l'objet àcréer.</param>
		/// <param name="mainManager">Manager du domaine auquel est attaché cet objet.</param>
		public EtatPrepaDADSULigneInfoMontant1(Object parent, UbiMainManager mainManager) : this(parent, mainManager, true)
		{
		}

		/// <summary>
		/// Création d'une instance de la classe EtatPrepaDADSULigneInfoMontant1.
		/// </summary>
		/// <param name="parent">Parent de l'instance créée.</param>
		public EtatPrepaDADSULigneInfoMontant1(Object parent) : this (parent, null)
		{
		}

		#endregion CONSTRUCTION
	}
}
