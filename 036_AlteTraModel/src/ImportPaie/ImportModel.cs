/*
 * Declares the metadata of the Import entity for the Valdera kernel. The constructor registers
 * each property with its domain and flags, binds the entity to the Import table, then runs an
 * empty user hook. The line count and the collections of imported establishments, employees, pay
 * slips, DSIJs and calculation settings are computed, read-only, transient results.
 * DonneesImportees, by contrast, is stored and filled through an IDonneeImport index expression.
 * The NewCollection pair, the registration key and the resource manager give the kernel a typed
 * list, the interface name and the import package's localized strings.
 */
using System;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Script;

namespace AlteTra.Model.ImportPaie
{
	/// <summary class="svkapi">Meta classe IMPORT.</summary>
	[Serializable]
	public abstract class ImportModel : AlteTra.Model.Main.PaieTransactableModel
	{
		/// <summary class="svkapi">Fichier à importer.</summary>
		public readonly UbiProperty FichierXMLProperty;
		/// <summary class="svkapi">indique si l'import à eu lieu .</summary>
		public readonly UbiProperty ImporteProperty;
		/// <summary class="svkapi">Nombre d'enregistrements importés.</summary>
		public readonly UbiProperty NbLignesProperty;		// computed,result
		/// <summary class="svkapi">collection des établissements importés.</summary>
		public readonly UbiProperty EtablissementsProperty;		// computed,result
		/// <summary class="svkapi">collection des salariés importés.</summary>
		public readonly UbiProperty SalariesProperty;		// computed,result
		/// <summary class="svkapi">collection des bulletins importés.</summary>
		public readonly UbiProperty BulletinsProperty;		// computed,result
		/// <summary class="svkapi">collection des DSIJs importees.</summary>
		public readonly UbiProperty DSIJsProperty;		// computed,result
		/// <summary class="svkapi">collection des parametrages de calcul</summary>
		public readonly UbiProperty ParametragesCalculProperty;		// computed,result
		/// <summary class="svkapi">collection des donnees importees.</summary>
		public readonly UbiProperty DonneesImporteesProperty;

		/// <summary class="svkapi">Constructor</summary>
		protected ImportModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "Import")
		{
			this.FichierXMLProperty= new UbiProperty(this, "FichierXML", UbiByteArray.Domain.Make(true));
			// Importe is computed but, unlike the collections below, carries neither ReadOnly nor
			// Transient.
			this.ImporteProperty= new UbiProperty(this, "Importe", UbiBoolean.DefaultDomain, UbiProperty.Flags.Computed);
			this.NbLignesProperty= new UbiProperty(this, "NbLignes", UbiInteger.Int32Domain, UbiProperty.Flags.Computed | UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Transient);
			NbLignesProperty.SetIsResult();		// auto
			// Each computed collection is typed by an interface name wrapped in UbiDomainThunk, so
			// the element type is referred to by name rather than by a direct type reference.
			this.EtablissementsProperty= new UbiProperty(this, "Etablissements", UbiCollection.MakeDomain(new UbiDomainThunk("AlteTra.Model.ImportPaie.IEtablissementImport")), UbiProperty.Flags.Computed | UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Transient);
			EtablissementsProperty.SetIsResult();		// auto
			this.SalariesProperty= new UbiProperty(this, "Salaries", UbiCollection.MakeDomain(new UbiDomainThunk("AlteTra.Model.ImportPaie.ISalarieImport")), UbiProperty.Flags.Computed | UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Transient);
			SalariesProperty.SetIsResult();		// auto
			this.BulletinsProperty= new UbiProperty(this, "Bulletins", UbiCollection.MakeDomain(new UbiDomainThunk("AlteTra.Model.ImportPaie.IBulletinImport")), UbiProperty.Flags.Computed | UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Transient);
			BulletinsProperty.SetIsResult();		// auto
			this.DSIJsProperty= new UbiProperty(this, "DSIJs", UbiCollection.MakeDomain(new UbiDomainThunk("AlteTra.Model.ImportPaie.IDSIJImport")), UbiProperty.Flags.Computed | UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Transient);
			DSIJsProperty.SetIsResult();		// auto
			this.ParametragesCalculProperty= new UbiProperty(this, "ParametragesCalcul", UbiCollection.MakeDomain(new UbiDomainThunk("AlteTra.Model.ImportPaie.IParametrageCalculImport")), UbiProperty.Flags.Computed | UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Transient);
			ParametragesCalculProperty.SetIsResult();		// auto
			// Stored, unlike the computed collections. Its content comes from the expression
			// IDonneeImport.IdxImport(InstanceId,*), which involves this record's InstanceId.
			this.DonneesImporteesProperty= new UbiProperty(this, "DonneesImportees", UbiCollection.DefaultDomain, "IDonneeImport.IdxImport(InstanceId,*)", UbiProperty.Flags.Stored);
			this.TableName = "Import";
			#region _constructorUserCode
			// Runs last, after every property and TableName are set; it is empty here.
			_constructorUserCode();
			#endregion
		}

		/// <summary>
		/// Hides the base parameterless NewCollection to return the typed list. The cast matches
		/// the UbiList&lt;IImport&gt; built by the override below.
		/// </summary>
		public Valdera.Kernel.Collections.UbiList<AlteTra.Model.ImportPaie.IImport> NewCollection()
		{
			return (Valdera.Kernel.Collections.UbiList<AlteTra.Model.ImportPaie.IImport>)base.NewCollection();
		}
		public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents,
			UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new Valdera.Kernel.Collections.UbiList<AlteTra.Model.ImportPaie.IImport>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		/// <summary>
		/// The same interface name as the list element type, used as the default registration key.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
            return "AlteTra.Model.ImportPaie.IImport";
		}

		#region Resources
		/// <summary>
		/// Uses the same ImportPaieBaseStrings resources as LieuTravailImportModel and
		/// SalarieDonneeExterneImportModel.
		/// </summary>
		public override System.Resources.ResourceManager GetResourceManager()
		{
            return AlteTra.Model.ImportPaie.ImportPaieBaseStrings.ResourceManager;
		}
		#endregion
		private void _constructorUserCode()
		{
        }
	}
}
