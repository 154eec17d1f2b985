using System.Collections.Generic;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Model.Outils;
using Sage.Common.Tools;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
	/// <summary>
	/// Classe de transfert des organismes
	/// </summary>
	sealed class TransfertOrganisme : TransfertObjet<IOrganisme>
	{
		internal TransfertOrganisme (TransfertContext transfertContext) : base(transfertContext)
		{
		}

        protected override PaieTransactableModel Model
        {
            get
            {
                return PaieModel.Instance.DossierModel.OrganismeModel;
            }
        }

        protected override string LibelleClasse
        {
            get
            {
                return "Organisme";
            }
        }

        protected override TypeActionTransfert ActionTransfert
        {
            get
            {
                // Organisms can be inserted and updated; a duplicate code is handled by renaming.
                return TypeActionTransfert.Insert | TypeActionTransfert.Update;
            }
        }

        protected override TypeActionDoublon ActionDoublon
        {
            get
            {
                return TypeActionDoublon.Rename;
            }
        }

        protected override string LibelleObjet (IOrganisme objet)
		{
			// The code is the secondary key and labels the organism in messages.
			return objet.Code;
		}

		protected override void Copie (IOrganisme source, IOrganisme destination)
		{
			destination.RaisonSociale = source.RaisonSociale;
			destination.TypeOrganisme = source.TypeOrganisme;
			destination.CodeDUE = source.CodeDUE;
		    destination.IdGroupeOrganisme = source.IdGroupeOrganisme;
            destination.CodeInstitutionDUCS = source.CodeInstitutionDUCS;
			destination.CodeQualifiantLigneCotisationDUCS = source.CodeQualifiantLigneCotisationDUCS;
            destination.CodeInstitutionDADSU = source.CodeInstitutionDADSU;
			destination.CodeInstitutionDSN = source.CodeInstitutionDSN;
            destination.NepasdeclarerDADSU = source.NepasdeclarerDADSU;
			destination.NepasdeclarerDSN = source.NepasdeclarerDSN;
			// The address fields and the Siret are copied only when the source has an address;
			// otherwise the target keeps its current values.
			if (source.Adresse != null)
			{
				destination.Adresse.NumeroVoie = source.Adresse.NumeroVoie;
				destination.Adresse.BureauDistributeur = source.Adresse.BureauDistributeur;
				destination.Adresse.CodeHexacle = source.Adresse.CodeHexacle;
				destination.Adresse.CodeInseeCommune = source.Adresse.CodeInseeCommune;
				destination.Adresse.CodePostal = source.Adresse.CodePostal;
			    destination.Adresse.Complement = source.Adresse.Complement;
			    destination.Adresse.Email = source.Adresse.Email;
			    destination.Adresse.Fax = source.Adresse.Fax;
			    destination.Adresse.IdPays = source.Adresse.IdPays;
			    destination.Adresse.SiteInternet = source.Adresse.SiteInternet;
			    destination.Adresse.Telephone1 = source.Adresse.Telephone1;
			    destination.Adresse.Telephone2 = source.Adresse.Telephone2;
			    destination.Adresse.Ville = source.Adresse.Ville;
				destination.Siret = source.Siret;
			}
			// The DUCS flags are copied only when the source has a DUCS part.
			if (source.OrganismeDUCS != null)
			{
				destination.OrganismeDUCS.Inactif = source.OrganismeDUCS.Inactif;
				destination.OrganismeDUCS.NonDeclare = source.OrganismeDUCS.NonDeclare;
			}

            //Si tag sage est à true dans l'instance du modèle IPaieMainManager, celui-ci ne permet pas la création en masse des instances de OrganismeBanque.
            //En effet, la fonction Save vérifie si on peut passer le tag FlafSage à true. Or, si IsPaieManagerFlafSageFixed est à true, la fonction Save ne peut que renvoyer false, d'où le problème a la création.
            //Le changement du flagSage doit être fait insdépendament de l'execution du traitement et ne peut pas dépendre de la valeur de la fonction Save.
            //(Appel direct à la fonction de création d'un organisme banque et non dans la partie Copie commune à l'ORGANISME et à l'ORGANISME_BANQUE).
            if (!destination.IsNew)
            {
                // An existing target organism that has no bank record gets one, linked back to it,
                // as the existing comment explains.
                if (destination.OrganismeBanque == null)
                {

                    IOrganismeBanque organismeBanque = destination.MainManager.DossierManager.CreateOrganismeBanque();
                    organismeBanque.Organisme = destination;
                }
            }
            destination.SiretGroupe = source.SiretGroupe;
		}

		protected override void CopieSK (IOrganisme source, IOrganisme destination)
		{
			destination.Code = source.Code;
		}

		protected override IOrganisme RechercheById (IOrganisme source)
		{
			return Context.TargetMainManager.DossierManager.GetOrganismeByPK(source.InstanceId);
		}

		protected override IOrganisme RechercheBySK (IOrganisme source)
		{
			return Context.TargetMainManager.DossierManager.GetOrganismeBySK(source.Code);
		}

		/// <summary>
		/// The sage flag is ignored here; the new code comes from the shared duplicate-renaming
		/// helper.
		/// </summary>
		protected override void RenameSK (IOrganisme doublon, bool sage)
		{
			doublon.Code = TransfertDonnees.ChangeValeurDoublon(doublon, doublon.Code);
		}

		protected override IOrganisme Cree (IOrganisme source)
		{
			// The created organism keeps the source instance id.
			IOrganisme organisme = New((PaieObject)source);
			return organisme;
		}

		protected override IEnumerable<IOrganisme> GetListeObjets (IPaieMainManager mainManager)
		{
			return mainManager.DossierManager.GetAllOrganismes();
		}
	}
}
