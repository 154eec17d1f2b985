/*
 * Describes one rubrique line of a bulletin. It holds writable base, rates, values and Sens,
 * read-only amounts, parts and annual figures, and declaration fields and regularisation flags.
 * Calcule computes a line from a real-rubrique DTO, and MiseAJourCumuls takes the bulletin and
 * rubrique for the cumul update. IBulletinCumul.AjouteRubrique is the cumul side of that link.
 */
using System;
using System.ComponentModel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Script;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Outils;
using AlteTra.Model.Main;

namespace AlteTra.Model.Bulletins
{
	public interface IBulletinRubrique : IPaieTransactable, UbiTransactable, UbiPropertyContainer, UbiBindable, UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, IUbiInstanceIdHolder
	{
		BulletinRubriqueHelperObject Helper { get; }
		string CodeRubrique
		{
			get;
		}

		decimal Base
		{
			get;
			set;
		}

		decimal TauxSalarial
		{
			get;
			set;
		}

		decimal ValeurSalariale
		{
			get;
			set;
		}

		decimal TauxPatronal
		{
			get;
			set;
		}

		/// <summary>
		/// MontantPatronal, MontantGain, MontantRetenue, MontantSalarial and the Part properties
		/// are get-only. Through this interface only Base, the two rates, the two values and Sens
		/// can be assigned.
		/// </summary>
		decimal MontantPatronal
		{
			get;
		}

		decimal MontantGain
		{
			get;
		}

		decimal MontantRetenue
		{
			get;
		}

		decimal PartSalariale
		{
			get;
		}

		decimal PartPatronale
		{
			get;
		}

		SensEnum Sens
		{
			get;
			set;
		}

		decimal ValeurPatronale
		{
			get;
			set;
		}

		long Ordre
		{
			get;
			set;
		}

		/// <summary>
		/// The annual figures are also get-only, so no caller can set them directly.
		/// </summary>
		decimal BaseAnnuelle
		{
			get;
		}

		decimal PartSalarialeAnnuelle
		{
			get;
		}

		decimal PartPatronaleAnnuelle
		{
			get;
		}

		Guid IdBulletin
		{
			get;
			set;
		}

		Guid IdRubrique
		{
			get;
			set;
		}

		decimal MontantSalarial
		{
			get;
		}

		string Libelle
		{
			get;
			set;
		}

        /// <summary>
        /// Nombre is nullable, so a line can carry no quantity at all, which is distinct from a
        /// quantity of zero.
        /// </summary>
        decimal? Nombre
        {
            get;
            set;
        }

        string IDContratDADSU
        {
            get;
            set;
        }

        Guid? IdCaisseDADSU
        {
            get;
            set;
        }

        decimal? DS_Assiette
        {
            get;
            set;
        }

        string DS_CodeCtp
        {
            get;
            set;
        }

        string DS_CodeInseeCommune
        {
            get;
            set;
        }

        UbiDate DateDebutRattachement
        {
            get;
            set;
        }

        UbiDate DateFinRattachement
        {
            get;
            set;
        }

        PeriodiciteEnum DS_Periodicite
        {
            get;
            set;
        }

        VersementEnum DS_Versement
        {
            get;
            set;
        }

        bool NePasDeclarer
        {
            get;
            set;
        }


        /// <summary>
        /// The manager's GetBulletinRubriqueBySK looks a line up by IdBulletin, IdRubrique,
        /// DateFinRattachement and this Indice. Lines of the same rubrique in one bulletin are
        /// therefore told apart by the end date and the Indice.
        /// </summary>
        short Indice
        {
            get;
            set;
        }

        bool AnnulationRegularisation
        {
            get;
            set;
        }

        bool RegularisationTauxCotisation
        {
            get;
            set;
        }

        bool RegularisationTauxApplicable
        {
            get;
            set;
        }

        [Browsable(false)]
		IRubrique Rubrique
		{
			get;
			set;
		}

        [Browsable(false)]
        AlteTra.Model.DeclarationDUCS.ISuffixeBulletinRubriqueDUCS SuffixeBulletinRubriqueDUCS
        {
            get;
            set;
        }

        [Browsable(false)]
		IBulletin Bulletin
		{
			get;
			set;
		}

        /// <summary>
        /// The list is get-only: callers change its contents, but they cannot replace the list.
        /// </summary>
        [Browsable(false)]
        UbiList<IBulletinRegularisation> BulletinRegularisations
        {
            get;
        }

        /// <summary>
        /// Picks an entry of BulletinRegularisations by the rubrique-in-error Guid. The parameter
        /// is nullable, matching IdBulletinRubriqueEnErreur.
        /// </summary>
        IBulletinRegularisation GetFromBulletinRegularisations(Guid? idBulletinRubriqueEnErreur);

		/// <summary>
		/// modeSubrogation is passed by ref, so the caller must pass a variable and sees any change
		/// Calcule makes to it. subrogationActive is input only.
		/// </summary>
		void Calcule(IBulletin bulletin, IRubriqueReelleDto rubriqueReelle, ref bool modeSubrogation, bool subrogationActive);

        void MiseAJourCumuls(IBulletin bulletin, IRubrique rubrique);
	}
}
