using AlteTra.Model.Bulletins;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationMSA;
using AlteTra.Model.Salaries;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

namespace AlteTra.Model.Main
{
    public static partial class PaieQueriesHelper
    {
        #region DSN
        /// <summary>
        /// This returns the unemployment-without-break rows of one DADSU employee. With
        /// pourModification they come from the instance cache for editing, otherwise from a
        /// read-only query.
        /// </summary>
        public static UbiList<ISalarieChomageSansRuptureDSN> GetSalarieChomagesSansRuptureDSN(Guid idSalarieDadsu, IPaieMainManager mainManager, bool pourModification)
        {
            var script = WhereEqualGuid(CstSalarieChomageSansRuptureDSN.IdSalarieDADSU, idSalarieDadsu);
            if (pourModification)
            {
                return mainManager.GetAllQueryInstanceCache<ISalarieChomageSansRuptureDSN>(CstSalarieChomageSansRuptureDSN.InstanceName, script, null);
            }
            else
            {
                return mainManager.GetAllQuery<ISalarieChomageSansRuptureDSN>(CstSalarieChomageSansRuptureDSN.InstanceName, script, null);
            }
        }
        #endregion

        #region Cotisations
        /// <summary>
        /// Obtient les cotisations applicables à un établissement et un champ de la déclaration
        /// </summary>
        public static UbiList<ICotisationEtablissementDSN> GetCotisationsEtablissement(Guid idEtablissement, UbiDate dateDeclaration, ChampDeclarationDSN champDeclaration, RegimeDeclarationDSN regime, int fraction, IPaieMainManager mainManager, bool pourModification)
        {
            // The WHERE clause for the establishment, date, field, regime and fraction is built by
            // CstCotisationEtablissementDSN. This method only chooses between the cached and the
            // read-only path.
            var script = CstCotisationEtablissementDSN.ScriptPourDeclaration(idEtablissement, dateDeclaration, champDeclaration, regime, fraction);

            if (pourModification)
            {
                return mainManager.GetAllQueryInstanceCache<ICotisationEtablissementDSN>(CstCotisationEtablissementDSN.InstanceName, script, null);
            }
            else
            {
                return mainManager.GetAllQuery<ICotisationEtablissementDSN>(CstCotisationEtablissementDSN.InstanceName, script, null);
            }
        }
        #endregion

        #region Régularisation
        public static UbiList<ICalculDonneeRegularisation> GetRegularisations(IPaieMainManager mainManager, UbiDate dateDebutSelection, UbiDate dateFinSelection, bool pourModification)
        {
            // The date range filter is built by ScriptPeriodeDate. Results are not sorted here.
            string script = CstCalculDonneeRegularisation.ScriptPeriodeDate(dateDebutSelection, dateFinSelection);

            if (pourModification)
            {
                return mainManager.GetAllQueryInstanceCache<ICalculDonneeRegularisation>(CstCalculDonneeRegularisation.InstanceName, script, null);
            }
            else
            {
                return mainManager.GetAllQuery<ICalculDonneeRegularisation>(CstCalculDonneeRegularisation.InstanceName, script, null);
            }
        }
        #endregion

        #region IDSNGroupeAncetre

        /// <summary>
        /// Each element must implement IDSNGroupeAncetre, or the cast throws InvalidCastException.
        /// The groups themselves are not deleted, only their children. An empty list does nothing.
        /// </summary>
        public static void DeleteDSNGroupesEnfants<T>(UbiList<T> groupes)
        {
            foreach (T groupe in groupes)
            {
                // The cast is needed because T is unconstrained. Adding "where T :
                // IDSNGroupeAncetre" would move this check to compile time.
                IDSNGroupeAncetre groupeParent = (IDSNGroupeAncetre)groupe;
                DeleteDSNGroupeEnfant(groupeParent);
            }
        }

        /// <summary>
        /// Supprime les éléments enfant d'un groupe de la DSN
        /// </summary>
        /// <param name="groupeParent"></param>
        public static void DeleteDSNGroupeEnfant(IDSNGroupeAncetre groupeParent)
        {
            //Suppression des rubriques enfants
            groupeParent.DSNRubriques.Delete();

            //Suppression des groupes enfants
            groupeParent.DSNGroupes.Delete();
        }
        #endregion

        #region MSA
        /// <summary>
        /// The order string "-" + DateFin sorts by end date in descending order, so the most recent
        /// MSA declarations come first. The filter and the date range are left to
        /// ScriptEgalFiltreSuivi.
        /// </summary>
        public static UbiList<IMSA> GetMSA(AlteTra.Model.Declarations.DeclarationsHelper.FiltreEnum filtre, UbiDate dateDebut, UbiDate dateFin, IPaieMainManager mainManager, bool pourModification)
        {
            if (pourModification)
            {
                return mainManager.GetAllQueryInstanceCache<IMSA>(CstDeclarationMSA.InstanceName, CstDeclarationMSA.ScriptEgalFiltreSuivi(filtre, dateDebut, dateFin), null, "-" + CstDeclarationMSA.DateFin);
            }
            else
            {
                return mainManager.GetAllQuery<IMSA>(CstDeclarationMSA.InstanceName, CstDeclarationMSA.ScriptEgalFiltreSuivi(filtre, dateDebut, dateFin), null, "-" + CstDeclarationMSA.DateFin);
            }
        }

        /// <summary>
        /// This only tests for existence. GetFirstQuery stops at the first MSA employee row, and a
        /// null result means the employee is in no MSA declaration. salarie must not be null.
        /// </summary>
        public static bool SalarieEstDansUneDeclarationMSA(ISalarie salarie, IPaieMainManager mainManager)
        {
            var script = WhereEqualGuid(CstMSASalarie.IdSalarie, salarie.InstanceId);
            return mainManager.GetFirstQuery(CstMSASalarie.InstanceName, script, null) != null;
        }
        #endregion

        #region Suppression des données

        private static string WhereDatePurgeSwitch(SbfSqlParametrizedStatement parametrizedStatement, UbiProperty property, string value, UbiDate date)
            => $"{IsNullSqlString(parametrizedStatement, property, value)} <= {parametrizedStatement.AddParameter(PaieModel.Instance.DefaultDialect, property, date)}";

        /// <summary>
        /// This is the "&gt;=" twin of WhereDatePurgeSwitch. Both must get the same property and
        /// column name so that the lower and upper bounds test the same expression. For example, a
        /// NULL end date resolved to one value sits between both bounds or outside both.
        /// </summary>
        private static string WhereDatePurgeSwitchAfter(SbfSqlParametrizedStatement parametrizedStatement, UbiProperty property, string value, UbiDate date)
            => $"{IsNullSqlString(parametrizedStatement, property, value)} >= {parametrizedStatement.AddParameter(PaieModel.Instance.DefaultDialect, property, date)}";

        /// <summary>
        /// Unlike the Switch variants, this compares the raw column. In SQL a NULL end date fails
        /// "&lt;=", so open-ended records are never selected for purge by this filter.
        /// </summary>
        private static string WhereDatePurge(SbfSqlParametrizedStatement parametrizedStatement, UbiProperty property, UbiDate date)
            => AddParameterSql(parametrizedStatement, SqlOperator.LowerOrEqual, property, date);

        /// <summary>
        /// This is the lower-bound counterpart of WhereDatePurge. It compares the same raw column
        /// with "&gt;=", and NULL end dates are again excluded.
        /// </summary>
        private static string WhereDatePurgeAfter(SbfSqlParametrizedStatement parametrizedStatement, UbiProperty property, UbiDate date)
            => AddParameterSql(parametrizedStatement, SqlOperator.GreaterOrEqual, property, date);

        /// <summary>
        /// Récupère tous les bulletins antérieurs à la date fournie.
        /// </summary>
        /// <param name="date">Date qui définit l'antériorité.</param>
        /// <param name="mainManager">MainManager</param>
        /// <param name="pourModification">Obtenir les instances pour modification</param>
        public static UbiList<IBulletin> GetBulletinsAnterieurs(UbiDate date, IPaieMainManager mainManager,
            bool pourModification)
        {
            // The statement is created from the concrete base manager, so the mainManager passed
            // in must be an SbfBaseMainManager, or this cast throws InvalidCastException.
            var parametrizedStatement = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);

            // Bulletins are filtered on the DS_DateValidite model property, but the date-end
            // column name is passed as the fallback value for IsNullSqlString. The parameter is
            // typed from the property, not from the column.
            parametrizedStatement.Text = WhereDatePurgeSwitch(parametrizedStatement,
                CstBulletin.EntiteModel.DS_DateValiditeProperty, CstBulletin.DateFin, date);

            // With pourModification the instances come through the instance cache, so they can be
            // edited and saved. Otherwise the plain query is used and the results are meant for
            // reading only.
            if (pourModification)
            {
                return mainManager.GetAllQueryInstanceCache<IBulletin>(CstBulletin.InstanceName,
                    null, parametrizedStatement);
            }

            // sinon requête par défaut
            return mainManager.GetAllQuery<IBulletin>(CstBulletin.InstanceName,
                null, parametrizedStatement);
        }

        /// <summary>
        /// Récupère tous les bulletins antérieurs à la date fournie
        /// tout en étant postérieurs à la date dateBefore
        /// </summary>
        /// <param name="dateBefore">Date impérativement antérieure aux bulletins retournés</param>
        /// <param name="dateAfter">Date qui définit l'antériorité.</param>
        /// <param name="mainManager">MainManager</param>
        /// <param name="pourModification">Obtenir les instances pour modification</param>
        public static UbiList<IBulletin> GetBulletinsBetween(UbiDate dateBefore, UbiDate dateAfter,
            IPaieMainManager mainManager, bool pourModification)
        {
            var parametrizedStatement = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);

            parametrizedStatement.Text = WhereDatePurgeSwitch(parametrizedStatement,
                CstBulletin.EntiteModel.DS_DateValiditeProperty, CstBulletin.DateFin, dateAfter);

            // dateBefore is optional. When it is null, the query has only the upper bound and
            // behaves like GetBulletinsAnterieurs. Both bounds are inclusive: with dateBefore
            // 2020-01-01 and dateAfter 2020-12-31, a payslip ending on either day is returned.
            if (dateBefore != null)
            {
                // The second condition is appended to the same statement, whose AddParameter
                // registered the first parameter. Each helper adds its own parameter, so both
                // dates stay bound separately. Replacing Text instead of appending would lose the
                // upper bound.
                parametrizedStatement.Text
                    += " AND " +
                    WhereDatePurgeSwitchAfter(parametrizedStatement,
                        CstBulletin.EntiteModel.DS_DateValiditeProperty, CstBulletin.DateFin, dateBefore);
            }

            if (pourModification)
            {
                return mainManager.GetAllQueryInstanceCache<IBulletin>(CstBulletin.InstanceName,
                    null, parametrizedStatement);
            }

            // sinon requête par défaut
            return mainManager.GetAllQuery<IBulletin>(CstBulletin.InstanceName,
                null, parametrizedStatement);
        }

        /// <summary>
        /// Récupère tous les historiques de salariés antérieurs à la date fournie.
        /// </summary>
        /// <param name="date">Date qui définit l'antériorité.</param>
        /// <param name="mainManager">MainManager</param>
        /// <param name="pourModification">Obtenir les instances pour modification</param>
        public static UbiList<ISalarieHistorique> GetSalariesHistoriquesAnterieurs(UbiDate date, IPaieMainManager mainManager, bool pourModification)
        {
            var parametrizedStatement = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);

            // The upper bound is inclusive. A history row whose DateFinValidite equals date is
            // selected, while rows with no end date are not.
            parametrizedStatement.Text = WhereDatePurge(parametrizedStatement, CstSalarieHistorique.EntiteModel.DateFinValiditeProperty, date);

            if (pourModification)
            {
                return mainManager.GetAllQueryInstanceCache<ISalarieHistorique>(CstSalarieHistorique.InstanceName, null,
                    parametrizedStatement, CstSalarieHistorique.DateFinValidite);
            }

            // sinon requête par défaut
            return mainManager.GetAllQuery<ISalarieHistorique>(CstSalarieHistorique.InstanceName, null,
                parametrizedStatement, CstSalarieHistorique.DateFinValidite);
        }

        /// <summary>
        /// Récupère tous les historiques de salariés anterieurs à la date fournie
        /// tout en étant postérieurs à la date dateBefore
        /// </summary>
        /// <param name="dateBefore">Date impérativement antérieure aux historiques retournés</param>
        /// <param name="dateAfter">Date qui définit l'antériorité.</param>
        /// <param name="mainManager">MainManager</param>
        /// <param name="pourModification">Obtenir les instances pour modification</param>
        public static UbiList<ISalarieHistorique> GetSalariesHistoriquesBetween(
            UbiDate dateBefore, UbiDate dateAfter, IPaieMainManager mainManager, bool pourModification)
        {
            var parametrizedStatement = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);

            parametrizedStatement.Text = WhereDatePurge(parametrizedStatement,
                CstSalarieHistorique.EntiteModel.DateFinValiditeProperty, dateAfter);

            // When dateBefore is null, only the upper bound applies. Both bounds are inclusive.
            // Results are ordered by DateFinValidite ascending in both branches.
            if (dateBefore != null)
            {
                parametrizedStatement.Text
                    += " AND " +
                    WhereDatePurgeAfter(parametrizedStatement,
                        CstSalarieHistorique.EntiteModel.DateFinValiditeProperty, dateBefore);
            }

            if (pourModification)
            {
                return mainManager.GetAllQueryInstanceCache<ISalarieHistorique>(CstSalarieHistorique.InstanceName, null,
                    parametrizedStatement, CstSalarieHistorique.DateFinValidite);
            }

            // sinon requête par défaut
            return mainManager.GetAllQuery<ISalarieHistorique>(CstSalarieHistorique.InstanceName, null,
                parametrizedStatement, CstSalarieHistorique.DateFinValidite);
        }

        /// <summary>
        /// Obtient les postes salariés historisés dont la date de fin est inférieure ou égale à la date fournie.
        /// </summary>
        /// <param name="date">Date qui définit l'antériorité.</param>
        /// <param name="mainManager">MainManager.</param>
        /// <param name="pourModification">Obtenir les instances pour modification.</param>
        public static UbiList<ISalariePosteHistorique> GetSalariesPostesHistoriquesAnterieurs(UbiDate date,
            IPaieMainManager mainManager, bool pourModification)
        {
            var parametrizedStatement = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);

            // The end date is inclusive. Job rows that are still open, with a NULL
            // DateFinValidite, are kept out of the purge selection.
            parametrizedStatement.Text = WhereDatePurge(parametrizedStatement,
                CstSalariePosteHistorique.EntiteModel.DateFinValiditeProperty, date);

            if (pourModification)
            {
                return mainManager.GetAllQueryInstanceCache<ISalariePosteHistorique>(
                    CstSalariePosteHistorique.InstanceName, null,
                    parametrizedStatement, CstSalariePosteHistorique.DateFinValidite);
            }

            // sinon requête par défaut
            return mainManager.GetAllQuery<ISalariePosteHistorique>(CstSalariePosteHistorique.InstanceName,
                null, parametrizedStatement, CstSalariePosteHistorique.DateFinValidite);
        }

        /// <summary>
        /// Récupère tous les postes salarié historisés dont la date de fin de validité est 
        /// inférieure ou égale à la date fournie en plus d'être supérieure ou égale à la date de dateBefore.
        /// </summary>
        /// <param name="dateBefore">Date impérativement antérieure aux historiques retournés.</param>
        /// <param name="dateAfter">Date qui définit l'antériorité.</param>
        /// <param name="mainManager">MainManager.</param>
        /// <param name="pourModification">Obtenir les instances pour modification.</param>
        public static UbiList<ISalariePosteHistorique> GetSalariesPostesHistoriquesBetween(UbiDate dateBefore,
            UbiDate dateAfter, IPaieMainManager mainManager, bool pourModification)
        {
            var parametrizedStatement = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);

            parametrizedStatement.Text = WhereDatePurge(parametrizedStatement,
                CstSalariePosteHistorique.EntiteModel.DateFinValiditeProperty, dateAfter);

            if (dateBefore != null)
            {
                parametrizedStatement.Text
                    += " AND " +
                    WhereDatePurgeAfter(parametrizedStatement,
                        CstSalariePosteHistorique.EntiteModel.DateFinValiditeProperty, dateBefore);
            }

            if (pourModification)
            {
                return mainManager.GetAllQueryInstanceCache<ISalariePosteHistorique>(
                    CstSalariePosteHistorique.InstanceName, null,
                    parametrizedStatement, CstSalariePosteHistorique.DateFinValidite);
            }

            // sinon requête par défaut
            return mainManager.GetAllQuery<ISalariePosteHistorique>(CstSalariePosteHistorique.InstanceName,
                null, parametrizedStatement, CstSalariePosteHistorique.DateFinValidite);
        }

        /// <summary>
        /// Obtient les postes de salariés CICE historisés antérieurs ou contemporains à la date fournie.
        /// </summary>
        /// <param name="date">Date qui définit l'antériorité.</param>
        /// <param name="mainManager">MainManager.</param>
        /// <param name="pourModification">Obtenir les instances pour modification.</param>
        public static UbiList<ISalariePosteCICEHistorique> GetSalariesPostesCICEHistoriquesAnterieurs(UbiDate date,
            IPaieMainManager mainManager, bool pourModification)
        {
            var parametrizedStatement = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);

            parametrizedStatement.Text = WhereDatePurge(parametrizedStatement,
                CstSalariePosteCICEHistorique.EntiteModel.DateFinValiditeProperty, date);

            if (pourModification)
            {
                return mainManager.GetAllQueryInstanceCache<ISalariePosteCICEHistorique>(
                    CstSalariePosteCICEHistorique.InstanceName, null,
                    parametrizedStatement, CstSalariePosteCICEHistorique.DateFinValidite);
            }

            // sinon requête par défaut
            return mainManager.GetAllQuery<ISalariePosteCICEHistorique>(CstSalariePosteCICEHistorique.InstanceName,
                null, parametrizedStatement, CstSalariePosteCICEHistorique.DateFinValidite);
        }

        /// <summary>
        /// Récupère tous les postes de salariés CICE historisés dont la date de fin de validité est 
        /// inférieure ou égale à la date fournie en plus d'être supérieure ou égale à la date de dateBefore.
        /// </summary>
        /// <param name="dateBefore">Date impérativement antérieure aux historiques retournés</param>
        /// <param name="dateAfter">Date qui définit l'antériorité</param>
        /// <param name="mainManager">MainManager</param>
        /// <param name="pourModification">Obtenir les instances pour modification</param>
        public static UbiList<ISalariePosteCICEHistorique> GetSalariesPostesCICEHistoriquesBetween(UbiDate dateBefore,
            UbiDate dateAfter, IPaieMainManager mainManager, bool pourModification)
        {
            var parametrizedStatement = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);

            parametrizedStatement.Text = WhereDatePurge(parametrizedStatement,
            CstSalariePosteCICEHistorique.EntiteModel.DateFinValiditeProperty, dateAfter);

            if (dateBefore != null)
            {
                parametrizedStatement.Text
                    += " AND " +
                    WhereDatePurgeAfter(parametrizedStatement,
                        CstSalariePosteCICEHistorique.EntiteModel.DateFinValiditeProperty, dateBefore);
            }

        // Both bounds are inclusive and filter DateFinValidite. CICE rows without an end date are
        // never returned.
        if (pourModification)
            {
                return mainManager.GetAllQueryInstanceCache<ISalariePosteCICEHistorique>(
                    CstSalariePosteCICEHistorique.InstanceName, null,
                    parametrizedStatement, CstSalariePosteCICEHistorique.DateFinValidite);
            }

            // sinon requête par défaut
            return mainManager.GetAllQuery<ISalariePosteCICEHistorique>(CstSalariePosteCICEHistorique.InstanceName,
                null, parametrizedStatement, CstSalariePosteCICEHistorique.DateFinValidite);
        }

        /// <summary>
        /// Obtient les postes de salariés parametres anterieurs à la date fournie.
        /// </summary>
        /// <param name="date">Date qui définit l'antériorité.</param>
        /// <param name="mainManager">MainManager.</param>
        /// <param name="pourModification">Obtenir les instances pour modification.</param>
        public static UbiList<ISalariePosteParametresHistorique> GetSalariesPostesParametresHistoriquesAnterieurs(UbiDate date,
            IPaieMainManager mainManager, bool pourModification)
        {
            var parametrizedStatement = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);

            parametrizedStatement.Text = WhereDatePurge(parametrizedStatement,
                CstSalariePosteParametresHistorique.EntiteModel.DateFinValiditeProperty, date);

            if (pourModification)
            {
                return mainManager.GetAllQueryInstanceCache<ISalariePosteParametresHistorique>(
                    CstSalariePosteParametresHistorique.InstanceName, null,
                    parametrizedStatement, CstSalariePosteParametresHistorique.DateFinValidite);
            }

            // sinon requête par défaut
            return mainManager.GetAllQuery<ISalariePosteParametresHistorique>(CstSalariePosteParametresHistorique.InstanceName,
                null, parametrizedStatement, CstSalariePosteParametresHistorique.DateFinValidite);
        }

        /// <summary>
        /// Récupère tous les postes de salarié parametres dont la date de fin de validité est 
        /// inférieure ou égale à la date fournie en plus d'être supérieure ou égale à la date de dateBefore.
        /// </summary>
        /// <param name="dateBefore">Date impérativement antérieure aux historiques retournés.</param>
        /// <param name="dateAfter">Date qui définit l'antériorité.</param>
        /// <param name="mainManager">MainManager.</param>
        /// <param name="pourModification">Obtenir les instances pour modification.</param>
        public static UbiList<ISalariePosteParametresHistorique> GetSalariesPostesParametresHistoriquesBetween(UbiDate dateBefore,
            UbiDate dateAfter, IPaieMainManager mainManager, bool pourModification)
        {
            var parametrizedStatement = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);

            parametrizedStatement.Text = WhereDatePurge(parametrizedStatement,
                CstSalariePosteParametresHistorique.EntiteModel.DateFinValiditeProperty, dateAfter);

            if (dateBefore != null)
            {
                parametrizedStatement.Text
                    += " AND " +
                    WhereDatePurgeAfter(parametrizedStatement,
                        CstSalariePosteParametresHistorique.EntiteModel.DateFinValiditeProperty, dateBefore);
            }

            if (pourModification)
            {
                return mainManager.GetAllQueryInstanceCache<ISalariePosteParametresHistorique>(
                    CstSalariePosteParametresHistorique.InstanceName, null,
                    parametrizedStatement, CstSalariePosteParametresHistorique.DateFinValidite);
            }

            // sinon requête par défaut
            return mainManager.GetAllQuery<ISalariePosteParametresHistorique>(CstSalariePosteParametresHistorique.InstanceName,
                null, parametrizedStatement, CstSalariePosteParametresHistorique.DateFinValidite);
        }      

        /// <summary>
        /// Obtient les adresses de salariés historisées antérieures à la date fournie.
        /// </summary>
        /// <param name="date">Date qui définit l'antériorité.</param>
        /// <param name="mainManager">MainManager.</param>
        /// <param name="pourModification">Obtenir les instances pour modification.</param>
        public static UbiList<ISalarieAdresseHistorique> GetSalariesAdressesHistoriquesAnterieurs(UbiDate date,
            IPaieMainManager mainManager,  bool pourModification)
        {
            var parametrizedStatement = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);

            // The end date is inclusive. Open address rows with a NULL end date are not selected.
            parametrizedStatement.Text = WhereDatePurge(parametrizedStatement,
                CstSalarieAdresseHistorique.EntiteModel.DateFinValiditeProperty, date);

            if (pourModification)
            {
                return mainManager.GetAllQueryInstanceCache<ISalarieAdresseHistorique>(
                    CstSalarieAdresseHistorique.InstanceName, null, parametrizedStatement,
                    CstSalarieAdresseHistorique.DateFinValidite);
            }

            // sinon requête par défaut
            return mainManager.GetAllQuery<ISalarieAdresseHistorique>(CstSalarieAdresseHistorique.InstanceName,
                null, parametrizedStatement, CstSalarieAdresseHistorique.DateFinValidite);
        }

        /// <summary>
        /// Obtient les adresses de salariés historisées anterieures à la date fournie
        /// tout en étant postérieures à la date dateBefore.
        /// </summary>
        /// <param name="dateBefore">Date impérativement antérieure aux historiques retournés.</param>
        /// <param name="dateAfter">Date qui définit l'antériorité.</param>
        /// <param name="mainManager">MainManager.</param>
        /// <param name="pourModification">Obtenir les instances pour modification.</param>
        public static UbiList<ISalarieAdresseHistorique> GetSalariesAdressesHistoriquesBetween(
            UbiDate dateBefore, UbiDate dateAfter, IPaieMainManager mainManager, bool pourModification)
        {
            var parametrizedStatement = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);

            parametrizedStatement.Text = WhereDatePurge(parametrizedStatement,
                CstSalarieAdresseHistorique.EntiteModel.DateFinValiditeProperty, dateAfter);

            if (dateBefore != null)
            {
                parametrizedStatement.Text
                    += " AND " +
                    WhereDatePurgeAfter(parametrizedStatement,
                        CstSalarieAdresseHistorique.EntiteModel.DateFinValiditeProperty, dateBefore);
            }

            if (pourModification)
            {
                return mainManager.GetAllQueryInstanceCache<ISalarieAdresseHistorique>(
                    CstSalarieAdresseHistorique.InstanceName, null, parametrizedStatement,
                    CstSalarieAdresseHistorique.DateFinValidite);
            }

            // sinon requête par défaut
            return mainManager.GetAllQuery<ISalarieAdresseHistorique>(CstSalarieAdresseHistorique.InstanceName,
                null, parametrizedStatement, CstSalarieAdresseHistorique.DateFinValidite);
        }

        /// <summary>
        /// Obtient les rubriques DADSU de salariés antérieures à la date fournie.
        /// </summary>
        /// <param name="date">Date qui définit l'antériorité.</param>
        /// <param name="mainManager">MainManager.</param>
        /// <param name="pourModification">Obtenir les instances pour modification.</param>
        public static UbiList<ISalarieDADSURubrique> GetSalariesDADSURubriquesAnterieurs(UbiDate date,
            IPaieMainManager mainManager, bool pourModification)
        {
            var parametrizedStatement = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);

            parametrizedStatement.Text = WhereDatePurge(parametrizedStatement,
                CstSalarieDADSURubrique.EntiteModel.DateFinValiditeProperty, date);

            if (pourModification)
            {
                // Sorting is by Numero first and then by end date, so the rows of each heading are
                // grouped and in chronological order. Keep the same sort string in both branches
                // so that both return the same order.
                return mainManager.GetAllQueryInstanceCache<ISalarieDADSURubrique>(
                    CstSalarieDADSURubrique.InstanceName, null, parametrizedStatement,
                    CstSalarieDADSURubrique.Numero + "," + CstSalarieDADSURubrique.DateFinValidite);
            }

            // sinon requête par défaut
            return mainManager.GetAllQuery<ISalarieDADSURubrique>(CstSalarieDADSURubrique.InstanceName,
                null, parametrizedStatement, CstSalarieDADSURubrique.Numero + "," + CstSalarieDADSURubrique.DateFinValidite);
        }

        /// <summary>
        /// Obtient les historiques de rubrique DADSU de salariés historisés anterieures à la date fournie
        /// tout en étant postérieures à la date dateBefore
        /// </summary>
        /// <param name="dateBefore">Date impérativement antérieure aux historiques retournés</param>
        /// <param name="dateAfter">Date qui définit l'antériorité.</param>
        /// <param name="mainManager">MainManager.</param>
        /// <param name="pourModification">Obtenir les instances pour modification.</param>
        public static UbiList<ISalarieDADSURubrique> GetSalariesDADSURubriquesBetween(
            UbiDate dateBefore, UbiDate dateAfter, IPaieMainManager mainManager, bool pourModification)
        {
            var parametrizedStatement = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);

            parametrizedStatement.Text = WhereDatePurge(parametrizedStatement,
                CstSalarieDADSURubrique.EntiteModel.DateFinValiditeProperty, dateAfter);

            // dateBefore is optional. Without it, this method returns the same set as
            // GetSalariesDADSURubriquesAnterieurs.
            if (dateBefore != null)
            {
                parametrizedStatement.Text
                    += " AND " +
                    WhereDatePurgeAfter(parametrizedStatement,
                        CstSalarieDADSURubrique.EntiteModel.DateFinValiditeProperty, dateBefore);
            }

            if (pourModification)
            {
                return mainManager.GetAllQueryInstanceCache<ISalarieDADSURubrique>(
                    CstSalarieDADSURubrique.InstanceName, null,
                    parametrizedStatement, CstSalarieDADSURubrique.Numero + "," + CstSalarieDADSURubrique.DateFinValidite);
            }
            // sinon requête par défaut
            return mainManager.GetAllQuery<ISalarieDADSURubrique>(CstSalarieDADSURubrique.InstanceName,
                null, parametrizedStatement, CstSalarieDADSURubrique.Numero + "," + CstSalarieDADSURubrique.DateFinValidite);
        }

        #region ABSENCES DADSU
        /// <summary>
        /// On récupère la liste de toutes les absences DADSU du salarié triée par date de début puis de fin.
        /// </summary>
        public static UbiList<ISalarieAbsenceDADSU> GetSalarieAbsencesDADSU(ISalarieDADSU salarieDADSU, IPaieMainManager mainManager)
        {
            // This is a read-only query: there is no pourModification path, so the absences
            // returned are not taken from the instance cache. It is sorted by start date, then by
            // end date.
            return mainManager.GetAllQuery<ISalarieAbsenceDADSU>(CstSalarieAbsenceDADSU.InstanceName, 
                WhereEqualGuid(CstSalarieAbsenceDADSU.IdSalarieDADSU, salarieDADSU.InstanceId),
                null, CstSalarieAbsenceDADSU.DateDebut + "," + CstSalarieAbsenceDADSU.DateFin);
        }
        #endregion

        #endregion
    }
}
