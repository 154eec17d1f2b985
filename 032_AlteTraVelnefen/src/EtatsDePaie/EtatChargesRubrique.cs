/*
 * Holds one line of a charges report by rubrique: organisme and DUCS codes, the base, employee,
 * employer and global rates and amounts, establishment details, an order and two regularisation
 * flags. Instances are built through the nested Factory held in FACTORY, which hands the parent
 * object and main manager to the base class. Decimal setters pass each value through the matching
 * property domain of FACTORY together with MainManager before storing it, while the other setters
 * store their value as given. EtatCharges reads back the parent supplied at construction.
 */
using System;

namespace AlteTra.Velnefen.EtatsDePaie
{

	// L'EtatChargesRubrique réalise une mise en évidence des charges par rubrique.
	
	[Serializable()]
	public class EtatChargesRubrique : AlteTra.Model.Main.PaieSerializableObject, AlteTra.Model.EtatsDePaie.IEtatChargesRubrique
	{
		private string _codeOrganisme;
		private string _codeDUCS;
		private string _codeRubrique;
		private decimal _base;
		private decimal _tauxSalarial;
		private decimal _montantSalarial;
		private decimal _tauxPatronal;
		private decimal _montantPatronal;
		private string _libelleRubrique;
		private int _effectif;
		private decimal _montantGlobal;
		private decimal _tauxGlobal;
		private string _codeEtablissement;
		private string _raisonSocialeEtablissement;
		private string _raisonSocialeOrganisme;
		private string _libelleCodeDUCS;
		private global::Valdera.Kernel.DateTime.UbiDate _dateChangementTaux;
		private byte _ordre;
		private bool _regularisation;
		private bool _annulationRegularisation;


		/// <summary>
		/// Shared model that the private constructor and every decimal setter rely on, so all
		/// instances read their property domains from this single object.
		/// </summary>
		public static readonly Factory FACTORY = new Factory();
		
		/// <summary>
		/// Model registered under the name "IEtatChargesRubrique" and bound to this concrete type;
		/// its CreateObject overloads are how the framework builds new lines.
		/// </summary>
		public sealed class Factory : AlteTra.Model.EtatsDePaie.EtatChargesRubriqueModel
		{
			public Factory() : this(true)
			{
			}
			
			private Factory(bool generatedConstructor) : base("IEtatChargesRubrique", typeof(AlteTra.Velnefen.EtatsDePaie.EtatChargesRubrique))
			{
			}
			
			/// <summary>
			/// Builds an instance with no main manager, so later decimal conversions receive a null
			/// MainManager.
			/// </summary>
			public override global::Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent)
			{
				return new AlteTra.Velnefen.EtatsDePaie.EtatChargesRubrique(parent, null);
			}

			public override global::Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent, global::Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new AlteTra.Velnefen.EtatsDePaie.EtatChargesRubrique(parent, mainManager);
			}
		}


		/// <summary>
		/// Both public constructors end in the private one, which always supplies FACTORY as the
		/// model.
		/// </summary>
		public EtatChargesRubrique(object parent, global::Valdera.Kernel.Meta.UbiMainManager mainManager) : this(parent, mainManager, true)
		{
		}

		public EtatChargesRubrique(object parent) : this(parent, null)
		{
		}

		/// <summary>
		/// Uses an "as" cast, so it yields null when the parent is missing or does not implement
		/// IEtatCharges, rather than throwing.
		/// </summary>
		public AlteTra.Model.EtatsDePaie.IEtatCharges EtatCharges
		{
			get { return base.ParentObject as AlteTra.Model.EtatsDePaie.IEtatCharges; } 
		}
		
		
		private EtatChargesRubrique(object parent, global::Valdera.Kernel.Meta.UbiMainManager mainManager, bool generatedConstructor) : base(FACTORY, parent, mainManager)
		{
		}

		/// <summary>
		/// Lets a derived type supply its own model, though the decimal setters below still read
		/// their domains from FACTORY.
		/// </summary>
		protected EtatChargesRubrique(AlteTra.Model.EtatsDePaie.EtatChargesRubriqueModel factory, object parent, global::Valdera.Kernel.Meta.UbiMainManager mainManager) : base(factory, parent, mainManager)
		{
		}
		
		public string CodeOrganisme
		{
			get 
			{
				return _codeOrganisme;
			}
			set 
			{
				_codeOrganisme = value;
			}
		}

		public string CodeDUCS
		{
			get 
			{
				return _codeDUCS;
			}
			set 
			{
				_codeDUCS = value;
			}
		}

		public string CodeRubrique
		{
			get 
			{
				return _codeRubrique;
			}
			set 
			{
				_codeRubrique = value;
			}
		}

		public decimal Base
		{
			get 
			{
				return _base;
			}
			set 
			{
				// The stored value is whatever the domain conversion returns for this manager, so
				// it can differ from the value assigned; if the conversion returns anything other
				// than a boxed decimal, the unboxing cast throws InvalidCastException.
				_base = (decimal)FACTORY.BaseProperty.Domain.ConvertValue(MainManager, value);
			}
		}

		public decimal TauxSalarial
		{
			get 
			{
				return _tauxSalarial;
			}
			set 
			{
				_tauxSalarial = (decimal)FACTORY.TauxSalarialProperty.Domain.ConvertValue(MainManager, value);
			}
		}

		public decimal MontantSalarial
		{
			get 
			{
				return _montantSalarial;
			}
			set 
			{
				_montantSalarial = (decimal)FACTORY.MontantSalarialProperty.Domain.ConvertValue(MainManager, value);
			}
		}

		public decimal TauxPatronal
		{
			get 
			{
				return _tauxPatronal;
			}
			set 
			{
				_tauxPatronal = (decimal)FACTORY.TauxPatronalProperty.Domain.ConvertValue(MainManager, value);
			}
		}

		public decimal MontantPatronal
		{
			get 
			{
				return _montantPatronal;
			}
			set 
			{
				_montantPatronal = (decimal)FACTORY.MontantPatronalProperty.Domain.ConvertValue(MainManager, value);
			}
		}

		public string LibelleRubrique
		{
			get 
			{
				return _libelleRubrique;
			}
			set 
			{
				_libelleRubrique = value;
			}
		}

		public int Effectif
		{
			get 
			{
				return _effectif;
			}
			set 
			{
				// Stored unchecked, unlike the decimal amounts, so negative headcounts are kept as
				// given.
				_effectif = value;
			}
		}

		public decimal MontantGlobal
		{
			get 
			{
				return _montantGlobal;
			}
			set 
			{
				// Follows the same conversion pattern as Base, through its own MontantGlobal
				// domain.
				_montantGlobal = (decimal)FACTORY.MontantGlobalProperty.Domain.ConvertValue(MainManager, value);
			}
		}

		public decimal TauxGlobal
		{
			get 
			{
				return _tauxGlobal;
			}
			set 
			{
				_tauxGlobal = (decimal)FACTORY.TauxGlobalProperty.Domain.ConvertValue(MainManager, value);
			}
		}

		public string CodeEtablissement
		{
			get 
			{
				return _codeEtablissement;
			}
			set 
			{
				_codeEtablissement = value;
			}
		}

		public string RaisonSocialeEtablissement
		{
			get 
			{
				return _raisonSocialeEtablissement;
			}
			set 
			{
				_raisonSocialeEtablissement = value;
			}
		}

		public string RaisonSocialeOrganisme
		{
			get 
			{
				return _raisonSocialeOrganisme;
			}
			set 
			{
				_raisonSocialeOrganisme = value;
			}
		}

		public string LibelleCodeDUCS
		{
			get 
			{
				return _libelleCodeDUCS;
			}
			set 
			{
				_libelleCodeDUCS = value;
			}
		}

		public global::Valdera.Kernel.DateTime.UbiDate DateChangementTaux
		{
			get 
			{
				return _dateChangementTaux;
			}
			set 
			{
				// The date is kept without any domain conversion.
				_dateChangementTaux = value;
			}
		}

		public byte Ordre
		{
			get 
			{
				return _ordre;
			}
			set 
			{
				// A byte, so the order is limited to 0 through 255.
				_ordre = value;
			}
		}

		public bool Regularisation
		{
			get 
			{
				return _regularisation;
			}
			set 
			{
				// Set independently of AnnulationRegularisation; this class does not stop both
				// flags from being true at once.
				_regularisation = value;
			}
		}

		public bool AnnulationRegularisation
		{
			get 
			{
				return _annulationRegularisation;
			}
			set 
			{
				_annulationRegularisation = value;
			}
		}

	} //End Class

} //End of namespace AlteTra.Velnefen.EtatsDePaie
