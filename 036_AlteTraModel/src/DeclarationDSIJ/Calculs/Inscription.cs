using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using AlteTra.Model.DeclarationDSIJ.Calculs.Cahier;

namespace AlteTra.Model.DeclarationDSIJ.Calculs
{
    /// <summary>
    /// Flux d'inscription au service DSIJ : un service par déclarant, chacun avec ses déclarés.
    /// </summary>
    [Serializable]
    public class Inscription
    {
        [XmlElement("GestionService")]
        public List<GestionService> GestionServices { get; set; } = new List<GestionService>();

        /// <summary>
        /// Service du déclarant de ce SIRET, créé au premier appel (created est alors vrai).
        /// </summary>
        public GestionService GetGestionService(string siret, ref bool created)
        {
            GestionService gestionService = GestionServices.Find(item => item.Siret == siret);
            created = gestionService == null;
            if (created)
            {
                gestionService = new GestionService { Siret = siret };
                GestionServices.Add(gestionService);
            }
            return gestionService;
        }
    }

    /// <summary>
    /// Service d'un déclarant : contrat (déclarant) et établissements déclarés.
    /// </summary>
    [Serializable]
    public class GestionService
    {
        public string Siret { get; set; }

        public bool ModeTest { get; set; }

        public ContratService ContratService_Metier { get; set; } = new ContratService();

        [XmlElement("Partie_Declare")]
        public List<Partie_Declare> Declares { get; set; } = new List<Partie_Declare>();

        /// <summary>
        /// Déclaré de ce SIRET, créé au premier appel (created est alors vrai).
        /// </summary>
        public Partie_Declare GetDeclare(string siret, ref bool created)
        {
            Partie_Declare declare = Declares.Find(item => item.Siret == siret);
            created = declare == null;
            if (created)
            {
                declare = new Partie_Declare { Siret = siret };
                Declares.Add(declare);
            }
            return declare;
        }
    }

    /// <summary>
    /// Contrat de service : la partie déclarante.
    /// </summary>
    [Serializable]
    public class ContratService
    {
        public Partie_Declarant Partie_Declarant { get; set; } = new Partie_Declarant();
    }

    /// <summary>
    /// Déclarant (établissement ou tiers déclarant) et son contact.
    /// </summary>
    [Serializable]
    public class Partie_Declarant
    {
        public string Qualite { get; set; }

        public Personne Pphysique { get; set; } = new Personne();
    }

    /// <summary>
    /// Etablissement déclaré.
    /// </summary>
    [Serializable]
    public class Partie_Declare
    {
        public string Siret { get; set; }

        public Personne Pmorale { get; set; } = new Personne();
    }

    /// <summary>
    /// Personne physique ou morale : nom, adresse et courriel.
    /// </summary>
    [Serializable]
    public class Personne
    {
        public Structure_Nom Nom { get; set; } = new Structure_Nom();

        public Structure_AdresseGeoPostale Adresse { get; set; } = new Structure_AdresseGeoPostale();

        public Structure_Telecommunication Telecom { get; set; } = new Structure_Telecommunication();
    }
}
