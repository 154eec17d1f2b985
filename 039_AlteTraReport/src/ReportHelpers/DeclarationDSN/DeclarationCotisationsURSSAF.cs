/*
 * Acts as the report data source for URSSAF contributions. It owns one Edition_Declaration and, on
 * each read, flattens it into row lists. ListeBordereaux gives one row per aggregated contribution
 * of each slip, or a single row with no contribution when a slip has none. ListeVersements gives
 * one row per payment. ListeBaseAsujetties walks the employees, then their periods, then bases,
 * components and individual contributions. The header properties read the declaration header
 * directly. Each list getter builds a new list on every call, so it reflects the declaration's
 * content at that moment.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    public class DeclarationCotisationsURSSAF
    {
        #region Internal properties.

        /// <summary>
        /// Never replaced after construction; the public getters read whatever content it holds
        /// when they are called.
        /// </summary>
        internal Edition_Declaration Declaration { get; } = new Edition_Declaration();

        #endregion

        #region Public properties.

        public List<DeclarationCotisationsBordereaux> ListeBordereaux
        {
            get
            {
                var listeBordereaux = new List<DeclarationCotisationsBordereaux>();

                foreach (var bordereau in Declaration.Bordereaux)
                {
                    // A slip without aggregated contributions still gets one row, with a null
                    // contribution, so it does not vanish from the report.
                    if(bordereau.CotisationsAgregees.Count == 0)
                    {
                        listeBordereaux.Add(new DeclarationCotisationsBordereaux(Declaration, bordereau, null));
                    }
                    else
                    {
                        foreach (var cotisationAgregee in bordereau.CotisationsAgregees)
                        {
                            listeBordereaux.Add(new DeclarationCotisationsBordereaux(Declaration, bordereau, cotisationAgregee));
                        }
                    }
                }

                return listeBordereaux;
            }
        }

        public List<DeclarationCotisationsVersement> ListeVersements
        {
            get
            {
                var listeVersements = new List<DeclarationCotisationsVersement>();

                foreach (var versement in Declaration.Versements)
                {
                    listeVersements.Add(new DeclarationCotisationsVersement(Declaration, versement));
                }

                return listeVersements;
            }
        }

        public List<DeclarationCotisationsBasesAssujetties> ListeBaseAsujetties
        {
            get
            {
                var listeBasesAssujetties = new List<DeclarationCotisationsBasesAssujetties>();

                foreach (var salarie in Declaration.Salaries)
                {
                    foreach (var periode in salarie.Periodes)
                    {
                        foreach (var baseAssujetie in periode.BasesAssujetties)
                        {
                            // Within a period, bases come first, then components, then individual
                            // contributions; this fixes the row order handed to the report.
                            listeBasesAssujetties.Add(new DeclarationCotisationsBasesAssujetties(Declaration, salarie, periode, baseAssujetie));
                        }

                        foreach (var composantBaseAssujettie in periode.ComposantsBasesAssujetties)
                        {
                            listeBasesAssujetties.Add(new DeclarationCotisationsBasesAssujetties(Declaration, salarie, periode, composantBaseAssujettie));
                        }

                        foreach (var cotisationIndividuelle in periode.CotisationsIndividuelles)
                        {
                            listeBasesAssujetties.Add(new DeclarationCotisationsBasesAssujetties(Declaration, salarie, periode, cotisationIndividuelle));
                        }
                    }
                }

                return listeBasesAssujetties;
            }
        }

        /// <summary>
        /// Permet d'obtenir le Siret URSSAF.
        /// </summary>
        public string SiretURSSAF
        {
            get { return Declaration.Entete.SiretURSSAF; }
        }

        /// <summary>
        /// Permet d'obtenir le Siret établissement.
        /// </summary>
        public string SiretEtablissement
        {
            // Same SIREN plus NIC concatenation as the row classes, so header and rows show the
            // same SIRET.
            get { return Declaration.Entete.SirenEtablissement + Declaration.Entete.NicEtablissement; }
        }

        /// <summary>
        /// Permet d'obtenir le code établissement.
        /// </summary>
        public string CodeEtablissement
        {
            get { return Declaration.Entete.CodeEtablissement; }
        }

        /// <summary>
        /// Permet d'obtenir le nom établissement.
        /// </summary>
        public string NomEtablissement
        {
            get { return Declaration.Entete.RaisonSocialeEtablissement; }
        }

        /// <summary>
        /// Permet d'obtenir la date d'édition.
        /// </summary>
        public string DateEdition
        {
            // Read from the current local clock on each access and formatted as
            // day/month/two-digit year.
            get { return DateTime.Now.ToString("dd/MM/yy"); }
        }
        #endregion
    }
}
