/*
 * Builds queries that find bulletins, profile elements, rubriques and salary posts through an
 * IPaieMainManager. Guid keys go in two ways: WhereEqualGuid writes them straight into the where
 * text, while AddParameterSql adds the value to an SbfSqlParametrizedStatement and returns the
 * column, the operator and a placeholder. GetFirstBulletinValidePourEntite is the shared core of
 * the four per-entity bulletin checks, which only supply a link table, its bulletin key column and
 * the entity property. The two rubrique listings build one subquery, then either run it directly
 * and load each rubrique by key, or embed it in an InstanceId in clause, depending on
 * UseNewPayslipModel.
 */
using System;
using AlteTra.Model.Bulletins;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

namespace AlteTra.Model.Main
{
    public static class PaieRequetesHelper
    {
        /// <summary>
        /// Skip the query optimisation for the where clause equals
        /// </summary>
        private static string WhereEqualGuid(string colName, Guid id)
        {
            // Yields colName=[id], with the Guid in its default hyphenated form inside square
            // brackets and no spaces; the value is written into the text rather than added as a
            // parameter.
            return string.Format("{0}=[{1}]", colName, id);
        }

        /// <summary>
        /// Ajoute une condition dans une requête sql paramétrée
        /// </summary>
        /// <param name="parametrizedStatement">La requête dans laquelle ajouter la condition</param>
        /// <param name="op">L'opérateur utilisé pour la condition</param>
        /// <param name="prop">La propriété de l'entité correspondant à la colonne en base</param>
        /// <param name="value">La valeur pour comparaison</param>
        private static string AddParameterSql(SbfSqlParametrizedStatement parametrizedStatement, string op, UbiProperty prop, object value)
        {
            // Joins with no spaces, so with op ">=" the text reads ColumnName>= followed by the
            // placeholder from AddParameter; the value is held by that statement, so the text only
            // works inside that statement's Text.
            return prop.ColumnName + op + parametrizedStatement.AddParameter(PaieModel.Instance.DefaultDialect, prop, value);
        }

        /// <summary>
        /// formate une date pour utilisation en tant que chaine dans une requete SQL
        /// </summary>
        /// <param name="date">la date</param>
        /// <returns>la valeur formatée</returns>
        private static string DateFormatSql(UbiDate date)
        {
            return "'" + date.Format("yyyyMMdd") + "'";
        }

        public static IBulletin GetFirstBulletinValidePourEntite(Guid idEntite, string tableName, string idBulletinName, 
            UbiProperty property, IPaieMainManager mainManager, bool useInstanceCache)
        {
            SbfSqlParametrizedStatement sqlParametrizedStatement =
                SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);

            // {0} is the link table, {2} its bulletin key column, {3} the full bulletin table and
            // {4} InstanceId, so the subquery ties each link row to the outer bulletin; {5} adds a
            // link-table-qualified column=placeholder for idEntite.
            string sousRequete = string.Format("select {1} from {0} where {0}.{2}={3}.{4} and {0}.{5}", tableName, "*", idBulletinName, mainManager.GetFullTableName(CstBulletin.TableName), "InstanceId", AddParameterSql(sqlParametrizedStatement, "=", property, idEntite));
            // The status is passed as the string "4" and bound through the status property; a
            // bulletin qualifies when it has that status and at least one link row for the entity.
            string whereStatut = AddParameterSql(sqlParametrizedStatement, "=", CstBulletin.EntiteModel.StatutInterneProperty, "4");
            sqlParametrizedStatement.Text = whereStatut + " and exists (" + sousRequete + ")";

            if (useInstanceCache)
                return (IBulletin)mainManager.GetFirstQueryInstanceCache(CstBulletin.InstanceName, null, sqlParametrizedStatement);

            return (IBulletin)mainManager.GetFirstQuery(CstBulletin.InstanceName, null, sqlParametrizedStatement);
        }

        public static IElementProfilRub GetFirstElementProfilRub(Guid idProfil, Guid idRubrique, IPaieMainManager mainManager, bool useInstanceCache)
        {

            // Both keys are inlined through WhereEqualGuid and joined with and, so the element
            // must match the profile and the rubrique together; no statement object is built.
            string clauseWhere = WhereEqualGuid(CstElementProfilRub.IdProfil, idProfil) + " and " + WhereEqualGuid(CstElementProfilRub.IdRubrique, idRubrique);


            if (useInstanceCache)
                return (IElementProfilRub)mainManager.GetFirstQueryInstanceCache(CstElementProfilRub.InstanceName, clauseWhere);

            return (IElementProfilRub)mainManager.GetFirstQuery(CstElementProfilRub.InstanceName, clauseWhere);
        }

        public static IElementProfilVariable GetFirstElementProfilVariable(Guid idProfil, Guid idVariable, IPaieMainManager mainManager, bool useInstanceCache)
        {

            // Same shape as GetFirstElementProfilRub, with the variable key in place of the
            // rubrique key.
            string clauseWhere = WhereEqualGuid(CstElementProfilVariable.IdProfil, idProfil) + " and " + WhereEqualGuid(CstElementProfilVariable.IdVariable, idVariable);


            if (useInstanceCache)
                return (IElementProfilVariable)mainManager.GetFirstQueryInstanceCache(CstElementProfilVariable.InstanceName, clauseWhere);

            return (IElementProfilVariable)mainManager.GetFirstQuery(CstElementProfilVariable.InstanceName, clauseWhere);
        }

        public static UbiList<IRubrique> GetRubriquesUtilisees(UbiDate debut, UbiDate fin, IPaieMainManager mainManager)
        {
            SbfSqlParametrizedStatement sqlParametrizedStatement =
                SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);

            string bulletinRubriqueTable = mainManager.GetFullTableName(CstBulletinRubrique.TableName);
            string bulletinTable = mainManager.GetFullTableName(CstBulletin.TableName);
            // Lists each rubrique id once from bulletin-rubrique rows joined to their bulletin; it
            // opens a parenthesis that the footer closes.
            string sqlQuery = "(select distinct " + CstBulletinRubrique.IdRubrique + " from " + bulletinRubriqueTable + " inner join " + bulletinTable +
                              "  on " + bulletinTable + ".InstanceId = " + bulletinRubriqueTable + "." + CstBulletinRubrique.IdBulletin;
            // The subquery has no WHERE, so the footer's leading and extends the join's ON
            // condition; it keeps bulletins whose DateFin lies between debut and fin, both ends
            // included, with both dates as parameters.
            string sqlQueryfooter = " and " + bulletinTable + "." + AddParameterSql(sqlParametrizedStatement, ">=", CstBulletin.EntiteModel.DateFinProperty, debut) +
                                    " AND " + bulletinTable + "." + AddParameterSql(sqlParametrizedStatement, "<=", CstBulletin.EntiteModel.DateFinProperty, fin) +
                                    ")";

            // Under the new payslip model the parenthesized subquery is itself the statement text
            // and is run directly; otherwise it becomes InstanceId in (...) in a rubrique query.
            if (mainManager.UseNewPayslipModel)
            {
                sqlParametrizedStatement.Text = sqlQuery + sqlQueryfooter;
                return GetRubriquesByIdsFromSqlQuery(mainManager: mainManager, parametrizedStatement: sqlParametrizedStatement);
            }

            sqlParametrizedStatement.Text = "InstanceId in " + sqlQuery + sqlQueryfooter;
            return mainManager.GetAllQuery<IRubrique>(CstRubrique.InstanceName, null, sqlParametrizedStatement);
        }

        public static UbiList<IRubrique> GetRubriquesUtiliseesEncours(UbiDate debut, UbiDate fin, IPaieMainManager mainManager)
        {
            SbfSqlParametrizedStatement sqlParametrizedStatement =
                SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);

            string bulletinRubriqueTable = mainManager.GetFullTableName(CstBulletinRubrique.TableName);
            string bulletinTable = mainManager.GetFullTableName(CstBulletin.TableName);
            string sqlQuery = "(select distinct " + CstBulletinRubrique.IdRubrique + " from " + bulletinRubriqueTable + " inner join " + bulletinTable +
                              "  on " + bulletinTable + ".InstanceId = " + bulletinRubriqueTable + "." + CstBulletinRubrique.IdBulletin;

            // Same filter as GetRubriquesUtilisees plus an inline StatutInterne != 0, so bulletins
            // with status 0 contribute no rubriques.
            string sqlQueryFooter = " and " + bulletinTable + "." + AddParameterSql(sqlParametrizedStatement, ">=", CstBulletin.EntiteModel.DateFinProperty, debut) +
                                    " AND " + bulletinTable + "." + AddParameterSql(sqlParametrizedStatement, "<=", CstBulletin.EntiteModel.DateFinProperty, fin) +
                                    " AND " + bulletinTable + "." + CstBulletin.StatutInterne + " != 0)";

            if (mainManager.UseNewPayslipModel)
            {
                sqlParametrizedStatement.Text = sqlQuery + sqlQueryFooter;
                return GetRubriquesByIdsFromSqlQuery(mainManager: mainManager, parametrizedStatement: sqlParametrizedStatement);
            }

            sqlParametrizedStatement.Text = "InstanceId in " + sqlQuery + " " + sqlQueryFooter;
            return mainManager.GetAllQuery<IRubrique>(CstRubrique.InstanceName, null, sqlParametrizedStatement);
        }

        private static UbiList<IRubrique> GetRubriquesByIdsFromSqlQuery(IPaieMainManager mainManager, SbfSqlParametrizedStatement parametrizedStatement)
        {
            UbiList<IRubrique> rubriques = new UbiList<IRubrique>();

            // The connection comes from the statement's DefaultMainManager cache; the using blocks
            // dispose the result set, the command and the connection even if a read throws.
            using (UbiSqlConnection dbConnection = parametrizedStatement.DefaultMainManager.Cache.AllocDbConnection())
            using (var idCmd = parametrizedStatement.CreateCommand(dbConnection))
            using (UbiSqlResultSet resultSet = dbConnection.ExecuteQuery(idCmd))
            {
                while (resultSet.MoveNext())
                {
                    // Column 0 is unboxed as Guid, which throws if it holds anything else, then
                    // converted by the dialect's FromDbGuid before the lookup.
                    Guid rubriqueId = dbConnection.Dialect.FromDbGuid((Guid)resultSet.GetValue(0));
                    IRubrique rubrique = mainManager.PlanPaieManager.GetRubriqueByPK(rubriqueId);
                    // Ids for which GetRubriqueByPK returns null are skipped, so the list can be
                    // shorter than the number of rows read.
                    if (rubrique != null)
                    {
                        rubriques.Add(rubrique);
                    }
                }
            }

            return rubriques;
        }


        /// <summary>
        /// Each of the four wrappers passes its link table's full name, that table's IdBulletin
        /// column and its entity-id property to GetFirstBulletinValidePourEntite.
        /// </summary>
        public static IBulletin GetFirstBulletinValidePourRubrique(Guid idRubrique, IPaieMainManager mainManager, bool useInstanceCache)
        {
            return GetFirstBulletinValidePourEntite(idRubrique,
                mainManager.GetFullTableName(CstBulletinRubrique.TableName),
                CstBulletinRubrique.IdBulletin, CstBulletinRubrique.EntiteModel.IdRubriqueProperty,
                mainManager, useInstanceCache);
        }

        public static IBulletin GetFirstBulletinValidePourVariable(Guid idVariable, IPaieMainManager mainManager, bool useInstanceCache)
        {
            return GetFirstBulletinValidePourEntite(idVariable,
                mainManager.GetFullTableName(CstBulletinVariable.TableName),
                CstBulletinVariable.IdBulletin, CstBulletinVariable.EntiteModel.IdVariableProperty,
                mainManager, useInstanceCache);
        }

        public static IBulletin GetFirstBulletinValidePourCompteur(Guid idCompteur, IPaieMainManager mainManager, bool useInstanceCache)
        {
            return GetFirstBulletinValidePourEntite(idCompteur,
                mainManager.GetFullTableName(CstBulletinCompteur.TableName),
                CstBulletinCompteur.IdBulletin, CstBulletinCompteur.EntiteModel.IdCompteurProperty,
                mainManager, useInstanceCache);
        }

        public static IBulletin GetFirstBulletinValidePourTranche(Guid idTranche, IPaieMainManager mainManager, bool useInstanceCache)
        {
            return GetFirstBulletinValidePourEntite(idTranche,
                mainManager.GetFullTableName(CstBulletinTranche.TableName),
                CstBulletinTranche.IdBulletin, CstBulletinTranche.EntiteModel.IdTrancheProperty,
                mainManager, useInstanceCache);
        }

        public static object GetFirstEntite(IPaieMainManager mainManager, bool useInstanceCache, string entite)
        {
            if (useInstanceCache)
                return (IPaieTransactable)mainManager.GetFirstQueryInstanceCache("I" + entite);

            return (IPaieTransactable)mainManager.GetFirstQuery("I" + entite);
        }

        #region POSTE

        public static ISalariePoste GetFirstSalariePosteByEtablissement(Guid idEtablissement, IPaieMainManager mainManager)
        {
            // No instance-cache option here: the lookup always uses GetFirstQuery, with
            // IdEtablissement inlined through WhereEqualGuid.
            return (ISalariePoste)mainManager.GetFirstQuery(CstSalariePoste.InstanceName,
                WhereEqualGuid(CstSalariePoste.IdEtablissement, idEtablissement));
        }

        public static ISalariePosteParametres GetFirstSalariePosteParametresByConventionCollective(Guid idConventionCollective, IPaieMainManager mainManager)
        {
            return (ISalariePosteParametres)mainManager.GetFirstQuery(CstSalariePosteParametres.InstanceName,
                WhereEqualGuid(CstSalariePosteParametres.IdConventionCollectiveStockee, idConventionCollective));
        }

        #endregion
    }
}
