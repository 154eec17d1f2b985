/*
 * Defines the metadata for bank account records: it declares each stored column with its type and
 * maximum length, links the record to a country through IdPays, numbers records through a sequence
 * on Numero, and tags the columns for GDPR handling. The constructor order matters, because the
 * GDPR list and the sequence refer to property fields that are only assigned earlier in the same
 * constructor. Collection factories hand back lists typed to IBanque. When an older database is
 * upgraded, the schema patch fills in data: it sets a country on every bank below meta-model
 * version 61 and copies IBAN into IBANStocke below version 84.
 */
namespace AlteTra.Model.Outils
{
    using Valdera.Kernel;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Expressions;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.Meta.Information;
    using Valdera.Kernel.Security;
    using Valdera.Kernel.Sql;
    using Valdera.Script;
    using System;
    using System.Collections.Generic;
    using System.Resources;
    using AlteTra.Model.Main;
    using AlteTra.Model.InfosGlobales;
    using AlteTra.Model.Parametres;
    using AlteTra.Model.Salaries;
    
    
    /// <summary>
    /// Abstract model class : BanqueModel
    /// </summary>
    [System.Serializable()]
    public abstract class BanqueModel : AlteTra.Model.Main.PaieTransactableModel
    {
        /// <summary>
        /// Numero is a mandatory 64-bit integer; its values come from the "Banque" sequence
        /// registered at the end of the four-argument constructor.
        /// </summary>
        public readonly UbiProperty NumeroProperty;
        public readonly UbiProperty TitulaireProperty;
        public readonly UbiProperty BanqueProperty;
        public readonly UbiProperty CodeBanqueProperty;
        public readonly UbiProperty CodeGuichetProperty;
        public readonly UbiProperty NoCompteProperty;
        public readonly UbiProperty CleRIBProperty;
        public readonly UbiProperty DomiciliationProperty;
        public readonly UbiProperty IdPaysProperty;
        public readonly UbiProperty CodePaysProperty;
        public readonly UbiProperty CodeBICProperty;
        public readonly UbiProperty SaisieIBANProperty;
        public readonly UbiProperty IBANCleProperty;
        /// <summary>
        /// IBAN1 to IBAN7 are capped at 4 characters each and IBAN8 at 2, so these fields hold 7 ×
        /// 4 + 2 = 30 characters in all; IBAN and IBANStocke each allow up to 34.
        /// </summary>
        public readonly UbiProperty IBAN1Property;
        public readonly UbiProperty IBAN2Property;
        public readonly UbiProperty IBAN3Property;
        public readonly UbiProperty IBAN4Property;
        public readonly UbiProperty IBAN5Property;
        public readonly UbiProperty IBAN6Property;
        public readonly UbiProperty IBAN7Property;
        public readonly UbiProperty IBAN8Property;
        /// <summary>
        /// IBAN is one of the three properties marked as a result with auto-fetch, along with
        /// CodePays and CodePaysISO2; the version-84 patch reads it to fill IBANStocke.
        /// </summary>
        public readonly UbiProperty IBANProperty;
        public readonly UbiProperty CodePaysISO2Property;
        public readonly UbiProperty NoEmetteurProperty;
        /// <summary>
        /// IBANStocke is a separate 34-character column; the schema patch fills it from IBAN only
        /// where it is null or empty.
        /// </summary>
        public readonly UbiProperty IBANStockeProperty;
        public readonly UbiProperty PaysProperty;
        
        /// <summary>Initializes a new instance of the <see cref="BanqueModel"/> class.</summary>
        /// <param name="world">The UbiWorld instance the model belongs to.</param>
        protected BanqueModel(UbiBaseWorld world, System.Type type) : 
                this(world, type, "IBanque", "Banque")
        {
            // IsAbstract is set after the chained constructor has finished, so only models built
            // through this two-argument form are marked abstract; subclasses that call the
            // four-argument form directly keep the default.
            this.IsAbstract = true;
        }
        
        /// <summary>Initializes a new instance of the <see cref="BanqueModel"/> class.</summary>
        /// <param name="world">The UbiWorld instance the model belongs to.</param>
        protected BanqueModel(UbiBaseWorld world, System.Type type, string name, string externalName) : 
                base(world, type, name, externalName)
        {
            // Properties membres
            this.NumeroProperty = new UbiProperty(this, "Numero", UbiInteger.Int64Domain, UbiProperty.Flags.IsMandatory);
            // Every string domain here uses the same Make shape: maximum length, case-insensitive
            // comparison, no character constraint, then false and true. Only the length changes:
            // Titulaire and Banque allow 100, CodeBanque and CodeGuichet 5, NoCompte 11, CleRIB 2
            // and Domiciliation 24.
            this.TitulaireProperty = new UbiProperty(this, "Titulaire", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.BanqueProperty = new UbiProperty(this, "Banque", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.CodeBanqueProperty = new UbiProperty(this, "CodeBanque", UbiString.Domain.Make(5, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.CodeGuichetProperty = new UbiProperty(this, "CodeGuichet", UbiString.Domain.Make(5, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.NoCompteProperty = new UbiProperty(this, "NoCompte", UbiString.Domain.Make(11, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.CleRIBProperty = new UbiProperty(this, "CleRIB", UbiString.Domain.Make(2, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.DomiciliationProperty = new UbiProperty(this, "Domiciliation", UbiString.Domain.Make(24, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
            // IdPays is a nullable Guid, so a bank may have no country. The Pays reference below
            // resolves it through the IPays primary-key index, and its association points at
            // IPaieTransactable.InstanceId.
            this.IdPaysProperty = new UbiProperty(this, "IdPays", UbiGuid.NullableDomain);
            // CodePays takes auto-fetch and IsPWFG and is then flagged as a result; CodePaysISO2
            // and IBAN are built the same way.
            this.CodePaysProperty = new UbiProperty(this, "CodePays", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true), (UbiProperty.Flags.AllowPropertyAutoFetch | UbiProperty.Flags.IsPWFG));
            this.CodePaysProperty.SetIsResult();
            this.CodeBICProperty = new UbiProperty(this, "CodeBIC", UbiString.Domain.Make(11, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
            // SaisieIBAN is the only mandatory member besides Numero, and it uses the default
            // boolean domain.
            this.SaisieIBANProperty = new UbiProperty(this, "SaisieIBAN", UbiBoolean.DefaultDomain, UbiProperty.Flags.IsMandatory);
            this.IBANCleProperty = new UbiProperty(this, "IBANCle", UbiString.Domain.Make(2, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.IBAN1Property = new UbiProperty(this, "IBAN1", UbiString.Domain.Make(4, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.IBAN2Property = new UbiProperty(this, "IBAN2", UbiString.Domain.Make(4, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.IBAN3Property = new UbiProperty(this, "IBAN3", UbiString.Domain.Make(4, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.IBAN4Property = new UbiProperty(this, "IBAN4", UbiString.Domain.Make(4, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.IBAN5Property = new UbiProperty(this, "IBAN5", UbiString.Domain.Make(4, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.IBAN6Property = new UbiProperty(this, "IBAN6", UbiString.Domain.Make(4, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.IBAN7Property = new UbiProperty(this, "IBAN7", UbiString.Domain.Make(4, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.IBAN8Property = new UbiProperty(this, "IBAN8", UbiString.Domain.Make(2, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.IBANProperty = new UbiProperty(this, "IBAN", UbiString.Domain.Make(34, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true), (UbiProperty.Flags.AllowPropertyAutoFetch | UbiProperty.Flags.IsPWFG));
            this.IBANProperty.SetIsResult();
            // CodePaysISO2 is capped at 2 characters, unlike CodePays, which allows up to 40.
            this.CodePaysISO2Property = new UbiProperty(this, "CodePaysISO2", UbiString.Domain.Make(2, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true), (UbiProperty.Flags.AllowPropertyAutoFetch | UbiProperty.Flags.IsPWFG));
            this.CodePaysISO2Property.SetIsResult();
            this.NoEmetteurProperty = new UbiProperty(this, "NoEmetteur", UbiString.Domain.Make(6, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.IBANStockeProperty = new UbiProperty(this, "IBANStocke", UbiString.Domain.Make(34, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
            // Properties de réference
            this.PaysProperty = new UbiProperty(this, "Pays", new UbiDomainThunk("AlteTra.Model.InfosGlobales.IPays"), "IPays.IdxPrimaryKey(IdPays)", UbiProperty.Flags.AllowPropertyAutoFetch);
            // Assoctiation
            this.IdPaysProperty.PropertyReferences = new UbiPropertyThunk[] {
                        new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")};
            // Sequence
            this.TableName = "Banque";
            // Factory patchers are turned off for this model, and the same setting is used in the
            // other Outils models.
            this.CanHaveFactoryPatcher = false;
            // GDPR registration has to run after every property field is assigned. Called any
            // earlier, it would add entries that wrap null readonly fields.
            this.AddGdprProperties();
            // The sequence binds Numero to the "Banque" sequence name, which matches TableName. It
            // runs after all properties exist, for the same reason as the GDPR call.
            this.AddSequence("Banque", NumeroProperty);
            // This empty hook runs last, so any code added to it sees a fully built model.
            this.ConstructorUserCode();
        }
        
        /// <summary>
        /// This method can be overriden to automatically categorize your user
        /// defined properties into different properties that are to be interfaced
        /// by the application for reporting and entity anonymization
        /// </summary>
        protected override void AddGdprProperties()
        {
            // The base entries are added first, so inherited GDPR properties come before the bank
            // ones. Then 25 bank properties are added, all at Level3; only the Pays reference is
            // left out.
            base.AddGdprProperties();
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.NumeroProperty, AlteTra.Model.Main.GdprLevel.Level3));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.TitulaireProperty, AlteTra.Model.Main.GdprLevel.Level3));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.BanqueProperty, AlteTra.Model.Main.GdprLevel.Level3));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.CodeBanqueProperty, AlteTra.Model.Main.GdprLevel.Level3));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.CodeGuichetProperty, AlteTra.Model.Main.GdprLevel.Level3));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.NoCompteProperty, AlteTra.Model.Main.GdprLevel.Level3));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.CleRIBProperty, AlteTra.Model.Main.GdprLevel.Level3));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.DomiciliationProperty, AlteTra.Model.Main.GdprLevel.Level3));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.IdPaysProperty, AlteTra.Model.Main.GdprLevel.Level3));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.CodePaysProperty, AlteTra.Model.Main.GdprLevel.Level3));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.CodeBICProperty, AlteTra.Model.Main.GdprLevel.Level3));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.SaisieIBANProperty, AlteTra.Model.Main.GdprLevel.Level3));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.IBANCleProperty, AlteTra.Model.Main.GdprLevel.Level3));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.IBAN1Property, AlteTra.Model.Main.GdprLevel.Level3));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.IBAN2Property, AlteTra.Model.Main.GdprLevel.Level3));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.IBAN3Property, AlteTra.Model.Main.GdprLevel.Level3));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.IBAN4Property, AlteTra.Model.Main.GdprLevel.Level3));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.IBAN5Property, AlteTra.Model.Main.GdprLevel.Level3));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.IBAN6Property, AlteTra.Model.Main.GdprLevel.Level3));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.IBAN7Property, AlteTra.Model.Main.GdprLevel.Level3));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.IBAN8Property, AlteTra.Model.Main.GdprLevel.Level3));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.IBANProperty, AlteTra.Model.Main.GdprLevel.Level3));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.CodePaysISO2Property, AlteTra.Model.Main.GdprLevel.Level3));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.NoEmetteurProperty, AlteTra.Model.Main.GdprLevel.Level3));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.IBANStockeProperty, AlteTra.Model.Main.GdprLevel.Level3));
        }
        
        /// <summary>Create a collection having this class as apply domain.</summary>
        public Valdera.Kernel.Collections.UbiList<IBanque> NewCollection()
        {
            // The cast works only if the base call returns a UbiList<IBanque>, such as the one
            // built by the override below. Any other collection type makes it throw
            // InvalidCastException.
            return ((Valdera.Kernel.Collections.UbiList<IBanque>)(base.NewCollection()));
        }
        
        /// <param name="contents">Collection's initial contents.</param>
        /// <param name="sortExpressions">Expressions defining the sort order.</param>
        /// <param name="sortBits">Flags defining whether the sort is ascending or descending.</param>
        /// <param name="restrictingValues">Values of restricting expressions.</param>
        /// <param name="readOnly">Whether the new collection is readonly.</param>
        public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            // The list is built with this model as its domain, and every argument is passed
            // through unchanged, so sorting, restriction and read-only behaviour depend only on
            // the caller.
            return new Valdera.Kernel.Collections.UbiList<IBanque>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        
        protected override string GetDefaultRegistrationKey()
        {
            // The registration key is the fully qualified name of the IBanque interface; it must
            // stay in step with that interface if the interface is renamed or moved.
            return "AlteTra.Model.Outils.IBanque";
        }
        
        /// <summary>
        /// The same resource manager, OutilsBaseStrings, is returned by the other Outils models, so
        /// their localized strings share one resource set.
        /// </summary>
        public override ResourceManager GetResourceManager()
        {
            return AlteTra.Model.Outils.OutilsBaseStrings.ResourceManager;
        }
        
        /// <summary>
        /// A patch is reported only when the stored meta-model version is strictly older than the
        /// world's current one. For example, a stored 60 against a current 90 returns true, while
        /// equal versions return false.
        /// </summary>
        protected override bool DefinesUserDefinedSchemaPatch(IUbiInformation fromInfo)
        {
            return (fromInfo.VelnefenMetaModelVersion < this.WorldObject.VelnefenMetaModelVersion);
        }
        
        /// <param name="fromInfo">Patch note information</param>
        /// <param name="cnx">SQL connection to use to send modification statements</param>
        /// <param name="cache">UbiCache instance to use</param>
        /// <param name="tableName">Table, relation or index name to patch</param>
        /// <param name="sqlCommands">Additional SQL commands to execute</param>
        protected override void UserDefinedSchemaPatch(IUbiInformation fromInfo, UbiSqlConnection cnx, UbiCache cache, string tableName, System.Collections.Generic.IList<string> sqlCommands)
        {
            // The base patch runs first, then all scale parameters are created in the cache. The
            // bank defaults read inside the version-61 block may depend on them.
            base.UserDefinedSchemaPatch(fromInfo, cnx, cache, tableName, sqlCommands);
            cache.InstantiateAllScaleParameters();
            // Casting to IPaieMainManager gives access to OutilsManager and is also what the
            // transaction scopes are opened on.
            IPaieMainManager mainManager = ((IPaieMainManager)(cache.MainManager));
            // The two version checks are independent thresholds. A database at version 60 runs
            // both blocks, one at 70 runs only the IBANStocke copy, and one at 84 or later runs
            // neither.
            if ((fromInfo.VelnefenMetaModelVersion < 61))
            {
                using (UbiTransactionScope scope = new UbiTransactionScope(mainManager))
                {
                    var banks = mainManager.OutilsManager.GetAllBanques();
                    foreach (IBanque bank in banks)
                    {
                        // Every bank is given the same default country, and any IdPays it already
                        // holds is overwritten. GetIdPays is called once for each bank inside the
                        // loop.
                        bank.IdPays = ValeursDefaut.Instance.Banque.GetIdPays(mainManager);
                    }
                    // This block commits every time it runs, even if there were no banks; the
                    // version-84 block commits only when something changed.
                    scope.Commit();
                }
            }
            if ((fromInfo.VelnefenMetaModelVersion < 84))
            {
                // hasChanged is set to true when at least one record is modified, so the commit
                // below is skipped when every bank already has a stored IBAN.
                Boolean hasChanged = false;
                using (UbiTransactionScope scope = new UbiTransactionScope(mainManager))
                {
                    // The query is built from this model's Name, so it targets the concrete model
                    // name rather than the fixed table name. For example, the two-argument
                    // constructor gives the name "IBanque".
                    SbfQueryContext queryContext = new SbfQueryContext(mainManager, base.Name);
                    foreach (Object banque in queryContext.Query())
                    {
                        IBanque currentBanque = (banque as IBanque);
                        String ibanStocke = currentBanque.IBANStocke;
                        // Only null or empty IBANStocke values are replaced; existing values are
                        // kept. For example, a bank with IBANStocke "" gets its IBAN copied, while
                        // one with both fields set is left untouched. If IBAN is also empty, the
                        // copy still happens and still sets hasChanged.
                        if (String.IsNullOrEmpty(ibanStocke))
                        {
                            currentBanque.IBANStocke = currentBanque.IBAN;
                            hasChanged = true;
                        }
                    }
                    // Committing depends on hasChanged, so a database that already has every
                    // IBANStocke filled finishes this block without a commit.
                    if (hasChanged)
                    {
                        scope.Commit();
                    }
                }
            }
        }
        
        #region User defined constructor methods
        /// <summary>
        /// This private hook is empty and is called at the end of the four-argument constructor.
        /// </summary>
        private void ConstructorUserCode()
        {
        }
        #endregion
    }
}
