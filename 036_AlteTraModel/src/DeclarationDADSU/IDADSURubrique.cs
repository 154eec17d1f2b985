using AlteTra.Model.Main;
using System;
using System.ComponentModel;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDADSU
{
    /// <summary>
    /// Interface de la classe métier DADSU Rubrique.
    /// </summary>
    public interface IDADSURubrique : IPaieTransactable
    {
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Numéro.
        /// </summary>
        string Numero { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Valeur.
        /// </summary>
        string Valeur { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Id de la DADSU.
        /// </summary>
        Guid IdDADSU { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Id de l'objet de salaire permettant de retrouver la référence du calcul (dans le cas d'un bulletin)
        /// </summary>
        Nullable<Guid> IdObjetPaie { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Début de période.
        /// </summary>
        UbiDate DebutPeriode { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Fin de période.
        /// </summary>
        UbiDate FinPeriode { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Valeur initiale.
        /// </summary>
        string ValeurInitiale { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Initialisée.
        /// </summary>
        bool Initialisee { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Clé.
        /// </summary>
        string Cle { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Origine valeur.
        /// </summary>
        OrigineValeurDADSU OrigineValeur { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Ordre.
        /// </summary>
        int Ordre { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Hiérarchie.
        /// </summary>
        string Hierarchie { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Position.
        /// </summary>
        string Position { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Valeur envoyée.
        /// </summary>
        string ValeurEnvoyee { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Id groupe.
        /// </summary>
        Guid IdGroupe { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Id parent.
        /// </summary>
        Nullable<Guid> IdParent { get; set; }
        /// <summary>
        /// Code de la rubrique de paie.
        /// </summary>
        string CodeRubriquePaie { get; set; }

        /// <summary>
        /// Informations complémentaires pour permettre le recalcul d'une rubrique
        /// </summary>
        string InfosComplementaires { get; set; }

        // Hidden properties
        /// <summary>
        /// Associé à la DADSU.
        /// </summary>
        [Browsable(false)]
        IDADSU DADSU { get; set; }
        /// <summary>
        /// Associé au goupe DADSU.
        /// </summary>
        [Browsable(false)]
        IDADSUGroupe DADSUGroupe { get; set; }
    }
}
