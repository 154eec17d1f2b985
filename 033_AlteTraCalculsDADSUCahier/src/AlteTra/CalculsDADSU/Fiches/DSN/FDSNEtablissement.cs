/*
 * Models an establishment. Its identifiers and address come from S21.G00.11 rubriques, while Code
 * and RaisonSociale are plain stored values set from outside. Provident adhesions register
 * themselves through AddAdhesionPrevoyance and are then looked up by technical identifier with
 * FindAdhesionPrevoyance.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Fiches.DSN
{
    [SerializableAttribute()]
    public class FDSNEtablissement : FDSNAncetre
    {
        #region Comportement sur le fichier
        public List<FDSNAdhesionPrevoyance> AdhesionsPrevoyance { get; } = new List<FDSNAdhesionPrevoyance>();
        #endregion

        #region Valeurs

        string _code;
        /// <summary>
        /// Not read from the rubrique group; stays null until a caller assigns it.
        /// </summary>
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }

        string _raisonSociale;
        public string RaisonSociale
        {
            get { return _raisonSociale; }
            set { _raisonSociale = value; }
        }
        public string Nic { get { return GetValeur("S21.G00.11.001"); } }
        public string CodeApet { get { return GetValeur("S21.G00.11.002"); } }

		public string CodePostal { get { return GetValeur("S21.G00.11.004"); } }
		public string Ville { get { return GetValeur("S21.G00.11.005"); } } 
        public string NumeroEtVoie { get { return GetValeur("S21.G00.11.003"); } }
        public string ComplementAdresse { get { return GetValeur("S21.G00.11.006"); } }
        public string Pays { get { return GetValeur("S21.G00.11.015"); } }
		#endregion

		#region Surcharge
		public override string Label
        {
            // Returns the stored RaisonSociale, so the label is null until that property has been
            // set.
            get { return RaisonSociale; }
        }

        internal void AddAdhesionPrevoyance(FDSNAdhesionPrevoyance adhesionPrevoyance)
        {
            AdhesionsPrevoyance.Add(adhesionPrevoyance);
        }
        #endregion

        #region Méthode(s) d'accès
        /// <summary>
        /// Linear search in insertion order; returns the first adhesion whose identifier equals the
        /// argument by ordinal string equality, or null when none match.
        /// </summary>
        internal FDSNAdhesionPrevoyance FindAdhesionPrevoyance(string idTechniqueAdhesion)
        {
            FDSNAdhesionPrevoyance res = null;
            foreach (FDSNAdhesionPrevoyance a in AdhesionsPrevoyance)
            {
                if (a.IDTechniqueAdhesion == idTechniqueAdhesion)
                {
                    res = a;
                    break;
                }
            }
            return res;
        }
        #endregion

        public FDSNEtablissement(DSNBase dsn, RubriqueGroupe groupe) : base(dsn, groupe) { }
	}
}
