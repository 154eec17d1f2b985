/*
 * Names the columns of the bulletin-rubrique entity for query building and combines them into
 * conditions. Like the other CstBulletins subclasses, every getter returns null when PaquetModel
 * yields no model. ScriptRegularisation identifies one rubrique line by its bulletin and its exact
 * attachment period, while ScriptEgalIdRubrique matches on the rubrique alone.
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
	public sealed class CstBulletinRubrique : CstBulletins
	{
		internal static BulletinRubriqueModel EntiteModel
		{
      get { return PaquetModel != null ? PaquetModel.BulletinRubriqueModel : null; }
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

		public static string Ordre
		{
			get{return EntiteModel != null ? EntiteModel.OrdreProperty.Name : null;}
		}

        internal static string IdRubrique
		{
			get{return EntiteModel != null ? EntiteModel.IdRubriqueProperty.Name : null;}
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


		public static string ScriptEgalIdRubrique(Guid id)
		{
			return AlteTra.Model.Main.CstClasse.ScriptEgalGuid(IdRubrique, id);
		}

		/// <summary>
		/// All three tests are equalities joined by Et, with no overlap test. A line attached from
		/// the 1st to the 31st is therefore not found with a period from the 1st to the 30th.
		/// </summary>
		public static string ScriptRegularisation(Guid idBulletin, UBK.DateTime.UbiDate dateDebutRattachement, UBK.DateTime.UbiDate dateFinRattachement)
		{
			string s = AlteTra.Model.Main.CstClasse.ScriptConcatene(
				 AlteTra.Model.Main.CstClasse.ScriptEgalGuid(IdBulletin, idBulletin),
				 Et,
				 AlteTra.Model.Main.CstClasse.ScriptEgalDate(DateDebutRattachement, dateDebutRattachement),
				 Et,
				 AlteTra.Model.Main.CstClasse.ScriptEgalDate(DateFinRattachement, dateFinRattachement));
				
			return s;

		}
	}

}
