using System;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Fiches.DSN
{
    [SerializableAttribute()]
    public class FDSNNumeroContrat : FDSNAncetre
    {
        string _numeroContrat;
        string _intituleContrat;
        string _labelContrat;

        //Constructeur pour les FDSNNumeroContrat stockée dans une table dynamique
        /// <summary>
        /// Création d'une table dynamique stockant les numéros de contrats du calcul des CRE
        /// </summary>
        /// <param name="numeroContrat"></param>
        public FDSNNumeroContrat(DSNBase dsn, RubriqueGroupe groupe, string numeroContrat, string intituleContrat, string labelContrat)
            : base(dsn, groupe)
        {
            _numeroContrat = numeroContrat;
            _intituleContrat = intituleContrat;
            _labelContrat = labelContrat;

            // Registration happens in the constructor, so every instance built ends up in the
            // table.
            dsn.AddTableDynamique("DYN_DSN_NumeroContrat", this);
        }

        #region Redéfinition GLA, surcharge de méthode destinée à l'IHM
        /// <summary>
        /// The label is the one passed in, not a value read from the group.
        /// </summary>
        public override string Label
        {
            get
            {
                return _labelContrat;
            }
        }

        #region Membres destinés à réagir avec la variable DYN.CRE.NUMEROCONTRAT

        /// <summary>
        /// Si FAncetre devait redéfinir la méthode qui renvoie le libelle de la table dynamique alors
        /// on récupère ce libellé via MembreGLA.ValeurHorsCachees()
        /// </summary>
        public override string CodeTableDynamique
        {
            // The contract number is the code key of the dynamic table entry.
            get
            {
                return _numeroContrat;
            }
        }

        /// <summary>
        /// The table label follows Label, so both always show the same text.
        /// </summary>
        public override string LibelleTableDynamique
        {
            get
            {
                return this.Label;
            }
        }
        #endregion
        #endregion
    }
}
