/*
 * Builds the SQL text for data upgrade step 1: values held in ParametresGeneraux are copied into
 * Societe and SocieteParametres, and each Etablissement takes the company name from Societe.
 * GenereRequete appends three scripts in turn, each built by a private method and wrapped by
 * SQLServerHelper in an existence guard on the source table or column, so the text can also be run
 * against databases where that source is absent.
 */
using System;
using System.Text;
using AlteTra.Velnefen.DBHelpers;
using AlteTra.Model.Parametres;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using System.Security.Policy;
using Valdera.Kernel.Core;

namespace AlteTra.Velnefen.DBHelpers
{
	/// <summary>
	/// Changement en version 2.30.0
	/// </summary>
	/// <remarks>
	/// 	<list type="number">
	///     <listheader>
	///       <term>Reference</term>
	///       <description>détail de la modification</description>
	///     </listheader>
	///     <item>
	///       <term>Version 2.30.0</term>
	///       <description>
	///       Migration de ParametresGeneraux vers Societe et SocieteParametres.
	/// 
	///       Reprise de la raison sociale de la société dans l'établissement.
	///       </description>
	///     </item>
	///   </list>	
	/// </remarks>
	internal class UpgradeTo_0_00_0001 : VersionUpgrade
	{
		/// <summary>
		/// Passes 1 to the VersionUpgrade base constructor, matching the 0001 suffix in the class
		/// name.
		/// </summary>
		internal UpgradeTo_0_00_0001() : base(1) { }

		/// <summary>
		/// Copies the decimal settings, the current pay year and month and the subrogation rubric
		/// id into Societe; the update has no join condition, so every Societe row receives the
		/// ParametresGeneraux values.
		/// </summary>
		private string _migreParametresGenerauxVersSociete()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine(@"update Societe");
			sb.AppendLine(@"  set DecimalesBase = P.DecimalesBase,");
			sb.AppendLine(@"      DecimalesMontant = P.DecimalesMontant,");
			sb.AppendLine(@"      DecimalesTaux = P.DecimalesTaux,");
			sb.AppendLine(@"      DecimalesVariable = P.DecimalesVariable,");
			sb.AppendLine(@"      AnneePaie = P.AnneePaie,");
			sb.AppendLine(@"      MoisPaie = P.MoisPaie,");
			sb.AppendLine(@"      IdRubriqueSubrogation = P.IdRubriqueSubrogation");
			sb.AppendLine(@"  from ParametresGeneraux P ");
			return SQLServerHelper.AddIfExistsTable("ParametresGeneraux", sb).ToString();
		}

		private string _migreParametresGenerauxVersSocieteParametres()
		{
			StringBuilder sbUpdate = new StringBuilder();
			sbUpdate.AppendLine(@"update SocieteParametres");
			sbUpdate.AppendLine(@"  set MoisCongesStocke = P.MoisConges,");
			sbUpdate.AppendLine(@"      PaiementPeriodiciteStockee = P.PaiementMode,");
			sbUpdate.AppendLine(@"      PaiementJoursStockes = P.PaiementJour,");
			sbUpdate.AppendLine(@"      CalculDecalageDesactiveStocke = P.CalculDecalageDesactive");
			sbUpdate.AppendLine(@"  from ParametresGeneraux P ");

			// The insert pairs every Societe row with ParametresGeneraux, writing a single
			// InstanceId generated once here and FlagSage 0, and stores the same four settings as
			// the update above under their stored column names.
			StringBuilder sbInsert = new StringBuilder();
			sbInsert.AppendLine(@"insert into SocieteParametres");
			sbInsert.AppendLine(@" (InstanceId, FlagSage, IdSociete, MoisCongesStocke, PaiementPeriodiciteStockee, PaiementJoursStockes, CalculDecalageDesactiveStocke)");
			sbInsert.AppendLine(@" select ''" + UbiGuid.ToString26(Guid.NewGuid()) + @"''," + 0 + @", S.InstanceId, P.MoisConges, P.PaiementMode, P.PaiementJour, P.CalculDecalageDesactive from Societe S, ParametresGeneraux P");

			StringBuilder sb = SQLServerHelper.AddInsertOrUpdate("SocieteParametres", null, sbInsert, sbUpdate);
			return SQLServerHelper.AddIfExistsTable("ParametresGeneraux", sb).ToString();
		}

		private string _migreRaisonSocialeEtablissement()
		{
			StringBuilder sb = new StringBuilder();
			// Running the statement through exec means the text naming S.RaisonSociale is compiled
			// only when it executes, which happens once the column guard below has passed.
			sb.AppendLine(@"exec(''update Etablissement set RaisonSociale = S.RaisonSociale from Societe S'')");	  
			return SQLServerHelper.AddIfExistsColumns("Societe", new string[] { "RaisonSociale" }, sb).ToString();

		}

		internal override void GenereRequete(StringBuilder requete)
		{
			requete.AppendLine(_migreParametresGenerauxVersSociete());
			requete.AppendLine(_migreParametresGenerauxVersSocieteParametres());
			requete.AppendLine(_migreRaisonSocialeEtablissement());
		}

	} 
 
}
