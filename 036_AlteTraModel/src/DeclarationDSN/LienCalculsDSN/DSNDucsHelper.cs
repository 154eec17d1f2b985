/*
 * Turns payroll bulletin values into contribution lines (LigneDucs) per CTP code, for the DUCS
 * export and for real-time DSN aggregation. InitParametrageCtps must run first. It loads the CTP
 * descriptions in force from the DSN technical XML, plus a substitution dictionary for switch
 * destinations not yet retained. It also builds per-rubrique DUCS settings and stores internal CTP
 * parameters in a static field that later lookups read. _genereDUCSSalarie then resolves each
 * value's CTP and settings, and calls TraiteCodeCtp once per CTP (twice for double CTPs) to create
 * lines and apply TauxAT values. The helpers at the end build and parse pipe-separated grouping
 * keys.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using static AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.DADSUPaieHelper;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Dossier;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using RubriqueDonneePaie = AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees.RubriqueDonneePaie;
using AlteTra.Model.DeclarationDADSU;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Salaries;
using AlteTra.Model.Bulletins;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Outils;
using System.IO;
using System.Xml;
using AlteTra.CalculsDADSU.Cahier;
using Valdera.Kernel.Meta;
using AlteTra.CalculsDADSU;
using Valdera.Kernel.Collections;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
	public static class DSNDucsHelper
	{
        /// <summary>
        /// Destination CTP codes of the manual switches. Each one is a value in SwitchsCtp, and
        /// SwitchsCtp.ContainsValue is how the code recognises a switch destination, both when
        /// loading substitutions and when inverting signs in CalculeTotal.
        /// CodeCTPPourSwitchRegularisation tests exactly these nineteen constants. Ctp002, also a
        /// destination, is declared further down and is not part of that test.
        /// </summary>
        internal const string Ctp676 = "676";
        internal const string Ctp801 = "801";
        internal const string Ctp669 = "669";
        internal const string Ctp570 = "570";
        internal const string Ctp485 = "485";
        internal const string Ctp684 = "684";
        internal const string Ctp538 = "538";
        internal const string Ctp685 = "685";
        internal const string Ctp571 = "571";
        internal const string Ctp575 = "575";
        internal const string Ctp576 = "576";
        internal const string Ctp577 = "577";
        internal const string Ctp223 = "223";
        internal const string Ctp263 = "263";
        internal const string Ctp281 = "281";
        internal const string Ctp497 = "497";
        internal const string Ctp384 = "384";
        internal const string Ctp388 = "388";
        internal const string Ctp500 = "500";

        /// <summary>
        /// Ensemble des switchs de codes CTP
        /// CTP Origine - CTP destination
        /// </summary>
        public static readonly Dictionary<string, string> SwitchsCtp = new System.Collections.Generic.Dictionary<string, string>
        {
            { "098", Ctp676 },
            { "671", Ctp801 },
            { "580", Ctp570 },
            { "668", Ctp669 },
            { "477", Ctp485 },
            { "462", Ctp684 },
            { "463", Ctp538 },
            { "473", Ctp685 },
            { "827", Ctp571 },
            { "831", Ctp575 },
            { "836", Ctp576 },
            { "826", Ctp577 },
            { "558", Ctp223 },
            { "559", Ctp263 },
            { "560", Ctp281 },
            { "861", Ctp497 },
            { "085", Ctp384 },
            { "084", Ctp388 },
            { "401", Ctp500 },
            { "009", Ctp002 },
            { "015", Ctp002 },
            { "451", Ctp002 }
        };

        // CICE - code CTP 400.
        public const string CtpCICE = "400";
        /// <summary>
        /// Being a const, Ctp002 can be used by the SwitchsCtp initializer above even though it is
        /// declared after it. Three origin codes map to it, so it is the only destination shared by
        /// several origins.
        /// </summary>
        internal const string Ctp002 = "002";

        /// <summary>
        /// Codes des cotisatisations individuelles de transport – URSSAF régime général
        /// </summary>
        private static readonly List<string> CotisationsIndividuellesTransportRegimeGeneral =
            new List<string>()
            {
                "226"
            };


        /// <summary>
        /// Codes des cotisatisations individuelles de transport – MSA régime agricole
        /// </summary>
        private static readonly List<string> CotisationsIndividuellesTransportRegimeAgricole =
            new List<string>()
            {
                "081",
                "082"
            };

        /// <summary>
        /// Codes des cotisatisations individuelles de transport – URSSAF régime général ET MSA régime agricole (DSN V6 et plus)
        /// </summary>
        private static readonly List<string> CotisationsIndividuellesTransportRegimeGeneralEtAgricole =
            new List<string>()
            {
                "226",
                "081",
                "082",
                "918"
            };

        /// <summary>
        /// Internal double-CTP/switch parameters, set by InitParametrageCtps and read by
        /// _getInfosDucs. Being static, the field is shared by every caller, and the most recent
        /// InitParametrageCtps call decides what bulletin-level overrides see.
        /// </summary>
        private static DSNParametrageInterneCTP _parametragesInterneCtp = null;

        /// <summary>
        /// Field count of the keys built by GetClePourGroupeDSN (seven pipe-separated values).
        /// GetCalculSansTauxFromCleGroupeDSN rejects keys with fewer parts before reading index 6.
        /// </summary>
        public static int NbElementsCle_GroupeCotisationAgregee = 7;

        /// <summary>
        /// Walks an XML tree depth-first: each 'codet' element becomes a CodeTypePersonnel and any
        /// other element is descended into. A CTP is kept only if its code exists in tableCtp. The
        /// three code lists are handed to every constructor call and every recursion, so all CTPs
        /// read in one load share the same list instances.
        /// </summary>
        private static void _litDescriptifFromXml(XmlElement elementParent,
                                                  System.DateTime dateDsn,
                                                  Dictionary<string, CodeTypePersonnel> listeCtps,
                                                  Dictionary<string, CodeTypePersonnel> listeCtpsSubst,
                                                  List<string> codesFormat,
                                                  List<string> codesFormatComplement,
                                                  List<string> codesType,
                                                  SxxTable tableCtp)
	    {
	        // Le début d'effet doit être inférieur ou égal à la fin du mois de la déclaration
	        System.DateTime dateEffetMax = dateDsn.AddMonths(1).AddDays(-1);
	        // Enumerating an XmlElement yields its child nodes. Text, comment and other
	        // non-element nodes fail the type checks below and are ignored.
	        foreach (var e in elementParent)
	        {
	            if (e is XmlNode)
	            {
	                XmlNode node = e as XmlNode;
	                if (node.NodeType == XmlNodeType.Element)
	                {
	                    XmlElement element = node as XmlElement;

	                    if (element.Name == "codet")
	                    {
	                        CodeTypePersonnel ctp = new CodeTypePersonnel(element, codesFormat, codesFormatComplement, codesType);
                            // Ajout du CTP si le code existe dans la table S21.G00.23.001
                            if (tableCtp.FindCode(ctp.Code) != null)
                            {
                                CodeTypePersonnel ctpCourant = null;
                                if (listeCtps.TryGetValue(ctp.Code, out ctpCourant))
                                {
                                    // Replacement rule for a code already seen: the newcomer must
                                    // be in force by dateEffetMax and strictly later than the
                                    // stored version. Example with dateEffetMax on 31 March and a
                                    // stored version dated 1 January: a version dated 1 March
                                    // replaces it, one dated 1 April is ignored, and a second one
                                    // dated 1 January keeps the first.
                                    if (ctp.DateEffet <= dateEffetMax && ctpCourant.DateEffet < ctp.DateEffet)
                                    {
                                        listeCtps[ctp.Code] = ctp;
                                    }
                                }
                                else if (ctp.DateEffet <= dateEffetMax)
                                {
                                    // A first occurrence is added only if it is already in force.
                                    // A code whose every version starts after dateEffetMax never
                                    // enters listeCtps.
                                    listeCtps.Add(ctp.Code, ctp);
                                }

                                // Stocke l'action : CTPorigine / CTPdest pour distinction interne des switchs CTP
                                if (listeCtps.ContainsKey(ctp.Code) == false &&
                                    SwitchsCtp.ContainsValue(ctp.Code))
                                {
                                    // Reached only for switch destinations absent from listeCtps
                                    // at this point, which happens when none of their versions
                                    // seen so far is in force. The first such version met in
                                    // document order is kept and later ones are ignored.
                                    // TraiteCodeCtp falls back to this dictionary when a switch
                                    // destination is missing from the main one.
                                    if (listeCtpsSubst.ContainsKey(ctp.Code) == false)
                                    {
                                        listeCtpsSubst.Add(ctp.Code, ctp);
                                    }
                                }
                            }
	                    }
	                    else
	                    {
	                        // Recursion covers nested grouping elements, and the same dictionaries
	                        // and lists accumulate across all levels.
	                        _litDescriptifFromXml(element, dateDsn, listeCtps, listeCtpsSubst, codesFormat, codesFormatComplement, codesType, tableCtp);
	                    }
	                }
	            }
	        }
	    }

        /// <summary>
        /// Loads the CTP descriptions for the DSN month and returns the pair (main dictionary,
        /// substitution dictionary). When dateDsn is null, the date comes from dsn cast to DSNPaie
        /// and its stored DSN date. A missing table or missing XML leaves both dictionaries empty.
        /// </summary>
        private static Tuple<Dictionary<string, CodeTypePersonnel>, Dictionary<string, CodeTypePersonnel>> _chargeCTPFromXml(DSNBase dsn, UbiDate dateDsn)
	    {
            Dictionary<string, CodeTypePersonnel> listeCtp = new Dictionary<string, CodeTypePersonnel>();
            Dictionary<string, CodeTypePersonnel> listeCtpSubst = new Dictionary<string, CodeTypePersonnel>();
            List<string> listeCodesFormat = new List<string>();
            List<string> listeCodesFormatComplement = new List<string>();
            List<string> listeCodesType = new List<string>();

            // The S21.G00.23.001 table acts as the list of accepted CTP codes: descriptions whose
            // code it does not contain are skipped in _litDescriptifFromXml.
            var tableCtp = dsn.GetTableByNumero("S21.G00.23.001");
            try
            {
                var codesctp = dsn.GetXmlCodesTypes();
                if (tableCtp != null)
                {
                    if (codesctp != null)
                    {
                        _litDescriptifFromXml(codesctp.DocumentElement,
                                              (dateDsn == null) ? ((DSNPaie)dsn).DSNStockee.Date.ToDateTime() : dateDsn.ToDateTime(),
                                              listeCtp,
                                              listeCtpSubst,
                                              listeCodesFormat,
                                              listeCodesFormatComplement,
                                              listeCodesType,
                                              tableCtp);
                    }
                }
            }
            catch { } // Si erreur => plantage dans l'appelant, il faut n'avoir aucune information

            // Any exception, including a failed cast of dsn, is swallowed. Whatever was read
            // before it is still returned, so a failure mid-document yields partial dictionaries.
            return new Tuple<Dictionary<string, CodeTypePersonnel>, Dictionary<string, CodeTypePersonnel>>(listeCtp, listeCtpSubst);
	    }

		/// <summary>
		/// Returns the first entry of ctp.TypeCode that carries the TauxAT flag. List.Find yields
		/// the enum's default value when no entry matches, and a null ctp gives NonRenseigne. The
		/// only caller tests just the Plafonne bit of the result.
		/// </summary>
		private static TypeCodeEnum GetTauxAtPlafonneDeplafonne(CodeTypePersonnel ctp)
		{
            if (ctp != null)
            {
                return ctp.TypeCode.Find(type => ((type & TypeCodeEnum.TauxAT) == TypeCodeEnum.TauxAT));
            }
		    return TypeCodeEnum.NonRenseigne;
		}

		/// <summary>
		/// Builds DUCS element flags from a suffix. Base, ValeurPatronale and ValeurSalariale go
		/// into the plafonné and/or déplafonné sets, and TauxAT adds TauxPatronal. Without a
		/// suffix, the three flag sets are copied from infosDucs; with neither, they stay at their
		/// defaults. The INSEE code and sens are set in every case.
		/// </summary>
		private static ParametrageInfoDUCSRubrique _getElementRubriqueFromSuffixe(CodeTypePersonnel ctp,
																				  ParamSuffixeCTP suffixeRubrique,
																				  string codeInsee,
																				  SensEnum sensRubrique,
																				  bool majElementDeplafonnePourTauxAT,
																				  IInfoDucsRubriqueProvider infosDucs)
		{
            ParametrageInfoDUCSRubrique paramRubrique = new ParametrageInfoDUCSRubrique();

            if (suffixeRubrique != null)
            {
                // A plain Base flag is treated like BaseDeplafonnee: both mark only the déplafonné
                // base.
                if (suffixeRubrique.Base || suffixeRubrique.BaseDeplafonnee)
                    paramRubrique.ElementsDeplafonne |= ElementInfoDucsRubrique.Base;

                if (suffixeRubrique.BasePlafonnee)
                    paramRubrique.ElementsPlafonne |= ElementInfoDucsRubrique.Base;

                // Patronal and salarial amounts are marked in both sets. For example, a suffix
                // with only MontantPatronal yields ValeurPatronale in ElementsPlafonne and in
                // ElementsDeplafonne.
                if (suffixeRubrique.MontantPatronal)
                {
                    paramRubrique.ElementsDeplafonne |= ElementInfoDucsRubrique.ValeurPatronale;
                    paramRubrique.ElementsPlafonne |= ElementInfoDucsRubrique.ValeurPatronale;
                }

                if (suffixeRubrique.MontantSalarial)
                {
                    paramRubrique.ElementsDeplafonne |= ElementInfoDucsRubrique.ValeurSalariale;
                    paramRubrique.ElementsPlafonne |= ElementInfoDucsRubrique.ValeurSalariale;
                }

                // These two flags are OR-ed on top of the previous ones, so they add to rather
                // than narrow what MontantPatronal and MontantSalarial already set.
                if (suffixeRubrique.MtsSalarialPatronalPlafonnes)
                {
                    paramRubrique.ElementsPlafonne |= ElementInfoDucsRubrique.ValeurSalariale;
                    paramRubrique.ElementsPlafonne |= ElementInfoDucsRubrique.ValeurPatronale;
                }

                if (suffixeRubrique.MtsSalarialPatronalDeplafonnes)
                {
                    paramRubrique.ElementsDeplafonne |= ElementInfoDucsRubrique.ValeurSalariale;
                    paramRubrique.ElementsDeplafonne |= ElementInfoDucsRubrique.ValeurPatronale;
                }

                if (suffixeRubrique.TauxAT)
                {
                    paramRubrique.ElementsTaux |= ElementInfoDucsRubrique.TauxPatronal;

                    // When majElementDeplafonnePourTauxAT is set and the CTP is absent or not a
                    // transport CTP, a TauxAT suffix also marks a base. The base is plafonnée when
                    // the CTP's TauxAT type code carries the Plafonne bit, and déplafonnée
                    // otherwise. Transport CTPs only get the rate flag.
                    if (majElementDeplafonnePourTauxAT && (ctp == null || !ctp.EstTransport()))
                    {
                        TypeCodeEnum plafEnum = GetTauxAtPlafonneDeplafonne(ctp);

                        if ((plafEnum & TypeCodeEnum.Plafonne) == TypeCodeEnum.Plafonne)
                        {
                            paramRubrique.ElementsPlafonne |= ElementInfoDucsRubrique.Base;
                        }
                        else
                        {
                            paramRubrique.ElementsDeplafonne |= ElementInfoDucsRubrique.Base;
                        }
                    }
                }
            }
			else if (infosDucs != null)
			{
				// The stored provider flags are copied as they are. This is how a bulletin-level
				// override that sets only an INSEE code keeps the rubrique's own settings.
				paramRubrique.ElementsDeplafonne = infosDucs.ElementsDeplafonne;
				paramRubrique.ElementsPlafonne = infosDucs.ElementsPlafonne;
				paramRubrique.ElementsTaux = infosDucs.ElementsTaux;
			}

			// A non-empty codeInsee argument wins over the provider's code; an empty string counts
			// as absent.
			if (string.IsNullOrEmpty(codeInsee) == false)
			{
				paramRubrique.CodeInsee = codeInsee;
			}
			else if (infosDucs != null)
			{
				paramRubrique.CodeInsee = infosDucs.CodeInsee;
			}

			paramRubrique.SensRubrique = sensRubrique;

			return paramRubrique;
		}

		/// <summary>
		/// Méthode factorisée
		/// </summary>
		/// <param name="ctp">le code type personnel</param>
		/// <param name="suffixeRubrique">le suffixe </param>
		/// <param name="codeInsee">le code insee</param>
		/// <param name="sensRubrique">le sens de la rubrique (gain ou retenue)</param>
		/// <param name="majElementDeplafonnePourTauxAT">si on doit appliquer l'élement déplaffonné au taux</param>
		/// <param name="infosDucs">les info DUCS</param>
		/// <param name="parametrageCtp">Les paramétrages CTP</param>
		/// <param name="parametragesInterneCtp">les paramétrages CTP (règles Double CTP / Switch)</param>
		/// <returns></returns>
		private static ParametrageInfoDUCSRubrique GetElementRubriqueFromSuffixe(CodeTypePersonnel ctp,
		                                                                        ParamSuffixeCTP suffixeRubrique,
																				bool SwitchProcess,
																				string codeInsee,
																				SensEnum sensRubrique,
																				bool majElementDeplafonnePourTauxAT,
																				IInfoDucsRubriqueProvider infosDucs,
																				Dictionary<string, CodeTypePersonnel> parametrageCtp,
																				DSNParametrageInterneCTP parametragesInterneCtp)
		{
            // Informations CTP par défaut
            ParametrageInfoDUCSRubrique paramRubrique = new ParametrageInfoDUCSRubrique();

		    // Looks up internal double-CTP/switch parameters for this CTP code. A null
		    // parametragesInterneCtp yields null through the null-conditional call and leads to
		    // the suffix-only path below.
		    var parametreInterne = parametragesInterneCtp?.FindCodeCTP(ctp?.Code);

            // With no internal parameter, the code falls back to _getElementRubriqueFromSuffixe.
            // It then attaches the settings of the switch destination when the CTP is a switch
            // origin whose destination is in parametrageCtp.
            if (parametreInterne == null)
            {
                paramRubrique = _getElementRubriqueFromSuffixe(ctp,
                                       suffixeRubrique,
                                       codeInsee,
                                       sensRubrique,
                                       majElementDeplafonnePourTauxAT,
                                       infosDucs);

                // Typage des informations DUCS pour le cas des login CTP (informations de l'autre CTP)
                if (ctp != null)
                {
                    // GetSwitchCtpCode returns null for non-origin codes and for a null
                    // parametrageCtp. _getInfosDucs passes null, so rebuilt bulletin settings
                    // never get switch information here.
                    CodeTypePersonnel ctpSwitch = GetSwitchCtpCode(ctp, parametrageCtp);
                    if (ctpSwitch != null)
                    {
                        // The destination's settings are computed recursively with SwitchProcess
                        // set to true. No destination code is also a SwitchsCtp key, so the
                        // recursion goes at most one level deep.
                        paramRubrique.InfoDucsRubriqueSwitchCodeCtp = GetInfoDucsRubriqueSwitch(ctpSwitch,
                                                                                                parametrageCtp, 
                                                                                                codeInsee,
                                                                                                sensRubrique, 
                                                                                                parametragesInterneCtp);
                    }
                }
                return paramRubrique;
            }

            // Informations CTP paramétrées de manière paramétrage interne
            if (suffixeRubrique != null | SwitchProcess)
		    {
                // Internal parameters apply when a suffix exists or when switch settings are being
                // built. Otherwise only the provider's flags are copied in the else branch and
                // ParametrageInterne stays false. TraiteCodeCtp computes switch amounts only when
                // that flag is true.
                paramRubrique.ParametrageInterne = true;
		        // CodeCTP2 is the partner of the pair: for a pair (A, B), A gives B and any other
		        // code gives A. Every getter below is queried with the current CTP code, so each
		        // member of the pair carries its own flags.
		        paramRubrique.CodeCTP2 = ctp.Code == parametreInterne.CodeCTP1 ? parametreInterne.CodeCTP2 : parametreInterne.CodeCTP1;
                if (parametreInterne.GetBaseDeplafonnee(ctp.Code))
                    paramRubrique.ElementsDeplafonne |= ElementInfoDucsRubrique.Base;

                if (parametreInterne.GetBasePlafonnee(ctp.Code))
                    paramRubrique.ElementsPlafonne |= ElementInfoDucsRubrique.Base;
                
                if (parametreInterne.GetMontantPatronalPlafonne(ctp.Code))
                    paramRubrique.ElementsPlafonne |= ElementInfoDucsRubrique.ValeurPatronale;

                if (parametreInterne.GetMontantPatronalDeplafonne(ctp.Code))
                    paramRubrique.ElementsDeplafonne |= ElementInfoDucsRubrique.ValeurPatronale;

                if (parametreInterne.GetMontantSalarialPlafonne(ctp.Code))
                    paramRubrique.ElementsPlafonne |= ElementInfoDucsRubrique.ValeurSalariale;

                if (parametreInterne.GetMontantSalarialDeplafonne(ctp.Code))
                    paramRubrique.ElementsDeplafonne |= ElementInfoDucsRubrique.ValeurSalariale;

                if (parametreInterne.GetMtsSalarialPatronalPlafonnes(ctp.Code))
                {
                    paramRubrique.ElementsPlafonne |= ElementInfoDucsRubrique.ValeurSalariale;
                    paramRubrique.ElementsPlafonne |= ElementInfoDucsRubrique.ValeurPatronale;
                }

                if (parametreInterne.GetMtsSalarialPatronalDeplafonnes(ctp.Code))
                {
                    paramRubrique.ElementsDeplafonne |= ElementInfoDucsRubrique.ValeurSalariale;
                    paramRubrique.ElementsDeplafonne |= ElementInfoDucsRubrique.ValeurPatronale;
                }

                // On this path TauxAT marks the déplafonné base, for non-transport CTPs when
                // majElementDeplafonnePourTauxAT is set, without looking at the CTP's Plafonne bit
                // as the suffix path does.
                if (parametreInterne.GetTauxAT(ctp.Code))
                {
                    paramRubrique.ElementsTaux |= ElementInfoDucsRubrique.TauxPatronal;

                    if (majElementDeplafonnePourTauxAT)
                    {
                        // Appel 31705 : Traitement de DADSU
                        if (ctp == null || !ctp.EstTransport())
                        {
                            paramRubrique.ElementsDeplafonne |= ElementInfoDucsRubrique.Base;
                        }
                    }
                }

                // Cumul des assiettes param
                paramRubrique.CumulAssiette1 = parametreInterne.GetCumulAssiette(ctp.Code);
                
                // Informations CTP 2
                if (parametreInterne != null && parametreInterne.DoubleCTP == true)
                {
                    // For a double CTP, the partner code's flags are gathered into the '2' sets,
                    // so one rubrique can feed two CTPs. TraiteCodeCtp picks between the two sets
                    // through useCtp2.
                    if (parametreInterne.GetBaseDeplafonnee(paramRubrique.CodeCTP2))
                        paramRubrique.ElementsDeplafonne2 |= ElementInfoDucsRubrique.Base;

                    if (parametreInterne.GetBasePlafonnee(paramRubrique.CodeCTP2))
                        paramRubrique.ElementsPlafonne2 |= ElementInfoDucsRubrique.Base;

                    if (parametreInterne.GetMontantPatronalPlafonne(paramRubrique.CodeCTP2))
                        paramRubrique.ElementsPlafonne2 |= ElementInfoDucsRubrique.ValeurPatronale;

                    if (parametreInterne.GetMontantPatronalDeplafonne(paramRubrique.CodeCTP2))
                        paramRubrique.ElementsDeplafonne2 |= ElementInfoDucsRubrique.ValeurPatronale;

                    if (parametreInterne.GetMontantSalarialPlafonne(paramRubrique.CodeCTP2))
                        paramRubrique.ElementsPlafonne2 |= ElementInfoDucsRubrique.ValeurSalariale;

                    if (parametreInterne.GetMontantSalarialDeplafonne(paramRubrique.CodeCTP2))
                        paramRubrique.ElementsDeplafonne2 |= ElementInfoDucsRubrique.ValeurSalariale;

                    if (parametreInterne.GetMtsSalarialPatronalPlafonnes(paramRubrique.CodeCTP2))
                    {
                        paramRubrique.ElementsPlafonne2 |= ElementInfoDucsRubrique.ValeurSalariale;
                        paramRubrique.ElementsPlafonne2 |= ElementInfoDucsRubrique.ValeurPatronale;
                    }

                    if (parametreInterne.GetMtsSalarialPatronalDeplafonnes(paramRubrique.CodeCTP2))
                    {
                        paramRubrique.ElementsDeplafonne2 |= ElementInfoDucsRubrique.ValeurSalariale;
                        paramRubrique.ElementsDeplafonne2 |= ElementInfoDucsRubrique.ValeurPatronale;
                    }

                    if (parametreInterne.GetTauxAT(paramRubrique.CodeCTP2))
                    {
                        paramRubrique.ElementsTaux2 |= ElementInfoDucsRubrique.TauxPatronal;


                        // The partner's transport status is read from parametrageCtp under
                        // CodeCTP2 of the parameter. When parametrageCtp is null, as when called
                        // from _getInfosDucs, no base flag is added. When the partner is absent or
                        // not a transport CTP, the déplafonné Base flag is set.
                        if (parametrageCtp != null)
                        {
                            CodeTypePersonnel ctp2;
                            parametrageCtp.TryGetValue(parametreInterne.CodeCTP2, out ctp2);

                            if (majElementDeplafonnePourTauxAT)
                            {
                                // Appel 31705 : Traitement de DADSU
                                if (ctp2 == null || !ctp2.EstTransport())
                                {
                                    paramRubrique.ElementsDeplafonne |= ElementInfoDucsRubrique.Base;
                                }
                            }
                        }
                    }

                    // Cumul des assiettes param
                    paramRubrique.CumulAssiette2 = parametreInterne.GetCumulAssiette(paramRubrique.CodeCTP2);
                }
            }
		    else if (infosDucs != null)
			{
				// An internal parameter exists but there is no suffix and no switch build. The
				// provider's flags are copied, while ParametrageInterne and CodeCTP2 keep their
				// defaults.
				paramRubrique.ElementsDeplafonne = infosDucs.ElementsDeplafonne;
				paramRubrique.ElementsPlafonne = infosDucs.ElementsPlafonne;
				paramRubrique.ElementsTaux = infosDucs.ElementsTaux;
			}

			if (string.IsNullOrEmpty(codeInsee) == false)
			{
				paramRubrique.CodeInsee = codeInsee;
			}
			else if (infosDucs != null)
			{
				paramRubrique.CodeInsee = infosDucs.CodeInsee;
			}

            // Double CTP : Pour reprendre le code Insee de la rubrique
		    if (!string.IsNullOrEmpty(paramRubrique.CodeInsee) && 
                parametreInterne != null && parametreInterne.DoubleCTP == true)
            {
                // CodeInsee2 copies only the codeInsee argument. When CodeInsee was filled from
                // infosDucs, CodeInsee2 receives the argument's empty or null value.
                paramRubrique.CodeInsee2 = codeInsee;
            }

			paramRubrique.SensRubrique = sensRubrique;

			return paramRubrique;
		}

        /// <summary>
        /// Détecte par le couple code CTP / code Insee si le code CTP déclaré à switché...
        /// Retourne le CTP alimentant le switch ou null si impossible de le déterminer
        /// </summary>
        private static CodeTypePersonnel GetSwitchCtpCode(CodeTypePersonnel ctp, Dictionary<string, CodeTypePersonnel> parametrageCtp)
		{
            // Returns the destination CTP of a switch origin, looked up in parametrageCtp. It
            // returns null when parametrageCtp is null, when ctp.Code is not an origin key of
            // SwitchsCtp, or when the destination is not in parametrageCtp, for example a
            // destination held only in the substitution dictionary. ctp must not be null.
            CodeTypePersonnel result = null;
            // Le code CTP est de ceux pouvant solliciter un switch CTP
            if (parametrageCtp != null && SwitchsCtp.ContainsKey(ctp.Code))
            {
                // Le réalimenter avec un code CTP de destination
                parametrageCtp.TryGetValue(SwitchsCtp[ctp.Code], out result);
                return result;
            }
            return result;
		}

        /// <summary>
        /// Récupère les infos DUCS de la rubrique issues de l'autre code CTP
        /// Permettant de reconstituer les montants des switchs manuels de CTP
        /// </summary>
        private static ParametrageInfoDUCSRubrique GetInfoDucsRubriqueSwitch(
                                                                CodeTypePersonnel ctpSwitch,
                                                                Dictionary<string, CodeTypePersonnel> parametrageCtp,
                                                                string codeInsee,
                                                                SensEnum sensRubrique,
                                                                DSNParametrageInterneCTP parametragesInterneCtp)
        {
            // A null ctpSwitch gives null. Otherwise the destination is evaluated with no suffix
            // and no provider, and with SwitchProcess and majElementDeplafonnePourTauxAT both
            // true. Its flags therefore come only from the internal parameters, or stay empty when
            // it has none.
            if (ctpSwitch != null)
            {
                return GetElementRubriqueFromSuffixe(ctpSwitch, 
                                                     null, 
                                                     true, 
                                                     codeInsee, 
                                                     sensRubrique, 
                                                     true, 
                                                     null,
                                                     parametrageCtp,
                                                     parametragesInterneCtp);
            }
            return null;
        }

        /// <summary>
        /// Initialisation des paramétrage de DUCS pour les eSP
        /// </summary>
        /// <param name="mainManager"></param>
        /// <param name="listeRubriquesCtp"></param>
        /// <param name="infosDucsRubriques"></param>
        /// <param name="parametrageCtp"></param>
        /// <param name="listeRubriquesPaie"></param>
        /// <param name="parametragesInterneCtp"></param>
        private static void _initParametrageDUCS_eSP(IPaieMainManager mainManager,
													 Dictionary<System.Guid, string> listeRubriquesCtp,
													 Dictionary<System.Guid, IInfoDucsRubriqueProvider> infosDucsRubriques,
                                                     Dictionary<string, CodeTypePersonnel> parametrageCtp,
                                                     Dictionary<System.Guid, string> listeRubriquesPaie,
                                                     DSNParametrageInterneCTP parametragesInterneCtp)
		{
			// Maps DUCS code ids to their code text, skipping codes shorter than three characters
			// so that the Substring(0, 3) below cannot fail.
			var listeCodeDucs = new Dictionary<System.Guid, string>();
			foreach (ICodeDUCS codeDucs in mainManager.DeclarationDUCSManager.GetAllCodeDUCSs())
			{
				if (codeDucs.Code.Length >= 3)
				{
					listeCodeDucs.Add(codeDucs.InstanceId, codeDucs.Code);
				}
			}

			// Each rubrique linked to a known DUCS code gets its label in listeRubriquesPaie. If
			// it also has a suffix, its computed settings go into infosDucsRubriques and its
			// three-character CTP code into listeRubriquesCtp, all keyed by the rubrique
			// InstanceId.
			foreach (IRubrique ligne in mainManager.PlanPaieManager.GetAllRubriques())
			{
				if (ligne.IdCodeDUCS.HasValue)
				{
					string codeCtp;
					if (listeCodeDucs.TryGetValue(ligne.IdCodeDUCS.Value, out codeCtp))
					{
						// Filled before the suffix check, so rubriques without a suffix still
						// appear here. TraiteCodeCtp later reads this 'code - libellé' string for
						// the rubrique and passes it to LigneDucs.
						if (listeRubriquesPaie != null)
						{
							// Chargement eSP et mode Lib
							listeRubriquesPaie.Add(ligne.InstanceId, ligne.Code + " - " + ligne.Libelle);
						}

						ISuffixeRubriqueDUCS suffixe = ligne.SuffixeRubriqueDUCS;
						if (suffixe != null)
						{
							CodeTypePersonnel ctp;
							// ctp stays null when the full DUCS code has no loaded CTP
							// description.
							parametrageCtp.TryGetValue(codeCtp, out ctp);

							// majElementDeplafonnePourTauxAT is true here, so a TauxAT suffix also
							// marks a base. parametrageCtp is passed so that switch-origin
							// rubriques carry the destination's settings.
							infosDucsRubriques.Add(ligne.InstanceId, GetElementRubriqueFromSuffixe(ctp,
                                                                                                   suffixe != null ? new ParamSuffixeCTP(suffixe) : null,
													                                               false,
                                                                                                   ligne.CodeInseeCommune,
                                                                                                   ligne.Sens,
                                                                                                   true,
                                                                                                   null,
                                                                                                   parametrageCtp,
                                                                                                   parametragesInterneCtp));
							// Dictionary.Add throws if a rubrique id repeats. Each rubrique is
							// visited once, so this holds as long as the output dictionaries start
							// empty, which InitParametrageCtps provides.
							listeRubriquesCtp.Add(ligne.InstanceId, codeCtp.Substring(0, 3));
						}
					}
				}
			}
		}

		/// <summary>
		/// Combines booleans into one flag set: any base flag gives Base, reduction or montant
		/// gives both ValeurSalariale and ValeurPatronale, and taux gives TauxPatronal. Example:
		/// (false, true, false, true, false) yields Base | TauxPatronal, and all false yields
		/// NonRenseigne.
		/// </summary>
		private static ElementInfoDucsRubrique _getElement(bool basePlafonnee,
														   bool baseDeplafonnee,
														   bool reduction,
														   bool taux,
														   bool montant)
		{
			ElementInfoDucsRubrique retour = ElementInfoDucsRubrique.NonRenseigne;
			if (basePlafonnee || baseDeplafonnee)
			{
				retour |= ElementInfoDucsRubrique.Base;
			}

			if (reduction || montant)
			{
				retour |= ElementInfoDucsRubrique.ValeurSalariale;
				retour |= ElementInfoDucsRubrique.ValeurPatronale;
			}

			if (taux)
			{
				retour |= ElementInfoDucsRubrique.TauxPatronal;
			}

			return retour;
		}

		/// <remarks>
		/// Fichiers temporaires pour le dev
		/// 
		/// dans Fichiers.zip : CodesDUCSPME.txt, ParametrageRubriquesDUCSPME.txt
		/// 
		/// </remarks>
		private static void _initParametrageDUCS_PME(IPaieMainManager mainManager,
													 Dictionary<System.Guid, string> listeRubriquesCtp,
													 Dictionary<System.Guid, IInfoDucsRubriqueProvider> infosDucsRubriques,
													 Dictionary<string, CodeTypePersonnel> listeCtps)
		{
			// Mise à jour des valeurs de CTPs existants
			var rubriques = new Dictionary<string, System.Guid>();
			// Maps rubrique codes to ids; Add throws if two rubriques share a code.
			foreach (IRubrique r in mainManager.PlanPaieManager.GetAllRubriques())
			{
				rubriques.Add(r.Code, r.InstanceId);
			}

			// CTP settings read from the first fixed-width file, keyed by the four-character code
			// taken from each line.
			var ctpDucs = new Dictionary<string, IInfoDucsRubriqueProvider>();
			string cheminFichier = @"D:\Paie NPE\Analyses\DUCS\CodesDUCSPME.txt";
			using (var sr = new StreamReader(cheminFichier))
			{
				string ligne = sr.ReadLine();
				while (ligne != null)
				{
					// Each line is cut at fixed character positions, so a line shorter than the
					// last column read throws ArgumentOutOfRangeException. Only the first three
					// characters of the code are matched against the CTP dictionary.
					string codeCtp = ligne.Substring(6, 4);
					string typeRetenue = ligne.Substring(9, 1);
					bool plafinclassiette = ligne.Substring(73, 1) == "1";
					bool basedeplafok = ligne.Substring(74, 1) == "1";
					// The rate flag is never kept for type 'D' or 'P' lines, whatever the column
					// holds.
					bool tauxok = typeRetenue != "D" && typeRetenue != "P" && ligne.Substring(75, 1) == "1";
					bool retfoncok = ligne.Substring(76, 1) == "1";
					bool calculsanstaux = ligne.Substring(84, 1) == "1";

					CodeTypePersonnel ctp;
					if (listeCtps.TryGetValue(codeCtp.Substring(0, 3), out ctp))
					{
						var infosDucs = new ParametrageInfoDUCSRubrique();
						// Type 'A' fills the rate set and the déplafonné set, and 'P' and 'D' each
						// fill one side. Any other type follows the Plafonne/Deplafonne bits of
						// the CTP's first type code, and can fill both sets.
						switch (typeRetenue)
						{
							case "A": // Patronale urssaf
								infosDucs.ElementsTaux = _getElement(false, false, calculsanstaux, true, retfoncok);
								infosDucs.ElementsDeplafonne = _getElement(false, true, calculsanstaux, tauxok, retfoncok);
								break;
							case "P": // Plafonnée
								infosDucs.ElementsPlafonne = _getElement(true, basedeplafok, calculsanstaux, tauxok, retfoncok);
								break;
							case "D": // Déplafonnée
								infosDucs.ElementsDeplafonne = _getElement(plafinclassiette, true, calculsanstaux, tauxok, retfoncok);
								break;
							default:
								// TypeCode[0] requires the CTP to have at least one type code.
								// Both tests can succeed, filling the two sets.
								if ((ctp.TypeCode[0] & TypeCodeEnum.Deplafonne) == TypeCodeEnum.Deplafonne)
								{
									infosDucs.ElementsDeplafonne = _getElement(plafinclassiette, true, calculsanstaux, tauxok, retfoncok);
								}
								if ((ctp.TypeCode[0] & TypeCodeEnum.Plafonne) == TypeCodeEnum.Plafonne)
								{
									infosDucs.ElementsPlafonne = _getElement(true, basedeplafok, calculsanstaux, tauxok, retfoncok);
								}
								break;
						}

						// Add throws on a four-character code that repeats in the file.
						ctpDucs.Add(codeCtp, infosDucs);
					}
					ligne = sr.ReadLine();
				}
			}

			cheminFichier = @"D:\Paie NPE\Analyses\DUCS\ParametrageRubriquesDUCSPME.txt";
			using (var sr = new StreamReader(cheminFichier))
			{
				string ligne = sr.ReadLine();
				while (ligne != null)
				{
					// Rubrique and CTP codes come from fixed columns again. Lines whose CTP was
					// not read from the first file, or whose rubrique code is unknown, are
					// skipped. One provider object is shared by every rubrique linked to the same
					// CTP.
					string codeRubrique = ligne.Substring(2, 4);
					string codeCtp = ligne.Substring(432, 4);
					IInfoDucsRubriqueProvider ctp;
					System.Guid idRubrique;
					if (ctpDucs.TryGetValue(codeCtp, out ctp) && rubriques.TryGetValue(codeRubrique, out idRubrique))
					{
						listeRubriquesCtp.Add(idRubrique, codeCtp.Substring(0, 3));
						infosDucsRubriques.Add(idRubrique, ctp);
					}
					ligne = sr.ReadLine();
				}
			}
		}

        /// <summary>
        /// Calcul de la liste (en string) des codes de types de cotisations individuelles transport à utiliser
        /// </summary>
        /// <param name="regime"></param>
        /// <param name="versionDSN">la version des DSN</param>
        /// <returns></returns>
        public static List<string> GetCotisationsIndividuellesTransport(RegimeDeclarationDSN regime, VersionDSN versionDSN)
        {
            // DSN version V6 and later use one combined list for both regimes. Earlier versions
            // pick by regime, and any regime other than RegimeGeneral gets the agricultural list.
            // The returned lists are the shared static instances, so a change made by a caller
            // would be seen by every later call.
            if (versionDSN >= VersionDSN.V6)
            {
                return CotisationsIndividuellesTransportRegimeGeneralEtAgricole;
            }
            if (regime != RegimeDeclarationDSN.RegimeGeneral)
            {
                return CotisationsIndividuellesTransportRegimeAgricole;
            }
            return CotisationsIndividuellesTransportRegimeGeneral;
        }

        /// <summary>
        /// Pour insertion de lignes spécifiques dans les statistiques OneToMany sur cotisations CTP
        /// </summary>
        public static bool CodeCTPPourSwitchRegularisation(string codeCTP)
        {
            // True for each of the nineteen destination constants and false for Ctp002 and for
            // origin codes. It therefore agrees with SwitchsCtp.ContainsValue except for Ctp002.
            return codeCTP == DSNDucsHelper.Ctp676 ||  // 098
                   codeCTP == DSNDucsHelper.Ctp801 ||  // 671
                   codeCTP == DSNDucsHelper.Ctp570 ||  // 580
                   codeCTP == DSNDucsHelper.Ctp669 ||  // 668
                   codeCTP == DSNDucsHelper.Ctp485 ||  // 477
                   codeCTP == DSNDucsHelper.Ctp684 ||  // 462
                   codeCTP == DSNDucsHelper.Ctp538 ||  // 463
                   codeCTP == DSNDucsHelper.Ctp685 ||  // 473
                   codeCTP == DSNDucsHelper.Ctp571 ||  // 827
                   codeCTP == DSNDucsHelper.Ctp575 ||  // 831
                   codeCTP == DSNDucsHelper.Ctp576 ||  // 836
                   codeCTP == DSNDucsHelper.Ctp577 ||  // 826
                   codeCTP == DSNDucsHelper.Ctp223 ||  // 558
                   codeCTP == DSNDucsHelper.Ctp263 ||  // 559
                   codeCTP == DSNDucsHelper.Ctp281 ||  // 560
                   codeCTP == DSNDucsHelper.Ctp384 ||  // 085
                   codeCTP == DSNDucsHelper.Ctp497 ||  // 861
                   codeCTP == DSNDucsHelper.Ctp388 ||  // 084
                   codeCTP == DSNDucsHelper.Ctp500;    // 401
        }

		/// <summary>
		/// Returns a new list with the values whose effective CTP equals codeCtp, where the
		/// bulletin-level CodeCtp comes first and the rubrique mapping second. The input list is
		/// not modified, and values with no CTP never match a non-null code.
		/// </summary>
		internal static List<ValeursBulletinRubrique> GetValeursBulletinRubriquesAvecCodeCtp(List<ValeursBulletinRubrique> valeursBulletinRubrique,
																							 Dictionary<System.Guid, string> listeRubriquesCtp,
																							 string codeCtp)
		{
			// Filtre sur les rubriques qui on le même code CTP que codeCtp passé en paramètre
			List<ValeursBulletinRubrique> listeRubriqueDUCS = valeursBulletinRubrique.FindAll(x => _getCodeCtp(x, listeRubriquesCtp) == codeCtp);
			return listeRubriqueDUCS;
		}

		/// <summary>
		/// Effective CTP of a bulletin value: a non-empty CodeCtp stored on the value overrides the
		/// rubrique-level code from listeRubriquesCtp. The result is null when neither exists,
		/// which makes _genereDUCSSalarie skip the value.
		/// </summary>
		private static string _getCodeCtp(ValeursBulletinRubrique bulletinRubriqueDUCS,
											Dictionary<System.Guid, string> listeRubriquesCtp)
		{
            // DUCS - Codes CTP double - Codes CICE "001/002".
		    if (!string.IsNullOrEmpty(bulletinRubriqueDUCS.CodeCtp))
		    {
                return bulletinRubriqueDUCS.CodeCtp;
		    }
		    string codeCtp;
			if (listeRubriquesCtp.TryGetValue(bulletinRubriqueDUCS.IdRubrique, out codeCtp))
			{
				return codeCtp;
			}
			return null;
		}

        /// <summary>
        /// Récupération des infos DUCS d'un bulletin rubrique
        /// </summary>
        /// <param name="codeCtp"></param>
        /// <param name="bulletinRubriqueDUCS"></param>
        /// <param name="infosDucsRubriques"></param>
        /// <param name="parametrageCtp"></param>
        /// <param name="mainManager"></param>
        private static IInfoDucsRubriqueProvider _getInfosDucs(string codeCtp,
                                                               ValeursBulletinRubrique bulletinRubriqueDUCS,
                                                               Dictionary<System.Guid, IInfoDucsRubriqueProvider> infosDucsRubriques,
                                                               Dictionary<string, CodeTypePersonnel> parametrageCtp,
                                                               IPaieMainManager mainManager)
        {
            // Returns the rubrique's stored settings unless the bulletin value carries its own
            // DUCS suffix or INSEE code. In that case the settings are rebuilt, with the stored
            // ones as fallback. A value with no stored settings and no override yields null.
            IInfoDucsRubriqueProvider infosDucs = null;
            infosDucsRubriques.TryGetValue(bulletinRubriqueDUCS.IdRubrique, out infosDucs);

            ISuffixeBulletinRubriqueDUCS suffixeBulletinRubrique = null;

            // IdInfosDUCS points to a bulletin-level suffix; a missing record leaves the suffix
            // null.
            if (bulletinRubriqueDUCS.IdInfosDUCS.HasValue)
            {
                suffixeBulletinRubrique = mainManager.DeclarationDUCSManager.GetSuffixeBulletinRubriqueDUCSByPK(bulletinRubriqueDUCS.IdInfosDUCS.Value);
            }

            if (suffixeBulletinRubrique != null || // Spécifié sur le bulletin/rubrique
                !string.IsNullOrEmpty(bulletinRubriqueDUCS.CodeInseeCommune)) // Renseigné sur le bulletin/rubrique
            {
                SensEnum? sensRubrique = null;

                // The sens comes from the stored settings, else from the payroll rubrique. When
                // neither provides one, no rebuild happens and the stored settings are returned,
                // possibly null.
                if (infosDucs != null)
                {
                    sensRubrique = infosDucs.SensRubrique;
                }
                else
                {
                    IRubrique rubrique = mainManager.PlanPaieManager.GetRubriqueByPK(bulletinRubriqueDUCS.IdRubrique);
                    if (rubrique != null)
                    {
                        sensRubrique = rubrique.Sens;
                    }
                }

                if (sensRubrique.HasValue)
                {
                    CodeTypePersonnel ctp;
                    // The bulletin's own CodeCtp wins over the codeCtp argument, as in
                    // _getCodeCtp.
                    string ctpCode = !string.IsNullOrEmpty(bulletinRubriqueDUCS.CodeCtp) ? bulletinRubriqueDUCS.CodeCtp : codeCtp;
                    parametrageCtp.TryGetValue(ctpCode, out ctp);

					// The rebuild runs with majElementDeplafonnePourTauxAT false and
					// parametrageCtp null, so a TauxAT suffix adds no base flag and no switch
					// settings are attached. Internal parameters come from the static
					// _parametragesInterneCtp, which InitParametrageCtps must have set beforehand.
					return GetElementRubriqueFromSuffixe(ctp,
                                                         suffixeBulletinRubrique != null ? new ParamSuffixeCTP(suffixeBulletinRubrique) : null, 
                                                         false, 
                                                         bulletinRubriqueDUCS.CodeInseeCommune, 
                                                         sensRubrique.Value,
                                                         false,
                                                         infosDucs,
                                                         null, 
                                                         _parametragesInterneCtp);
                }
            }

            return infosDucs;
        }

        /// <summary>
        /// Writes the rate collected per CTP+INSEE key onto non-regularisation lines.
        /// Regularisation lines keep the rate TraiteCodeCtp already gave them. A null list is
        /// accepted.
        /// </summary>
        private static void _appliqueTauxAt(List<LigneDucs> lignesDucs, Dictionary<string, decimal?> tauxATCtp)
		{
			if (lignesDucs != null)
			{
				foreach (LigneDucs ligne in lignesDucs)
				{
					decimal? tauxAT;
					// The key is CodeCtpPourCalcul followed by CodeInsee. It matches a key built
					// in TraiteCodeCtp only when those two properties equal the CTP and INSEE
					// codes used there. A key present with a null value still calls
					// SetTauxAt(null).
					if (!ligne.IsRegul && tauxATCtp.TryGetValue(ligne.CodeCtpPourCalcul + ligne.CodeInsee, out tauxAT))
					{
						ligne.SetTauxAt(tauxAT);
					}
				}
			}
		}

        /// <summary>
        /// Méthode factorisée
        /// </summary>
        /// <param name="p">Les paramètres du traitement du code CTP</param>
        private static void TraiteCodeCtp(DSNPaieParametreTraiteCodeCtp p)
        {
            // useCtp2 is true when this call handles the second CTP of a double-CTP rubrique. It
            // then selects the partner-side flags and cumul, and every amount getter below
            // receives it.
            bool useCtp2 = p.InfosDucs.ParametrageDoubleCodeCTP && p.CodeCtp == p.InfosDucs.CodeCTP2;
            string codeInseeCommune = p.InfosDucs.CodeInsee;
            // The rate key is the CTP code concatenated with the INSEE code: CTP '485' with INSEE
            // code '12345' gives '48512345', and with a null INSEE code just '485'. The null entry
            // is registered first, so _appliqueTauxAt finds the key even when no rate turns up.
            string keyTaux = p.CodeCtp + codeInseeCommune;
            if (!p.TauxATCtp.ContainsKey(keyTaux))
            {
                p.TauxATCtp.Add(keyTaux, null);
            }

            CodeTypePersonnel ctp;
            // A CTP missing from parametrageCtp produces no line, although its rate key above is
            // still registered.
            if (p.ParametrageCtp.TryGetValue(p.CodeCtp, out ctp))
            {
                CodeTypePersonnel ctpSwitch = null;
                // For a switch origin, the destination is looked up in the main dictionary first
                // and in the substitution dictionary second. A destination not yet in force can
                // therefore still supply switch amounts.
                if (SwitchsCtp.ContainsKey(p.CodeCtp)) // Test paramétrage CTP manuel (switch)
                {
                    if (!p.ParametrageCtp.TryGetValue(SwitchsCtp[p.CodeCtp], out ctpSwitch))
                    {
                        // Paramétrage absent : recherche dans les substitutions
                        p.ParametrageCtpSubst.TryGetValue(SwitchsCtp[p.CodeCtp], out ctpSwitch);
                    }
                }

				// One pass per type code of the CTP. Each index computes its own rate, base and
				// amount and may produce its own line.
				for (int i = 0; i < ctp.TypeCode.Count; i++)
                {
                    decimal? tauxFonctionnel, tauxAT;
                    decimal? taux = ctp.GetTaux(p.BulletinRubriqueDUCS, p.InfosDucs, i, out tauxFonctionnel, out tauxAT, useCtp2);
                    decimal? montantAssiette = ctp.GetMontantAssiette(p.BulletinRubriqueDUCS, p.InfosDucs, i, useCtp2);
                    decimal? montantCotisation = ctp.GetMontantCotisation(p.BulletinRubriqueDUCS, p.InfosDucs, i, useCtp2);
                    // Calcul des montants de switch CTP
                    decimal? montantAssietteSwitch = null, montantCotisationSwitch = null;
                    // Switch amounts are computed only when a destination exists and the settings
                    // carry switch info built from internal parameters. They always use type index
                    // 0 of the destination, whatever i is.
                    bool switchCtp = false;
                    if (ctpSwitch != null && p.InfosDucs.InfoDucsRubriqueSwitchCodeCtp != null &&
                        p.InfosDucs.InfoDucsRubriqueSwitchCodeCtp.ParametrageInterne)
                    {
                        montantAssietteSwitch = ctpSwitch.GetMontantAssiette(
                                                p.BulletinRubriqueDUCS,
                                                p.InfosDucs.InfoDucsRubriqueSwitchCodeCtp,
                                                0,
                                                useCtp2);
                        montantCotisationSwitch = ctpSwitch.GetMontantCotisation(
                                                p.BulletinRubriqueDUCS,
                                                p.InfosDucs.InfoDucsRubriqueSwitchCodeCtp,
                                                0,
                                                useCtp2);
                        switchCtp = true;
                    }

                    // Récupération des informations de base déplafonnées
                    bool deplafonne = false;
                    // deplafonne is true when neither set on the selected side marks a Base, that
                    // is, when the settings give no base at all.
                    if (useCtp2)
                    {
                        if ((p.InfosDucs.ElementsDeplafonne2 & ElementInfoDucsRubrique.Base) != ElementInfoDucsRubrique.Base && 
                            (p.InfosDucs.ElementsPlafonne2 & ElementInfoDucsRubrique.Base) != ElementInfoDucsRubrique.Base)
                            deplafonne = true;
                    }
                    else
                        if ((p.InfosDucs.ElementsDeplafonne & ElementInfoDucsRubrique.Base) != ElementInfoDucsRubrique.Base && 
                            (p.InfosDucs.ElementsPlafonne & ElementInfoDucsRubrique.Base) != ElementInfoDucsRubrique.Base)
                            deplafonne = true;

                    LigneDucs ligneDUCS = null;
                    // A line is created only if the CTP yields a base or an amount for this index.
                    // Otherwise only the rate may still be recorded below.
                    if (montantAssiette.HasValue || montantCotisation.HasValue)
                    {
                        string codeInsee = null;
                        // codeInsee stays null when ListeRubriquesPaie is null or lacks the
                        // rubrique. CalculAgregatsCtp_Salarie passes null here, while GenereDUCS
                        // and GetDetailDUCS pass a filled dictionary.
                        if (p.ListeRubriquesPaie != null)
                        {
                            p.ListeRubriquesPaie.TryGetValue(p.BulletinRubriqueDUCS.IdRubrique, out codeInsee);
                        }

                        // A non-automatic due date is kept only for values paid to a URSSAF
                        // caisse. Values with no caisse, with a caisse outside IdsCaissesUrssaf,
                        // or (when no id list is given) with an external caisse not typed Urssaf
                        // fall back to Automatique.
                        EcheanceExigibiliteDSNEnum echeanceExigibilite = p.EcheanceExigibilite;
                        if (echeanceExigibilite != EcheanceExigibiliteDSNEnum.Automatique)
                        {
                            if (p.BulletinRubriqueDUCS.IdCaisse.HasValue)
                            {
                                if (p.IdsCaissesUrssaf != null)
                                {
                                    if (!p.IdsCaissesUrssaf.Contains(p.BulletinRubriqueDUCS.IdCaisse.Value))
                                    {
                                        echeanceExigibilite = EcheanceExigibiliteDSNEnum.Automatique;
                                    }
                                }
                                else
                                {
                                    // Without a precomputed id list, each value with a caisse
                                    // costs one lookup through LienPaieExterneManager.
                                    ICaisseExterne caisseExterne = p.MainManager.LienPaieExterneManager.GetCaisseExterneByPK(p.BulletinRubriqueDUCS.IdCaisse.Value);
                                    if (caisseExterne == null || caisseExterne.TypeOrganisme != TypeOrganismeEnum.Urssaf)
                                    {
                                        echeanceExigibilite = EcheanceExigibiliteDSNEnum.Automatique;
                                    }
                                }
                            }
                            else
                            {
                                echeanceExigibilite = EcheanceExigibiliteDSNEnum.Automatique;
                            }
                        }

                        // Instanciation du détail pour un code CTP                       
						ligneDUCS = new LigneDucs(new DSNPaieParametreLigneDUCS(ctp,
						                                                        ctpSwitch,
						                                                        switchCtp,
						                                                        i,
						                                                        p.CodeEtablissement,
						                                                        p.CodeSalarie,
						                                                        p.NomSalarie,
						                                                        p.PrenomSalarie,
						                                                        p.SiretAffectation,
						                                                        tauxFonctionnel,
						                                                        tauxAT,
						                                                        montantAssiette,
						                                                        montantCotisation,
						                                                        montantAssietteSwitch,
						                                                        montantCotisationSwitch,
						                                                        codeInseeCommune,
						                                                        codeInsee,
						                                                        p.KeyBulletin.DateDebut,
						                                                        p.KeyBulletin.DateFin,
						                                                        p.KeyBulletin.DateDebutRattachement,
						                                                        p.KeyBulletin.DateFinRattachement,
						                                                        p.KeyBulletin.DatePaiement,
						                                                        p.BulletinRubriqueDUCS.DateDebutRattachement,
						                                                        p.BulletinRubriqueDUCS.DateFinRattachement,
						                                                        p.KeyBulletin.CotisationsPeriodeEnCours,
						                                                        echeanceExigibilite,
						                                                        p.DsnMensuelle,
						                                                        useCtp2 ? p.InfosDucs.CumulAssiette2 : p.InfosDucs.CumulAssiette1,
                                                                                deplafonne));

                        // Regularisation lines get their rate immediately, because _appliqueTauxAt
                        // skips them later.
                        if (ligneDUCS.IsRegul)
                        {
                            ligneDUCS.SetTauxAt(taux);
                        }
						
                        // Non-regularisation lines on CtpCICE go to the separate list only for the
                        // last bulletin of the month, meaning its key compares equal to
                        // KeyDernierBulletinDuMois. For other bulletins they are dropped. Every
                        // other line goes to the bulletin list.
                        if (ligneDUCS.IsRegul == false && ligneDUCS.CodeCtpPourCalcul == CtpCICE) // Test code CTP 400 / Bulletin dernière période
                        {
                            // Si le bulletin pour lequel on recherche est le dernier bulletin du mois, ajouter à la liste
                            if (p.KeyDernierBulletinDuMois != null && p.KeyBulletin.CompareTo(p.KeyDernierBulletinDuMois) == 0)
                            {
                                p.LignesDetailSalarieCtpCICE.Add(ligneDUCS);
                            }
                        }
                        else
                        {
                            p.LignesDetailBulletin.Add(ligneDUCS);
                        }
                    }

                    // Stockage TauxAT pour une CodeTypePersonnelEnum.Taux100 ou CodeTypePersonnelEnum.Taux100_70
                    if (taux.HasValue)
                    {
                        // The rate is recorded unless the line just built is a regularisation.
                        // When several type indexes give a rate, the last one wins.
                        if (ligneDUCS == null || !ligneDUCS.IsRegul)
                            p.TauxATCtp[keyTaux] = taux;
                    }
                }
            }
        }

        /// <summary>
        /// Génération des DUCS à partir du paramétrage ESP des rubriques.
        /// </summary>
        private static List<LigneDucs> _genereDUCSSalarie(KeyBulletin keyDernierBulletinDuMois,
                                                          ListeBulletinsRubriques bulletinsRubriquesDUCS,
                                                          List<ValeurDADSU> valeursDADSUSalarie,
                                                          string codeEtablissement,
                                                          string codeSalarie,
                                                          string nomSalarie,
                                                          string prenomSalarie,
                                                          string siretEtablissement,
                                                          string numeroRubrique_PseudoSiretEtablissement,
                                                          ISalarieDADSU salarieDadsu,
                                                          IPaieMainManager mainManager,
                                                          Dictionary<string, CodeTypePersonnel> parametrageCtp,
                                                          Dictionary<string, CodeTypePersonnel> parametrageCtpSubst,
                                                          Dictionary<Guid, string> listeRubriquesCtp,
                                                          Dictionary<Guid, IInfoDucsRubriqueProvider> infosDucsRubriques,
                                                          Dictionary<Guid, string> listeRubriquesPaie,
                                                          EcheanceExigibiliteDSNEnum echeanceExigibilite,
                                                          List<Guid> idsCaissesUrssaf,
                                                          System.IO.StreamWriter sw,
                                                          bool avecCumul,
                                                          IDSNMensuelle dsnMensuelle = null)
        {
            // For each bulletin key of one employee, builds lines for every value with a
            // resolvable CTP and settings, then applies the collected rates. It adds the lines to
            // the result, cumulated per bulletin when avecCumul is set.
            var resultat = new List<LigneDucs>();
            
            // Not reset per bulletin: it collects lines across all the employee's bulletins and is
            // appended once, after the loop. Each bulletin's _appliqueTauxAt pass can rewrite
            // rates on lines that earlier bulletins added.
            var listeLignesARegul = new List<LigneDucs>(); // Cas d'usage CTP 001

            // Pour chaque bulletin/période
            foreach (KeyBulletin keyBulletin in bulletinsRubriquesDUCS.Keys)
            {
                var lignesDucsSalarie = new List<LigneDucs>();
                // Rates are gathered per bulletin, so a rate found on one bulletin never reaches
                // that bulletin's neighbours through lignesDucsSalarie.
                var tauxATCtp = new Dictionary<string, decimal?>();

                // The pseudo-SIRET DADSU value is read at the attachment end date when there is
                // one, otherwise at the bulletin end date.
                var siretEtablissementDadsu = mainManager.DeclarationDADSUManager.GetObjetPaieDADSURubrique(salarieDadsu,
                                                            numeroRubrique_PseudoSiretEtablissement,
                                                            (keyBulletin.DateFinRattachement != null) ? keyBulletin.DateFinRattachement : keyBulletin.DateFin,
                                                            valeursDADSUSalarie);

                string siretEtablissementSalarie;
                // SIRET priority is the DADSU value, then the siretEtablissement argument, then an
                // empty string, so lines never receive a null SIRET.
                if (siretEtablissementDadsu != null && !string.IsNullOrEmpty(siretEtablissementDadsu.Valeur))
                {
                    siretEtablissementSalarie = siretEtablissementDadsu.Valeur;
                }
                else if (!string.IsNullOrEmpty(siretEtablissement))
                {
                    siretEtablissementSalarie = siretEtablissement;
                }
                else
                {
                    siretEtablissementSalarie = string.Empty;
                }
                foreach (LigneBulletinRubrique ligneBulletinRubrique in bulletinsRubriquesDUCS.FindByKey(keyBulletin))
                {
                    foreach (ValeursBulletinRubrique bulletinRubriqueDUCS in ligneBulletinRubrique.Valeurs)
                    {
                        string codeCtp = _getCodeCtp(bulletinRubriqueDUCS, listeRubriquesCtp);
                        if (!string.IsNullOrEmpty(codeCtp))
                        {
                            // A null result, meaning no stored settings and no override, skips the
                            // value even though it has a CTP code.
                            IInfoDucsRubriqueProvider infosDucs = _getInfosDucs(codeCtp,
                                                                                bulletinRubriqueDUCS, 
                                                                                infosDucsRubriques,
                                                                                parametrageCtp,
                                                                                mainManager);

                            // Récupère le CTP : si switch => CTP1 ou CTP2 en récupérant le switch interne par CTP-CodeInsee
                            // Permet de détecter un switch manuel dans DSNBulletinRubrique et réaffecter le CtpSwitch.
                            if (infosDucs != null)
                            {
                                // Generation du DUCS pour le code CTP
                                TraiteCodeCtp(new DSNPaieParametreTraiteCodeCtp(infosDucs,
                                                                                codeCtp,
                                                                                tauxATCtp,
                                                                                parametrageCtp,
                                                                                parametrageCtpSubst,
                                                                                bulletinRubriqueDUCS,
                                                                                listeRubriquesPaie,
                                                                                echeanceExigibilite,
                                                                                idsCaissesUrssaf,
                                                                                mainManager,
                                                                                codeEtablissement,
                                                                                codeSalarie,
                                                                                nomSalarie,
                                                                                prenomSalarie,
                                                                                siretEtablissementSalarie,
                                                                                keyBulletin,
                                                                                keyDernierBulletinDuMois,
                                                                                listeLignesARegul,
                                                                                lignesDucsSalarie,
                                                                                dsnMensuelle));

                                // Traitement 2e CTP 
                                if (infosDucs.ParametrageDoubleCodeCTP)
                                {
                                    // Second pass for the partner code with the same settings.
                                    // TraiteCodeCtp sees CodeCtp equal to CodeCTP2 and switches to
                                    // the '2' flag sets.
                                    TraiteCodeCtp(new DSNPaieParametreTraiteCodeCtp(infosDucs,
                                                                                    infosDucs.CodeCTP2,
                                                                                    tauxATCtp,
                                                                                    parametrageCtp,
                                                                                    parametrageCtpSubst,
                                                                                    bulletinRubriqueDUCS,
                                                                                    listeRubriquesPaie,
                                                                                    echeanceExigibilite,
                                                                                    idsCaissesUrssaf,
                                                                                    mainManager,
                                                                                    codeEtablissement,
                                                                                    codeSalarie,
                                                                                    nomSalarie,
                                                                                    prenomSalarie,
                                                                                    siretEtablissementSalarie,
                                                                                    keyBulletin,
                                                                                    keyDernierBulletinDuMois,
                                                                                    listeLignesARegul,
                                                                                    lignesDucsSalarie,
                                                                                    dsnMensuelle));
                                }
                            }
                        }
                    }
                }
                // Runs after every value of the bulletin has been processed, so a rate found on
                // any value reaches every line sharing its CTP+INSEE key.
                _appliqueTauxAt(lignesDucsSalarie, tauxATCtp);
                _appliqueTauxAt(listeLignesARegul, tauxATCtp);

                // ConcateneBulletin merges the bulletin's lines. GetDetailDUCS passes false and
                // keeps them line by line.
                if (avecCumul)
                {
                    resultat.AddRange(CalculDucs.ConcateneBulletin(lignesDucsSalarie));
                }
                else
                {
                    // Pas de cumul au niveau du bulletin.
                    resultat.AddRange(lignesDucsSalarie);
                }
            }

            #region Cumul code CTP 001

            if (listeLignesARegul != null)
            {
                resultat.AddRange(listeLignesARegul); // On ajoute les régularisations Update janvier 2013
            }

            // When a writer is given, every result line, including the appended cross-bulletin
            // list, is written as detailed CSV. The writer is left open for the caller.
            if (sw != null)
            {
                foreach (LigneDucs ld in resultat)
                {
                    sw.WriteLine(ld.ToCsv(true));
                }
            }

            #endregion

            return resultat;
        }

		/// <summary>
		/// Batch export. It loads CTP settings for the payroll's cahier version, then builds lines
		/// for each employee whose bulletins end between dateDebut and dateFin in the given
		/// establishment. Each line goes to the detail CSV, and the totals and grouped lines go to
		/// the total CSV.
		/// </summary>
		public static void GenereDUCS(IPaieMainManager mainManager,
									  string codeEtablissement,
									  UbiDate dateDebut,
									  UbiDate dateFin,
                                      string cheminFichierDucsTotal,
                                      string cheminFichierDucsDetail)
		{
			// Counts only employees that produced at least one line.
			int nbSalarie = 0;
			var listeLignesDucs = new List<LigneDucs>();
            
			Dictionary<string, CodeTypePersonnel> parametrageCtp;
            Dictionary<string, CodeTypePersonnel> parametrageCtpSubst;
			Dictionary<Guid, string> listeRubriquesCtp = null;
			Dictionary<Guid, IInfoDucsRubriqueProvider> infosDucsRubriques;

			var listeRubriquesPaie = new Dictionary<Guid, string>();

            // The technical description is read for the payroll's cahier version with the monthly
            // DSN nature.
            VersionDSN_Cahier versionCahier = DSNPaieHelper.GetVersionCahierFromPaieMainManager(mainManager);
            DSNBase dsnBase = new CalculsDADSU.VueCahierTechnique.DSN.DSNCahierTechnique(versionCahier);
            dsnBase.LectureXMLs(null, NatureDSN_Cahier.DSNMensuelle);
            // dateDsn is null here, so _chargeCTPFromXml takes the date from dsnBase as a DSNPaie.
            // The call also sets the static internal parameters before any bulletin is processed.
            InitParametrageCtps(mainManager, dsnBase, null, out parametrageCtp, out parametrageCtpSubst, out listeRubriquesCtp, out infosDucsRubriques, listeRubriquesPaie, DSNPaieHelper.GetParametrageInterneCTP(null));

            // Declared outside the employee loop, so it holds the SIRET of the latest matching
            // bulletin seen so far. That value may come from a previous employee when the current
            // one has no matching bulletin.
            string siretEtablissement = null;
            string nomdeDSNPseudoSiretEtablissement;
            DSNRubriqueDonneeSalarie.AssociationsRubriqueVariable.TryGetValue("Salarie_PseudoSiret", out nomdeDSNPseudoSiretEtablissement);

            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(cheminFichierDucsDetail))
            {
                // The header is written before any employee is processed, because
                // _genereDUCSSalarie appends its lines through sw.
                sw.WriteLine(LigneDucs.EnteteCsv(true));
			foreach (ISalarie salarie in mainManager.SalariesManager.GetAllSalaries())
			{
                KeyBulletin keyDernierBulletinDuMois = null;

                ISalariePoste salariePoste = salarie.SalariePoste;
                ListeBulletinsRubriques bulletinRubriqueDUCS = new ListeBulletinsRubriques();
                foreach (IBulletin bulletin in salariePoste.Bulletins)
                {
                    // A bulletin is in range when its DateFin lies between dateDebut and dateFin
                    // inclusive. Bulletins without a DateFin are ignored.
                    if (bulletin.DateFin != null
                     && PaieOutils.CompareNullableProperty(bulletin.DateFin, dateDebut) >= 0
                     && PaieOutils.CompareNullableProperty(bulletin.DateFin, dateFin) <= 0)
                    {
                        // The last-bulletin key is tracked over every bulletin in range, including
                        // bulletins of other establishments.
                        KeyBulletin currentKeyBulletin = new KeyBulletin(bulletin);
                        if (keyDernierBulletinDuMois == null || currentKeyBulletin.CompareTo(keyDernierBulletinDuMois) > 0)
                            keyDernierBulletinDuMois = currentKeyBulletin;
                        // The establishment is resolved at the bulletin end date. Only bulletins
                        // of codeEtablissement contribute rubriques.
                        IEtablissement etablissement = salariePoste.GetEtablissementAtDate(bulletin.DateFin);
                        if (etablissement.Code == codeEtablissement)
                        {
                            siretEtablissement = etablissement.Siret;
                            ListeBulletinsRubriques bulletinRubriquesSalarie;
                            ListeBulletinsVariables bulletinCaracSalarie;
                            /* Call 32396 : Attention, cette méthode ne prend pas en compte l'assimilé salarié */
                            Declarations.DeclarationsHelper.GetDonneesBulletinAppelServeurUniquement(bulletin, mainManager, out bulletinRubriquesSalarie, out bulletinCaracSalarie);

                            if (bulletinRubriquesSalarie.Count > 0)
                                bulletinRubriqueDUCS.AddRange(bulletinRubriquesSalarie);
                        }
                    }
                }
                ISalarieDADSU salarieDadsu = PaieQueriesHelper.GetSalarieDADSU(salarie, mainManager);
                var valeursDADSUSalarie = DADSUPaieHelper.InitValeursDADSUSalarie(salarieDadsu, mainManager);
                var listeLignesDucsSalarie = _genereDUCSSalarie(keyDernierBulletinDuMois,
                                                                bulletinRubriqueDUCS, 
                                                                valeursDADSUSalarie, 
                                                                codeEtablissement, 
                                                                salarie.Code, 
                                                                salarie.Nom, 
                                                                salarie.Prenom, 
                                                                siretEtablissement,
                                                                nomdeDSNPseudoSiretEtablissement, 
                                                                salarieDadsu, 
                                                                mainManager, 
                                                                parametrageCtp, 
                                                                parametrageCtpSubst,
                                                                listeRubriquesCtp,
                                                                infosDucsRubriques,
                                                                listeRubriquesPaie,
                                                                EcheanceExigibiliteDSNEnum.Automatique,
                                                                null,
                                                                sw,
                                                                true);
                    // Employees without lines are neither counted nor added. The others are
                    // cumulated per employee before joining the establishment list.
                    if (listeLignesDucsSalarie.Count > 0)
                    {
                        listeLignesDucs.AddRange(CalculDucs.ConcateneSalarie(listeLignesDucsSalarie));
					nbSalarie++;
				}
			}
                sw.Close();
            }

            decimal total;
            // Generation groups every employee's lines, with no CTP excluded, and returns the
            // grand total through total.
            var detailDucs = CalculDucs.Generation(listeLignesDucs, null, out total);

            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(cheminFichierDucsTotal))
            {
				sw.WriteLine(string.Format("Nb salariés;{0}", nbSalarie));
				sw.WriteLine(string.Format("Total cotisations;{0}", total));
                sw.WriteLine(LigneDucs.EnteteCsv(false));
			foreach (LigneDucs ligne in detailDucs)
			{
                    sw.WriteLine(ligne.ToCsv(false));
                }
                sw.Close();
            }
		}

        /// <summary>
        /// Initialisation des listes de paramétrages CTP / Rubriques en tenant compte des différents mode de fonctionnement du paramétrage des CTP (via le eSP ou en mode PME)
        /// </summary>
        /// <param name="mainManager"></param>
        /// <param name="dsn"></param>
        /// <param name="dateDsn"></param>
        /// <param name="parametrageCtp"></param>
        /// <param name="parametrageCtpSubst"></param>
        /// <param name="listeRubriquesCtp"></param>
        /// <param name="infosDucsRubriques"></param>
        /// <param name="listeRubriquesPaie"></param>
        /// <param name="parametragesInterneCtp"></param>
        internal static void InitParametrageCtps(IPaieMainManager mainManager,
                                                 DSNBase dsn,
                                                 UbiDate dateDsn,
                                                 out Dictionary<string, CodeTypePersonnel> parametrageCtp,
                                                 out Dictionary<string, CodeTypePersonnel> parametrageCtpSubst,
                                                 out Dictionary<System.Guid, string> listeRubriquesCtp,
                                                 out Dictionary<System.Guid, IInfoDucsRubriqueProvider> infosDucsRubriques,
                                                 Dictionary<System.Guid, string> listeRubriquesPaie,
                                                 DSNParametrageInterneCTP parametragesInterneCtp)
        {
            // The output dictionaries are always new and empty before they are filled, which keeps
            // the Add calls in _initParametrageDUCS_eSP from clashing. listeRubriquesPaie belongs
            // to the caller and is only added to.
            var parametrages = _chargeCTPFromXml(dsn, dateDsn);
            parametrageCtp = parametrages.Item1;
            parametrageCtpSubst = parametrages.Item2;

            // Stored statically for _getInfosDucs, so every later bulletin-level override uses the
            // parameters from the most recent call.
            _parametragesInterneCtp = parametragesInterneCtp;

            listeRubriquesCtp = new Dictionary<System.Guid, string>();
            infosDucsRubriques = new Dictionary<System.Guid, IInfoDucsRubriqueProvider>();
            _initParametrageDUCS_eSP(mainManager, listeRubriquesCtp, infosDucsRubriques, parametrageCtp, listeRubriquesPaie, parametragesInterneCtp);

        }

        #region DSN temps réel

        /// <summary>
        /// Builds one employee's lines from the bulletins matching keys, with per-bulletin
        /// cumulation on, and returns them cumulated per employee. It returns an empty list when
        /// nothing is produced. Employee identity fields, listeRubriquesPaie and the CSV writer are
        /// passed as null.
        /// </summary>
        internal static List<LigneDucs> CalculAgregatsCtp_Salarie(KeyBulletin keyDernierBulletinDuMois,
                                                                  List<KeyBulletin> keys,
                                                                  ListeBulletinsRubriques bulletinsRubriques,
                                                                  List<ValeurDADSU> valeursDADSUSalarie,
                                                                  string siretEtablissement,
                                                                  ISalarieDADSU salarieDadsu,
                                                                  IPaieMainManager mainManager,
                                                                  Dictionary<string, CodeTypePersonnel> parametrageCtp,
                                                                  Dictionary<string, CodeTypePersonnel> parametrageCtpSubst,
                                                                  Dictionary<System.Guid, string> listeRubriquesCtp,
                                                                  Dictionary<System.Guid, IInfoDucsRubriqueProvider> infosDucsRubriques,
                                                                  EcheanceExigibiliteDSNEnum echeanceExigibilite,
                                                                  List<Guid> idsCaissesUrssaf,
                                                                  IDSNMensuelle dsnMensuelle)
        {
            ListeBulletinsRubriques bulletinRubriqueDUCS = new ListeBulletinsRubriques();

            foreach (KeyBulletin key in keys)
            {
                foreach (LigneBulletinRubrique ligneBulletinRubrique in bulletinsRubriques)
                {
                    // Keys are compared through CompareTo. break keeps only the first matching
                    // line per key, and a key with no matching line is skipped.
                    if (key.CompareTo(ligneBulletinRubrique.Key) == 0)
                    {
                        bulletinRubriqueDUCS.Add(ligneBulletinRubrique);
                        break;
                    }
                }
            }

            // Si DSN mensuelle ou horaire
            string nomdeDSNPseudoSiretEtablissement = string.Empty;
            // The pseudo-SIRET DADSU item is used unless the DSN is a monthly PASRAU one; in that
            // case the item name stays empty.
            if (dsnMensuelle.EstPASRAU == false || dsnMensuelle.NaturePASRAU != NaturePASRAU.PASRAUMensuelle)
            {
                DSNRubriqueDonneeSalarie.AssociationsRubriqueVariable
                                                    .TryGetValue("Salarie_PseudoSiret",
                                                        out nomdeDSNPseudoSiretEtablissement);
            }
            var listeLignesDucsSalarie = _genereDUCSSalarie(keyDernierBulletinDuMois,
                                                            bulletinRubriqueDUCS,
                                                            valeursDADSUSalarie,
                                                            null,
                                                            null,
                                                            null,
                                                            null,
                                                            siretEtablissement,
                                                            nomdeDSNPseudoSiretEtablissement,
                                                            salarieDadsu,
                                                            mainManager,
                                                            parametrageCtp,
                                                            parametrageCtpSubst,
                                                            listeRubriquesCtp,
                                                            infosDucsRubriques,
                                                            null,
                                                            echeanceExigibilite,
                                                            idsCaissesUrssaf,
                                                            null,
                                                            true,
                                                            dsnMensuelle);
            if (listeLignesDucsSalarie.Count > 0)
            {
                return CalculDucs.ConcateneSalarie(listeLignesDucsSalarie);
            }

            return new List<LigneDucs>();
        }

        /// <summary>
        /// Groups employee lines at establishment level, leaving out codesCtpExclus, and returns
        /// the amount total through total.
        /// </summary>
        public static List<LigneDucs> CalculAgregatsCtp_Etablissement(List<LigneDucs> cotisationsDUCSSalaries, List<string> codesCtpExclus, out decimal total)
        {
            List<LigneDucs> detailDucs = CalculDucs.Generation(cotisationsDUCSSalaries, codesCtpExclus, out total);
            return detailDucs;
        }

        /// <summary>
        /// Retourne le code insee depuis rubrique
        /// </summary>
        /// <param name="rubrique"></param>
        /// <returns></returns>
        internal static string GetFiltreCodeInsee(DSNRubriqueDonneePaie rubrique)
        {
            // Spécialisation pour cotisations individuelles de transport
            DSNRubriqueGroupePaie groupe = rubrique.Parent as DSNRubriqueGroupePaie;
            // Call 32490 : Cote employeur ou salarié
            if (groupe.Numero == "S21.G00.81"
                && DSNDucsHelper.GetCotisationsIndividuellesTransport(rubrique.DsnPaie.DSNStockee.Regime, rubrique.DsnPaie.DSNStockee.Version).Contains(groupe.CodeNature)) 
            {
                // For group S21.G00.81 with a transport nature code, the filter is 'CodeInsee='
                // followed by the group's complementary key, so key '12345' gives
                // 'CodeInsee=12345'. Other rubriques get null. The rubrique's parent is expected
                // to be a DSNRubriqueGroupePaie.
                return "CodeInsee=" + groupe.CleComplementaire;
            }
            return null;
        }

        /// <summary>
        /// Real-time variant that chooses, for each employee, the bulletin rubriques to declare.
        /// Employees in codeSalariesInDeclaration use their DSN-month bulletins. Others are kept
        /// only when they left in this establishment during the period, and then only their last
        /// bulletin's CtpCICE values count. Leavers and sleeping employees are recorded in
        /// salariesSortisOuEnSommeil with their pay-shift flag.
        /// </summary>
        public static List<LigneDucs> GetDetailDUCS(IPaieMainManager mainManager,
                                                       Guid idEtablissement,
                                                       string codeEtablissement,
                                                       string siretEtablissement,
                                                       UbiDate dateDebut, 
                                                       UbiDate dateFin,
                                                       List<string> codeSalariesInDeclaration,
                                                       IDSNMensuelle dsnMensuelle,
                                                       ref SalariesSortisOuEnSommeil salariesSortisOuEnSommeil)
        {
            // Appel 32301: Nouveau calcul specifique qui sera applique en dsn temps reel
            var retour = new List<LigneDucs>();
            // Shared across employees; CheckDecalagePaieSalaries overwrites it before each use.
            bool decalagePaie = false;

            Dictionary<string, CodeTypePersonnel> parametrageCtp, parametrageCtpSubst;
            Dictionary<Guid, string> listeRubriquesCtp = null;
            Dictionary<Guid, IInfoDucsRubriqueProvider> infosDucsRubriques;

            var listeRubriquesPaie = new Dictionary<Guid, string>();

            VersionDSN_Cahier versionCahier = DSNPaieHelper.GetVersionCahierFromVersionDSN(dsnMensuelle.Version);
            DSNBase dsnBase = new CalculsDADSU.VueCahierTechnique.DSN.DSNCahierTechnique(versionCahier);
            dsnBase.LectureXMLs(null, NatureDSN_Cahier.DSNMensuelle);
            // Passing the DSN date makes _chargeCTPFromXml keep the CTP versions whose effect date
            // is at most that date plus one month minus one day.
            InitParametrageCtps(mainManager, dsnBase, dsnMensuelle != null ? dsnMensuelle.Date : null, out parametrageCtp, out parametrageCtpSubst, out listeRubriquesCtp, out infosDucsRubriques, listeRubriquesPaie, DSNPaieHelper.GetParametrageInterneCTP(null));

            string nomdeDSNPseudoSiretEtablissement;
            DSNRubriqueDonneeSalarie.AssociationsRubriqueVariable.TryGetValue("Salarie_PseudoSiret", out nomdeDSNPseudoSiretEtablissement);

            foreach (ISalarie salarie in mainManager.SalariesManager.GetAllSalaries())
            {
                ISalariePoste salariePoste = salarie.SalariePoste;

                // The same establishment is fetched for every employee. The leaver and sleeping
                // paths check it for null before using it.
                IEtablissement etablissement = mainManager.DossierManager.GetEtablissementByPK(idEtablissement);

                ISalarieDADSU salarieDadsu;
                List<ValeurDADSU> valeursDADSUSalarie;

                ListeBulletinsVariables bulletinCaracSalarie = null;
                ListeBulletinsRubriques bulletinRubriquesSalarie = null;

                salarieDadsu = PaieQueriesHelper.GetSalarieDADSU(salarie, mainManager);
                valeursDADSUSalarie = DADSUPaieHelper.InitValeursDADSUSalarie(salarieDadsu, mainManager);

                EcheanceExigibiliteDSNEnum echeanceExigibilite = EcheanceExigibiliteDSNEnum.Automatique;
                // Due-date rule of the employee at dateFin, falling back to the establishment's
                // rule when the employee's is Automatique.
                echeanceExigibilite = _getEcheanceExigibiliteSalarieEnCours(dateFin,
                                                                            salariePoste.SalariePosteParametres,
                                                                            salariePoste.SalariePosteParametres.SalariePosteParametresHistoriques,
                                                                            etablissement);
                
                var retourSalarie = new List<LigneDucs>();
                ListeBulletinsRubriques bulletinRubriquesSalarieGen = new ListeBulletinsRubriques();                
                IBulletin lastBulletin;
                KeyBulletin lastKeyBulletin = new KeyBulletin();

                // Récup des bulletins rubriques du cumul de l'OF Administratif
                if (!codeSalariesInDeclaration.Contains(salarie.Code))
                {
                    // An employee outside the declaration is skipped unless there is a DSN with no
                    // first-fraction id and the employee left within the period from this
                    // establishment.
                    if (dsnMensuelle == null || (dsnMensuelle.IdDSNPremiereFraction != null) ||
                                                 (!_checkIfSalarieSorti(mainManager, dateDebut, dateFin, salarie, etablissement, valeursDADSUSalarie)))
                    {
                        continue;
                    }
                    
                    // Last bulletin of the period, where regularisation bulletins cannot replace
                    // an earlier pick.
                    _getLastBulletin(mainManager, dateDebut, dateFin, salariePoste, out lastBulletin, out lastKeyBulletin, valeursDADSUSalarie, salarie, true);

                    if (lastBulletin == null || lastKeyBulletin == null || etablissement == null)
                        continue;

                    // The last bulletin's establishment must match the requested one, otherwise
                    // the employee is skipped.
                    var etablissementSalarie = salariePoste.GetEtablissementAtDate(lastKeyBulletin.DateFin);
                    bool salarieSortiDansEtablissement = etablissementSalarie != null && etablissementSalarie.Code == etablissement.Code;

                    if (!salarieSortiDansEtablissement)
                        continue;
                    
                    mainManager.GetDonneesBulletin(lastBulletin, out bulletinRubriquesSalarie, out bulletinCaracSalarie);
                    // Keeps only the CtpCICE values of the first rubrique entry, under the last
                    // bulletin's key. This non-empty list later replaces the full rubriques in the
                    // _genereDUCSSalarie call.
                    GetBulletinRubriquesCice(listeRubriquesCtp, bulletinRubriquesSalarie, lastBulletin, bulletinRubriquesSalarieGen);

                    CheckDecalagePaieSalaries(dateFin, out decalagePaie, salariePoste, etablissement, echeanceExigibilite, lastKeyBulletin);
                    salariesSortisOuEnSommeil.AjouteSalarieDansListeDecalagesSalariesSortisOuEnsommeil(salarie, decalagePaie);
                    salariesSortisOuEnSommeil.AjouteSalarieDansListeSalariesSortis(salarie);
                }
                else
                {
                    // Employees in the declaration get an empty DADSU value list, used both for
                    // the period computation in _getLastBulletin and for the pseudo-SIRET lookup
                    // in _genereDUCSSalarie.
                    valeursDADSUSalarie = new List<ValeurDADSU>();

                    _getLastBulletin(mainManager, dateDebut, dateFin, salariePoste, out lastBulletin, out lastKeyBulletin, valeursDADSUSalarie, salarie, false);

                    ListeBulletinsIdCaisses listeBulletinsIdCaisses;
                    ListeBulletinsIdContrats listeBulletinsIdContrats;
                    List<KeyBulletin> keysDernierAcompteDesBulletins = null;
                    // Gets the DSN-month bulletins for this establishment; only
                    // bulletinRubriquesSalarie is used afterwards.
                    mainManager.GetDonneesBulletinPourDSNMensuelle(salariePoste,
                                                         idEtablissement,
                                                         dateDebut,
                                                         dateFin,
                                                         false,
                                                         null,
                                                         out keysDernierAcompteDesBulletins,
                                                         out bulletinRubriquesSalarie, out bulletinCaracSalarie,
                                                         out listeBulletinsIdCaisses,
                                                         out listeBulletinsIdContrats,
                                                         false);

                    // When there are no rubriques, an employee with sleeping periods in the range
                    // is handled like a leaver (CtpCICE values of the last bulletin) and recorded
                    // as sleeping. Without sleeping periods nothing is added, and the empty list
                    // produces no line.
                    if (bulletinRubriquesSalarie.Count == 0)
                    {
                        List<Periode> periodesSalarieEnCoursEnSommeil = null;

                        periodesSalarieEnCoursEnSommeil = DSNPaieHelper.PeriodesSalarieEnCoursEnSommeil(dateDebut, dateFin,
                                                                                                             salariePoste,
                                                                                                             salariePoste.SalariePosteHistoriques);
                        if (periodesSalarieEnCoursEnSommeil != null && periodesSalarieEnCoursEnSommeil.Count > 0)
                        {
                            if (lastBulletin != null && lastKeyBulletin != null && etablissement != null)
                            {
                                var etablissementSalarie = salariePoste.GetEtablissementAtDate(lastKeyBulletin.DateFin);
                                bool salarieSortiDansEtablissement = etablissementSalarie != null && etablissementSalarie.Code == etablissement.Code;

                                if (!salarieSortiDansEtablissement)
                                    continue;

                                mainManager.GetDonneesBulletin(lastBulletin, out bulletinRubriquesSalarie, out bulletinCaracSalarie);
                                GetBulletinRubriquesCice(listeRubriquesCtp, bulletinRubriquesSalarie, lastBulletin, bulletinRubriquesSalarieGen);

                                CheckDecalagePaieSalaries(dateFin, out decalagePaie, salariePoste, etablissement, echeanceExigibilite, lastKeyBulletin);
                                salariesSortisOuEnSommeil.AjouteSalarieDansListeDecalagesSalariesSortisOuEnsommeil(salarie, decalagePaie);
                                salariesSortisOuEnSommeil.AjouteSalarieDansListeSalariesEnSommeil(salarie);
                            }
                        }
                    }
				}
                
                // An empty CtpCICE list selects the employee's full rubriques; otherwise only the
                // CtpCICE values are declared. Both calls turn off per-bulletin cumulation and the
                // CSV writer.
                if (bulletinRubriquesSalarieGen.Count <= 0)
                {
				    retourSalarie = _genereDUCSSalarie(lastKeyBulletin,
                                                    bulletinRubriquesSalarie,
                                                    valeursDADSUSalarie,
                                                    codeEtablissement,
                                                    salarie.Code,
                                                    salarie.Nom,
                                                    salarie.Prenom,
                                                    siretEtablissement,
                                                    nomdeDSNPseudoSiretEtablissement,
											                              salarieDadsu,
											                              mainManager,
											                              parametrageCtp,
											                              parametrageCtpSubst,
											                              listeRubriquesCtp,
											                              infosDucsRubriques,
											                              listeRubriquesPaie,
											                              echeanceExigibilite,
											                              null,
											                              null,
											                              false,
											                              dsnMensuelle);
                }
                else
                {
				    retourSalarie = _genereDUCSSalarie(lastKeyBulletin,
													bulletinRubriquesSalarieGen,
													valeursDADSUSalarie,
													codeEtablissement,
													salarie.Code,
													salarie.Nom,
													salarie.Prenom,
													siretEtablissement,
													nomdeDSNPseudoSiretEtablissement,
													salarieDadsu,
													mainManager,
													parametrageCtp,
													parametrageCtpSubst,
													listeRubriquesCtp,
                                                    infosDucsRubriques,
													listeRubriquesPaie,
													echeanceExigibilite,
													null,
                                                    null,
													false,
													dsnMensuelle);
                }
                if (retourSalarie.Count > 0)
                {
                    retour.AddRange(retourSalarie);
                }
            }
			return retour;
        }

        private static void CheckDecalagePaieSalaries(UbiDate dateFin, out bool decalagePaie, ISalariePoste salariePoste, IEtablissement etablissement, EcheanceExigibiliteDSNEnum echeanceExigibilite, KeyBulletin lastKeyBulletin)
        {
            // With Automatique, the flag is true when the payment falls in another month than the
            // period end: an end date of 31 January paid on 5 February gives true. Otherwise it is
            // true only for Echeance15_AvecDecalage.
            if (echeanceExigibilite == EcheanceExigibiliteDSNEnum.Automatique)
                decalagePaie = (lastKeyBulletin.DatePaiement.BegOfMonth != lastKeyBulletin.DateFin.BegOfMonth);
            else
                decalagePaie = echeanceExigibilite == EcheanceExigibiliteDSNEnum.Echeance15_AvecDecalage;
        }

        /// <summary>
        /// Reads bulletinsRubriques[0], so the list must hold at least one entry. The CtpCICE
        /// values of that entry are added to bulletinRubriquesCice under the key of lastBulletin.
        /// </summary>
        private static void GetBulletinRubriquesCice(Dictionary<Guid, string> listeRubriquesCtp, ListeBulletinsRubriques bulletinsRubriques, IBulletin lastBulletin, ListeBulletinsRubriques bulletinRubriquesCice)
        {
            KeyBulletin keyBulletinCice = new KeyBulletin(lastBulletin);
            List<KeyBulletin> keysBulletinCice = new List<KeyBulletin>(1);
            keysBulletinCice.Add(keyBulletinCice);
            var listeRubriqueDUCS = bulletinsRubriques[0].Valeurs;
            listeRubriqueDUCS = GetValeursBulletinRubriquesAvecCodeCtp(listeRubriqueDUCS, listeRubriquesCtp, DSNDucsHelper.CtpCICE);
            bulletinRubriquesCice.Add(keyBulletinCice, listeRubriqueDUCS);
        }

        /// <summary>
        /// Groups three per-employee lookups: the DADSU employee, its values, and the due-date rule
        /// at dateFin, resolved as in _getEcheanceExigibiliteSalarieEnCours.
        /// </summary>
        private static void _getValeurDadsuSalarieAndEcheanceExigibilite(IPaieMainManager mainManager, UbiDate dateFin, ISalarie salarie, ISalariePoste salariePoste, IEtablissement etablissement, out ISalarieDADSU salarieDADSU, out List<ValeurDADSU> valeursDADSUSalarie, out EcheanceExigibiliteDSNEnum echeanceExigibilite)
        {
            salarieDADSU = PaieQueriesHelper.GetSalarieDADSU(salarie, mainManager);
            valeursDADSUSalarie = DADSUPaieHelper.InitValeursDADSUSalarie(salarieDADSU, mainManager);
            echeanceExigibilite = _getEcheanceExigibiliteSalarieEnCours(dateFin,
                                                                        salariePoste.SalariePosteParametres,
                                                                        salariePoste.SalariePosteParametres.SalariePosteParametresHistoriques,
                                                                        etablissement);
        }

        /// <summary>
        /// Finds the bulletin with the greatest KeyBulletin in the employee's DSN period, shifted
        /// by the pay-shift setting. The first bulletin is always taken. A later one replaces it
        /// when its key is greater and, if exclureBulletinsRegul is set, it is not a
        /// regularisation. With exclusion, keys K1 &lt; K2 (regul) &lt; K3 give K3, and K1 &lt; K2
        /// (regul) give K1.
        /// </summary>
        private static void _getLastBulletin(IPaieMainManager mainManager, UbiDate dateDebut, UbiDate dateFin, ISalariePoste salariePoste,
                                             out IBulletin lastBulletin,
                                             out KeyBulletin lastKeyBulletin,
                                             List<ValeurDADSU> valeursDADSUSalarieCours, ISalarie salarie, bool exclureBulletinsRegul = false)
        {
            Periode periode = DSNPaieHelper.SalarieDatesPeriodeSelonDecalagePaie(dateDebut, dateFin, mainManager, salarie, valeursDADSUSalarieCours);
            UbiList<IBulletin> listeBulletin = PaieQueriesHelper.GetSalarieBulletinsPourDSN(salariePoste, periode.DebutPeriode, periode.FinPeriode, false, mainManager);

            lastBulletin = null;
            // Both outputs stay null when the period has no bulletin; callers check them before
            // use.
            lastKeyBulletin = null;
            foreach (IBulletin bulletin in listeBulletin)
            {
                KeyBulletin currentKeyBulletin = new KeyBulletin(bulletin);
                bool isLastBulletinOuExclureRegul = lastBulletin == null ||
                    (currentKeyBulletin.CompareTo(lastKeyBulletin) > 0 && ((exclureBulletinsRegul && !currentKeyBulletin.Regularisation) || !exclureBulletinsRegul));
                if (isLastBulletinOuExclureRegul)
                {
                    lastBulletin = bulletin;
                    lastKeyBulletin = currentKeyBulletin;
                }
            }
        }

        /// <summary>
        /// True when the employee's exit date lies inside the pay period and the establishment in
        /// force at that exit date is the given one.
        /// </summary>
        private static bool _checkIfSalarieSorti(IPaieMainManager mainManager, UbiDate dateDebut, UbiDate dateFin, ISalarie salarie, IEtablissement etablissement, List<ValeurDADSU> valeursDADSUSalarie)
        {
            // The exit date is read from the history as of the end of the month before dateFin;
            // for example, dateFin on 31 March reads it as of the end of February.
            UbiDate dateSortie = (UbiDate)RubriqueDonneePaie.GetFromPaieAtDateAvecHistoriques(salarie.SalariePoste,
                                                                                              PaieQueriesHelper.GetSalariePosteHistoriques(salarie.SalariePoste, mainManager),
                                                                                              CstSalariePoste.DateSortie,
                                                                                              (dateFin != null) ? dateFin.AddMonths(-1).EndOfMonth : null,
                                                                                              salarie.SalariePoste.DateSortie);
            // An exit outside the period, as judged by SalarieSortiHorsPeriodePaie, means the
            // employee is not a leaver for this declaration.
            if (DSNPaieHelper.SalarieSortiHorsPeriodePaie(dateSortie, dateDebut, dateFin, mainManager, salarie, valeursDADSUSalarie))
                return false;

            string codeEtablissementSortie = (string)RubriqueDonneePaie.GetFromPaieAtDateAvecHistoriques(salarie.SalariePoste,
                                                                                                          PaieQueriesHelper.GetSalariePosteHistoriques(salarie.SalariePoste, mainManager),
                                                                                                          CstSalariePoste.CodeEtablissement,
                                                                                                          dateSortie,
                                                                                                          salarie.SalariePoste.CodeEtablissement);

            // Establishments are compared by code, using the establishment in force at the exit
            // date.
            if (etablissement.Code != codeEtablissementSortie)
                return false;
            
            return true;
        }

		/// <summary>
		/// Due-date rule at dateReference: the employee post's historised value, or, when that is
		/// Automatique, the establishment parameter's value at the same date.
		/// </summary>
		private static EcheanceExigibiliteDSNEnum _getEcheanceExigibiliteSalarieEnCours(UbiDate dateReference,
																						ISalariePosteParametres salariePostePosteParametres,
																						UbiList<ISalariePosteParametresHistorique> historiquesSalariePosteParametresEnCours,
		                                                                                IEtablissement etablissement)
		{
            EcheanceExigibiliteDSNEnum echeanceExigibilite = (EcheanceExigibiliteDSNEnum)RubriqueDonneePaie.GetFromPaieAtDateSalariePosteParametresAvecHistoriques(salariePostePosteParametres,
                                                                                                                                                               historiquesSalariePosteParametresEnCours,
                                                                                                                                                               CstSalariePosteParametres.EcheanceExigibiliteDSN,
                                                                                                                                                               dateReference,
                                                                                                                                                               salariePostePosteParametres.EcheanceExigibiliteDSN);
            if (echeanceExigibilite == EcheanceExigibiliteDSNEnum.Automatique)
            {
                IEtablissementParametres etablissementParametres = etablissement.EtablissementParametres;

                echeanceExigibilite = (EcheanceExigibiliteDSNEnum)RubriqueDonneePaie.GetFromPaieAtDate(etablissementParametres,
                                                                                                       CstSalariePosteParametres.EcheanceExigibiliteDSN,
                                                                                                       dateReference,
                                                                                                       etablissementParametres.EcheanceExigibiliteDSN);
            }

            return echeanceExigibilite;
		}

        #endregion

        /// <summary>
        /// Calcul cohérent des montants d'assiette et de cotisation sur le bulletin (différence DUCS/DSN prise en compte)
        /// </summary>
        /// <returns>Montant de la cotisation</returns>
        public static decimal CalculeTotal(Nullable<decimal> assiette, Nullable<decimal> taux, Nullable<decimal> cotisation, bool arrondi, string codeCtp, bool trtSigne)
        {
            // Cotisation amount for a line. A supplied cotisation is negated and returned;
            // otherwise the result is base × rate / 100, rounded to 0 decimals when arrondi and 2
            // otherwise. With trtSigne, switch destinations flip the sign. Examples: base 1000 at
            // rate 2.5 gives 25.00; cotisation 30 gives -30, or 30 for a destination with
            // trtSigne. A missing or zero base or rate gives 0.
            int retourSigne = 1;

            // DUCS : Les montant des switchs de CTP à mettre en signe -
            if (trtSigne)
            {
                retourSigne = SwitchsCtp.ContainsValue(codeCtp) ? -1 : 1;
            }

            // Only a supplied cotisation is negated. The computed path below keeps the sign of
            // base × rate times retourSigne.
            if (cotisation != null)
            {
                return (-1 * cotisation.Value * retourSigne);
            }
			
			if (!assiette.HasValue || assiette.Value == 0M)
			{
				return 0M;
			}

			if (!taux.HasValue || taux.Value == 0M)
			{
				return 0M;
			}

            return PaieOutils.ArrondiDecimales(assiette.Value * taux.Value / 100 * retourSigne, arrondi ? 0 : 2);
        }

        
        #region Logique factorisée

        // C# Ne permet la dualité GetCle|GetParams - suivre le même format 
        internal static string GetClePourGroupeDSN(LigneDucs ligne)
        {
            // Grouping key of seven pipe-separated fields, in this order: DSN CTP code, TauxAT,
            // base qualifier, INSEE code, rate for the key, negative-amounts string, and '1' or
            // '0' for CalculTotalDsnSansTaux. The Get…FromCleGroupeDSN methods read fields 1, 4, 5
            // and 6 back by position, so the order must stay in step with them. A value containing
            // '|' would shift the fields. Example: 'C|1.5|Q|I|2|N|1'.
            int montantsNegatifs = (ligne.CalculTotalDsnSansTaux == true) ? 1 : 0;
            return string.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}", 
                                        ligne.CodeCtpPourDSN, 
                                        ligne.TauxAT, 
                                        ligne.QualifiantAssiette,
                                        ligne.CodeInsee,
                                        ligne.GetTauxPourCle(),
                                        ligne.MontantsNegatifsAsString,
                                        montantsNegatifs.ToString());
        }

        /// <summary>
        /// Overload for keys already built: returns the string unchanged, so callers can use either
        /// form.
        /// </summary>
        internal static string GetClePourGroupeDSN(string cotisEtabParams)
        {
            return cotisEtabParams;
        }
        /// <summary>
        /// Retourne le taux depuis une clé de regroupement !
        /// </summary>
        /// <returns></returns>
        public static string GetTauxFromCleGroupeDSN(string cle)
        {
            // Returns field 4 (the rate), or null for a null, empty or short key. Example:
            // 'C|1.5|Q|I|2|N|1' gives '2'.
            if (string.IsNullOrEmpty(cle))
                return null;

            string[] cleParams = cle.Split('|');
            if (cleParams.Length < 5)
                return null;

            return cleParams[4];
        }
        
        public static string GetTauxATFromCleGroupeDSN(string cle)
        {
            // Returns field 1, normalised to two decimals through the DADSU decimal helpers; null
            // for a null, empty or short key.
            if (string.IsNullOrEmpty(cle))
                return null;

            string[] cleParams = cle.Split('|');
            if (cleParams.Length < 5)
                return null;
                
            return DADSUDecimalHelper.NullableDecimalToString(
                                             DADSUDecimalHelper.StringToNullableDecimal(cleParams[1]), 2);
        }

        public static string GetMontantsNegatifsFromCleGroupeDSN(string cle)
        {
            // Returns field 5, the negative-amounts string, or null when the key has fewer than
            // six fields.
            if (string.IsNullOrEmpty(cle))
                return null;

            string[] cleParams = cle.Split('|');
            if (cleParams.Length < 6)
                return null;

            return cleParams[5];
        }

        public static bool GetCalculSansTauxFromCleGroupeDSN(string cle)
        {
            // True only when the seventh field is exactly '1'. False for null or empty keys and
            // for keys with fewer than NbElementsCle_GroupeCotisationAgregee fields.
            if (string.IsNullOrEmpty(cle))
                return false;
            
            string[] cleParams = cle.Split('|');
            if (cleParams.Length < NbElementsCle_GroupeCotisationAgregee)
                return false;

            if (!string.IsNullOrEmpty(cleParams[6]) && cleParams[6] == "1")
            {
                return true;
            }

            return false;
        }

        #endregion

        /// <summary>
        /// Class contenant les listes de <see cref="ISalarie"/>
        /// sortis ou en sommeil 
        /// </summary>
        public class SalariesSortisOuEnSommeil
        {
            #region Getter / Setter

            /// <summary>
            /// Employees recorded as sleeping. Add does no duplicate check, so an employee can
            /// appear twice.
            /// </summary>
            private List<ISalarie> SalariesEnSomeils
            {
                get;
                set;
            }

            /// <summary>
            /// Pay-shift flag per employee code, shared by leavers and sleeping employees. The
            /// first value recorded for a code is kept.
            /// </summary>
            private Dictionary<string, bool> DecalagesSalariesSortisOuEnSommeil
            {
                get;
                set;
            }

            private List<ISalarie> SalariesSortis
            {
                get;
                set;
            }

            #endregion

            /// <summary>
            /// All three collections start empty, so the Add and Find methods never meet null.
            /// </summary>
            public SalariesSortisOuEnSommeil()
            {
                SalariesSortis = new List<ISalarie>();
                SalariesEnSomeils = new List<ISalarie>();
                DecalagesSalariesSortisOuEnSommeil = new Dictionary<string, bool>();
            }

            /// <summary>
            /// Ajoute le <see cref="ISalarie"/> s'il n'est pas déjà dans la liste des décalages
            /// </summary>
            /// <param name="salarie"></param>
            /// <param name="decalagePaie"></param>
            public void AjouteSalarieDansListeDecalagesSalariesSortisOuEnsommeil(ISalarie salarie, bool decalagePaie)
            {
                // Later calls for a code already present are ignored, so a flag cannot change once
                // recorded.
                if (DecalagesSalariesSortisOuEnSommeil.ContainsKey(salarie.Code) == false)
                {
                    DecalagesSalariesSortisOuEnSommeil.Add(salarie.Code, decalagePaie);
                }
            }

            /// <summary>
            /// Ajout le <see cref="ISalarie"/> à la liste des salariés sortis
            /// </summary>
            /// <param name="salarie"></param>
            public void AjouteSalarieDansListeSalariesSortis(ISalarie salarie)
            {
                // No duplicate check; GetSalarieDansListeSalariesSortis returns the first match.
                SalariesSortis.Add(salarie);
            }

            /// <summary>
            /// Ajout le <see cref="ISalarie"/> à la liste des salariés en sommeil
            /// </summary>
            /// <param name="salarie"></param>
            public void AjouteSalarieDansListeSalariesEnSommeil(ISalarie salarie)
            {
                SalariesEnSomeils.Add(salarie);
            }

            /// <summary>
            /// Retourne le <see cref="ISalarie"/> contenu dans la liste des salariés sortis
            /// </summary>
            /// <param name="codeSalarie"></param>
            /// <returns></returns>
            public ISalarie GetSalarieDansListeSalariesSortis(string codeSalarie)
            {
                // Matches on employee code with ordinal string equality and returns null when no
                // employee matches.
                return SalariesSortis.Find(item => item.Code.Equals(codeSalarie));
            }

            /// <summary>
            /// Retourne le <see cref="ISalarie"/> contenu dans la liste des salariés en sommeil
            /// </summary>
            /// <param name="codeSalarie"></param>
            /// <returns></returns>
            public ISalarie GetSalarieDansListeSalariesEnSommeil(string codeSalarie)
            {
                return SalariesEnSomeils.Find(item => item.Code.Equals(codeSalarie));
            }                   

            /// <summary>
            /// Retourne si le <see cref="ISalarie"/> a un décalage de paie
            /// </summary>
            /// <param name="codeSalarie"></param>
            public bool GetDecalageSalarieSortiOuEnSommeil(string codeSalarie)
            {
                // Throws KeyNotFoundException for a code never recorded through
                // AjouteSalarieDansListeDecalagesSalariesSortisOuEnsommeil.
                return DecalagesSalariesSortisOuEnSommeil[codeSalarie];
            }
        }
	}
}
