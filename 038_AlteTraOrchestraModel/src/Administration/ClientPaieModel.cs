/*
 * Declares the persisted ClientPaie entity as metadata: the constructor builds one UbiProperty per
 * stored column or relation, an index on IdClientSage plus InstanceId, a secondary key on Code and
 * a sequence that fills Code. Relation properties carry index expressions that resolve linked
 * base-society, user, message-association and product rows through their IdxClientPaie or key
 * indexes, keyed by this row's InstanceId. When an older schema is upgraded,
 * UserDefinedSchemaPatch first runs the base patch, then rebuilds NumeroVoie for every existing
 * client from Numero, BisTer and Adresse in one transaction.
 */
namespace AlteTra.Orchestra.Model.Administration
{
    using System;
    using System.Collections.Generic;
    using System.Resources;
    
    using Valdera.Kernel;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Expressions;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.Meta.Information;
    using Valdera.Kernel.Sql;

    using AlteTra.Orchestra.Model.Main;
    
    [Serializable]
    public abstract class ClientPaieModel : PaieOrchestraTransactableModel
    {
        
        /// <summary>
        /// Each field below is assigned exactly once in the constructor, so any code that reads
        /// these descriptors must run only after construction.
        /// </summary>
        public readonly UbiProperty CodeProperty;
        
        public readonly UbiProperty CodeClientSageProperty;
        
        public readonly UbiProperty LibelleProperty;
        
        public readonly UbiProperty RaisonSocialeProperty;
        
        public readonly UbiProperty MarqueProperty;
        
        public readonly UbiProperty AdresseProperty;
        
        public readonly UbiProperty ComplementProperty;
        
        public readonly UbiProperty CodePostalProperty;
        
        public readonly UbiProperty VilleProperty;
        
        public readonly UbiProperty NumeroProperty;
        
        public readonly UbiProperty BisTerProperty;
        
        public readonly UbiProperty IdClientSageProperty;
        
        public readonly UbiProperty NumeroVoieProperty;
        
        public readonly UbiProperty ConnexionInterditeProperty;
        
        public readonly UbiProperty BasesSocietesProperty;
        
        public readonly UbiProperty ClientSageProperty;
        
        public readonly UbiProperty AssociationsClientPaieMessageProperty;
        
        public readonly UbiProperty UtilisateursProperty;
        
        public readonly UbiProperty IsisProduitsProperty;
        
        /// <summary>
        /// Spans IdClientSage and InstanceId in that order.
        /// </summary>
        public readonly UbiIndex IdxClientSageIndex;
        
        /// <summary>
        /// Property descriptors are created before the index, secondary key and sequence that take
        /// them as arguments; moving those calls earlier would hand them null fields.
        /// </summary>
        protected ClientPaieModel(UbiBaseWorld world, Type type, string name) : 
                base(world, type, name, "ClientPaie")
        {
            // Code is capped at 50 characters and is the column that both the secondary key and
            // the sequence set up later in this constructor act on.
            this.CodeProperty = new UbiProperty(this, "Code", Valdera.Kernel.Core.UbiString.Domain.Make(50, false), ((UbiProperty.Flags)(129)));
            this.CodeClientSageProperty = new UbiProperty(this, "CodeClientSage", Valdera.Kernel.Core.UbiString.Domain.Make(15, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseMatters, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), ((UbiProperty.Flags)(259)));
            this.CodeClientSageProperty.SetIsResult();
            this.LibelleProperty = new UbiProperty(this, "Libelle", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseMatters, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
            this.RaisonSocialeProperty = new UbiProperty(this, "RaisonSociale", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseMatters, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
            this.MarqueProperty = new UbiProperty(this, "Marque", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(TypeMarque), false), (UbiProperty.Flags.Mandatory));
            this.AdresseProperty = new UbiProperty(this, "Adresse", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseMatters, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
            this.ComplementProperty = new UbiProperty(this, "Complement", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseMatters, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
            this.CodePostalProperty = new UbiProperty(this, "CodePostal", Valdera.Kernel.Core.UbiString.Domain.Make(10, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseMatters, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), (UbiProperty.Flags.Mandatory));
            this.VilleProperty = new UbiProperty(this, "Ville", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseMatters, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), (UbiProperty.Flags.Mandatory));
            this.NumeroProperty = new UbiProperty(this, "Numero", Valdera.Kernel.Core.UbiString.Domain.Make(4, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseMatters, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
            this.BisTerProperty = new UbiProperty(this, "BisTer", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(BisTerEnum), true));
            // A Guid that is mandatory; ClientSageProperty resolves its target through this value.
            this.IdClientSageProperty = new UbiProperty(this, "IdClientSage", Valdera.Kernel.Core.UbiGuid.DefaultDomain, (UbiProperty.Flags.Mandatory));
            this.NumeroVoieProperty = new UbiProperty(this, "NumeroVoie", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseMatters, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), (UbiProperty.Flags.Mandatory));
            this.ConnexionInterditeProperty = new UbiProperty(this, "ConnexionInterdite", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, ((UbiProperty.Flags)(259)));
            this.ConnexionInterditeProperty.SetIsResult();
            // Relation strings name another type's index and its key arguments; InstanceId passes
            // this row's identifier, so every IBaseSociete whose IdxClientPaie matches it is
            // collected.
            this.BasesSocietesProperty = new UbiProperty(this, "BasesSocietes", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IBaseSociete.IdxClientPaie(InstanceId,*)");
            // Single reference, not a collection: looked up through IClientSage's primary-key
            // index using this row's IdClientSage.
            this.ClientSageProperty = new UbiProperty(this, "ClientSage", Valdera.Kernel.Meta.UbiBaseObject.DefaultDomain, "IClientSage.IdxPrimaryKey(IdClientSage)", (UbiProperty.Flags.Mandatory));
            this.AssociationsClientPaieMessageProperty = new UbiProperty(this, "AssociationsClientPaieMessage", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IAssociationClientPaieMessage.IdxSecondaryKey(InstanceId,*)", (UbiProperty.Flags.Vital));
            this.UtilisateursProperty = new UbiProperty(this, "Utilisateurs", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IUtilisateur.IdxClientPaie(InstanceId,*)");
            this.IsisProduitsProperty = new UbiProperty(this, "IsisProduits", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IIsisProduit.IdxClientPaie(InstanceId)");
            // Uses the IdClientSage and InstanceId descriptors created above, so it has to follow
            // their construction.
            this.IdxClientSageIndex = new UbiIndex(this, "IdxClientSage", new UbiProperty[] {
                        this.IdClientSageProperty,
                        this.InstanceIdProperty}, true, true, "", true);
            this.MakeSecondaryKey(new UbiProperty[] {
                        this.CodeProperty}, true);
            // Points IdClientSage at the InstanceId column of IPaieOrchestraTransactable, linking
            // the Guid to the referenced row's identifier.
            this.IdClientSageProperty.PropertyReferences = new UbiPropertyThunk[] {
                    new UbiPropertyThunk(this.WorldObject, "IPaieOrchestraTransactable", "InstanceId")};
            this.TableName = "ClientPaie";
            // Attaches the "ClientPaie" sequence to CodeProperty with prefix "CP" and the given
            // numeric arguments.
            this.AddSequence(new UbiSequenceObject.SequenceContext("ClientPaie", "CP", null, "0000000000000", 0L, -1L, false), this.CodeProperty);
            // Called last so the hook sees every descriptor, index, key and sequence already in
            // place.
            this.ConstructorUserCode();
        }
        
        /// <summary>
        /// Represents a collection of typed references to persistent IClientPaie instances.
        /// </summary>
        public UbiList<IClientPaie> NewCollection()
        {
            // Narrows the untyped base result to UbiList<IClientPaie>; the explicit cast throws
            // InvalidCastException if the base hands back any other collection type.
            return ((UbiList<IClientPaie>)(base.NewCollection()));
        }
        
        /// <summary>
        /// Every collection built for this model is a typed UbiList&lt;IClientPaie&gt;, with
        /// contents, sort, restriction and read-only settings passed through unchanged.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IClientPaie>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        
        /// <summary>
        /// Returns the full interface name as a string, so renaming or moving IClientPaie will not
        /// update this key.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Orchestra.Model.Administration.IClientPaie";
        }
        
        public override ResourceManager GetResourceManager()
        {
            return AdministrationBaseStrings.ResourceManager;
        }
        
        /// <summary>
        /// Returns true whenever the stored model version is below the current world version, so
        /// the patch below runs on each upgrade; only its inner block is limited to versions before
        /// 22.
        /// </summary>
        protected override bool DefinesUserDefinedSchemaPatch(IUbiInformation fromInfo)
        {
            return (fromInfo.VelnefenMetaModelVersion < WorldObject.VelnefenMetaModelVersion);
        }

        protected override void UserDefinedSchemaPatch(IUbiInformation fromInfo, UbiSqlConnection cnx, UbiCache cache, string tableName, System.Collections.Generic.IList<string> sqlCommands)
        {
            // The base patch runs first, so the row rewrite below works on a table already brought
            // up to date by the base class.
            base.UserDefinedSchemaPatch(fromInfo, cnx, cache, tableName, sqlCommands);
            if (fromInfo.VelnefenMetaModelVersion < 22)
            {
                // All rows are changed inside one scope and committed together once the loop has
                // finished.
                using (UbiTransactionScope scope = new UbiTransactionScope(cache.MainManager))
                {
                    foreach (IClientPaie leClientPaie in ((Main.IPaieOrchestraMainManager)(cache.MainManager)).AdministrationManager.GetAllClientPaies())
                    {
                        // Example: Numero " 12 ", BisTer Aucun, Adresse "Rue Haute" gives "12",
                        // then "12 Rue Haute". An empty Numero sets NumeroVoie to null.
                        if (string.IsNullOrEmpty(leClientPaie.Numero))
                            leClientPaie.NumeroVoie = null;
                        else
                            leClientPaie.NumeroVoie = leClientPaie.Numero.Trim();
                        // Appends a space and the enum member's name via string.Format; with an
                        // empty Numero this leaves a leading space, such as " X".
                        if (leClientPaie.BisTer != BisTerEnum.Aucun)
                            leClientPaie.NumeroVoie += string.Format(" {0}", leClientPaie.BisTer);
                        // A null or empty NumeroVoie takes Adresse with no separating space;
                        // concatenating two nulls yields an empty string, not null.
                        if (string.IsNullOrEmpty(leClientPaie.NumeroVoie))
                            leClientPaie.NumeroVoie += leClientPaie.Adresse;
                        else
                            leClientPaie.NumeroVoie += " " + leClientPaie.Adresse;
                    }
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Empty hook that the constructor calls last; anything put here sees the fully built
        /// model.
        /// </summary>
        private void ConstructorUserCode()
        {
        }
    }
}
