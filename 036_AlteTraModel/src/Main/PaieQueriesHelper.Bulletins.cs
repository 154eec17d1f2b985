using System;
using System.Collections.Generic;
using System.Text;
using AlteTra.Model.Bulletins;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDUCS;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Salaries;
using AlteTra.HelperSystem.Model;
using Sage.Common.Tools.Configuration;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Sql;

namespace AlteTra.Model.Main
{
    ///<summary>Regroupe les requêtes des managers</summary>
    public static partial class PaieQueriesHelper
    {
        #region Bulletin

        /// <summary>
        /// Récupérer la liste des bulletins du salarié posté pour la période donnée
        /// date de debut et date de fin doivent être le début et la fin du mois,
        /// les bulletins sont considérés sur les dates de paie
        /// </summary>
        /// <param name="salariePoste">le salarié aposté</param>
        /// <param name="debut">date de début</param>
        /// <param name="fin">date de fin</param>
        /// <returns>La liste des bulletins</returns>
        /// <param name="decalagePaiePASRAU">Decalage paie pour le PASRAU</param>
        public static UbiList<IBulletin> GetSalarieBulletinsPourDSN(ISalariePoste salariePoste, UbiDate debut, UbiDate fin, bool decalagePaiePASRAU, IPaieMainManager mainManager)
        {
            // 0 when the setting is absent, which keeps the plain period rule.
            int jourPaiementGrandDecalagePaie = SctConfiguration.GetIntValue(
                "JourPaiementGrandDecalagePaie", 0);
            StringBuilder script =
                new StringBuilder(
                    WhereEqualGuid(CstBulletin.IdSalariePoste, salariePoste.InstanceId));
            if (fin != null && debut != null)
            {
                UbiDate debutDateDeclaration = debut;
                UbiDate finDateDeclaration = fin;
                // PASRAU with a pay shift moves the declaration window back by one whole month.
                // With debut on 1 March, the window becomes 1 to 28 or 29 February.
                if (decalagePaiePASRAU)
                {
                    debutDateDeclaration = debut.SubtractMonths(1);
                    // EndOfMonth is taken from the shifted start, not from fin, so the window
                    // always spans exactly one calendar month.
                    finDateDeclaration = debutDateDeclaration.EndOfMonth;
                }

                // Each query copies the shared salaried-post filter into a fresh builder, so the
                // clauses added here never leak into script. The fallback at line 131 depends on
                // script staying unchanged.
                StringBuilder scriptBulletin = new StringBuilder(script.ToString());
                scriptBulletin.Append(" and (");
                // First set: slips selected by their declaration date or their pay declaration
                // date within the window, whatever their period or payment date.
                scriptBulletin.Append(
                    "(" + CstBulletin.ScriptDateDeclarationValideEtDansPeriode(debutDateDeclaration, finDateDeclaration));
                scriptBulletin.Append(") or (");
                scriptBulletin.Append(
                    CstBulletin.ScriptDateDeclarationPaieValideEtDansPeriode(debutDateDeclaration, finDateDeclaration));
                scriptBulletin.Append("))");
                UbiList<IBulletin> listeBulletinsDansPeriodeDeclaration = mainManager.GetAllQuery<IBulletin>(
                    CstBulletin.InstanceName,
                    scriptBulletin.ToString());

                UbiList<IBulletin> listeBulletinsDansPeriode;

                // A positive JourPaiementGrandDecalagePaie (read at line 43, default 0) switches
                // to large pay-shift handling. A slip then counts for the month when it is paid by
                // that day of the following month, or when it covers an earlier period and is paid
                // after that day in the declared month.
                if (jourPaiementGrandDecalagePaie > 0)
                {
                    // Last payment day accepted for slips of the declared month. With fin on 31
                    // January and the setting at 15, this gives 15 February.
                    UbiDate debutPeriode = fin.AddMonths(1).AtDayOfMonth(jourPaiementGrandDecalagePaie);

                    scriptBulletin = new StringBuilder(script.ToString());
                    scriptBulletin.Append(" and ");
                    scriptBulletin.Append("((");
                    scriptBulletin.Append(
                        "(" + ScriptBulletinDansPeriode(debut, fin) + ")");
                    scriptBulletin.Append(" and ");
                    scriptBulletin.Append(
                        "(" + CstBulletin.ScriptPaiementDansPeriode(debut, debutPeriode) + ")");
                    scriptBulletin.Append(") or (");
                    // Second branch: slips for a period before debut whose payment falls between
                    // the day after the setting and the end of the declared month. With the
                    // setting at 15 and fin on 31 January, that is 16 to 31 January. Slips paid on
                    // or before the 15th were already taken by the previous month's first branch.
                    scriptBulletin.Append(
                        "(" + ScriptBulletinDansPeriode(null, debut.AddDays(-1)) + ")");
                    scriptBulletin.Append(" and ");
                    scriptBulletin.Append(
                        "(" + CstBulletin.ScriptPaiementDansPeriode(fin.AtDayOfMonth(jourPaiementGrandDecalagePaie + 1), fin.EndOfMonth) + ")");
                    scriptBulletin.Append("))");
                    
                }
                else
                {
                    // Without a large shift, slips are chosen by their period over the same window
                    // as the declaration dates. This includes the PASRAU one-month shift.
                    scriptBulletin = new StringBuilder(script.ToString());
                    scriptBulletin.Append(" and ");
                    scriptBulletin.Append(
                        "(" + ScriptBulletinDansPeriode(debutDateDeclaration, finDateDeclaration) + ")");
                    
                }

                listeBulletinsDansPeriode = mainManager.GetAllQuery<IBulletin>(
                    CstBulletin.InstanceName,
                    scriptBulletin.ToString());
                
                // The loop walks backwards so that RemoveAt(i) never shifts an element that has
                // not yet been checked.
                for (int i = listeBulletinsDansPeriode.Count - 1; i >= 0; i--)
                {
                    IBulletin bulletin = listeBulletinsDansPeriode[i];
                    // Drop a slip whose declaration date falls after its own end date, or whose
                    // pay declaration date falls after the end of its end month. These slips are
                    // declared through their own dates, so the payment window must not take them
                    // in a second time.
                    if (bulletin.DateDeclaration != null
                        && PaieOutils.CompareNullableProperty(bulletin.DateDeclaration, bulletin.DateFin) > 0
                        || bulletin.DateDeclarationPaie != null
                        && PaieOutils.CompareNullableProperty(bulletin.DateDeclarationPaie, bulletin.DateFin.EndOfMonth) > 0)
                        listeBulletinsDansPeriode.RemoveAt(i);
                }
                
                //Le bulletin ne doit pas concourir à la déclaration s'il l'a déjà fait d'une autre manière.
                if (HelperSystemConfig.IsDsOnline)
                {
                    // In DS online mode the merge runs only when the period query returned rows.
                    // Either way, AddIfNewFromCollection keeps a slip already taken by its
                    // declaration dates from being added twice.
                    if (listeBulletinsDansPeriode.Count > 0)
                    {
                        listeBulletinsDansPeriodeDeclaration.AddIfNewFromCollection(listeBulletinsDansPeriode);
                    }
                }
                else
                {
                    listeBulletinsDansPeriodeDeclaration.AddIfNewFromCollection(listeBulletinsDansPeriode);
                }

                return listeBulletinsDansPeriodeDeclaration;
            }
            // When debut or fin is null there is no date filter, and every slip of the salaried
            // post is returned.
            return mainManager.GetAllQuery<IBulletin>(CstBulletin.InstanceName, script.ToString());
        }

        #endregion

        #region BulletinRubrique

        /// <summary>
        /// Récupérer la liste des BulletinRubrique posté du salarié posté
        /// </summary>
        /// <param name="salariePoste">le salarié aposté</param>
        /// <returns>La liste des bulletins rubriques</returns>
        public static UbiList<IBulletinRubrique> GetSalarieBulletinRubriques(ISalariePoste salariePoste, IPaieMainManager mainManager)
        {
            // The join on IBulletin restricts the lines to slips of this salaried post.
            string script = string.Format("IBulletin.IdSalariePoste=[{0}] AND IBulletin.InstanceId = IBulletinRubrique.IdBulletin",
                                          salariePoste.InstanceId);
            return mainManager.GetAllQuery<IBulletinRubrique>(CstBulletinRubrique.InstanceName, script);
        }

        /// <summary>
        /// Récupérer la liste des BulletinRubrique posté du bulletin posté
        /// </summary>
        /// <param name="bulletin">le bulletin aposté</param>
        /// <returns>La liste des bulletins rubriques</returns>
        public static UbiList<IBulletinRubrique> GetSalarieBulletinRubriques(IBulletin bulletin, IPaieMainManager mainManager)
        {
            string script = string.Format("IBulletinRubrique.IdBulletin=[{0}]",
                                          bulletin.InstanceId);
            return mainManager.GetAllQuery<IBulletinRubrique>(CstBulletinRubrique.InstanceName, script);
        }
        /// <summary>
        /// Récupérer la liste des bulletins rubriques postés pour les bulletins demandés
        /// </summary>
        public static UbiList<IBulletinRubrique> GetSalarieBulletinsRubriques(Dictionary<Guid, KeyBulletin>.KeyCollection idsBulletins, IPaieMainManager mainManager)
        {
            // An empty key set returns an empty list straight away. Otherwise the OR chain would
            // be empty and the query would have no condition.
            if (idsBulletins.Count == 0)
                return PaieUbiList.Bulletins.NewBulletinRubriqueCollection();

            StringBuilder script = new StringBuilder();
            // One OR clause per slip id. The query text grows linearly with the number of slips.
            foreach (Guid id in idsBulletins)
            {
                if (script.Length > 0)
                    script.Append(" OR ");
                script.AppendFormat("IBulletinRubrique.IdBulletin=[{0}]",
                                          id);
            }
            return mainManager.GetAllQuery<IBulletinRubrique>(CstBulletinRubrique.InstanceName, script.ToString());
        }

        /// <summary>
        /// Retourne les bulletinRubrique pour un bulletin (sans récupération des regularisation de bulletins passé).
        /// </summary>
        /// <param name="bulletin">Le bulletin</param>
        public static UbiList<IBulletinRubrique> GetSalarieBulletinRubriquesSansRegularisation(IBulletin bulletin, IPaieMainManager mainManager)
        {
            // Null bounds ask ScriptRegularisation for the slip's own lines without regularisation
            // of earlier slips.
            string script = CstBulletinRubrique.ScriptRegularisation(bulletin.InstanceId, null, null);
            return mainManager.GetAllQuery<IBulletinRubrique>(CstBulletinRubrique.InstanceName, script);
        }

        /// <summary>
        /// Retourne les BS sur une période (avec récupération des regularisation des bulletins periodeTag sur la période donnée).
        /// </summary>
        /// <param name="bulletin">Le bulletin</param>
        /// <param name="dateDebutRattachement">Date de début de la période de rattachement</param>
        /// <param name="dateFinRattachement">Date de fin de la période de rattachement</param>
        public static UbiList<IBulletinRubrique> GetSalarieBulletinRubriquesAvecRegularisation(
            IBulletin bulletin, UbiDate dateDebutRattachement, UbiDate dateFinRattachement, IPaieMainManager mainManager)
        {
            string script = CstBulletinRubrique.ScriptRegularisation(
                bulletin.InstanceId, dateDebutRattachement, dateFinRattachement);
            return mainManager.GetAllQuery<IBulletinRubrique>(CstBulletinRubrique.InstanceName, script);
            
        }


        #endregion

        #region BulletinVariable

        /// <summary>
        /// Récupérer la liste des BulletinVariable posté du salarié posté
        /// </summary>
        /// <param name="salariePoste">le salarié aposté</param>
        /// <returns>La liste des bulletins variables</returns>
        public static UbiList<IBulletinVariable> GetSalarieBulletinVariables(ISalariePoste salariePoste, IPaieMainManager mainManager)
        {
            string script = string.Format("IBulletin.IdSalariePoste=[{0}] AND IBulletin.InstanceId = IBulletinVariable.IdBulletin",
                                          salariePoste.InstanceId);
            return mainManager.GetAllQuery<IBulletinVariable>(CstBulletinVariable.InstanceName,script);
        }

        /// <summary>
        /// Récupérer la liste des BulletinVariable posté du bulletin posté 
        /// </summary>
        /// <param name="bulletin">le bulletin aposté</param>
        /// <returns>La liste des bulletins variables</returns>
        public static UbiList<IBulletinVariable> GetSalarieBulletinVariables(IBulletin bulletin, IPaieMainManager mainManager)
        {
            string script = string.Format("IBulletinVariable.IdBulletin=[{0}]",
                                          bulletin.InstanceId);
            return mainManager.GetAllQuery<IBulletinVariable>(CstBulletinVariable.InstanceName, script);
        }


        /// <summary>
        /// Récupérer la liste des bulletins variables postés pour les bulletins demandés
        /// </summary>
        public static UbiList<IBulletinVariable> GetSalarieBulletinsVariables(Dictionary<Guid, KeyBulletin>.KeyCollection idsBulletins, IPaieMainManager mainManager)
        {
            // An empty key set returns an empty list so that no unfiltered query is run.
            if (idsBulletins.Count == 0)
                return PaieUbiList.Bulletins.NewBulletinVariableCollection();

            StringBuilder script = new StringBuilder();
            foreach (Guid id in idsBulletins)
            {
                if (script.Length > 0)
                    script.Append(" OR ");
                script.AppendFormat("IBulletinVariable.IdBulletin=[{0}]",
                                    id);
            }
            return mainManager.GetAllQuery<IBulletinVariable>(CstBulletinVariable.InstanceName, script.ToString());
        }

        /// <summary>
        /// Retourne les bulletinVariable pour un bulletin (sans récupération des regularisation de bulletins passé).
        /// </summary>
        /// <param name="bulletin">Le bulletin</param>
        public static UbiList<IBulletinVariable> GetSalarieBulletinVariablesSansRegularisation(IBulletin bulletin, IPaieMainManager mainManager)
        {
            string script = CstBulletinVariable.ScriptRegularisation(bulletin.InstanceId, null, null);
            return mainManager.GetAllQuery<IBulletinVariable>(CstBulletinVariable.InstanceName, script);
        }

        /// <summary>
        /// Retourne les BV sur une période (avec récupération des regularisation des bulletins periodeTag sur la période donnée).
        /// </summary>
        /// <param name="bulletin">Le bulletin</param>
        /// <param name="dateDebutRattachement">Date de début de la période de rattachement</param>
        /// <param name="dateFinRattachement">Date de fin de la période de rattachement</param> 
        public static UbiList<IBulletinVariable> GetSalarieBulletinVariablesAvecRegularisation(
           IBulletin bulletin, UbiDate dateDebutRattachement, UbiDate dateFinRattachement, IPaieMainManager mainManager)
        {
            string script =  CstBulletinVariable.ScriptRegularisation(
                bulletin.InstanceId, dateDebutRattachement, dateFinRattachement);
            return mainManager.GetAllQuery<IBulletinVariable>(CstBulletinVariable.InstanceName, script);
        }

        #endregion

        #region DUCS

        /// <summary>
        /// Récupérer la liste des bulletins rubriques posté avec suffixe DUCS pour les bulletins demandés
        /// </summary>
        public static UbiList<ISuffixeBulletinRubriqueDUCS> GetSalarieBulletinsRubriqueDUCS(Dictionary<Guid, KeyBulletin>.KeyCollection idsBulletins, IPaieMainManager mainManager)
        {
            // With no slip there is no suffix to fetch, so an empty typed collection is returned.
            if (idsBulletins.Count == 0)
                return PaieUbiList.DeclarationDUCS.NewSuffixeBulletinRubriqueDUCSCollection();                

            StringBuilder script = new StringBuilder();
            foreach (Guid id in idsBulletins)
            {
                if (script.Length > 0)
                    script.Append(" OR ");
                script.AppendFormat("IBulletinRubrique.IdBulletin=[{0}]",
                                    id);
            }

            // The OR chain is wrapped in parentheses so that the join condition applies to every
            // id, not only to the last one.
            string script2 = string.Format("({0}) AND IBulletinRubrique.InstanceId = ISuffixeBulletinRubriqueDUCS.IdBulletinRubrique",
                                           script);

            return mainManager.GetAllQuery<ISuffixeBulletinRubriqueDUCS>(CstSuffixeBulletinRubriqueDUCS.InstanceName, script2.ToString());
        }
        #endregion

        #region Bulletin

        /// <summary>
        /// Retourne le bulletin le plus récent
        /// </summary>
        /// <returns>Le IBulletin</returns>
        public static IBulletin GetBulletinPlusRecent(IPaieMainManager mainManager)
        {
            SbfSqlParametrizedStatement sql = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);
            // Keeps the slip with no later DateFin. When several slips share the greatest DateFin,
            // GetFirstQuery returns just one of them.
            sql.Text = string.Format("not exists (select * from {0} A where A.DateFin > {0}.DateFin)", mainManager.GetFullTableName(CstBulletin.TableName));
            return (IBulletin) mainManager.GetFirstQuery(CstBulletin.InstanceName, null, sql);
        }
        /// <summary>
        /// Retourne le bulletin le plus récent
        /// </summary>
        public static IBulletin GetBulletinPlusRecent(ISalariePoste salariePoste, IPaieMainManager mainManager)
        {
            SbfSqlParametrizedStatement sql = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);
            // Combines the parametrised salaried-post filter with the same no-later-DateFin test.
            // The test inside the subquery is limited to slips of the same salaried post.
            sql.Text = string.Format("{0} and not exists (select * from {1} A where A.DateFin > {1}.DateFin and A.{2} = {1}.{2})",
                                     AddParameterSql(sql, SqlOperator.Equal, CstBulletin.EntiteModel.IdSalariePosteProperty, salariePoste.InstanceId),
                                     mainManager.GetFullTableName(CstBulletin.TableName),
                                     CstBulletin.IdSalariePoste);
            return (IBulletin)mainManager.GetFirstQuery(CstBulletin.InstanceName, null, sql);
        }
        #endregion

        #region CICE
        /// <summary>
        /// Récupère la liste des Cice posté
        /// </summary>
        /// <returns>La liste des Cice</returns>
        public static UbiList<ICalculCICE > GetAllCalculsCICE(IPaieMainManager mainManager)
        {
            return mainManager.GetAllQuery<ICalculCICE >(CstCalculCICE.InstanceName, null);
        }

        /// <summary>
        /// Retourne la liste des CICE salaries du cice demande
        /// </summary>
        public static UbiList<ICICESalarie > GetCICESalaries(Guid idCICE, IPaieMainManager mainManager)
        {
            return mainManager.GetAllQuery<ICICESalarie >(
                CstCICESalarie .InstanceName,
                WhereEqualGuid(CstCICESalarie.IdCICE, idCICE),
                null,
                CstCICESalarie.Code);
        }

        /// <summary>
        /// Retourne la liste des CICE Salarie Periodes du cice Salarie demande
        /// </summary>
        public static UbiList<ICICESalariePeriode> GetCICESalariesPeriodes(Guid idCICESalarie, IPaieMainManager mainManager)
        {
            return mainManager.GetAllQuery<ICICESalariePeriode>(
                CstCICESalariePeriode.InstanceName,
                WhereEqualGuid(CstCICESalariePeriode.IdCICESalarie, idCICESalarie),
                null,
                CstCICESalariePeriode.DateDebut + "," + CstCICESalariePeriode.DateFin);
        }

        /// <summary>
        /// Retourne la liste des CICE Salarie Bultins du cice Salarie demande
        /// </summary>
        public static UbiList<ICICESalarieBulletin> GetCICESalariesBulletins(Guid idCICESalarie, IPaieMainManager mainManager)
        {
            return mainManager.GetAllQuery<ICICESalarieBulletin>(
                CstCICESalarieBulletin.InstanceName,
                WhereEqualGuid(CstCICESalarieBulletin.IdCICESalarie, idCICESalarie),
                null,
                null);
        }

        /// <summary>
        /// Deletes children before parents: slip links first, then periods, then the employee rows
        /// of this report. The first two steps find their rows through the employee rows that the
        /// last step removes.
        /// </summary>
        public static void DeleteCICESalaries(ICICE cice, IPaieMainManager mainManager)
        {
            SbfSqlParametrizedStatement sql = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);
            // Selects the link rows whose employee row belongs to this report. The employee row is
            // matched on its InstanceId.
            sql.Text = string.Format("exists(select * " +
                "from {0} " +
                "where {1} and {0}.[{2}] = {3}.[{4}])",
                mainManager.GetFullTableName(CstCICESalarie.TableName),
                AddParameterSql(sql, SqlOperator.Equal, CstCICESalarie.EntiteModel.IdCICEProperty, cice.InstanceId),
                "InstanceId",
                mainManager.GetFullTableName(CstCICESalarieBulletin.TableName),
                CstCICESalarieBulletin.IdCICESalarie);
            mainManager.DeleteQuery(CstCICESalarieBulletin.Factory, sql);

            SbfSqlParametrizedStatement sql3 = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);
            sql3.Text = string.Format("exists(select * " +
                "from {0} " +
                "where {1} and {0}.[{2}] = {3}.[{4}])",
                mainManager.GetFullTableName(CstCICESalarie.TableName),
                AddParameterSql(sql3, SqlOperator.Equal, CstCICESalarie.EntiteModel.IdCICEProperty, cice.InstanceId),
                "InstanceId",
                mainManager.GetFullTableName(CstCICESalariePeriode.TableName),
                CstCICESalariePeriode.IdCICESalarie);
            mainManager.DeleteQuery(CstCICESalariePeriode.Factory, sql3);

            SbfSqlParametrizedStatement sql2 = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);
            // Employee rows are removed only once nothing remains that refers to them through
            // IdCICESalarie.
            sql2.Text = AddParameterSql(sql2, SqlOperator.Equal, CstCICESalarie.EntiteModel.IdCICEProperty, cice.InstanceId);
            mainManager.DeleteQuery(CstCICESalarie.Factory, sql2);
        }

        /// <summary>
        /// Retourne la liste des établissements du CICE demandé
        /// </summary>
        /// <param name="idCICE">L'identifiant du CICE</param>
        public static UbiList<ICICEEtablissement> GetCICEEtablissements(Guid idCICE, IPaieMainManager mainManager)
        {
            return mainManager.GetAllQuery<ICICEEtablissement>(
                CstCICEEtablissement.InstanceName,
                WhereEqualGuid(CstCICEEtablissement.IdCICE, idCICE),
                null,
                CstCICEEtablissement.Code);
        }
        public static void DeleteCICEEtablissements(ICICE cice, IPaieMainManager mainManager)
        {

            SbfSqlParametrizedStatement sql2 = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);
            sql2.Text = AddParameterSql(sql2, SqlOperator.Equal, CstCICEEtablissement.EntiteModel.IdCICEProperty, cice.InstanceId);
            mainManager.DeleteQuery(CstCICEEtablissement.Factory, sql2);
        }
        /// <summary>
        /// Indique si le salarié figure dans un rapport CICE
        /// </summary>
        /// <param name="salarie">Le salarié</param>
        public static bool SalarieEstDansUnRapportCICE(ISalarie salarie, IPaieMainManager mainManager)
        {
            string script = WhereEqualGuid(CstCICESalarie.IdSalarie, salarie.InstanceId);
                 

            // True as soon as one employee row of any report refers to this employee.
            return mainManager.GetFirstQuery(CstCICESalarie.InstanceName, script) != null;
        }        
        #endregion

        #region DSN

        /// <summary>
        /// Récupère la liste des groupes DSN posté
        /// </summary>
        /// <returns>La liste des groupes DSN</returns>
        public static UbiList<IDSNGroupe> GetDSNGroupes(Guid idDsnGroupeParent, IPaieMainManager mainManager)
        {
            // Ordered by Numero, then Cle.
            return mainManager.GetAllQuery<IDSNGroupe>(CstDSNGroupe.InstanceName, WhereEqualGuid(CstDSNGroupe.IdGroupeParent,idDsnGroupeParent), null, CstDSNGroupe.Numero+","+CstDSNGroupe.Cle);
        }

        /// <summary>
        /// Récupère le groupe DSN posté
        /// </summary>
        /// <returns>Le groupe DSN</returns>
        public static IDSNGroupe GetDSNGroupeUnique(Guid idDsnGroupeParent, string numero, IPaieMainManager mainManager, bool pourModification)
        {
            string script = WhereEqualGuid(CstDSNGroupe.IdGroupeParent, idDsnGroupeParent) + " AND " + CstDSNGroupe.ScriptEgalNumero(numero);
            // The modification path reads through the instance cache, so the returned object is
            // the one that gets edited. The read path uses a plain query.
            if (pourModification)
                return (IDSNGroupe) mainManager.GetFirstQueryInstanceCache(CstDSNGroupe.InstanceName , script);
            else
                return (IDSNGroupe)mainManager.GetFirstQuery(CstDSNGroupe.InstanceName, script);
        }


        /// <summary>
        /// Récupère le groupe d'envoi d'une DSN posté
        /// </summary>
        /// <returns>Le groupe d'envoi</returns>
        public static IDSNGroupeEnvoi GetDSNGroupeEnvoi(IDSNAncetre dsn, IPaieMainManager mainManager, bool pourModification)
        {
            if (pourModification)
                return (IDSNGroupeEnvoi)mainManager.GetFirstQueryInstanceCache(CstDSNGroupeEnvoi.InstanceName, WhereEqualGuid( CstDSNGroupeEnvoi.IdDSN,dsn.InstanceId));
            else
                return (IDSNGroupeEnvoi)mainManager.GetFirstQuery(CstDSNGroupeEnvoi.InstanceName, WhereEqualGuid(CstDSNGroupeEnvoi.IdDSN, dsn.InstanceId));
        }

        /// <summary>
        /// Récupère le groupe d'envoi d'une InstanceId de DSN donné
        /// </summary>
        /// <returns>Le groupe d'envoi</returns>
        public static IDSNGroupeEnvoi GetDSNGroupeEnvoi(Guid instanceId, IPaieMainManager mainManager, bool pourModification)
        {
            if (pourModification)
                return (IDSNGroupeEnvoi)mainManager.GetFirstQueryInstanceCache(CstDSNGroupeEnvoi.InstanceName, WhereEqualGuid("InstanceId", instanceId));
            else
                return (IDSNGroupeEnvoi)mainManager.GetFirstQuery(CstDSNGroupeEnvoi.InstanceName, WhereEqualGuid("InstanceId", instanceId));
        }

        public static UbiList<IDSNGroupeDeclaration> GetDSNGroupesDeclarations(IDSNAncetre dsn, IPaieMainManager mainManager)
        {
            return mainManager.GetAllQuery<IDSNGroupeDeclaration>(CstDSNGroupeDeclaration.InstanceName, WhereEqualGuid(CstDSNGroupeDeclaration.IdDSN, dsn.InstanceId));
        }

        public static IDSNGroupeDeclaration GetDSNGroupeDeclaration(Guid instanceId, IPaieMainManager mainManager, bool pourModification)
        {
            if (pourModification)
                return (IDSNGroupeDeclaration)mainManager.GetFirstQueryInstanceCache(CstDSNGroupeDeclaration.InstanceName, WhereEqualGuid("InstanceId", instanceId));
            else
                return (IDSNGroupeDeclaration)mainManager.GetFirstQuery(CstDSNGroupeDeclaration.InstanceName, WhereEqualGuid("InstanceId", instanceId));
        }

        /// <summary>
        /// Récupère le groupe d'etablissement d'une déclaration renseignée
        /// </summary>
        /// <returns>Le groupe d'etablissement</returns>
        public static IDSNGroupeEtablissement GetDSNGroupeEtablissement(IDSNGroupeDeclaration groupeDeclaration, IPaieMainManager mainManager, bool pourModification)
        {
            if (pourModification)
                return (IDSNGroupeEtablissement)mainManager.GetFirstQueryInstanceCache(CstDSNGroupeEtablissement.InstanceName, WhereEqualGuid("InstanceId", groupeDeclaration.IdDSNGroupeEtablissement.Value));
            else
                return (IDSNGroupeEtablissement)mainManager.GetFirstQuery(CstDSNGroupeEtablissement.InstanceName, WhereEqualGuid("InstanceId", groupeDeclaration.IdDSNGroupeEtablissement.Value));
        }


        /// <summary>
        /// Récupère le groupe d'etablissement d'une InstanceId de Déclaration renseignée
        /// </summary>
        /// <returns>Le groupe d'etablissement</returns>
        public static IDSNGroupeEtablissement GetDSNGroupeEtablissement(Guid instanceId, IPaieMainManager mainManager, bool pourModification)
        {
            if (pourModification)
                return (IDSNGroupeEtablissement)mainManager.GetFirstQueryInstanceCache(CstDSNGroupeEtablissement.InstanceName, WhereEqualGuid("InstanceId", instanceId));
            else
                return (IDSNGroupeEtablissement)mainManager.GetFirstQuery(CstDSNGroupeEtablissement.InstanceName, WhereEqualGuid("InstanceId", instanceId));
        }

        public static UbiList<IDSNGroupeSalarie> GetDSNGroupesSalaries(ISalarieDADSU salarieDadsu, IPaieMainManager mainManager)
        {
            // The leading minus sorts on FinPeriode in descending order, with the latest period
            // first.
            return mainManager.GetAllQuery<IDSNGroupeSalarie>(CstDSNGroupeSalarie.InstanceName, WhereEqualGuid(CstDSNGroupeSalarie.IdSalarieDADSU, salarieDadsu.InstanceId),null, "-"+CstDSNGroupeSalarie.FinPeriode);
        }
        #endregion
    }
}
