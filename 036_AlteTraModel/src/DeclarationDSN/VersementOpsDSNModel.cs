/*
 * Declares the abstract model for "VersementOpsDSN" rows. Each row carries an amount tied to an
 * origin declaration, an organism type and an attachment period, with optional employee, group,
 * contribution and declaring-establishment ids. The constructor registers 27 properties, then an
 * index and a secondary key over the same eleven properties in different orders, then marks two
 * origin guids as pointing to IPaieTransactable instance ids. During schema upgrades,
 * DefinesUserDefinedSchemaPatch accepts any older stored meta-model version.
 * UserDefinedSchemaPatch then runs data steps gated on versions 88 and 97, each inside its own
 * transaction that commits after its loop.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Meta.Information;
using AlteTra.Model.Main;
using AlteTra.Model.Dossier;
using AlteTra.Model.PlanPaie;
using System.Resources;

namespace AlteTra.Model.DeclarationDSN
{
		
	[Serializable]
	public abstract class VersementOpsDSNModel : PaieTransactableModel
	{
		
		public readonly UbiProperty IdDsnOrigineProperty;
		public readonly UbiProperty TypeOrganismeProperty;
		public readonly UbiProperty PeriodiciteProperty;
		public readonly UbiProperty CodePopulationProperty;
		public readonly UbiProperty CodeDelegataireGestionProperty;
		public readonly UbiProperty IdOpsProperty;
		public readonly UbiProperty DebutPeriodeRattachementProperty;
		public readonly UbiProperty FinPeriodeRattachementProperty;
		public readonly UbiProperty MontantProperty;
		public readonly UbiProperty DateEcheancePaiementProperty;
		public readonly UbiProperty IdEtablissementPayeurProperty;
		public readonly UbiProperty IdEtablissementOrigineProperty;
		public readonly UbiProperty DateDsnOrigineProperty;
		public readonly UbiProperty IdSalarieProperty;
		public readonly UbiProperty IdDSNGroupeAncetreOrigineProperty;
		public readonly UbiProperty EntiteAffectationProperty;
		public readonly UbiProperty ReferenceContratProperty;
		public readonly UbiProperty TypePopulationProperty;
		public readonly UbiProperty CodeCotisationProperty;
		public readonly UbiProperty IdCotisationEtablissementDSNProperty;
		public readonly UbiProperty DateDeclarationCotisationProperty;
		public readonly UbiProperty IdEtablissementDeclarantProperty;
		public readonly UbiProperty IntituleContratProperty;
		public readonly UbiProperty EstPASRAUProperty;
		public readonly UbiProperty AssociationsVersementOpsDSNProperty;
		public readonly UbiProperty DSNAncetreDeclarantProperty;
		public readonly UbiProperty DSNGroupeAncetreProperty;
		/// <summary>
		/// Only this index is kept in a field. The secondary key is created through
		/// MakeSecondaryKey and is not stored on the model.
		/// </summary>
		public readonly UbiIndex IdxByGroupeAncetreOrigineIndex;
		
		/// <summary>
		/// Returns true for any stored meta-model version below the current one, so every upgrade
		/// qualifies for the patch below. The version checks inside that method decide which steps
		/// actually run.
		/// </summary>
		protected override bool DefinesUserDefinedSchemaPatch(IUbiInformation fromInfo)
		{
			return fromInfo.VelnefenMetaModelVersion < WorldObject.VelnefenMetaModelVersion;
		}

		protected override void UserDefinedSchemaPatch(IUbiInformation fromInfo, Valdera.Kernel.Sql.UbiSqlConnection cnx, Valdera.Kernel.Meta.UbiCache cache, string tableName, System.Collections.Generic.IList<string> sqlCommands)
		{
			// The base patch runs first, so its schema changes are in place before the data fixes
			// below read and write rows.
			base.UserDefinedSchemaPatch(fromInfo, cnx, cache, tableName, sqlCommands);

			// The cache's main manager is cast to IPaieMainManager to reach the DeclarationDSN
			// manager and the query helper used below.
			IPaieMainManager mm = (IPaieMainManager)cache.MainManager;

			// Applies only to data from before version 88. For example, a source at 87 runs this
			// step and then the version-97 step, while a source at 90 runs only the version-97
			// step.
			if (fromInfo.VelnefenMetaModelVersion < 88)
			{
				using (var ts = new Valdera.Kernel.Meta.UbiTransactionScope(mm))
				{
					// Visits every VersementOpsDSN row. Each one gets its declaration date and
					// possibly its contribution code back-filled from its ancestor records.
					foreach (var versementOps in mm.DeclarationDSNManager.GetAllVersementOpsDSNs())
					{
						// Looks up the ancestor declaration by IdDsnOrigine. When none is found,
						// DateDeclarationCotisation keeps its current value.
						IDSNAncetre dsnAncetre = mm.DeclarationDSNManager.GetDSNAncetreByPK(versementOps.IdDsnOrigine);

						if (dsnAncetre != null)
						{
							// Copies the ancestor declaration's date. This assignment works
							// because DateDeclarationCotisation is the one date property declared
							// without the ReadOnly flag.
							versementOps.DateDeclarationCotisation = dsnAncetre != null ? dsnAncetre.Date : null;

						}

						IDSNGroupeAncetre dsnGroupeAncetre;
                        // The group id is nullable, and the cast to Guid on the next line depends
                        // on this null check.
                        if (versementOps.IdDSNGroupeAncetreOrigine != null)
                        {
							dsnGroupeAncetre = mm.DeclarationDSNManager.GetDSNGroupeAncetreByPK((Guid)versementOps.IdDSNGroupeAncetreOrigine);
							// Only rows whose group exists and has Numero "S21.G00.81" get a
							// CodeCotisation. The code is derived from the group's Cle by
							// RubriqueGroupe.GetNatureFromCle; all other rows keep their code.
							if (dsnGroupeAncetre != null && dsnGroupeAncetre.Numero == "S21.G00.81")
                            {
								versementOps.CodeCotisation = AlteTra.CalculsDADSU.Donnees.RubriqueGroupe.GetNatureFromCle(dsnGroupeAncetre.Cle);
							}
						}
					}
					// Commit runs once after the loop, so all updates from this step are saved in
					// a single transaction.
					ts.Commit();
				}
			}

			// This step is independent of the version-88 step. A source below 88 runs both, in
			// this order, each in its own transaction.
			if (fromInfo.VelnefenMetaModelVersion < 97)
			{
                using (var ts = new Valdera.Kernel.Meta.UbiTransactionScope(mm))
				{
					foreach (var versementOps in PaieQueriesHelper.GetAllVersementsOpsCotisationsEtablissementSalarie(mm, false))
                    {
						// Deletes a row only when all three hold: a declaring establishment is
						// set, no establishment contribution is linked, and the amount is zero.
						// For example, declarant set, IdCotisationEtablissementDSN null and
						// Montant 0 means the row is deleted; Montant 12.5 or a linked
						// contribution keeps it.
						if (versementOps.IdEtablissementDeclarant != null)
						{
							if (versementOps.IdCotisationEtablissementDSN == null && versementOps.Montant == 0)
							{
								versementOps.Delete();
							}
						}
					}
					// Commits all deletions of this step together after the loop.
					ts.Commit();
				}
			}
		}
		
	
		private void ConstructorUserCode()
		{
		}
		
		protected VersementOpsDSNModel(UbiBaseWorld world, Type type, string name)
			: base(world, type, name, "VersementOpsDSN")
		{
			#region Properties construction
			
			// Most origin fields are read-only with non-nullable domains. Only IdSalarie,
			// IdDSNGroupeAncetreOrigine, IdCotisationEtablissementDSN and IdEtablissementDeclarant
			// use nullable guid domains, which is why the patch steps test them for null.
			IdDsnOrigineProperty = new UbiProperty(this, "IdDsnOrigine", Valdera.Kernel.Core.UbiGuid.DefaultDomain, UbiProperty.Flags.ReadOnly);
			TypeOrganismeProperty = new UbiProperty(this, "TypeOrganisme", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(TypeOrganismeEnum), false), UbiProperty.Flags.ReadOnly);
			PeriodiciteProperty = new UbiProperty(this, "Periodicite", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(PeriodiciteEnum), false), UbiProperty.Flags.ReadOnly);
			CodePopulationProperty = new UbiProperty(this, "CodePopulation", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpCI|Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpInclusive|Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpPerAscii, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			CodeDelegataireGestionProperty = new UbiProperty(this, "CodeDelegataireGestion", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpCI|Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpInclusive|Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpPerAscii, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			IdOpsProperty = new UbiProperty(this, "IdOps", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpCI|Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpInclusive|Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpPerAscii, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			DebutPeriodeRattachementProperty = new UbiProperty(this, "DebutPeriodeRattachement", Valdera.Kernel.DateTime.UbiDate.DefaultDomain, UbiProperty.Flags.ReadOnly);
			FinPeriodeRattachementProperty = new UbiProperty(this, "FinPeriodeRattachement", Valdera.Kernel.DateTime.UbiDate.DefaultDomain, UbiProperty.Flags.ReadOnly);
			// Montant is read-only here; the version-97 step only compares it with zero.
			MontantProperty = new UbiProperty(this, "Montant", Valdera.Kernel.Core.UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.ReadOnly);
			DateEcheancePaiementProperty = new UbiProperty(this, "DateEcheancePaiement", Valdera.Kernel.DateTime.UbiDate.DefaultDomain, UbiProperty.Flags.ReadOnly);
			IdEtablissementPayeurProperty = new UbiProperty(this, "IdEtablissementPayeur", Valdera.Kernel.Core.UbiGuid.DefaultDomain, UbiProperty.Flags.ReadOnly);
			IdEtablissementOrigineProperty = new UbiProperty(this, "IdEtablissementOrigine", Valdera.Kernel.Core.UbiGuid.DefaultDomain, UbiProperty.Flags.ReadOnly);
			DateDsnOrigineProperty = new UbiProperty(this, "DateDsnOrigine", Valdera.Kernel.DateTime.UbiDate.DefaultDomain, UbiProperty.Flags.ReadOnly);
			IdSalarieProperty = new UbiProperty(this, "IdSalarie", Valdera.Kernel.Core.UbiGuid.NullableDomain);
			IdDSNGroupeAncetreOrigineProperty = new UbiProperty(this, "IdDSNGroupeAncetreOrigine", Valdera.Kernel.Core.UbiGuid.NullableDomain);
			EntiteAffectationProperty = new UbiProperty(this, "EntiteAffectation", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpCI|Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpInclusive|Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpPerAscii, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			ReferenceContratProperty = new UbiProperty(this, "ReferenceContrat", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpCI|Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpInclusive|Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpPerAscii, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			TypePopulationProperty = new UbiProperty(this, "TypePopulation", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpCI|Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpInclusive|Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpPerAscii, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			// CodeCotisation has no ReadOnly flag, which lets the version-88 step assign it.
			CodeCotisationProperty = new UbiProperty(this, "CodeCotisation", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpCI|Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpInclusive|Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpPerAscii, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			IdCotisationEtablissementDSNProperty = new UbiProperty(this, "IdCotisationEtablissementDSN", Valdera.Kernel.Core.UbiGuid.NullableDomain);
			DateDeclarationCotisationProperty = new UbiProperty(this, "DateDeclarationCotisation", Valdera.Kernel.DateTime.UbiDate.DefaultDomain);
			IdEtablissementDeclarantProperty = new UbiProperty(this, "IdEtablissementDeclarant", Valdera.Kernel.Core.UbiGuid.NullableDomain);
			IntituleContratProperty = new UbiProperty(this, "IntituleContrat", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpCI|Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpInclusive|Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpPerAscii, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			EstPASRAUProperty = new UbiProperty(this, "EstPASRAU", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, UbiProperty.Flags.ReadOnly);
			// The association collection is filled from the secondary-key index of
			// IAssociationVersementOpsDSNToDSNAncetre, with this row's InstanceId as the first key
			// part.
			AssociationsVersementOpsDSNProperty = new UbiProperty(this, "AssociationsVersementOpsDSN", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IAssociationVersementOpsDSNToDSNAncetre.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.ReadOnlyLoose);
			// Object references are resolved from IdDsnOrigine and IdDSNGroupeAncetreOrigine
			// through the primary-key indexes of IDSNAncetre and IDSNGroupeAncetre. Unlike the
			// declarant reference, DSNGroupeAncetre carries no ReadOnly flag.
			DSNAncetreDeclarantProperty = new UbiProperty(this, "DSNAncetreDeclarant", UbiBaseObject.DefaultDomain, "IDSNAncetre.IdxPrimaryKey(IdDsnOrigine)", UbiProperty.Flags.ReadOnly);
			DSNGroupeAncetreProperty = new UbiProperty(this, "DSNGroupeAncetre", UbiBaseObject.DefaultDomain, "IDSNGroupeAncetre.IdxPrimaryKey(IdDSNGroupeAncetreOrigine)");
			
			#endregion
			
			#region Index construction
			
			// Covers the same eleven properties as the secondary key below but leads with the
			// group-ancestor id, so rows can be reached by group. The secondary key leads with the
			// origin declaration id instead.
			IdxByGroupeAncetreOrigineIndex = new UbiIndex(this, "IdxByGroupeAncetreOrigine", new UbiProperty[] 
			{IdDSNGroupeAncetreOrigineProperty, EntiteAffectationProperty, TypeOrganismeProperty, IdOpsProperty, DebutPeriodeRattachementProperty, FinPeriodeRattachementProperty, IdDsnOrigineProperty, IdCotisationEtablissementDSNProperty, IdSalarieProperty, CodeCotisationProperty, IdEtablissementDeclarantProperty}, true, true, "", true);
			MakeSecondaryKey(new UbiProperty[] 
			{IdDsnOrigineProperty, TypeOrganismeProperty, IdOpsProperty, DebutPeriodeRattachementProperty, FinPeriodeRattachementProperty, IdDSNGroupeAncetreOrigineProperty, EntiteAffectationProperty, IdCotisationEtablissementDSNProperty, IdSalarieProperty, CodeCotisationProperty, IdEtablissementDeclarantProperty}, true);
			
			#endregion
			
			#region PropertyReferences construction
			
			// Both origin guids are declared to hold IPaieTransactable InstanceId values.
			IdDsnOrigineProperty.PropertyReferences = new Valdera.Kernel.Meta.UbiPropertyThunk[] 
					{new Valdera.Kernel.Meta.UbiPropertyThunk(WorldObject, "IPaieTransactable","InstanceId"),
			};
			IdDSNGroupeAncetreOrigineProperty.PropertyReferences = new Valdera.Kernel.Meta.UbiPropertyThunk[] 
					{new Valdera.Kernel.Meta.UbiPropertyThunk(WorldObject, "IPaieTransactable","InstanceId"),
			};
			
			#endregion
			
			TableName = "VersementOpsDSN";
			CanHaveFactoryPatcher = false;
			ConstructorUserCode();
		}
		
		/// <summary>
		/// Hides the base parameterless NewCollection. The cast relies on the override below
		/// producing a UbiList&lt;IVersementOpsDSN&gt;.
		/// </summary>
		public new Valdera.Kernel.Collections.UbiList<IVersementOpsDSN> NewCollection()
		{
			return (Valdera.Kernel.Collections.UbiList<IVersementOpsDSN>) base.NewCollection();
		}
		
		public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new Valdera.Kernel.Collections.UbiList<IVersementOpsDSN>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.DeclarationDSN.IVersementOpsDSN";
		}
		
		public override System.Resources.ResourceManager GetResourceManager()
		{
			return global::AlteTra.Model.DeclarationDSN.DeclarationDSNBaseStrings.ResourceManager;
		}
	}
}
