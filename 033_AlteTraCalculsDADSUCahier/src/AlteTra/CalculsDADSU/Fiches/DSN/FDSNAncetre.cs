using System;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Fiches.DSN
{
    [SerializableAttribute()]
    public abstract class FDSNAncetre : FAncetre
    {
        #region Proprietes DSN
        /// <summary>
        /// Null when the owning declaration object is not a DSNBase.
        /// </summary>
        protected DSNBase Dsn
        {
            get { return Dadsu as DSNBase; }
        }
        #endregion

        #region Constructeurs
        public FDSNAncetre(DSNBase dsn)
            : base(dsn)
        {
        }

        public FDSNAncetre(DSNBase dsn, RubriqueGroupe groupe)
            : base(dsn, groupe)
        {
        }
        #endregion


        #region Redéfinition GLA, surcharge de méthode destinée à l'IHM
        /// <summary>
        /// Si FAncetre devait redéfinir la méthode qui renvoie le libellé de la table dynamique alors
        /// on recupère ce libellé via MembreGLA.ValeurHorsCachees()
        /// </summary>
        public virtual string CodeTableDynamique
        {
            get { return string.Empty; }
        }

        public virtual string LibelleTableDynamique
        {
            get { return string.Empty; }
        }
        #endregion
    }
}
