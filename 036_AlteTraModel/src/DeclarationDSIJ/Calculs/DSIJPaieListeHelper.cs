/*
 * Builds the list of DSIJ declarations shown for a set of employees. InfosDSIJ reads every
 * declaration from the main manager's DSIJ manager, keeps those that match an employee filter and
 * a status filter, sorts them, and then links each one to its previous declaration. InfoDSIJ wraps
 * one IDSIJ, forwarding most properties and the IDeclarationSuivi members to it and turning enum
 * values into labels. Each entry holds at most one previous entry, and that entry keeps a list of
 * its followers; the InfoDSIJPrecedente setter maintains both sides.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationDSIJ.Calculs
{
    public static class DSIJPaieListeHelper
    {
        /// <summary>
        /// One row per declaration. Properties read the wrapped IDSIJ on each access, except those
        /// that read the DSIJArret object cached at construction.
        /// </summary>
        public class InfoDSIJ : IComparable<InfoDSIJ>, IDeclarationSuivi
        {
            private IDSIJ _dsij;
            #region Proprietes
            public IDSIJ Dsij
            {
                get { return _dsij; }
            }

            public Guid IdDSIJ
            {
                get { return _dsij.InstanceId; }
            }

            public string Code
            {
                get { return _dsij.CodeSalarie; }
            }

            public string Nom
            {
                get { return _dsij.NomSalarie; }
            }

            public string Prenom
            {
                get { return _dsij.PrenomSalarie; }
            }

            public string TypeArret
            {
                get { return PaieUbiquisHelper.GetLabelFromEnum(_dsij.TypeArret); }
            }

            public UbiDate DateDebut
            {
                get { return _dsij.DateDebut; }
            }

            public UbiDate DateFin
            {
                get { return _dsij.DateFin; }
            }

            /// <summary>
            /// Reads the DSIJArret object captured in the constructor, not the declaration's
            /// current one.
            /// </summary>
            public UbiDate DateReprise
            {
                get { return _dsijArret.DateReprise; }
            }

            public UbiDate DernierJourTravail
            {
                get { return _dsijArret.DernierJourTravail; }
            }

            public bool SubrogationDemandee
            {
                get { return _dsij.SubrogationDemandee; }
            }

            public string Action
            {
                get { return PaieUbiquisHelper.GetLabelFromEnum(_dsij.Action); }
            }

            public string Statut
            {
                get { return PaieUbiquisHelper.GetLabelFromEnum(_dsij.Statut); }
            }

            public bool UI_Nouvelle
            {
                get { return _dsij.UI_Nouvelle; }
            }

            public bool UI_Terminee
            {
                get { return _dsij.UI_Terminee; }
            }

            public string Tache
            {
                get { return PaieUbiquisHelper.GetLabelFromEnum(_dsij.Tache); }
            }

            public string Label
            {
                get
                {
                    return string.Format("Salarié : {0}, {1}", _dsij.LabelSalarie, _dsij.LabelDSIJ);
                }
            }
            #endregion
            private IDSIJSalarie _dsijSalarie;
            private IDSIJArret _dsijArret;
            private ISalarie _salarie;
            /// <summary>
            /// Reads DSIJSalarie, DSIJArret and Salarie once and keeps those references; a null
            /// dsij fails here with a NullReferenceException.
            /// </summary>
            internal InfoDSIJ(IDSIJ dsij)
            {
                _dsij = dsij;
                _dsijSalarie = dsij.DSIJSalarie;
                _dsijArret = dsij.DSIJArret;
                _salarie = dsij.Salarie;
            }

            /// <summary>
            /// Orders by employee code ascending, then by start date descending, then by end date
            /// descending; the -1 factors reverse the date order. Example: for two entries with the
            /// same code starting on day 1 and day 10, the day-10 entry sorts first, and with equal
            /// starts the later end comes first.
            /// </summary>
            public int CompareTo(InfoDSIJ other)
            {
                int compare = PaieOutils.CompareNullableProperty(Code, other.Code);
                if (compare != 0)
                    return compare;

                compare = -1 * PaieOutils.CompareNullableProperty(DateDebut, other.DateDebut);
                if (compare != 0)
                    return compare;

                return -1 * PaieOutils.CompareNullableProperty(DateFin, other.DateFin);
            }

            private DSIJPaieListeHelper.InfoDSIJ _infoDSIJPrecedente;

            public InfoDSIJ InfoDSIJPrecedente
            {
                get { return _infoDSIJPrecedente; }
                // Keeps both sides of the link in step. A new previous entry gets this entry
                // appended to its followers, and clearing the link removes this entry from the
                // current previous entry's followers. Assigning the same value returns early,
                // which avoids a duplicate follower and, when both values are null, a null
                // dereference.
                internal set
                {
                    if (_infoDSIJPrecedente == value)
                        return;
                    if (value == null)
                        _infoDSIJPrecedente.InfoDSIJSuivantes.Remove(this);
                    else
                        value.InfoDSIJSuivantes.Add(this);
                    _infoDSIJPrecedente = value;
                }

            }
            /// <summary>
            /// Builds a new list on each call holding zero or one item; changing that list does not
            /// change the link.
            /// </summary>
            public List<InfoDSIJ> InfoDSIJPrecedentes
            {
                get
                {
                    List<InfoDSIJ> l = new List<InfoDSIJ>();
                    if (InfoDSIJPrecedente != null)
                        l.Add(InfoDSIJPrecedente);
                    return l;
                }
            }

            /// <summary>
            /// Entries that chose this one as their previous, filled through their own
            /// InfoDSIJPrecedente setter.
            /// </summary>
            private List<InfoDSIJ> _infoDSIJSuivantes = new List<InfoDSIJ>();

            public List<InfoDSIJ> InfoDSIJSuivantes
            {
                get { return _infoDSIJSuivantes; }
                // Replacing the list drops the followers recorded so far, while their
                // InfoDSIJPrecedente still points here.
                internal set { _infoDSIJSuivantes = value; }
            }

            #region IDeclarationSuivi Members

            /// <summary>
            /// Each IDeclarationSuivi member only forwards to the wrapped declaration.
            /// </summary>
            bool IDeclarationSuivi.EnvoiAutorise
            {
                get { return _dsij.EnvoiAutorise; }
            }

            bool IDeclarationSuivi.SuppressionAutorisee
            {
                get { return _dsij.SuppressionAutorisee; }
            }

            bool IDeclarationSuivi.ModificationAutorisee
            {
                get { return _dsij.ModificationAutorisee; }
            }

            bool IDeclarationSuivi.EstNouvelle
            {
                get { return _dsij.EstNouvelle; }
            }

            bool IDeclarationSuivi.EstEnvoyee
            {
                get { return _dsij.EstEnvoyee; }
            }

            bool IDeclarationSuivi.EstTerminee
            {
                get { return _dsij.EstTerminee; }
            }

            void IDeclarationSuivi.SetNouvelle(bool nouvelle)
            {
                _dsij.SetNouvelle(nouvelle);
            }

            void IDeclarationSuivi.SetEnvoyee(bool envoyee)
            {
                _dsij.SetEnvoyee(envoyee);
            }

            void IDeclarationSuivi.SetTerminee(bool terminee)
            {
                _dsij.SetTerminee(terminee);
            }

            string IDeclarationSuivi.Resume => _dsij.Resume;

            Guid IDeclarationSuivi.IdDeclarationSuivi => _dsij.IdDeclarationSuivi;


            #endregion

            public void Delete()
            {
                _dsij.Delete();
            }

        }

        /// <summary>
        /// The outer list holds the sorted, filtered, linked entries, and _innerListe holds those
        /// same objects for lookups by id.
        /// </summary>
        public class InfosDSIJ : List<InfoDSIJ>
        {
            /// <summary>
            /// Searches only the inner list, so it returns null for a list built by the
            /// parameterless constructor, whose inner list is never set, and for ids outside the
            /// filtered entries.
            /// </summary>
            public InfoDSIJ AbsoluteFindByIdDSIJ(Guid idDsij)
            {
                if (_innerListe == null)
                    return null;
                return _innerListe._findByIdDSIJ(idDsij);
            }

            private InfosDSIJ _innerListe;

            /// <summary>
            /// List.Find returns the first match in list order, or null when no entry has that id.
            /// </summary>
            private InfoDSIJ _findByIdDSIJ(Guid idDsij)
            {
                return Find(delegate(InfoDSIJ item)
                {
                    return item.IdDSIJ == idDsij;
                });
            }

            public InfosDSIJ()
                : base()
            {
            }

            /// <summary>
            /// A null salaries list means no employee filter. A filtre value not handled by the
            /// switch adds nothing to the filtered list.
            /// </summary>
            public InfosDSIJ(IPaieMainManager mainManager, List<Guid> salaries, DeclarationsHelper.FiltreEnum filtre)
                : this()
            {
                _innerListe = new InfosDSIJ();
                InfosDSIJ completeInfos = new InfosDSIJ();
                foreach (IDSIJ dsij in mainManager.DeclarationDSIJManager.GetAllDSIJs())
                {
                    if ((salaries != null) && salaries.IndexOf(dsij.IdSalarie) < 0)
                        continue;
                    switch (filtre)
                    {
                        case DeclarationsHelper.FiltreEnum.Encours:
                            if (dsij.Statut == StatutDSIJ.EnCours)
                                _innerListe.Add(new InfoDSIJ(dsij));
                            break;
                        case DeclarationsHelper.FiltreEnum.Envoyees:
                            if (dsij.Statut == StatutDSIJ.Envoyee)
                                _innerListe.Add(new InfoDSIJ(dsij));
                            break;
                        case DeclarationsHelper.FiltreEnum.Toutes:
                            _innerListe.Add(new InfoDSIJ(dsij));
                            break;
                        case DeclarationsHelper.FiltreEnum.Taches:
                            // The task view keeps declarations whose task is not finished and
                            // which are not marked finished in the UI.
                            if ((dsij.Tache != TypeTacheDSIJ.Termine) && !dsij.UI_Terminee)
                                _innerListe.Add(new InfoDSIJ(dsij));
                            break;

                    }

                    // Every declaration that passes the employee filter lands here, whatever the
                    // status filter, so links can reach a previous declaration filtered out above;
                    // these are separate InfoDSIJ objects.
                    completeInfos.Add(new InfoDSIJ(dsij));

                }

                // Sorting happens before the loop, so the outer list receives entries in CompareTo
                // order.
                _innerListe.Sort();
                foreach (InfoDSIJ infoDsij in _innerListe)
                {

                    if (infoDsij.Dsij.IdDSIJPrecedente != null)
                    {
                        // The previous entry comes from the filtered list, else from the complete
                        // list; when no declaration matches, the link is set to null.
                        InfoDSIJ finded = _innerListe._findByIdDSIJ(infoDsij.Dsij.IdDSIJPrecedente.Value);
                        // A fallback match belongs to completeInfos, not to this list, so this
                        // entry is recorded in the followers of an object reachable only through
                        // InfoDSIJPrecedente.
                        if (finded == null)
                            finded = completeInfos._findByIdDSIJ(infoDsij.Dsij.IdDSIJPrecedente.Value);
                        // When nothing matches, null is assigned; the entry is fresh and its link
                        // is already null, so the setter returns early.
                        infoDsij.InfoDSIJPrecedente = finded;
                    }
                    // Every filtered entry is appended in sorted order, whether or not it has a
                    // previous entry.
                    Add(infoDsij);
                }
            }
        }
    }
}
