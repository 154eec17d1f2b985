/*
 * Declares a persistable, bindable and scriptable DUE record for one salarie. It holds identity
 * and birth data, hiring date and time, company and establishment details, the target URSSAF, and
 * byte payloads for the EDI file and PDFs. Related objects (salarie, countries, URSSAF) appear
 * both as navigation properties and as Guid ids. GenererDUE, GenererFichier and EnvoiEDI are its
 * operations.
 */
using System;
using System.ComponentModel;

using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;

using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;

using AlteTra.CalculsDADSU;
using AlteTra.GenerationCOPLAT;

namespace AlteTra.Model.DeclarationDUE
{
	public interface IDUE : IPaieTransactable, UbiTransactable, UbiPropertyContainer, UbiBindable, UbiClassInstance, UbiScriptable, IUbiInstanceIdHolder
	{

		UbiTime HeureEmbauche  { get; set; }

		string CodeURSSAFDestinataire  { get; set; }

		IOrganisme URSSAFDestinataire  { get; set; }

		UbiDate DateGeneration  { get; set; }
		string Nom  { get; set; }
		string Prenom  { get; set; }
		UbiDate DateNaissance  { get; set; }
		string LieuNaissance  { get; set; }
		UbiDate DateEmbauche  { get; set; }
		IPays PaysNaissance  { get; set; }
		IPays PaysNationalite  { get; set; }
		byte[] FichierEDI  { get; set; }
		string SocieteRaisonSociale  { get; set; }
		string SocieteEMail  { get; set; }
		string EtablissementSIRET  { get; set; }
		string EtablissementRaisonSociale  { get; set; }
		string EtablissementAPE  { get; set; }
		string EtablissementAdresse  { get; set; }
		string EtablissementComplement  { get; set; }
		string EtablissementCodePostal  { get; set; }
		string EtablissementVille  { get; set; }
		string NumeroSS  { get; set; }
		string LibellePaysNaissance  { get; set; }
		string LibellePaysNationalite  { get; set; }
		bool MajPaie  { get; set; }
		byte[] FichierPdf  { get; set; }

		/// <summary>
		/// This id is a non-nullable Guid, unlike the optional country, URSSAF and APE ids below.
		/// </summary>
		new Guid IdSalarie { get; set; }
		Guid? IdPaysNaissance { get; set; }
		Guid? IdPaysNationalite { get; set; }
		Guid? IdURSSAFDestinataire { get; set; }
		Guid? IdEtablissementAPE { get; set; }

        byte[] RapportPdf { get; set; }

		/// <summary>
		/// Browsable(false) keeps Salarie out of designer and property-grid listings. The new
		/// modifier re-declares it with the ISalarie type.
		/// </summary>
		[Browsable(false)]
		new ISalarie Salarie  { get; set; }
 
		#region Méthodes autres

		void GenererDUE();

		void GenererFichier();

		/// <summary>
		/// The container is passed by ref, so the implementation can add errors to it and can also
		/// replace the caller's instance.
		/// </summary>
		void EnvoiEDI(ref UbiErrorContainer errorContainer);

		#endregion
	}
}
