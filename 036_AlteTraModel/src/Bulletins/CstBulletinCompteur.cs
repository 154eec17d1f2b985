/*
 * Supplies the table name, the factory and the IdBulletin and IdCompteur column names of the
 * bulletin-counter entity, each null when the shared bulletins model is unavailable. It also
 * builds a condition matching IdCompteur to a given Guid through CstClasse.ScriptEgalGuid.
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
	public sealed class CstBulletinCompteur : CstBulletins
	{
		internal static BulletinCompteurModel EntiteModel
		{
			get { return PaquetModel != null ? PaquetModel.BulletinCompteurModel : null; }
		}

		public static string TableName
		{
			get { return EntiteModel != null ? EntiteModel.TableName : null; }
		}

		public static UBM.UbiBaseObject.Factory Factory
		{
			get { return EntiteModel; }
		}

		internal static string IdBulletin
		{
			get{return EntiteModel != null ? EntiteModel.IdBulletinProperty.Name : null;}
		}

		internal static string IdCompteur
		{
			get{return EntiteModel != null ? EntiteModel.IdCompteurProperty.Name : null;}
		}

		/// <summary>
		/// With no model, IdCompteur is null and that null name is passed into the condition.
		/// </summary>
		public static string ScriptEgalIdCompteur(Guid id)
		{
			return AlteTra.Model.Main.CstClasse.ScriptEgalGuid(IdCompteur, id);
		}
	}

}
