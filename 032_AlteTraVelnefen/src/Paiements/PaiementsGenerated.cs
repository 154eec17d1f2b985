using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.Paiements;

namespace AlteTra.Velnefen.Paiements
{
	#region using

	#endregion

	/// <summary>
	/// Represente l'entete d'une edition des paiements
	/// </summary>
	[Serializable()]
public class EditionEntetePaiement : AlteTra.Model.Main.PaieSerializableObject, AlteTra.Model.Paiements.IEditionEntetePaiement
	{
		#region Generated Constructors

		/// <summary>
		/// Forwards to the private constructor with the flag so that the factory FACTORY is passed
		/// to the base class; every public constructor ends up there.
		/// </summary>
		public EditionEntetePaiement(object parent, Valdera.Kernel.Meta.UbiMainManager mainManager) : this(parent, mainManager, true) 
		{
		}

		/// <summary>
		/// Builds the header with no main manager; converting setters such as TotalNetAPayer then
		/// call the domain with a null manager.
		/// </summary>
		public EditionEntetePaiement(object parent) : this(parent, null)
		{
		}

		/// <summary>
		/// Instancie une nouvelle edition avec les paiements de l'emetteur specifie.
		/// </summary>
		public EditionEntetePaiement(object parent, Valdera.Kernel.Meta.UbiMainManager mainManager, AlteTra.Model.Paiements.IPaiementEmetteur paiementEmetteur) : this(parent, mainManager)
		{
			// A fresh container is needed because InitialiseEdition takes it by ref; the instance
			// is already built through this(parent, mainManager), so the emitter fills a fully
			// constructed header.
			Valdera.Kernel.Core.UbiErrorContainer errorContainer = new Valdera.Kernel.Core.UbiErrorContainer();
			// The error container is local and never inspected afterwards, so errors reported by
			// InitialiseEdition are dropped and the constructor still returns a header.
			paiementEmetteur.InitialiseEdition(this, ref errorContainer);
		}

		// This constructor is here in order to avoid signature conflicts with some constructors generated. Do not remove.
		private EditionEntetePaiement(object parent, Valdera.Kernel.Meta.UbiMainManager mainManager, bool generatedConstructor) : base(FACTORY, parent, mainManager) 
		{
		}

		// Cette methode en protected permet de creer des instances a noir. Ne rien faire d'autre que sauver la reference a la factory et passer les parametres au constructeur de la classe de base. Ne pas appeler le factory.IniValider()
		protected EditionEntetePaiement(AlteTra.Model.Paiements.EditionEntetePaiementModel factory, object parent, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(factory, parent, mainManager)
		{ 
		}
		#endregion

		#region Fields and Properties

		private string _codeEmetteur;
		private Valdera.Kernel.DateTime.UbiDate _dateExecution;
		private string _titulaireDuCompte;
		private string _codeBanque;
		private string _codeGuichet;
		private string _noCompte;
		private string _cleRib;
		/// <summary>
		/// Line count of the report; it is a plain stored value and is not computed from any line
		/// collection here.
		/// </summary>
		private int _nbLignes;
		/// <summary>
		/// Total net pay of the report; like NbLignes it is not recomputed from the lines, so
		/// whoever fills the header keeps both consistent.
		/// </summary>
		private decimal _totalNetAPayer;
		private string _nomBanque;
		private string _iBAN;
		private string _codeBIC;
		private string _libelleSociete;
		/// <summary>
		/// Start and end of the paid period; no check here that DateDebut is before DateFin.
		/// </summary>
		private Valdera.Kernel.DateTime.UbiDate _dateDebut;
		private Valdera.Kernel.DateTime.UbiDate _dateFin;

		/// <summary>
		/// Accesseur de la propriete ColumnName("CodeEmetteur").
		/// </summary>
		public string CodeEmetteur
		{
			get
			{
				return _codeEmetteur;
			}
			set
			{
				_codeEmetteur = value;
			}
		}

		/// <summary>
		/// Accesseur de la propriete ColumnName("DateExecution").
		/// </summary>
		public Valdera.Kernel.DateTime.UbiDate DateExecution
		{
			get
			{
				return _dateExecution;
			}
			set
			{
				_dateExecution = value;
			}
		}

		/// <summary>
		/// Accesseur de la propriete ColumnName("TitulaireDuCompte").
		/// </summary>
		public string TitulaireDuCompte
		{
			get
			{
				return _titulaireDuCompte;
			}
			set
			{
				_titulaireDuCompte = value;
			}
		}

		/// <summary>
		/// Accesseur de la propriete ColumnName("CodeBanque").
		/// </summary>
		public string CodeBanque
		{
			get
			{
				return _codeBanque;
			}
			set
			{
				_codeBanque = value;
			}
		}

		/// <summary>
		/// Accesseur de la propriete ColumnName("CodeGuichet").
		/// </summary>
		public string CodeGuichet
		{
			get
			{
				return _codeGuichet;
			}
			set
			{
				_codeGuichet = value;
			}
		}

		/// <summary>
		/// Accesseur de la propriete ColumnName("NoCompte").
		/// </summary>
		public string NoCompte
		{
			get
			{
				return _noCompte;
			}
			set
			{
				_noCompte = value;
			}
		}

		/// <summary>
		/// Accesseur de la propriete ColumnName("CleRib").
		/// </summary>
		public string CleRib
		{
			get
			{
				return _cleRib;
			}
			set
			{
				_cleRib = value;
			}
		}

		/// <summary>
		/// Accesseur de la propriete ColumnName("NbLignes").
		/// </summary>
		public int NbLignes
		{
			get
			{
				return _nbLignes;
			}
			set
			{
				_nbLignes = value;
			}
		}

		/// <summary>
		/// Accesseur de la propriete ColumnName("TotalNetAPayer").
		/// </summary>
		public decimal TotalNetAPayer
		{
			get
			{
				return _totalNetAPayer;
			}
			set
			{
				// The value passes through the domain of TotalNetAPayerProperty before storing, so
				// the stored total can differ from what was assigned, for example when the domain
				// rounds; the setter depends on MainManager, which is null when the object was
				// built without one.
				_totalNetAPayer = (decimal)FACTORY.TotalNetAPayerProperty.Domain.ConvertValue(MainManager, value);
			}
		}

		/// <summary>
		/// Accesseur de la propriete ColumnName("NomBanque").
		/// </summary>
		public string NomBanque
		{
			get
			{
				return _nomBanque;
			}
			set
			{
				_nomBanque = value;
			}
		}

		/// <summary>
		/// Accesseur de la propriete ColumnName("IBAN").
		/// </summary>
		public string IBAN
		{
			get
			{
				return _iBAN;
			}
			set
			{
				_iBAN = value;
			}
		}

		/// <summary>
		/// Accesseur de la propriete ColumnName("CodeBIC").
		/// </summary>
		public string CodeBIC
		{
			get
			{
				return _codeBIC;
			}
			set
			{
				_codeBIC = value;
			}
		}

		/// <summary>
		/// Accesseur de la propriete ColumnName("LibelleSociete").
		/// </summary>
		public string LibelleSociete
		{
			get
			{
				return _libelleSociete;
			}
			set
			{
				_libelleSociete = value;
			}
		}

		/// <summary>
		/// Accesseur de la propriete ColumnName("DateDebut").
		/// </summary>
		public Valdera.Kernel.DateTime.UbiDate DateDebut
		{
			get
			{
				return _dateDebut;
			}
			set
			{
				_dateDebut = value;
			}
		}

		/// <summary>
		/// Accesseur de la propriete ColumnName("DateFin").
		/// </summary>
		public Valdera.Kernel.DateTime.UbiDate DateFin
		{
			get
			{
				return _dateFin;
			}
			set
			{
				_dateFin = value;
			}
		}
		#endregion

		// *********************************
		// Begin Domain Code
		// Do not add any methods or properties after "End Domain Code" directive.
		// Any modification inside the "Domain Code" will be lost while regenerating.
		// *********************************

		#region Domain code
		#endregion

		// *********************************
		// Begin Factory Code
		// Do not add any methods or properties after "End Factory Code" directive.
		// Any modification inside the "Factory Code" will be lost while regenerating.
		// *********************************
		
		public static readonly Factory FACTORY = new Factory();
		#region Factory

		/// <summary>
		/// Metadata model for the header: registers the interface name IEditionEntetePaiement with
		/// this concrete type and creates instances for the framework.
		/// </summary>
		public sealed class Factory : AlteTra.Model.Paiements.EditionEntetePaiementModel
		{
			public Factory() : this(true) {}

			// This constructor is here in order to avoid signature conflicts with some constructors generated. Do not remove.
			private Factory(bool generatedConstructor) : base("IEditionEntetePaiement", typeof(EditionEntetePaiement))
			{
			}

			public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent)
			{
				// The cast to UbiMainManager picks the two-argument constructor; without it a null
				// second argument would be ambiguous with other overloads.
				return new EditionEntetePaiement(parent, null);
			}
			public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent, Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new EditionEntetePaiement(parent, mainManager);
			}
		}
		#endregion Factory
	}

	/// <summary>
	/// Represente une ligne de l'edition des paiements
	/// </summary>
	[Serializable()]
public class EditionLignePaiement : AlteTra.Model.Main.PaieSerializableObject, AlteTra.Model.Paiements.IEditionLignePaiement
	{
		#region Generated Constructors
		/// <summary>
		/// Forwards to the private flagged constructor so the base receives FACTORY.
		/// </summary>
		public EditionLignePaiement(object parent, Valdera.Kernel.Meta.UbiMainManager mainManager) : this(parent, mainManager, true) 
		{
		}

		/// <summary>
		/// Builds a line with no main manager; NetAPayer conversion then receives a null manager.
		/// </summary>
		public EditionLignePaiement(object parent) : this(parent, null)
		{
		}

		// This constructor is here in order to avoid signature conflicts with some constructors generated. Do not remove.
		private EditionLignePaiement(object parent, Valdera.Kernel.Meta.UbiMainManager mainManager, bool generatedConstructor) : base(FACTORY, parent, mainManager) 
		{
		}

		// Cette methode en protected permet de creer des instances a noir. Ne rien faire d'autre que sauver la reference a la factory et passer les parametres au constructeur de la classe de base. Ne pas appeler le factory.IniValider()
		protected EditionLignePaiement(AlteTra.Model.Paiements.EditionLignePaiementModel factory, object parent, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(factory, parent, mainManager)
		{ 
		}
		#endregion

		#region Fields and Properties

		/// <summary>
		/// Per-employee payment data; unlike the header, only NetAPayer is converted on assignment,
		/// all string fields are stored as given, including null.
		/// </summary>
		private string _matricule;
		private string _libelle;
		private string _nomBanque;
		private string _codeBanque;
		private string _codeGuichet;
		private string _noCompte;
		private string _cleRIB;
		private decimal _netAPayer;
		private string _titulaireCompte;
		private string _iBAN;
		private string _codeBIC;

		/// <summary>
		/// Accesseur de la propriete ColumnName("Matricule").
		/// </summary>
		public string Matricule
		{
			get
			{
				return _matricule;
			}
			set
			{
				_matricule = value;
			}
		}

		/// <summary>
		/// Accesseur de la propriete ColumnName("Libelle").
		/// </summary>
		public string Libelle
		{
			get
			{
				return _libelle;
			}
			set
			{
				_libelle = value;
			}
		}

		/// <summary>
		/// Accesseur de la propriete ColumnName("NomBanque").
		/// </summary>
		public string NomBanque
		{
			get
			{
				return _nomBanque;
			}
			set
			{
				_nomBanque = value;
			}
		}

		/// <summary>
		/// Accesseur de la propriete ColumnName("CodeBanque").
		/// </summary>
		public string CodeBanque
		{
			get
			{
				return _codeBanque;
			}
			set
			{
				_codeBanque = value;
			}
		}

		/// <summary>
		/// Accesseur de la propriete ColumnName("CodeGuichet").
		/// </summary>
		public string CodeGuichet
		{
			get
			{
				return _codeGuichet;
			}
			set
			{
				_codeGuichet = value;
			}
		}

		/// <summary>
		/// Accesseur de la propriete ColumnName("NoCompte").
		/// </summary>
		public string NoCompte
		{
			get
			{
				return _noCompte;
			}
			set
			{
				_noCompte = value;
			}
		}

		/// <summary>
		/// Accesseur de la propriete ColumnName("CleRIB").
		/// </summary>
		public string CleRIB
		{
			get
			{
				return _cleRIB;
			}
			set
			{
				_cleRIB = value;
			}
		}

		/// <summary>
		/// Accesseur de la propriete ColumnName("NetAPayer").
		/// </summary>
		public decimal NetAPayer
		{
			get
			{
				return _netAPayer;
			}
			set
			{
				// Same rule as the header total: NetAPayer is stored only after conversion by its
				// property domain using MainManager, so reading it back may not return the exact
				// assigned decimal.
				_netAPayer = (decimal)FACTORY.NetAPayerProperty.Domain.ConvertValue(MainManager, value);
			}
		}

		/// <summary>
		/// Accesseur de la propriete ColumnName("TitulaireCompte").
		/// </summary>
		public string TitulaireCompte
		{
			get
			{
				return _titulaireCompte;
			}
			set
			{
				_titulaireCompte = value;
			}
		}

		/// <summary>
		/// Accesseur de la propriete ColumnName("IBAN").
		/// </summary>
		public string IBAN
		{
			get
			{
				return _iBAN;
			}
			set
			{
				_iBAN = value;
			}
		}

		/// <summary>
		/// Accesseur de la propriete ColumnName("CodeBIC").
		/// </summary>
		public string CodeBIC
		{
			get
			{
				return _codeBIC;
			}
			set
			{
				_codeBIC = value;
			}
		}
		#endregion

		// *********************************
		// Begin Domain Code
		// Do not add any methods or properties after "End Domain Code" directive.
		// Any modification inside the "Domain Code" will be lost while regenerating.
		// *********************************

		#region Domain code
		#endregion

		// *********************************
		// Begin Factory Code
		// Do not add any methods or properties after "End Factory Code" directive.
		// Any modification inside the "Factory Code" will be lost while regenerating.
		// *********************************
		
		public static readonly Factory FACTORY = new Factory();
		#region Factory

		/// <summary>
		/// Metadata model for a line: registers IEditionLignePaiement with this concrete type and
		/// creates instances for the framework.
		/// </summary>
		public sealed class Factory : AlteTra.Model.Paiements.EditionLignePaiementModel
		{
			public Factory() : this(true) {}

			// This constructor is here in order to avoid signature conflicts with some constructors generated. Do not remove.
			private Factory(bool generatedConstructor) : base("IEditionLignePaiement", typeof(EditionLignePaiement))
			{
			}

			public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent)
			{
				// The cast selects the constructor taking a manager, so the line is built with no
				// main manager, like the header factory does.
				return new EditionLignePaiement(parent, null);
			}
			public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent, Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new EditionLignePaiement(parent, mainManager);
			}
		}
		#endregion Factory
	}
}
