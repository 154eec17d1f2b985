using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

namespace AlteTra.Model.DeclarationDADSU
{
    /// <summary>
    /// Interface de la classe physique DADSUGroupe.
    /// </summary>
    public interface IDADSUGroupeSaisie
    {
        /// <summary>
        /// Liste de DADSURubriqueSaisie.
        /// </summary>
        UbiList<IDADSURubriqueSaisie> Rubriques { get; }
        /// <summary>
        /// Liste de DADSUTypeGroupeSaisie.
        /// </summary>
        UbiList<IDADSUTypeGroupeSaisie> TypeGroupes { get; }
        /// <summary>
        /// Propriété physique.
        /// Numéro.
        /// </summary>
        string Numero { get; }
        /// <summary>
        /// Propriété physique.
        /// Libellé.
        /// </summary>
        string Libelle { get; }
        /// <summary>
        /// Propriété physique.
        /// Nature.
        /// </summary>
        string Nature { get; }
        /// <summary>
        /// Propriété physique.
        /// Libellé de la nature.
        /// </summary>
        string LibelleNature { get; }
        /// <summary>
        /// Montant 1.
        /// </summary>
        long? Montant1Domaine { get; set; }

        /// <summary>
        /// Montant 2.
        /// </summary>
        long? Montant2Domaine { get; set; }

        /// <summary>
        /// Montant 3.
        /// </summary>
        long? Montant3Domaine { get; set; }

        /// <summary>
        /// Montant 4.
        /// </summary>
        long? Montant4Domaine { get; set; }

        /// <summary>
        /// Montant 5.
        /// </summary>
        long? Montant5Domaine { get; set; }

        /// <summary>
        /// Montant 1 physique.
        /// </summary>
        object Montant1Stocke { get; set; }

        /// <summary>
        /// Montant 2 physique.
        /// </summary>
        object Montant2Stocke { get; set; }

        /// <summary>
        /// Montant 3 physique.
        /// </summary>
        object Montant3Stocke { get; set; }

        /// <summary>
        /// Montant 4 physique.
        /// </summary>
        object Montant4Stocke { get; set; }

        /// <summary>
        /// Montant 5 physique.
        /// </summary>
        object Montant5Stocke { get; set; }

        /// <summary>
        /// Propriété physique.
        /// Montant 1.
        /// </summary>
        UbiVariant Montant1 { get; set; }
        /// <summary>
        /// Propriété physique.
        /// Montant 2.
        /// </summary>
        UbiVariant Montant2 { get; set; }
        /// <summary>
        /// Propriété physique.
        /// Montant 3.
        /// </summary>
        UbiVariant Montant3 { get; set; }
        /// <summary>
        /// Propriété physique.
        /// Montant 4.
        /// </summary>
        UbiVariant Montant4 { get; set; }
        /// <summary>
        /// Propriété physique.
        /// Montant 5.
        /// </summary>
        UbiVariant Montant5 { get; set; }
        /// <summary>
        /// Propriété physique.
        /// Libellé.
        /// </summary>
        string Label { get; }
        /// <summary>
        /// Propriété physique.
        /// Nombre de montants à saisir.
        /// </summary>
        int NbMontants { get; }
        /// <summary>
        /// Propriété physique.
        /// Libellé du montant 1.
        /// </summary>
        string LibelleMontant1 { get; }
        /// <summary>
        /// Propriété physique.
        /// Libellé du montant 2.
        /// </summary>
        string LibelleMontant2 { get; }
        /// <summary>
        /// Propriété physique.
        /// Libellé du montant 3.
        /// </summary>
        string LibelleMontant3 { get; }
        /// <summary>
        /// Propriété physique.
        /// Libellé du montant 4.
        /// </summary>
        string LibelleMontant4 { get; }
        /// <summary>
        /// Propriété physique.
        /// Libellé du montant 5.
        /// </summary>
        string LibelleMontant5 { get; }
        /// <summary>
        /// Groupe DADSU.
        /// </summary>
        RubriqueGroupePaie GroupeDADSU { get; }
        /// <summary>
        /// Nature Groupe DADSU.
        /// </summary>
        RubriqueGroupeNaturePaie GroupeNatureDADSU { get; }
        /// <summary>
        /// Propriété physique.
        /// Clés et  libelle.
        /// </summary>
        string ClesEtLibelle { get; }
    }
}
