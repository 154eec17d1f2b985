namespace AlteTra.Velnefen.ImportPaie
{
	using System;

	using Valdera.Kernel;		
	using Valdera.Kernel.Core;
	using Valdera.Kernel.Meta;
	using Valdera.Kernel.DateTime;
	using Valdera.Kernel.Collections;
	
	using AlteTra.Model.Main;
	using AlteTra.Model.Dossier;

	using AlteTra.Model.DeclarationDADSU;
	using AlteTra.Model.ImportPaie;


	/// <summary>
	/// Objet de données de type EtablissementDonneeExterneImportObject.
	/// Concrétise en C# l'objet métier EtablissementDonneeExterneImport.
	/// </summary>
	[Serializable]
	public sealed class EtablissementDonneeExterneImportObject : DonneeImportObject, IEtablissementDonneeExterneImport
	{
		private void _constructorUserCode()
		{
		}

		/// <summary>
		/// Propriété Nom de type 'Chaîne de caractère'
		/// </summary>
		public string Nom
		{
			get
			{
				return (StringPropertyValue(_getModel().NomProperty));
			}
			set
			{
				SetStringPropertyValue(_getModel().NomProperty, value);
			}
		}

		/// <summary>
		/// Propriété CodeEtablissement de type 'Chaîne de caractère'
		/// </summary>
		public string CodeEtablissement
		{
			get
			{
				return (StringPropertyValue(_getModel().CodeEtablissementProperty));
			}
			set
			{
				SetStringPropertyValue(_getModel().CodeEtablissementProperty, value);
			}
		}

		/// <summary>
		/// Propriété Valeur de type 'Chaîne de caractère'
		/// </summary>
		public string Valeur
		{
			get
			{
				return (StringPropertyValue(_getModel().ValeurProperty));
			}
			set
			{
				SetStringPropertyValue(_getModel().ValeurProperty, value);
			}
		}

		/// <summary>
		/// Méthode permettant de savoir si les clefs primaires ont une valeur
		/// </summary>
		protected override bool VerifiePrimaryKey()
		{
			// Nom is the only key of the import line: a null or empty name means the line cannot
			// be matched or created.
			return (! string.IsNullOrEmpty(Nom));
		}

		/// <summary>
		/// Création de l'objet en base de données
		/// </summary>
		/// <returns>Objet créé</returns>
		protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
		{
			// The parent is expected to be a site; any other parent makes the cast yield null and
			// the next line throws.
			IEtablissement etablissement = parent as IEtablissement;
			IEtablissementDADSU etablissementDADSU = etablissement.EtablissementDADSU;
			
			// A site without a declaration record gets one here, so the entry created below always
			// has an owner to point to.
			if (etablissementDADSU == null)
			{
				etablissementDADSU = MainManager.DeclarationDADSUManager.CreateEtablissementDADSU();
				etablissementDADSU.IdEtablissement = etablissement.InstanceId;
			}
			
			// The entry is keyed by the site declaration record and by Nom, the same pair
			// TrouvePaieObject searches on, so a later import with the same Nom finds this entry
			// instead of creating another.
			IEtablissementDADSURubrique etablissementDADSURubrique = MainManager.DeclarationDADSUManager.CreateEtablissementDADSURubrique();
			etablissementDADSURubrique.IdEtablissementDADSU = etablissementDADSU.InstanceId;
			etablissementDADSURubrique.Numero = Nom;
			return (etablissementDADSURubrique);
		}

		/// <summary>
		/// Recherche sur la base de données de l'instance correspondant
		/// aux propriétés de l'objet
		/// </summary>
		protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
		{
			IEtablissement etablissement = parent as IEtablissement;
			IEtablissementDADSU etablissementDADSU = etablissement.EtablissementDADSU;
			
			if(etablissementDADSU != null)
			{
				// Lookup uses the site declaration id and Nom; the third key part is passed as
				// null.
				IEtablissementDADSURubrique etablissementDADSURubrique =  MainManager.DeclarationDADSUManager.GetEtablissementDADSURubriqueBySK(etablissementDADSU.InstanceId, Nom, null);
				return (etablissementDADSURubrique);
			}
			// With no declaration record for the site no entry can exist yet, so null is returned
			// and creation follows.
			return null;
		}
		
		/// <summary>
		/// Remplissage des propriétés de l'instance avec les propriétes de l'objet.
		/// </summary>
		protected override void RemplitPaieObject()
		{
			IEtablissementDADSURubrique etablissementDADSURubrique = Transactable as IEtablissementDADSURubrique;
			// Only Valeur is copied; Nom is fixed at creation and is never rewritten on an entry
			// found by name.
			etablissementDADSURubrique.Valeur = Valeur;
		}
		
		private EtablissementDonneeExterneImportObject(EtablissementDonneeExterneImportModel model, UbiMainManager mainMng) : base(model, mainMng)
		{
			_constructorUserCode();
		}
		
		/// <summary>
		/// The factory is this object's model, so the cast always holds for instances built by
		/// Factory.NewInstance.
		/// </summary>
		private EtablissementDonneeExterneImportModel _getModel()
		{
			return((EtablissementDonneeExterneImportModel)GetFactory());
		}
		
		private EtablissementDonneeExterneImportObject.Factory.FactoryContext _getFactoryContext()
		{
			return((EtablissementDonneeExterneImportObject.Factory.FactoryContext)GetFactory().Context);
		}
		
		/// <summary>
		/// Gestion de la fabrication d'un objet.
		/// </summary>
		[Serializable]
		public sealed class Factory : EtablissementDonneeExterneImportModel
		{			
			internal Factory(PaieModel model) : base(model, typeof(EtablissementDonneeExterneImportObject), "IEtablissementDonneeExterneImport")
			{
				// The context is built once per factory and shared by every object it makes.
				Context = new EtablissementDonneeExterneImportObject.Factory.FactoryContext(this);
			}
		
			/// <summary>
			/// Contexte stocké dans la fabrique et partagé avec l'ensemble des
			/// objets.
			/// </summary>
			public sealed class FactoryContext : DonneeImportObject.Factory.FactoryContext
			{
				private void _factoryContextConstructorUserCode()
				{
				}
				
				internal FactoryContext(EtablissementDonneeExterneImportModel model) : base(model)
				{
					_factoryContextConstructorUserCode();
				}
			
				public EtablissementDonneeExterneImportModel Model
				{
					get { return((EtablissementDonneeExterneImportModel)(base.Model)); }
				}
			}
			
			public override UbiBaseObject NewInstance(UbiMainManager mainMng)
			{
				// The constructor is private, so instances only come through this factory.
				EtablissementDonneeExterneImportObject o = new EtablissementDonneeExterneImportObject(this, mainMng);
				return(o);
			}
		}
	}
}
