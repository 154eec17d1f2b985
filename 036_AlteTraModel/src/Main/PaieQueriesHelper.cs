using System;
using System.Collections.Generic;
using System.Linq;

using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;

using AlteTra.Model.Salaries;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Outils;
using AlteTra.Model.Bulletins;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.InfosGlobales;

namespace AlteTra.Model.Main
{
    public static partial class PaieQueriesHelper
    {
        #region Operateurs
        public static string GetSqlOperatorDescription(SqlOperator operation)
        {
            switch (operation)
            {
                case SqlOperator.Equal:
                    return "=";
                case SqlOperator.Like:
                    return "LIKE";
                case SqlOperator.LowerThan:
                    return "<";
                case SqlOperator.LowerOrEqual:
                    return "<=";
                case SqlOperator.GreaterThan:
                    return ">";
                case SqlOperator.GreaterOrEqual:
                    return ">=";
                default:
                    // Only the six operators listed are supported. Any other value throws instead
                    // of producing partial SQL.
                    throw new UbiException("Unknow sql operation : {0}", operation.ToString());
            }
        }
        #endregion

        #region SQL
        /// <summary>
        /// Construit une clause where sur un guid.
        /// </summary>
        /// <param name="colName">Nom de la colonne (doit etre deja sécurisé avant l'appel</param>
        /// <param name="id">Id</param>
        /// <returns>Texte de la clause where.</returns>
        private static string WhereEqualGuid(string colName, Guid id)
        {
            // The column name is inserted as is and the guid is written in square brackets. The
            // caller must pass a known column name, never user input.
            return string.Format("{0}=[{1}]", colName, id);
        }

        private static string AddParameterSql(SbfSqlParametrizedStatement parametrizedStatement, SqlOperator operation, UbiProperty property, object value)
        {
            return property.ColumnName + " " + GetSqlOperatorDescription(operation) + " " + parametrizedStatement.AddParameter(PaieModel.Instance.DefaultDialect, property, value);
        }
        private static string DateFormatSql(UbiDate date)
        {
            // The result is a quoted literal in yyyyMMdd form, so a date such as 5 March 2020
            // gives '20200305'.
            return "'" + date.Format("yyyyMMdd") + "'";
        }

        private static string IsNullSql(SbfSqlParametrizedStatement parametrizedStatement, UbiProperty property, object value)
        {
            // If the column is null, the parameter value is used in its place. The column name
            // appears twice in the CASE expression.
            return string.Format("(case when {0} is null then {1} else {0} end)", property.ColumnName, parametrizedStatement.AddParameter(PaieModel.Instance.DefaultDialect, property, value));
        }

        private static string IsNullSqlString(SbfSqlParametrizedStatement parametrizedStatement, UbiProperty property, string value)
        {
            // The value is put into the SQL text as is, with no quoting, so it must already be a
            // valid SQL expression.
            return "(case when " + property.ColumnName + " is null then " + value + " else " + property.ColumnName + " end)";
        }

        #endregion

        #region Salaries

        /// <summary>
        /// Renvoie la liste des salaries d'un mainmanager.
        /// </summary>
        /// <param name="mainManager">MainManager paie.</param>
        /// <returns>la liste des salaries.</returns>
        public static UbiList<ISalarie> GetAllSalaries(this IPaieMainManager mainManager)
        {
            // All salaries are returned sorted by code.
            return mainManager.GetAllQuery<ISalarie>(CstSalarie.InstanceName, null, null, CstSalarie.Code);
        }

        /// <summary>
        /// Renvoi le salarié identifié par un id passé en paramètre.
        /// </summary>
        /// <param name="idSalarie">Id du salarié voulu.</param>
        /// <param name="mainManager">Main manager paie</param>
        /// <returns>Le salarié identifié avec l'id passé en paramètre.</returns>
        public static ISalarie GetSalarie(this Guid idSalarie, IPaieMainManager mainManager)
        {
            return (ISalarie)mainManager.GetFirstQuery(CstSalarie.InstanceName, WhereEqualGuid("InstanceId", idSalarie), null, null);
        }

        /// <summary>
        /// Renvoi le poste salarié identifié par un id passé en paramètre.
        /// </summary>
        /// <param name="idSalariePoste">Id du poste salarié voulu.</param>
        /// <param name="mainManager">Main manager paie</param>
        /// <returns>Le poste salarié identifié avec l'id passé en paramètre.</returns>
        public static ISalariePoste GetSalariePoste(Guid idSalariePoste, IPaieMainManager mainManager)
        {
            return (ISalariePoste)mainManager.GetFirstQuery(CstSalariePoste.InstanceName, WhereEqualGuid("InstanceId", idSalariePoste), null, null);
        }

        /// <summary>
        /// Renvoi un poste de salariés à partir d'un objet salarie
        /// </summary>
        /// <param name="salarie">Objet salarie</param>
        /// <param name="mainManager">Main manager paie</param>
        /// <returns>Le poste du salarié passé en paramètre.</returns>
        public static ISalariePoste GetSalariePoste(this ISalarie salarie, IPaieMainManager mainManager)
        {
            // Only the first matching position is returned, even if the salary has several.
            return (ISalariePoste)mainManager.GetFirstQuery(CstSalariePoste.InstanceName, WhereEqualGuid(CstSalariePoste.IdSalarie, salarie.InstanceId), null, null);
        }

        /// <summary>
        /// Renvoie l'adresse d'un salarié
        /// </summary>
        /// <param name="salarie">Objet salarie</param>
        /// <param name="mainManager">MainManager paie.</param>
        /// <returns>l'adresse du salarié.</returns>
        public static IPersonneAdresse GetSalarieAdresse(ISalarie salarie, IPaieMainManager mainManager)
        {
            // Only the first address found for the person is returned.
            return (IPersonneAdresse)mainManager.GetFirstQuery(CstPersonneAdresse.InstanceName, WhereEqualGuid(CstPersonneAdresse.IdPersonne, salarie.InstanceId), null, null);
        }

        /// <summary>
        /// Renvoie la liste des historiques d'une adresse de salarié
        /// </summary>
        /// <param name="adresse">Adresse du salarié</param>
        /// <param name="mainManager">MainManager paie.</param>
        /// <returns>la liste des historiques de l'adresse.</returns>
        public static UbiList<ISalarieAdresseHistorique> GetSalarieAdresseHistorique(IPersonneAdresse adresse, IPaieMainManager mainManager)
        {
            return mainManager.GetAllQuery<ISalarieAdresseHistorique>(CstSalarieAdresseHistorique.InstanceName, WhereEqualGuid(CstSalarieAdresseHistorique.IdObjetPaie, adresse.InstanceId), null, null);
        }

        /// <summary>
        /// Renvoi la liste des salariésContratsExternes d'un salarié non déclarés dans une DADSU ou DSN.
        /// </summary>
        /// <param name="salarie">Objet salarie.</param>
        /// <param name="typeDeclaration">Type de déclaration (DADSU ou DSN)</param>
        /// <param name="versionDsn">Version DSN</param>
        /// <param name="mainManager">Main manager paie</param>
        /// <returns>La liste des contrats externes du salarié.</returns>
        public static UbiList<ISalarieContratExterne> GetSalarieContratExternes(ISalarie salarie, TypeDeclarationEnum typeDeclaration, VersionDSN? versionDsn, IPaieMainManager mainManager)
        {
            SbfSqlParametrizedStatement sqlWhere = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);
            // Both the salary id and the do-not-declare zeros are added as parameters to the same
            // statement. For DADSU and DSN, only contracts whose fund, and for DSN version 2 and
            // above whose own flag, allows declaring are returned.
            sqlWhere.Text = WhereSQLContratExterneNePasDeclarer(sqlWhere, AddParameterSql(sqlWhere, SqlOperator.Equal, CstSalarieContratExterne.EntiteModel.IdSalarieProperty, salarie.InstanceId), typeDeclaration, versionDsn, mainManager);
            UbiList<ISalarieContratExterne> listeSalarieContratExterne = mainManager.GetAllQuery<ISalarieContratExterne>(CstSalarieContratExterne.InstanceName, null, sqlWhere, null);
            return listeSalarieContratExterne;
        }
        #endregion

        #region DADSU

        /// <summary>
        /// Renvoi le salarié découpé par une identifiant passé en paramètre.
        /// </summary>
        /// <param name="idSalarieDadsu">Id du salarié découpé voulu.</param>
        /// <param name="mainManager">Main manager paie</param>
        /// <returns>Le salarié découpé les périodes de cotisations identifié avec l'id passé en paramètre.</returns>
        public static ISalarieDADSU GetSalarieDADSU(Guid idSalarieDadsu, IPaieMainManager mainManager)
        {
            return (ISalarieDADSU)mainManager.GetFirstQuery(CstSalarieDADSU.InstanceName, WhereEqualGuid("InstanceId", idSalarieDadsu), null, null);
        }
        /// <summary>
        /// Renvoi le salarié découpé d'un salarié passé en paramètre.
        /// </summary>
        /// <param name="salarie">Objet Salarie</param>
        /// <param name="mainManager">Main manager paie</param>
        /// <returns>Le salarié découpé les périodes de cotisations du salarié passé en paramètre.</returns>
        public static ISalarieDADSU GetSalarieDADSU(this ISalarie salarie, IPaieMainManager mainManager)
        {
            return (ISalarieDADSU)mainManager.GetFirstQuery(CstSalarieDADSU.InstanceName, WhereEqualGuid(CstSalarieDADSU.IdSalarie, salarie.InstanceId), null, null);
        }

        /// <summary>
        /// Renvoi la liste des historiques d'un salarié
        /// </summary>
        public static UbiList<ISalarieHistorique> GetSalarieHistoriques(ISalarie salarie, IPaieMainManager mainManager)
        {
            // The sort on DateFinValidite keeps the histories in ascending order, which the
            // validation relies on.
            return mainManager.GetAllQuery<ISalarieHistorique>(CstSalarieHistorique.InstanceName, WhereEqualGuid(CstSalarieHistorique.IdObjetPaie, salarie.InstanceId), null, CstSalarieHistorique.DateFinValidite); //FQ18116 besoin de garder l'ordre croissant pour la validation
        }

        /// <summary>
        /// Renvoi la liste des historiques d'un poste salarié
        /// </summary>
        public static UbiList<ISalariePosteHistorique> GetSalariePosteHistoriques(this ISalariePoste salariePoste, IPaieMainManager mainManager)
        {
            return mainManager.GetAllQuery<ISalariePosteHistorique>(CstSalariePosteHistorique.InstanceName, WhereEqualGuid(CstSalariePosteHistorique.IdObjetPaie, salariePoste.InstanceId), null, CstSalariePosteHistorique.DateFinValidite);
        }

        /// <summary>
        /// Renvoi la liste des historiques d'un poste salarié
        /// </summary>
        public static UbiList<ISalariePosteHistorique> GetSalariePosteHistoriques(this ISalariePoste salariePoste, IPaieMainManager mainManager, string[] proprietes)
        {
            string whereStatement = WhereEqualGuid(CstSalariePosteHistorique.IdObjetPaie, salariePoste.InstanceId);
            // A null or empty property array leaves only the id condition, so every history row of
            // the position is returned.
            if (proprietes != null && proprietes.Length > 0)
            {
                // A single property is joined with AND directly. Several properties are joined
                // with OR and wrapped in parentheses so that the id condition still restricts all
                // of them.
                if (proprietes.Length == 1)
                {
                    whereStatement = CstClasse.ScriptConcatene(WhereEqualGuid(CstSalariePosteHistorique.IdObjetPaie, salariePoste.InstanceId), " and ", CstSalariePosteHistorique.ScriptEgalNomPropriete(proprietes[0]));
                }
                else
                {
                    string whereProp = null;
                    for (int i = 0; i < proprietes.Length; i++)
                    {
                        if (i == 0)
                        {
                            whereProp = CstSalariePosteHistorique.ScriptEgalNomPropriete(proprietes[0]);
                        }
                        else
                        {
                            whereProp = CstClasse.ScriptConcatene(whereProp, " or ", CstSalariePosteHistorique.ScriptEgalNomPropriete(proprietes[i]));
                        }
                    }
                    whereStatement = CstClasse.ScriptConcatene(WhereEqualGuid(CstSalariePosteHistorique.IdObjetPaie, salariePoste.InstanceId), " and ", "(", whereProp, ")");
                }
            }
            return mainManager.GetAllQuery<ISalariePosteHistorique>(CstSalariePosteHistorique.InstanceName, whereStatement, null, CstSalariePosteHistorique.DateFinValidite);
        }

        /// <summary>
        /// Renvoi la liste des historiques d'un poste salarié CICE
        /// </summary>
        public static UbiList<ISalariePosteCICEHistorique> GetSalariePosteCICEHistoriques(this ISalariePosteCICE salariePosteCICE, IPaieMainManager mainManager)
        {
            return mainManager.GetAllQuery<ISalariePosteCICEHistorique>(CstSalariePosteCICEHistorique.InstanceName, WhereEqualGuid(CstSalariePosteCICEHistorique.IdObjetPaie, salariePosteCICE.InstanceId), null, CstSalariePosteCICEHistorique.DateFinValidite);
        }

        /// <summary>
        /// Renvoi la liste des historiques d'un poste salarié paramètres
        /// </summary>
        public static UbiList<ISalariePosteParametresHistorique> GetSalariePosteParametresHistoriques(ISalariePosteParametres salariePosteParametres, IPaieMainManager mainManager)
        {
            return mainManager.GetAllQuery<ISalariePosteParametresHistorique>(CstSalariePosteParametresHistorique.InstanceName, WhereEqualGuid(CstSalariePosteParametresHistorique.IdObjetPaie, salariePosteParametres.InstanceId), null, CstSalariePosteParametresHistorique.DateFinValidite);
        }

        /// <summary>
        /// Renvoi le profil d'un poste salarié
        /// </summary>
        public static ISalariePosteProfil GetSalariePosteProfil(ISalariePoste salariePoste, IPaieMainManager mainManager)
        {
            return (ISalariePosteProfil)mainManager.GetFirstQuery(CstSalariePosteProfil.InstanceName, WhereEqualGuid(CstSalariePosteProfil.IdSalariePoste, salariePoste.InstanceId), null, null);
        }

        /// <summary>
        /// Renvoi les paramètres d'un poste salarié
        /// </summary>
        public static ISalariePosteParametres GetSalariePosteParametres(ISalariePoste salariePoste, IPaieMainManager mainManager)
        {
            return (ISalariePosteParametres)mainManager.GetFirstQuery(CstSalariePosteParametres.InstanceName, WhereEqualGuid(CstSalariePosteParametres.IdSalariePoste, salariePoste.InstanceId), null, null);
        }

        /// <summary>
        /// Renvoi le CICE d'un poste salarié
        /// </summary>
        public static ISalariePosteCICE GetSalariePosteCICE(this ISalariePoste salariePoste, IPaieMainManager mainManager)
        {
            return (ISalariePosteCICE)mainManager.GetFirstQuery(CstSalariePosteCICE.InstanceName, WhereEqualGuid(CstSalariePosteCICE.IdSalariePoste, salariePoste.InstanceId), null, null);
        }

        public static UbiList<ISalarieChangementSituationDADSU> GetSalarieChangementsSituationsDADSU(ISalarieDADSU salarieDADSU, IPaieMainManager mainManager)
        {
            // The rows are sorted by change date and then by reason, so two changes on the same
            // date keep a stable order.
            return mainManager.GetAllQuery<ISalarieChangementSituationDADSU>(CstSalarieChangementSituationDADSU.InstanceName, WhereEqualGuid(CstSalarieChangementSituationDADSU.IdSalarieDADSU, salarieDADSU.InstanceId), null, CstSalarieChangementSituationDADSU.DateChangement + "," + CstSalarieChangementSituationDADSU.Motif);
        }

        /// <summary>
        /// Fonction qui renvoie la liste des SalarieDADSURubrique (rubriques non stockées des rubriques) 
        /// pour un salarieDADSU donné.
        /// </summary>
        public static UbiList<ISalarieDADSURubrique> GetSalarieDADSURubriques(ISalarieDADSU salarieDADSU, IPaieMainManager mainManager)
        {
            // The sort is by number and then by end of validity, so the histories of one item
            // number stay grouped and in date order.
            return mainManager.GetAllQuery<ISalarieDADSURubrique>(CstSalarieDADSURubrique.InstanceName, WhereEqualGuid(CstSalarieDADSURubrique.IdSalarieDADSU, salarieDADSU.InstanceId), null, CstSalarieDADSURubrique.Numero + "," + CstSalarieDADSURubrique.DateFinValidite);
        }

        /// <summary>
        /// Fonction qui renvoie la liste des SalarieDADSURubrique par numéro (rubriques non stockées des rubriques) 
        /// pour un salarieDADSU donné.
        /// </summary>
        /// <param name="salarieDADSU">Objet SalarieDADSU</param>
        /// <param name="numero">Numéro de rubriques à rechercher</param>
        /// <param name="mainManager">MainManager</param>
        public static UbiList<ISalarieDADSURubrique> GetSalarieDADSURubriquesParNumero(ISalarieDADSU salarieDADSU, string numero, IPaieMainManager mainManager)
        {
            string sqlWhere = CstClasse.ScriptConcatene(WhereEqualGuid(CstSalarieDADSURubrique.IdSalarieDADSU, salarieDADSU.InstanceId), " and ", CstSalarieDADSURubrique.ScriptEgalNumero(numero));
            return mainManager.GetAllQuery<ISalarieDADSURubrique>(CstSalarieDADSURubrique.InstanceName, sqlWhere, null, CstSalarieDADSURubrique.Numero + "," + CstSalarieDADSURubrique.DateFinValidite);
        }

        /// <summary>
        /// Fonction qui renvoie la liste des SalarieDADSURubrique par liste de numéros (rubriques non stockées des rubriques) 
        /// pour un salarieDADSU donné.
        /// </summary>
        /// <param name="salarieDADSU">Objet SalarieDADSU</param>
        /// <param name="numeros">Liste des numéros de rubrique à rechercher</param>
        /// <param name="mainManager">MainManager</param>
        public static UbiList<ISalarieDADSURubrique> GetSalarieDADSURubriquesParNumeros(ISalarieDADSU salarieDADSU, string[] numeros, IPaieMainManager mainManager)
        {
            // The same parametrized statement collects the id parameter and all the number
            // parameters. The text is assigned only once the whole clause is built.
            SbfSqlParametrizedStatement sqlWhere = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);
            string equalIdSalarieDadsu = AddParameterSql(sqlWhere, SqlOperator.Equal, CstSalarieDADSURubrique.EntiteModel.IdSalarieDADSUProperty, salarieDADSU.InstanceId);
            string whereEqualNumero = null;
            foreach (string numero in numeros)
            {
                //La recherche se fait avec le like pour que la rubrique 27, retourne aussi les rubriques 2700, 2701, etc...
                string concat = AddParameterSql(sqlWhere, SqlOperator.Like, CstSalarieDADSURubrique.EntiteModel.NumeroProperty, numero + "%");
                if (whereEqualNumero == null)
                {
                    whereEqualNumero = concat;
                }
                else
                {
                    whereEqualNumero = CstClasse.ScriptConcatene(whereEqualNumero, " or ", concat);
                }
            }
            // The OR list is wrapped in parentheses so that the salarieDADSU id condition applies
            // to every number. With an empty array the text becomes "()", so at least one number
            // is expected.
            sqlWhere.Text = CstClasse.ScriptConcatene(equalIdSalarieDadsu, " and ", "(" + whereEqualNumero + ")");
            return mainManager.GetAllQuery<ISalarieDADSURubrique>(CstSalarieDADSURubrique.InstanceName, null, sqlWhere, CstSalarieDADSURubrique.Numero + "," + CstSalarieDADSURubrique.DateFinValidite);
        }

        #endregion
        #region DADSUSalariePeriodeActivite
        /// <summary>
        /// Renvoi la période d'activité d'un salarié identifié par un id passé en paramètre.
        /// </summary>
        /// <param name="idDADSUSalariePeriodeActivite">Id de la période d'activité du salarié.</param>
        /// <param name="mainManager">Main manager paie</param>
        /// <returns>la période d'activité du salarié identifié avec l'id passé en paramètre.</returns>
        public static IDADSUSalariePeriodeActivite GetDADSUSalariePeriodeActivite(Guid idDADSUSalariePeriodeActivite, IPaieMainManager mainManager)
        {
            return (IDADSUSalariePeriodeActivite)mainManager.GetFirstQuery(CstDADSUSalariePeriodeActivite.InstanceName, WhereEqualGuid("InstanceId", idDADSUSalariePeriodeActivite), null, null);
        }
        #endregion

        #region Caisses Externes
        /// <summary>
        /// Renvoi la caisse externe identifiée par un id passé en paramètre.
        /// </summary>
        /// <param name="idCaisseExterne">Id de la caisse externe voulue.</param>
        /// <param name="mainManager">Main manager paie</param>
        /// <returns>La caisse externe identifiée avec l'id passé en paramètre.</returns>
        public static ICaisseExterne GetCaisseExterne(Guid idCaisseExterne, IPaieMainManager mainManager)
        {
            return (ICaisseExterne)mainManager.GetFirstQuery(CstCaisseExterne.InstanceName, WhereEqualGuid("InstanceId", idCaisseExterne), null, null);
        }

        /// <summary>
        /// Renvoi l'établissement externe identifié par un id passé en paramètre.
        /// </summary>
        /// <param name="idEtablissementContratExterne">Id de l'établissement externe voulu.</param>
        /// <param name="mainManager">Main manager paie</param>
        /// <returns>L'établissement externe identifiée avec l'id passé en paramètre.</returns>
        public static IEtablissementContratExterne GetontratEtablissement(Guid idEtablissementContratExterne, IPaieMainManager mainManager)
        {
            return (IEtablissementContratExterne)mainManager.GetFirstQuery(CstEtablissementContratExterne.InstanceName, WhereEqualGuid("InstanceId", idEtablissementContratExterne), null, null);
        }

        /// <summary>
        /// Renvoi la caisse externe d'un contrat externe passé en paramètre.
        /// </summary>
        /// <param name="contratExterne">Contrat externe.</param>
        /// <param name="mainManager">Main manager paie</param>
        /// <returns>La caisse externe du contrat externe passé en paramètre.</returns>
        public static ICaisseExterne GetSalarieCaisseExterne(IContratExterne contratExterne, IPaieMainManager mainManager)
        {
            // The fund is looked up through the contract's IdCaisseExterne.
            return (ICaisseExterne)mainManager.GetFirstQuery(CstCaisseExterne.InstanceName, WhereEqualGuid("InstanceId", contratExterne.IdCaisseExterne), null, null);
        }

        #endregion

        #region Pays
        /// <summary>
        /// Renvoi le pays de nationalité du salarié
        /// </summary>
        public static IPays GetSalariePaysNationalite(ISalarie salarie, IPaieMainManager mainManager)
        {
            // A salary with no nationality country gives null without running a query.
            if (salarie.IdPaysNationalite != null)
            {
                return (IPays)mainManager.GetFirstQuery(CstPays.InstanceName, WhereEqualGuid(CstPays.InstanceId, (Guid)salarie.IdPaysNationalite), null, null);
            }
            return null;
        }

        /// <summary>
        /// Renvoi le pays de naissance du salarié
        /// </summary>
        public static IPays GetSalariePaysNaissance(ISalarie salarie, IPaieMainManager mainManager)
        {
            // A salary with no birth country gives null without running a query.
            if (salarie.IdPaysNaissance != null)
            {
                return (IPays)mainManager.GetFirstQuery(CstPays.InstanceName, WhereEqualGuid(CstPays.InstanceId, salarie.IdPaysNaissance.Value), null, null);
            }
            return null;
        }
        #endregion

        #region Requêtes particulières


        /// <summary>
        /// Renvoi la Clause where qu il faut modifier pour prendre en compte les paramètres 
        /// "Ne pas déclarer" du contrat en fonction de la déclaration en cours.
        /// La fonction renvoi le premier where qui a été passé en paramètre concaténé avec
        /// la clause "Where CaisseExterne n'est pas en Ne pas déclarer" concernant la caisse
        /// externe de la déclaration en cours.
        /// Le premier where peut être null.
        /// </summary>
        /// <param name="parametrizedStatement">Objet SbfSqlParametrizedStatement auquel les paramètres sont ajoutés</param>
        /// <param name="firstWhereSQL">Clause where déjà construite</param>
        /// <param name="typeDeclaration">Type de la déclaration en cours</param>
        /// <param name="versionDsn">Version DSN</param>
        /// <param name="mainManager">mainManager</param>
        /// <returns>clause where avec la concaténation de l'ancien where et du where pour les "Ne pas déclarer".</returns>
        private static string WhereSQLContratExterneNePasDeclarer(SbfSqlParametrizedStatement parametrizedStatement, string firstWhereSQL, TypeDeclarationEnum typeDeclaration, VersionDSN? versionDsn, IPaieMainManager mainManager)
        {
            string whereCaisseExterneNePasDeclarerDADSU = null;
            string whereContratExterneNePasDeclarerDADSU = null;
            // Only DADSU and DSN get the do-not-declare filter. Every other declaration type
            // returns firstWhereSQL unchanged, which may be null.
            if (typeDeclaration == TypeDeclarationEnum.DADSU)
            {
                whereCaisseExterneNePasDeclarerDADSU = CstCaisseExterne.NePasDeclarerDADSU;
                whereContratExterneNePasDeclarerDADSU = CstContratExterne.NePasDeclarerDADSU;
            }
            else if (typeDeclaration == TypeDeclarationEnum.DSN)
            {
                whereCaisseExterneNePasDeclarerDADSU = CstCaisseExterne.NePasDeclarerDSN;
                // For DSN the contract-level flag is only tested when the DSN version casts to 2
                // or more. Below that, or when versionDsn is null, only the fund-level flag
                // filters the contracts.
                whereContratExterneNePasDeclarerDADSU = versionDsn != null && (int)versionDsn >= 2 ? CstContratExterne.NePasDeclarerDSN : null;  //FQ 13038 : les contrats externes ne sont pas supprimés dans dsn01.00, il faut donc filtrer quand même
            }
            else
                //Pas un contrat externe lié à une caisse externe (DUCS, DMOE, Autre ou Aucun)
                return firstWhereSQL;

            // The subquery selects every external fund whose do-not-declare flag for the current
            // declaration type equals 0, so a contract is kept only if its fund is declared. The 0
            // is passed as an Int32 parameter rather than written into the text.
            string subSelectTable = string.Format("SELECT {1} FROM {0} WHERE {2}={3}",
                                                mainManager.GetFullTableName(CstCaisseExterne.TableName),
                                                "InstanceId",
                                                whereCaisseExterneNePasDeclarerDADSU,
                                                parametrizedStatement.AddParameter(UbiInteger.Int32Domain, 0));

            string whereNePasDeclarer;
            // When a contract-level flag column applies, the contract must have that flag at 0 and
            // also belong to a declared fund. Otherwise only the fund condition is used.
            if (whereContratExterneNePasDeclarerDADSU != null)
            {
                whereNePasDeclarer = string.Format("({2}={3}) AND ({0} in ({1}))",
                                                    CstContratExterne.IdCaisseExterne,
                                                    subSelectTable,
                                                    whereContratExterneNePasDeclarerDADSU,
                                                    parametrizedStatement.AddParameter(UbiInteger.Int32Domain, 0));
            }
            else
            {
                whereNePasDeclarer = CstContratExterne.IdCaisseExterne + " in (" + subSelectTable + ")";
            }
            // The added condition is wrapped in parentheses before being joined with AND. An OR
            // inside firstWhereSQL is not wrapped, so callers must pass a clause that is safe to
            // follow with AND.
            if (firstWhereSQL == null)
                return whereNePasDeclarer;
            else
                return firstWhereSQL + " AND (" + whereNePasDeclarer + ")";
        }
        #endregion

        /// <summary>
        /// Récupérer le nombre de bulletins ayant des régularisations
        /// </summary>
        public static int NumberOfBulletinWithRegularisations(IPaieMainManager mainManager, UbiDate dateDebut, UbiDate dateFin)
        {
            // The connection is released by the using block even if the query throws.
            using (var connection = ((SbfBaseMainManager)mainManager).Cache.AllocDbConnection())
            {
                var command = connection.CreateCommand();
                // A payslip counts once if at least one of its lines has an attachment start date.
                // DISTINCT removes the duplicates that the join to the lines produces.
                command.CommandText = "select count(DISTINCT b.InstanceId) from " +
                                    mainManager.GetFullTableName(Bulletins.CstBulletin.TableName) + " b inner join " +
                                    mainManager.GetFullTableName(Bulletins.CstBulletinRubrique.TableName) + " br " +
                                    "on b.InstanceId = br." + CstBulletinRubrique.IdBulletin + " " + 
                                    "where b." + CstBulletin.DateDebut + " >= " + "@P0" + " and " +
                                    "b." + CstBulletin.DateFin + " <= " + "@P1" + " and " +
                                    "br." + CstBulletinRubrique.DateDebutRattachement + 
                                    " is not null";

                var prmDate1 = command.CreateParameter();
                prmDate1.ParameterName = "@P0";
                // The dialect sets the parameter type before the value is put in. The names @P0
                // and @P1 must match the placeholders in the command text.
                connection.Dialect.FillDateParameter(prmDate1);
                connection.Dialect.PutDate(dateDebut, prmDate1);
                command.Parameters.Add(prmDate1);
                var prmDate2 = command.CreateParameter();
                prmDate2.ParameterName = "@P1";
                connection.Dialect.FillDateParameter(prmDate2);
                connection.Dialect.PutDate(dateFin, prmDate2);
                command.Parameters.Add(prmDate2);

                // ExecuteScalar returns the single count row, which is 0 when no payslip matches.
                return Convert.ToInt32(command.ExecuteScalar());
            }
        }

        /// <summary>
        /// Renvoi la liste des SalarieContratExterne en fonction de la déclaration souhaitée
        /// </summary>
        public static UbiList<ISalarieContratExterne> GetAllSalariesContratsExternes(TypeDeclarationEnum typeDeclaration, VersionDSN? versionDsn, IPaieMainManager mainManager)
        {
            SbfSqlParametrizedStatement sqlWhere = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);
            // A null first clause means the result holds only the do-not-declare condition. For a
            // declaration type other than DADSU or DSN, the text stays null and every salary
            // external contract is returned.
            sqlWhere.Text = WhereSQLContratExterneNePasDeclarer(sqlWhere, null, typeDeclaration, versionDsn, mainManager);
            UbiList<ISalarieContratExterne> listeSalarieContratExterne = mainManager.GetAllQuery<ISalarieContratExterne>(CstSalarieContratExterne.InstanceName, null, sqlWhere, null);

            return listeSalarieContratExterne;
        }

        /// <summary>
        /// liste des identifiants des SalarieContratExterne en fonction de la déclaration souhaitée
        /// </summary>
        public static List<Guid> GetAllIdSalariesContratsExternes(TypeDeclarationEnum typeDeclaration, VersionDSN? versionDsn, IPaieMainManager mainManager)
        {
            List<Guid> result = new List<Guid>();
            // The whole entities are loaded first and only their ids are kept, in the order
            // returned by the query.
            foreach (ISalarieContratExterne sce in GetAllSalariesContratsExternes(typeDeclaration, versionDsn, mainManager))
            {
                result.Add(sce.InstanceId);
            }
            return result;
        }

        public static UbiList<IDADSU> FindAllDADSUs(string whereExpression, IPaieMainManager mainManager)
        {
            // whereExpression is passed straight to the query as SQL text, and a null value
            // returns every DADSU.
            return mainManager.GetAllQuery<IDADSU>(CstDADSU.InstanceName, whereExpression, null, null);
        }

        public static UbiList<IDADSU> GetAllDADSUs(IPaieMainManager mainManager)
        {
            return mainManager.GetAllQuery<IDADSU>(CstDADSU.InstanceName, null, null, null);
        }

        public static UbiList<IDADSUGroupe> GetDADSUGroupes(IDADSU dadsu, IPaieMainManager mainManager)
        {
            // The groups are sorted by number and then by key.
            return mainManager.GetAllQuery<IDADSUGroupe>(CstDADSUGroupe.InstanceName, WhereEqualGuid(CstDADSUGroupe.IdDADSU, dadsu.InstanceId), null, CstDADSUGroupe.Numero + "," + CstDADSUGroupe.Cle);
        }

        public static IDADSUGroupe GetDADSUGroupe(Guid idDADSU, string numero, string cle, IPaieMainManager mainManager)
        {
            // The lookup needs the DADSU id, the number and the key together, and returns only the
            // first match.
            return (IDADSUGroupe)mainManager.GetFirstQuery(CstDADSUGroupe.InstanceName, CstClasse.ScriptConcatene(WhereEqualGuid(CstDADSUGroupe.IdDADSU, idDADSU), " and ", CstDADSUGroupe.ScriptEgalNumeroEtCle(numero, cle)), null, null);
        }
    }
}
