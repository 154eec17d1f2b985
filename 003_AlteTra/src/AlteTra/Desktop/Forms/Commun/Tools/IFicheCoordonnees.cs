/*
 * Contract for an address and contact card. It holds the postal address with an optional country
 * id, a SIRET, and a contact's civility, names, role and channels. It also has scope flags that
 * pair an "all" switch with an explicit establishment list or a list of declared contact types,
 * and an active flag.
 */
using System;
using AlteTra.Orchestra.Model;
using AlteTra.Model.Outils;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using AlteTra.Model.Dossier;

namespace AlteTra.Desktop.Forms.Commun.Tools
{
	internal interface IFicheCoordonnees
    {
		string RaisonSociale { get; set; }
		string NumeroVoie{ get; set; }
		string Complement { get; set; }
		string CodePostal { get; set; }
		string Ville{ get; set; }
		string BureauDistributeur { get; set; }
		Guid? IdPays { get; set; }

		string SIRET { get; set; }

		CiviliteEnum Civilite { get; set; }
		string Nom { get; set; }
		string Prenom { get; set; }
		string Qualite { get; set; }
		string Email { get; set; }
		string Telephone { get; set; }
		string Fax { get; set; }

		string DomaineIntervention { get; set; }
		string CodeDistributionEtranger { get; set; }

		bool ToutEtablissement { get; set; }
		UbiList<IEtablissement> Etablissements { get; set; }

		bool ToutTypeContactDeclare { get; set; }
		string TypesContactsDeclares { get; set; }

		bool Active{ get; set; }
	}
}
