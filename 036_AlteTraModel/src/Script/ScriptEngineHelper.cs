using System;
using System.Collections.Generic;
using System.Globalization;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Core;
using Valdera.Kernel.Diagnostics;
using Valdera.Script.Expressions;

namespace AlteTra.Model.Script
{
	/// <summary>
	/// Classe permettant d'évaluer un script dans un contexte donné.
	/// </summary>
	public static class ScriptEngineHelper
	{
		/// <summary>
		/// Méthode permettant de compiler un script.
		/// </summary>
		/// <param name="rawValue">La valeur du script donnée par le principe de scriptexte</param>
		/// <param name="mainManager">Le manager principal du dossier</param>
		/// <param name="script">L'id du script</param>
		/// <param name="code">Le code de l'objet a évaluer</param>
		/// <param name="allowAccessToPrivateMembers">Autorise l'utilisateur à utiliser les membres privés de l'objet</param>
		/// <returns>L'expression à évaluer</returns>
		private static Expression Compile(string rawValue, IPaieMainManager mainManager, TypeScriptEnum script, string code, bool allowAccessToPrivateMembers)
		{
			try
			{
				// La valeur ne débute pas par un =, ce n'est pas un script
				if(rawValue == null || !rawValue.StartsWith("="))
				{
					return null;
				}

				var scriptEngine = mainManager.PlanPaieManager.CalculationEngine;
				string scriptEngineSource = CstDonnees.Instance.ModuleScript.ScriptLegal;

                // PT37330 - Calcul de la masse DUCS
                if (script == TypeScriptEnum.Assedic)
                {
                    scriptEngineSource = CstDonnees.Instance.ModuleScript.ScriptAssedic;
                }

                // PT35320 - Création de la dsn mensuelle
                if (script == TypeScriptEnum.Dadsu)
                {
                    scriptEngineSource = CstDonnees.Instance.ModuleScript.ScriptDadsu;
                }

                if (script == TypeScriptEnum.DUCS)
                {
                    scriptEngineSource = CstDonnees.Instance.ModuleScript.ScriptDUCS;
                }

                // The leading '=' is stripped; the engine only ever sees the formula body.
                return scriptEngine.CompileExpression(rawValue.Substring(1), scriptEngineSource, allowAccessToPrivateMembers);
			}
			catch(Exception e)
			{
				var message = string.Format("Erreur pendant la compilation de l'objet {0} rawValue={1} script={2}", code, rawValue, script);
				UbiLog.Debug(message);
				// Any failure, including a null mainManager, is rethrown as UbiException carrying
				// the object code, the raw value and the script type, so the failing formula can
				// be identified.
				throw new UbiException(e, message);
			}
		}

        /// <summary>
        /// Méthode pour exécuter un script avec un contexte fourni.
        /// </summary>
        /// <param name="rawValue">La valeur du script donnée par le principe de scriptexte</param>
        /// <param name="code">Le code de l'objet a évaluer</param>
        /// <param name="script">L'id du script</param>
        /// <param name="contexte">Le contexte de support pour l'exécution et l'accès aux informations necessaires</param>
        /// <returns>La valeur résultante.</returns>
        private static object EvalueScript(string rawValue, string code, TypeScriptEnum script, IPaieTransactable contexte)
        {
            return EvalueScript(rawValue, code, script, contexte, null, null, false);
        }

		/// <summary>
		/// Méthode pour exécuter un script avec un contexte fourni.
		/// </summary>
		/// <returns>La valeur résultante.</returns>
		[SbfTrace("Script")]
		[SbfTraceParam(SbfTraceParamTypeEnum.Arg, "str")]
		[SbfTraceParam(SbfTraceParamTypeEnum.Arg, "script")]
		private static object EvalueScript(string rawValue, string code, TypeScriptEnum script, IPaieTransactable contexte, IProfilModele profil, PaieEvaluationContext evaluationContext, bool allowAccessToPrivateMembers)
		{
			try
			{
				// With no contexte the main manager comes from evaluationContext, so callers must
				// pass at least one of the two non-null. When both are null, the
				// NullReferenceException is wrapped as an evaluation error for this code.
				IPaieMainManager mainManager = contexte != null ? contexte.MainManager : evaluationContext.MainManager;
				Expression compiledExpression = Compile(rawValue, mainManager, script, code, allowAccessToPrivateMembers);
				if (compiledExpression == null)
				{
					// Si on n'a pas de script, on renvoi la raw value adequate.
					return rawValue == null || rawValue.Length == 0 ? null : rawValue;
				}

				object result = null;
				ScriptEngine scriptEngine = mainManager.PlanPaieManager.CalculationEngine;
                // Si le profil et l'evaluation context sont null, recupere la valeur pour le contexte
                if(profil == null && evaluationContext == null)
                {
                    result = scriptEngine.GetValue(compiledExpression, contexte);
                }
                // Sinon recupere la valeur pour le profil passé en parametre
                else if (profil != null)
                {
                    result = scriptEngine.GetValueForProfil(compiledExpression, contexte, profil);
                }
                // Sinon PT43262 - recupere la valeur pour l'evaluation context
                else
                {
                    result = scriptEngine.GetValueForEvaluationContext(compiledExpression, evaluationContext);
                }
                return result;
			}
			catch(Exception e)
			{
				throw new UbiException(e, "Erreur pendant l'évaluation de l'objet " + code);
			}
		}

		/// <summary>
		/// Méthode pour exécuter un script sur un variant fourni.
		/// </summary>
		/// <param name="variant">Le variant à exécuter.</param>
		/// <param name="script">L'id du script utilisé.</param>
		/// <param name="code">Le code de l'objet a évaluer</param>
		/// <param name="contexte">Le contexte de support pour l'exécution et l'accès aux informations necessaires</param>
		/// <returns>La valeur résultante.</returns>
		public static UbiVariant EvalueScriptAsVariant(UbiVariant variant, TypeScriptEnum script, string code, IPaieTransactable contexte)
		{
			if(variant == null)
			{
				return null;
			}

			string rawValue = variant.AsRawValue;

			// Si la valeur ne débute pas par un =, on renvoi le variant tel quel
			if(string.IsNullOrEmpty(rawValue) || rawValue[0] != '=')
			{
				return variant;
			}

			object result = EvalueScript(rawValue, code, script, contexte);
			// An engine result that is already a UbiVariant is returned as is. Any other result is
			// wrapped with the source variant's domain descriptor, so the declared type is kept.
			UbiVariant resultVariant = result as UbiVariant;
			if(resultVariant == null)
			{
				resultVariant = new UbiVariant(variant.DomainDescriptor, result);
			}

			return resultVariant;
		}

		/// <summary>
		/// Méthode pour exécuter un script sur un string fourni.
		/// </summary>
		/// <param name="str">Le string à exécuter.</param>
		/// <param name="script">L'id du script utilisé.</param>
		/// <param name="code">Le code de l'objet a évaluer</param>
		/// <param name="evaluationContext">Le context pour l'evaluation d'un brut transfere</param>
		/// <returns>La valeur résultante.</returns>
		public static decimal EvalueScriptAsDecimal(string str, TypeScriptEnum script, string code, PaieEvaluationContext evaluationContext)
		{
			return EvalueScriptAsDecimal(str, script, code, null, evaluationContext);
		}

		/// <summary>
		/// Méthode pour exécuter un script sur un string fourni.
		/// </summary>
		/// <param name="str">Le string à exécuter.</param>
		/// <param name="script">L'id du script utilisé.</param>
		/// <param name="code">Le code de l'objet a évaluer</param>
        /// <param name="contexte">Le contexte de support pour l'exécution et l'accès aux informations necessaires</param>
		/// <returns>La valeur résultante.</returns>
		public static decimal EvalueScriptAsDecimal(string str, TypeScriptEnum script, string code, IPaieTransactable contexte)
		{
			return EvalueScriptAsDecimal(str, script, code, contexte, null);
		}

		/// <summary>
		/// Méthode pour exécuter un script sur un string fourni.
		/// </summary>
		/// <returns>La valeur résultante.</returns>
		private static decimal EvalueScriptAsDecimal(string str, TypeScriptEnum script, string code, IPaieTransactable contexte, PaieEvaluationContext evaluationContext)
		{
            object result = EvalueScript(str, code, script, contexte, null, evaluationContext, false);
			if (result!= null)
			{
				// Every '.' becomes ',' before parsing with the French culture, where ',' is the
				// decimal separator. Example: a result of 12.5 becomes "12,5" and parses as 12.5.
				// A value that already carries '.' as a thousands separator would have it turned
				// into a decimal point too.
				result = result.ToString().Replace(".", ","); // Se mettre en Virgule pour les décimales, sinon le convert à 0 dès le début.
			}
			try
			{
				// A null result, meaning the script produced nothing or the raw value was null or
				// empty, converts to 0 instead of throwing.
				return Convert.ToDecimal(result ?? 0, new CultureInfo("fr-FR"));
			}
			catch(Exception error)
			{
				throw new UbiException(error, string.Format("{0} : la valeur {1} n'est pas numérique", code, result));
			}
		}

        /// <summary>
        /// Méthode pour exécuter un script sur un string fourni.
        /// </summary>
        /// <param name="str">Le string à exécuter.</param>
        /// <param name="script">L'id du script utilisé.</param>
        /// <param name="code">Le code de l'objet a évaluer</param>
        /// <param name="evaluationContext">Le context pour l'evaluation d'un brut transfere</param>
        /// <returns>La valeur résultante.</returns>
		public static string EvalueScriptAsString(string str, TypeScriptEnum script, string code, PaieEvaluationContext evaluationContext)
		{
			return EvalueScriptAsString(str, script, code, null, evaluationContext);
		}

		/// <summary>
		/// Méthode pour exécuter un script sur un string fourni.
		/// </summary>
		/// <param name="str">Le string à exécuter.</param>
		/// <param name="script">L'id du script utilisé.</param>
		/// <param name="code">Le code de l'objet a évaluer</param>
        /// <param name="contexte">Le contexte de support pour l'exécution et l'accès aux informations necessaires</param>
		/// <returns>La valeur résultante.</returns>
		public static string EvalueScriptAsString(string str, TypeScriptEnum script, string code, IPaieTransactable contexte)
		{
			return EvalueScriptAsString(str, script, code, contexte, null);
		}

		/// <summary>
		/// Méthode pour exécuter un script sur un string fourni.
		/// </summary>
		/// <returns>La valeur résultante.</returns>
		private static string EvalueScriptAsString(string str, TypeScriptEnum script, string code, IPaieTransactable contexte, PaieEvaluationContext evaluationContext)
		{
			object result = EvalueScript(str, code, script, contexte, null, evaluationContext, false);
			try
			{
				// Convert.ToString turns a null result into an empty string, not null.
				return Convert.ToString(result);
			}
			catch(Exception e)
			{
				throw new UbiException(e, string.Format("{0} : la valeur {1} n'est pas une chaîne", code, result));
			}
		}

        /// <summary>
        /// Méthode pour exécuter un script sur un string fourni.
        /// </summary>
        /// <param name="str">Le string à exécuter.</param>
        /// <param name="valeurDefaut">La valeur par défaut à renvoyer si le résultat du script est nul.</param>
        /// <param name="script">L'id du script utilisé.</param>
        /// <param name="code">Le code de l'objet a évaluer</param>
        /// <param name="evaluationContext">Le context pour l'evaluation d'un brut transfere</param>
        /// <param name="messageErreur">Le message d'erreur à renvoyer si une erreur se produit.</param>
        /// <returns>La valeur résultante.</returns>
		public static bool EvalueScriptAsBoolean(string str, bool valeurDefaut, TypeScriptEnum script, string code, PaieEvaluationContext evaluationContext, string messageErreur)
		{
			return EvalueScriptAsBoolean(str, valeurDefaut, script, code, null, evaluationContext, messageErreur);
		}

		/// <summary>
		/// Méthode pour exécuter un script sur un string fourni.
		/// </summary>
		/// <param name="str">Le string à exécuter.</param>
		/// <param name="valeurDefaut">La valeur par défaut à renvoyer si le résultat du script est nul.</param>
		/// <param name="script">L'id du script utilisé.</param>
		/// <param name="code">Le code de l'objet a évaluer</param>
        /// <param name="contexte">Le contexte de support pour l'exécution et l'accès aux informations necessaires</param>
        /// <param name="messageErreur">Le message d'erreur à renvoyer si une erreur se produit.</param>
		/// <returns>La valeur résultante.</returns>
		public static bool EvalueScriptAsBoolean(string str, bool valeurDefaut, TypeScriptEnum script, string code, IPaieTransactable contexte, string messageErreur)
		{
			return EvalueScriptAsBoolean(str, valeurDefaut, script, code, contexte, null, messageErreur);
		}

		/// <summary>
		/// Méthode pour exécuter un script sur un string fourni.
		/// </summary>
		/// <returns>La valeur résultante.</returns>
		private static bool EvalueScriptAsBoolean(string str, bool valeurDefaut, TypeScriptEnum script, string code, IPaieTransactable contexte, PaieEvaluationContext evaluationContext, string messageErreur)
		{
			object result = EvalueScript(str, code, script, contexte, null, evaluationContext, false);
			try
			{
			    // valeurDefaut applies only when the result is null; a non-null value that cannot
			    // be read as boolean throws with messageErreur.
			    return Convert.ToBoolean(result ?? valeurDefaut);
			}
			catch(Exception error)
			{
				throw new UbiException(error, messageErreur);
			}
		}

        /// <summary>
        /// Méthode pour exécuter un script sur un string fourni.
        /// </summary>
        /// <param name="str">Le string à exécuter.</param>
        /// <param name="script">L'id du script utilisé.</param>
        /// <param name="code">Le code de l'objet a évaluer</param>
        /// <param name="contexte">Le contexte de support pour l'exécution et l'accès aux informations necessaires</param>
        /// <returns>La valeur résultante.</returns>
		internal static DateTime? EvalueScriptAsDate(string str, TypeScriptEnum script, string code, IPaieTransactable contexte)
		{
			object result = EvalueScript(str, code, script, contexte);
			try
			{
				// Convert.ToDateTime on null yields DateTime.MinValue, not null, so this nullable
				// return never carries null from the conversion itself.
				return Convert.ToDateTime(result);
			}
			catch(Exception e)
			{
				throw new UbiException(e, string.Format("{0} : la valeur {1} n'est pas une date", code, result));
			}
		}

		/// <summary>
		/// Helper permettant de récupérer le contexte principal (bulletin, salarié poste, société...) attaché au profil.
		/// </summary>
		/// <param name="profil">Le profil à utiliser pour récupérer le contexte.</param>
		/// <returns>Le contexte principal pour ce profil.</returns>
		public static IPaieTransactable GetContexteFromProfil(IProfil profil)
		{
			IPaieTransactable contexte = null;
			// The cache is static and never cleared in this class, so a profil keeps its first
			// resolved contexte, even a null one, for the process lifetime. The Dictionary is not
			// synchronised, so concurrent callers can corrupt it.
			if(Cache.ContainsKey(profil))
			{
				return Cache[profil];
			}
			// En fonction du type, on fait la distribution du type du contexte principal pour le moteur de script.
			if(profil is Bulletins.IBulletinProfil)
			{
				contexte = ((Bulletins.IBulletinProfil)profil).Bulletin;
			}
			else if(profil is Salaries.ISalariePosteProfil)
			{
				// For a post profile the contexte is the employee, not the post itself.
				contexte = ((Salaries.ISalariePosteProfil)profil).SalariePoste.Salarie;
			}
			else if(profil is Dossier.IEtablissementProfil)
			{
				contexte = ((Dossier.IEtablissementProfil)profil).Etablissement;
			}
			else if(profil is Dossier.ISocieteProfil)
			{
				contexte = ((Dossier.ISocieteProfil)profil).Societe;
			}
			// A profil matching none of the known types is cached with a null contexte and returns
			// null.
			Cache[profil] = contexte;
			return contexte;
		}

		/// <summary>
		/// Méthode pour évaluer la condition d'affectation d'un profil.
		/// </summary>
		/// <param name="contexte">Le contexte de support pour l'exécution</param>
		/// <param name="profil">Le modèle de profil comportant la condition d'affectation</param>
		/// <returns><value>True</value> si la condition d'affectation est remplie, sinon <value>False</value>.</returns>
		public static bool EvalueConditionAffectation(IPaieTransactable contexte, IProfilModele profil)
		{
			object result = EvalueScript(profil.ConditionAffectation, profil.Code, TypeScriptEnum.Bulletin, contexte, profil, null, false);
			try
			{
				// An empty or missing assignment condition counts as satisfied (true). A
				// non-boolean result throws with the profile code in the message.
				return Convert.ToBoolean(result ?? true);
			}
			catch(Exception e)
			{
				throw new UbiException(e, "La condition d'affectation du profil " + profil.Code + " n'est pas valide.");
			}
		}

		/// <summary>
		/// Méthode pour savoir si une chaine est un script.
		/// </summary>
		/// <param name="script">La chaine à évaluer comme script booléen.</param>
		/// <returns>True si la chaine commence par le "="</returns>
		private static bool IsScript(string script)
		{
			if(string.IsNullOrEmpty(script))
			{
				return false;
			}

			return script.StartsWith("=");
		}

		/// <summary>
		/// Méthode pour savoir si une chaine contient un decimal.
		/// </summary>
		/// <param name="script">La chaine à évaluer comme script booléen.</param>
		/// <returns>Le decimal contenu dans la chaine.</returns>
		private static decimal? GetDecimalFromScript(string script)
		{
			if(script == null || script.StartsWith("="))
			{
				return null;
			}

			decimal result;
			// Parsing uses the current thread culture, so "1.5" and "1,5" may parse differently
			// depending on it. Text that does not parse counts as having no value.
			if(decimal.TryParse(script, out result))
			{
				return result;
			}

			return null;
		}

		/// <summary>
		/// Méthode pour savoir si deux scripts de type decimal sont égaux.
		/// </summary>
		/// <param name="newScript">Le nouveau script booléen.</param>
		/// <param name="oldScript">L'ancien script booléen.</param>
		public static bool ScriptDecimalEquality(string newScript, string oldScript)
		{
			// Identical strings, including both null, are equal without any parsing.
			if(newScript == oldScript)
			{
				return true;
			}

			// Pour nos logiques, si l'un ou l'autre est un script, il ne peuvent pas être égaux.
			if(ScriptEngineHelper.IsScript(newScript) || ScriptEngineHelper.IsScript(oldScript))
			{
				return false;
			}

			decimal? newValue = GetDecimalFromScript(newScript);
			decimal? oldValue = GetDecimalFromScript(oldScript);

			// Two unparsable or null values count as equal; for example, "abc" equals null.
			if(!newValue.HasValue && !oldValue.HasValue)
			{
				return true;
			}
			else if((!newValue.HasValue && oldValue.HasValue) || (newValue.HasValue && !oldValue.HasValue))
			{
				return false;
			}

			// Decimal equality ignores scale, so "1.0" equals "1" once parsed.
			return newValue == oldValue;
		}

		#region Cache
		/// <summary>
		/// Cache du contexte principal associé à chaque profil.
		/// </summary>
		private static readonly Dictionary<IProfil, IPaieTransactable> Cache = new Dictionary<IProfil, IPaieTransactable>();
		#endregion

		/// <summary>
		/// Type de script.
		/// </summary>
		public enum TypeScriptEnum : int
		{
			Bulletin = 0,
			Assedic = 1,
            Dadsu = 2,
            DUCS = 3,
			Regle = Bulletin,
			VBScript = Bulletin,
			TypeVariable = Bulletin,
			FormuleDADSU = Dadsu,
			DADSUEvaluation = Dadsu,
			Standard = Bulletin,
			VariableScript = Bulletin,
			avecCache = Dadsu,
		}
	}
}
