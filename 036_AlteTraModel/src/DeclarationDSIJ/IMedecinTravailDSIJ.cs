using System;
using AlteTra.Model.Main;
using System.ComponentModel;

namespace AlteTra.Model.DeclarationDSIJ
{
    /// <summary>
    /// Interface pour MedecinTravailDSIJ
    /// </summary>
    public interface IMedecinTravailDSIJ : IPaieTransactable
    {
        #region Properties

        #region IdEtablissementDSIJ
        /// <summary>
        /// Valeur de la cl lie <see cref="IEtablissementDSIJ"/>.
        /// </summary>
        /// <value>
        /// Valeur de la cl lie <see cref="IEtablissementDSIJ"/>.
        /// </value>
        new Guid IdEtablissementDSIJ
        {
            // Secondary key used by GetMedecinTravailDSIJBySK, so each establishment has at most
            // one physician record.
            get;
            set;
        }
        #endregion

        #region NomVoie
        /// <summary>
        /// Nom de la voie de l'employeur
        /// </summary>
        /// <value>
        /// Nom de la voie de l'employeur
        /// </value>
        new String NomVoie
        {
            get;
            set;
        }
        #endregion

        #region MentionDistribution
        /// <summary>
        /// Prcise la mention sans doute value _(BT, Hameau,Rsidence, Mairie, Village, C/o,...)_
        /// </summary>
        /// <value>
        /// Prcise la mention sans doute value _(BT, Hameau,Rsidence, Mairie, Village, C/o,...)_
        /// </value>
        new String MentionDistribution
        {
            get;
            set;
        }
        #endregion

        #region NomPays
        /// <summary>
        /// Pays de rsidence pour l'adresse de la socit de missions.
        /// </summary>
        /// <value>
        /// Pays de rsidence pour l'adresse de la socit de missions.
        /// </value>
        new String NomPays
        {
            get;
            set;
        }
        #endregion

        #region Civilite
        /// <summary>
        /// Titre de la personne : 'Madame' ou 'Monsieur'
        /// </summary>
        /// <value>
        /// Titre de la personne : 'Madame' ou 'Monsieur'
        /// </value>
        new String Civilite
        {
            get;
            set;
        }
        #endregion

        #region NomFamille
        /// <summary>
        /// Nom de famille (Obligatoire si nom usuel et/ou prnoms ne sont pas renseigns)
        /// </summary>
        /// <value>
        /// Nom de famille (Obligatoire si nom usuel et/ou prnoms ne sont pas renseigns)
        /// </value>
        new String NomFamille
        {
            // The name and first-name rules depend on each other: at least one of them must be
            // filled in.
            get;
            set;
        }
        #endregion

        #region Prenom
        /// <summary>
        /// Prnom (Obligatoire si nom de famille non renseign)
        /// </summary>
        /// <value>
        /// Prnom (Obligatoire si nom de famille non renseign)
        /// </value>
        new String Prenom
        {
            get;
            set;
        }
        #endregion

        #region CodePostal
        /// <summary>
        /// Code postal (Obligatoire)
        /// </summary>
        /// <value>
        /// Code postal (Obligatoire)
        /// </value>
        new String CodePostal
        {
            // Mandatory, like Ville.
            get;
            set;
        }
        #endregion

        #region Ville
        /// <summary>
        /// Nom de localit (Obligatoire)
        /// </summary>
        /// <value>
        /// Nom de localit (Obligatoire)
        /// </value>
        new String Ville
        {
            get;
            set;
        }
        #endregion

        #region EtablissementDSIJ
        /// <summary>
        /// Instance lie <see cref="IEtablissementDSIJ"/> associe  <see cref="IMedecinTravailDSIJ"/>.
        /// </summary>
        /// <value>
        /// Instance lie <see cref="IEtablissementDSIJ"/> associe  <see cref="IMedecinTravailDSIJ"/>.
        /// </value>
        [Browsable(false)]
        new IEtablissementDSIJ EtablissementDSIJ
        {
            get;
            set;
        }
        #endregion
        #endregion
    }
}
