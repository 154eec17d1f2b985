/*
 * Names the bulletin-variable entity's columns and builds conditions on them, following the same
 * null-when-no-model rule as its sibling classes. Variables are matched either by IdVariable alone
 * or, through ScriptRegularisation, by bulletin plus exact attachment dates.
 */
using System;
using UBK = Valdera.Kernel;

using UBC = Valdera.Kernel.Core;
using UBE = Valdera.Kernel.Expressions;
using UBM = Valdera.Kernel.Meta;

using US = Valdera.Security.Model;

using SPM = AlteTra.Model;
using SPMP = AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Bulletins
{
	public sealed class CstBulletinVariable : CstBulletins
	{
		internal static BulletinVariableModel EntiteModel
		{
			get { return PaquetModel != null ? PaquetModel.BulletinVariableModel : null; }
		}

		public static string InstanceName
		{
			get { return EntiteModel != null ? EntiteModel.Name : null; }
		}

		public static string TableName
		{
			get { return EntiteModel != null ? EntiteModel.TableName : null; }
		}

		/// <summary>
		/// Returns the model itself, so it is null whenever EntiteModel is.
		/// </summary>
		public static UBM.UbiBaseObject.Factory Factory
		{
			get { return EntiteModel; }
		}

		internal static string IdBulletin
		{
			get{return EntiteModel != null ? EntiteModel.IdBulletinProperty.Name : null;}
		}
		
		internal static string DateDebutRattachement
		{
			get{return EntiteModel != null ? EntiteModel.DateDebutRattachementProperty.Name : null;}
		}
		
		internal static string DateFinRattachement
		{
			get{return EntiteModel != null ? EntiteModel.DateFinRattachementProperty.Name : null;}
		}
		
		internal static string IdVariable
		{
			get{return EntiteModel != null ? EntiteModel.IdVariableProperty.Name : null;}
		}

		public static string ScriptEgalIdVariable(Guid id)
		{
			return AlteTra.Model.Main.CstClasse.ScriptEgalGuid(IdVariable, id);
		}

		/// <summary>
		/// Same three-way Et of equalities as CstBulletinRubrique.ScriptRegularisation. Both
		/// attachment dates must match exactly, so a period shifted by one day finds nothing.
		/// </summary>
		public static string ScriptRegularisation(Guid idBulletin, UBK.DateTime.UbiDate dateDebutRattachement, UBK.DateTime.UbiDate dateFinRattachement)
		{

			string s =  AlteTra.Model.Main.CstClasse.ScriptConcatene(
				 AlteTra.Model.Main.CstClasse.ScriptEgalGuid(IdBulletin, idBulletin),
				 Et,
				 AlteTra.Model.Main.CstClasse.ScriptEgalDate(DateDebutRattachement, dateDebutRattachement),
				 Et,
				 AlteTra.Model.Main.CstClasse.ScriptEgalDate(DateFinRattachement, dateFinRattachement));


			return s;

		}
	}

}
