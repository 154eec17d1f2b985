/*
 * Carries one employee row of a payroll import and turns it into an employee in the payroll model.
 * Its overrides supply the steps for that row. VerifiePrimaryKey requires a Code, and
 * TrouvePaieObject looks the employee up by it. CreatePaieObject creates a new employee and
 * records its ids, and RemplitPaieObject copies the imported fields onto the employee and its
 * position. TransfertSousObjets pushes the address, absence, contract, external data and history
 * rows gathered under the same Code. Code is therefore the key shared by every step and by the
 * ImportHelper dictionaries, and all properties store their values through descriptors of
 * SalarieImportModel.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.ImportPaie;
using Valdera.Kernel.DateTime;
using AlteTra.Velnefen.ImportPaie.ImportHelpers;
using AlteTra.Model.Salaries;
using AlteTra.Model.Outils;
using AlteTra.Model.InfosGlobales;

namespace AlteTra.Velnefen.ImportPaie
{
	/// <summary>
	/// - ObjetStateless persistant par défaut (listeInstance.mdm par défaut)
	/// - Droits d'accès : (1111)
	/// - Cycle de vie : AucunAuxiliaire
	/// - AddParenCallback non généré
	/// - Ne pas oublier de mettre à jour les informations de localisation dans DALObjectTemplates.xml
	/// </summary>
	[Serializable]
	public sealed class SalarieImportObject : DonneeImportObject, ISalarieImport
	{
		#region Constructeur et methodes d'instanciation
		private void _constructorUserCode()
		{
		}

		/// <summary>
		/// A row without a Code can be neither matched nor created, since Code is the lookup key in
		/// TrouvePaieObject and the key of every ImportHelper dictionary; null and empty both fail.
		/// </summary>
		protected override bool VerifiePrimaryKey()
		{
			return !string.IsNullOrEmpty(Code);
		}

		/// <summary>
		/// Builds a new employee and registers two entries in ImportHelper under the imported Code:
		/// the employee instance id and the id of its SalariePoste. Later rows that name the
		/// employee or position by code can then resolve them. The parent argument is not used.
		/// </summary>
		protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
		{
			ISalarie salarie = MainManager.SalariesManager.CreateSalarie();

			salarie.Code = Code;
			ImportHelper.ListePKSalariesByCode.Add(Code, salarie.InstanceId);
			ImportHelper.ListePKSalariesPostesByCodeSalarie.Add(Code, salarie.SalariePoste.InstanceId);
			return salarie;
		}

		/// <summary>
		/// Finds an existing employee whose key equals Code through GetSalarieBySK; parent is not
		/// used.
		/// </summary>
		protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
		{
			return MainManager.SalariesManager.GetSalarieBySK(Code);
		}


		/// <summary>
		/// Copies imported values onto the employee found or created earlier, read back from
		/// Transactable. Each setter helper receives the imported value together with the current
		/// value of the employee.
		/// </summary>
		protected override void RemplitPaieObject()
		{
			ISalarie salarie = Transactable as ISalarie;

			// Civilite is nullable on the import side, so it goes to SetEnum as short? with the
			// current civilite as short, and the result is cast back to CiviliteEnum.
			salarie.Civilite = (CiviliteEnum)base.SetEnum((short?)this.Civilite, (short)salarie.Civilite);
			salarie.Nom = base.SetString(this.Nom, salarie.Nom);
			salarie.Nom = base.SetString(this.NomMarital, salarie.Nom);
			salarie.Prenom = base.SetString(this.Prenom, salarie.Prenom);
			salarie.NomNaissance = base.SetString(this.NomNaissance, salarie.NomNaissance);
			salarie.NomUsage = base.SetString(this.NomUsage, salarie.NomUsage);
			salarie.PrenomUsage = base.SetString(this.PrenomUsage, salarie.PrenomUsage);
			salarie.Surnom = base.SetString(this.Surnom, salarie.Surnom);
			salarie.NoSS = base.SetString(this.NoSS, salarie.NoSS);
			salarie.DateNaissance = base.SetDate(this.DateNaissance, salarie.DateNaissance);
			salarie.CommuneNaissance = base.SetString(this.CommuneNaissance, salarie.CommuneNaissance);
			salarie.DepartementNaissance = base.SetString(this.DepartementNaissance, salarie.DepartementNaissance);
			// Countries and family situation arrive as codes. These helpers take the code and the
			// currently linked object and return the identifier to store.
			salarie.IdPaysNaissance = this.SetPays(this.CodePaysNaissance, salarie.PaysNaissance);
			salarie.IdPaysNationalite = this.SetPays(this.CodePaysNationalite, salarie.PaysNationalite);
			salarie.IdSituationFamiliale = this.SetSituationFamiliale(this.CodeSituationFamiliale, salarie.SituationFamiliale);

			// Position-level fields are written on the SalariePoste attached to the employee.
			ISalariePoste salariePoste = salarie.SalariePoste;

			salariePoste.IdEtablissement = this.SetEtablissement(this.CodeEtablissement, salariePoste.Etablissement);
			// Applies only when the position has no conventional status yet. It takes the first
			// status associated with the main collective agreement, so associations [A, B] give A.
			// With no agreement or no associations the status stays Guid.Empty.
			if (salariePoste.IdStatutConventionnel == System.Guid.Empty)
			{
				IConventionCollective conv = salariePoste.SalariePosteParametres.ConventionCollectivePrincipale;
				if (conv != null && conv.AssociationsConventionStatut.Count > 0)
				{
					salariePoste.IdStatutConventionnel = conv.AssociationsConventionStatut[0].IdStatutConventionnel;
				}
			}
			salariePoste.DateEntree = base.SetDate(this.DateEntree, salariePoste.DateEntree);

		}

		/// <summary>
		/// Sub-rows were collected beforehand in ImportHelper dictionaries keyed by employee Code.
		/// Each one found is transferred onto this employee in a fixed order: address, absences,
		/// contracts, external data, then histories.
		/// </summary>
		protected override void TransfertSousObjets()
		{
			SalarieAdresseImportObject salarieAdresseImport;
			// On a missing key, TryGetValue leaves the out variable null, and the null tests below
			// turn that into a skip.
			ImportHelper.SalariesAdresseImport.TryGetValue(Code, out salarieAdresseImport);

			if (salarieAdresseImport != null)
				salarieAdresseImport.TransfertPaie(this.Transactable);

			List<SalarieAbsenceImportObject> listeAbsences;
			ImportHelper.SalariesAbsencesImport.TryGetValue(Code, out listeAbsences);

			if (listeAbsences != null)
			{
				foreach (SalarieAbsenceImportObject salarieAbsenceImport in listeAbsences)
				{
					salarieAbsenceImport.TransfertPaie(this.Transactable);
				}
			}
			List<SalarieContratImportObject> listeContrats;
			ImportHelper.SalariesContratsImport.TryGetValue(Code, out listeContrats);

			if (listeContrats != null)
			{
				foreach (SalarieContratImportObject salarieContratImport in listeContrats)
				{
					salarieContratImport.TransfertPaie(this.Transactable);
				}
			}

			List<SalarieDonneeExterneImportObject> listeDonnees;
			ImportHelper.SalariesDonneesImport.TryGetValue(Code, out listeDonnees);

			if (listeDonnees != null)
			{
				foreach (SalarieDonneeExterneImportObject salarieDonneesImport in listeDonnees)
				{
					salarieDonneesImport.TransfertPaie(this.Transactable);
				}
			}

			List<SalarieHistoriqueImportObject> listeHistoriques;
			ImportHelper.SalariesHistoriquesImport.TryGetValue(Code, out listeHistoriques);

			if (listeHistoriques != null)
			{
				foreach (SalarieHistoriqueImportObject salarieHistoriqueImport in listeHistoriques)
				{
					salarieHistoriqueImport.TransfertPaie(this.Transactable);
				}
			}
		}

		/// <summary>
		/// Private, so instances come only from Factory.NewInstance.
		/// </summary>
		private SalarieImportObject(SalarieImportModel model, UbiMainManager mainMng)
			: base(model, mainMng)
		{
			_constructorUserCode();
		}
		#endregion

		#region Properties

		/// <summary>
		/// Business key of the employee, and every other property follows the same pattern: the
		/// value is stored through the matching descriptor of SalarieImportModel, not in a field.
		/// </summary>
		public String Code
		{
			get { return StringPropertyValue(_getModel().CodeProperty); }
			set { SetStringPropertyValue(_getModel().CodeProperty, value); }
		}


		/// <summary>
		/// Nullable, so a row without a civilite can be told apart from one with a value;
		/// RemplitPaieObject passes that null on to SetEnum.
		/// </summary>
		public CiviliteEnum? Civilite { get { return (CiviliteEnum?)EnumPropertyValue(_getModel().CiviliteProperty); } set { SetEnumPropertyValue(_getModel().CiviliteProperty, value); } }
		public String Nom
		{
			get { return StringPropertyValue(_getModel().NomProperty); }
			set { SetStringPropertyValue(_getModel().NomProperty, value); }
		}

		public String Prenom
		{
			get { return StringPropertyValue(_getModel().PrenomProperty); }
			set { SetStringPropertyValue(_getModel().PrenomProperty, value); }
		}

		public String CodeSituationFamiliale
		{
			get { return StringPropertyValue(_getModel().CodeSituationFamilialeProperty); }
			set { SetStringPropertyValue(_getModel().CodeSituationFamilialeProperty, value); }
		}

		public String NomNaissance
		{
			get { return StringPropertyValue(_getModel().NomNaissanceProperty); }
			set { SetStringPropertyValue(_getModel().NomNaissanceProperty, value); }
		}

		public String NomMarital
		{
			get { return StringPropertyValue(_getModel().NomMaritalProperty); }
			set { SetStringPropertyValue(_getModel().NomMaritalProperty, value); }
		}

		public String NomUsage
		{
			get { return StringPropertyValue(_getModel().NomUsageProperty); }
			set { SetStringPropertyValue(_getModel().NomUsageProperty, value); }
		}


		public String Surnom
		{
			get { return StringPropertyValue(_getModel().SurnomProperty); }
			set { SetStringPropertyValue(_getModel().SurnomProperty, value); }
		}

		public String NoSS
		{
			get { return StringPropertyValue(_getModel().NoSSProperty); }
			set { SetStringPropertyValue(_getModel().NoSSProperty, value); }
		}

		public UbiDate DateNaissance
		{
			get { return DatePropertyValue(_getModel().DateNaissanceProperty); }
			set { SetDatePropertyValue(_getModel().DateNaissanceProperty, value); }
		}

		public String CodePaysNationalite
		{
			get { return StringPropertyValue(_getModel().CodePaysNationaliteProperty); }
			set { SetStringPropertyValue(_getModel().CodePaysNationaliteProperty, value); }
		}

		public String CommuneNaissance
		{
			get { return StringPropertyValue(_getModel().CommuneNaissanceProperty); }
			set { SetStringPropertyValue(_getModel().CommuneNaissanceProperty, value); }
		}

		public String DepartementNaissance
		{
			get { return StringPropertyValue(_getModel().DepartementNaissanceProperty); }
			set { SetStringPropertyValue(_getModel().DepartementNaissanceProperty, value); }
		}

		public String CodeConventionCollective
		{
			get { return StringPropertyValue(_getModel().CodeConventionCollectiveProperty); }
			set { SetStringPropertyValue(_getModel().CodeConventionCollectiveProperty, value); }
		}

		public String CodeEtablissement
		{
			get { return StringPropertyValue(_getModel().CodeEtablissementProperty); }
			set { SetStringPropertyValue(_getModel().CodeEtablissementProperty, value); }
		}

		public String CodeStatutConventionnel
		{
			get { return StringPropertyValue(_getModel().CodeStatutConventionnelProperty); }
			set { SetStringPropertyValue(_getModel().CodeStatutConventionnelProperty, value); }
		}

		public UbiDate DateEntree
		{
			get { return DatePropertyValue(_getModel().DateEntreeProperty); }
			set { SetDatePropertyValue(_getModel().DateEntreeProperty, value); }
		}

		public String PrenomUsage
		{
			get { return StringPropertyValue(_getModel().PrenomUsageProperty); }
			set { SetStringPropertyValue(_getModel().PrenomUsageProperty, value); }
		}

		public String CodePaysNaissance
		{
			get { return StringPropertyValue(_getModel().CodePaysNaissanceProperty); }
			set { SetStringPropertyValue(_getModel().CodePaysNaissanceProperty, value); }
		}
		#endregion

		#region methodes privees du proxy
		/// <summary>
		/// GetFactory returns the nested Factory, which derives from SalarieImportModel, so the
		/// cast holds for instances built by NewInstance.
		/// </summary>
		private SalarieImportModel _getModel()
		{
			return (SalarieImportModel)GetFactory();
		}

		/// <summary>
		/// Declared new to hide the base accessor and return the typed FactoryContext.
		/// </summary>
		private new AlteTra.Velnefen.ImportPaie.SalarieImportObject.Factory.FactoryContext _getFactoryContext()
		{
			return (AlteTra.Velnefen.ImportPaie.SalarieImportObject.Factory.FactoryContext)GetFactory().Context;
		}

		#endregion

		#region factory
		/// <summary>
		/// Acts as model and factory at once. It ties SalarieImportModel to this object type and to
		/// the interface name "ISalarieImport", and it sets Context in its constructor before any
		/// instance is made.
		/// </summary>
		[Serializable]
		public sealed class Factory : SalarieImportModel
		{
			#region constructeur et methodes d'instanciation
			internal Factory(PaieModel model)
				: base(model, typeof(SalarieImportObject), "ISalarieImport")
			{
				Context = new FactoryContext(this);
			}

			public override UbiBaseObject NewInstance(UbiMainManager mainMng)
			{
				return new SalarieImportObject(this, mainMng);
			}
			#endregion

			#region context
			public sealed class FactoryContext : DonneeImportObject.Factory.FactoryContext
			{
				private void _factoryContextConstructorUserCode()
				{
				}

				internal FactoryContext(SalarieImportModel model)
					: base(model)
				{
					_factoryContextConstructorUserCode();
				}

				/// <summary>
				/// Hides the base Model and returns it cast to SalarieImportModel, so callers get
				/// typed access to the property descriptors.
				/// </summary>
				public new SalarieImportModel Model
				{
					get { return (SalarieImportModel)base.Model; }
				}
			}
			#endregion
		}
		#endregion
	}
}
