/*
 * Metadata for the user table. The constructor first creates every stored property with its domain
 * (length, comparison mode, nullability, mandatory flag). It then creates the link properties,
 * which other types' indexes resolve, followed by the IdxClientPaie index and the secondary key on
 * Code. Finally it declares the reference from IdClientPaie, the table name and the sequence that
 * numbers Code. Property objects must exist before the index, the key and the sequence, because
 * those take them as arguments. The collection overrides make lists of this type come out as
 * UbiList<IUtilisateur>.
 */
namespace AlteTra.Orchestra.Model.Administration
{
    using System;
    using System.Resources;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Domains;
    using Valdera.Kernel.Expressions;
    using AlteTra.Orchestra.Model.Main;

    /// <summary>
    /// Utilisateur : compte d'accès au magasin central.
    /// </summary>
    [Serializable()]
    public abstract class UtilisateurModel : PaieOrchestraTransactableModel
    {
        /// <summary>
        /// Code is mandatory, at most 50 characters, numbered by the sequence, and the only column
        /// of the secondary key.
        /// </summary>
        public readonly UbiProperty CodeProperty;
        public readonly UbiProperty NomProperty;
        public readonly UbiProperty PrenomProperty;
        /// <summary>
        /// MotPasse uses a 255-character CmpRaw domain, whereas Nom, Prenom and Email use CmpUpper.
        /// </summary>
        public readonly UbiProperty MotPasseProperty;
        public readonly UbiProperty TypeUtilisateurProperty;
        public readonly UbiProperty ThemeProperty;
        public readonly UbiProperty CiviliteProperty;
        public readonly UbiProperty TelephoneProperty;
        public readonly UbiProperty EmailProperty;
        /// <summary>
        /// IdClientPaie is a nullable Guid: it feeds the ClientPaie lookup, leads the IdxClientPaie
        /// index, and references an InstanceId.
        /// </summary>
        public readonly UbiProperty IdClientPaieProperty;
        public readonly UbiProperty DateDerniereConnexionProperty;
        public readonly UbiProperty IDProduitIsisInscriptionProperty;
        public readonly UbiProperty SuspenduProperty;
        public readonly UbiProperty TypeClientProperty;
        public readonly UbiProperty UtilisateurAccesRestreintProperty;
        /// <summary>
        /// LastPasswordUpdate is a timestamp, while DateDerniereConnexion uses a date domain.
        /// </summary>
        public readonly UbiProperty LastPasswordUpdateProperty;
        public readonly UbiProperty NeedPasswordUpdateProperty;
        /// <summary>
        /// LastPasswords is a raw string of up to 4000 characters; this model does not say how it
        /// is split.
        /// </summary>
        public readonly UbiProperty LastPasswordsProperty;
        /// <summary>
        /// PasswordErrorCount is a mandatory Int32.
        /// </summary>
        public readonly UbiProperty PasswordErrorCountProperty;
        public readonly UbiProperty IsGrantedAccessDSProperty;
        public readonly UbiProperty IsGrantedAccessScriptEditorProperty;
        public readonly UbiProperty SageCloudIdProperty;
        public readonly UbiProperty ForcerMigrationProperty;

        /// <summary>
        /// The following properties are computed links: each one names an index of another type in
        /// which this user's InstanceId, or IdClientPaie, fills the leading columns.
        /// </summary>
        public readonly UbiProperty ClientPaieProperty;
        public readonly UbiProperty AssociationsUtilisateurRoleProperty;
        public readonly UbiProperty AssociationsUtilsateurClientSageProperty;
        public readonly UbiProperty MessagesEmisProperty;
        public readonly UbiProperty ConsentementProperty;

        /// <summary>
        /// Index IdxClientPaie : the users of a payroll client.
        /// </summary>
        public readonly UbiIndex IdxClientPaieIndex;

        /// <summary>
        /// Properties first, then the links, the index and the secondary key that name them.
        /// </summary>
        protected UtilisateurModel(UbiBaseWorld world, Type type, string name) :
                base(world, type, name, "Utilisateur")
        {
            // All flag-type booleans below (Suspendu, UtilisateurAccesRestreint,
            // NeedPasswordUpdate, IsGrantedAccessDS, IsGrantedAccessScriptEditor, ForcerMigration)
            // and PasswordErrorCount are Mandatory. Apart from Code, the other scalar properties
            // are not.
            this.CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(50, false), UbiProperty.Flags.Mandatory);
            this.NomProperty = new UbiProperty(this, "Nom", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CmpUpper, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.PrenomProperty = new UbiProperty(this, "Prenom", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CmpUpper, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.MotPasseProperty = new UbiProperty(this, "MotPasse", UbiString.Domain.Make(255, UbiString.Domain.CmpEnum.CmpRaw, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.TypeUtilisateurProperty = new UbiProperty(this, "TypeUtilisateur", UbiCSharpEnum.Domain.MakeDomain(typeof(TypeUtilisateur), false));
            this.ThemeProperty = new UbiProperty(this, "Theme", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CmpUpper, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.CiviliteProperty = new UbiProperty(this, "Civilite", UbiCSharpEnum.Domain.MakeDomain(typeof(TypeCivilite), false));
            this.TelephoneProperty = new UbiProperty(this, "Telephone", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CmpUpper, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.EmailProperty = new UbiProperty(this, "Email", UbiString.Domain.Make(255, UbiString.Domain.CmpEnum.CmpUpper, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.IdClientPaieProperty = new UbiProperty(this, "IdClientPaie", UbiGuid.NullableDomain);
            this.DateDerniereConnexionProperty = new UbiProperty(this, "DateDerniereConnexion", UbiDate.DefaultDomain);
            // This is a nullable Int64, unlike the mandatory Int32 error count.
            this.IDProduitIsisInscriptionProperty = new UbiProperty(this, "IDProduitIsisInscription", UbiInteger.Int64Domain.MakeNullable());
            this.SuspenduProperty = new UbiProperty(this, "Suspendu", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
            this.TypeClientProperty = new UbiProperty(this, "TypeClient", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Orchestra.Model.IsisCiel.TypeClientEnum), false));
            this.UtilisateurAccesRestreintProperty = new UbiProperty(this, "UtilisateurAccesRestreint", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
            this.LastPasswordUpdateProperty = new UbiProperty(this, "LastPasswordUpdate", UbiTimestamp.DefaultDomain);
            this.NeedPasswordUpdateProperty = new UbiProperty(this, "NeedPasswordUpdate", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
            this.LastPasswordsProperty = new UbiProperty(this, "LastPasswords", UbiString.Domain.Make(4000, UbiString.Domain.CmpEnum.CmpRaw, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.PasswordErrorCountProperty = new UbiProperty(this, "PasswordErrorCount", UbiInteger.Int32Domain, UbiProperty.Flags.Mandatory);
            this.IsGrantedAccessDSProperty = new UbiProperty(this, "IsGrantedAccessDS", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
            this.IsGrantedAccessScriptEditorProperty = new UbiProperty(this, "IsGrantedAccessScriptEditor", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
            this.SageCloudIdProperty = new UbiProperty(this, "SageCloudId", UbiString.Domain.Make(255, UbiString.Domain.CmpEnum.CmpUpper, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.ForcerMigrationProperty = new UbiProperty(this, "ForcerMigration", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);

            // The payroll client, looked up by IdClientPaie through the IClientPaie primary key.
            this.ClientPaieProperty = new UbiProperty(this, "ClientPaie", new UbiDomainThunk("AlteTra.Orchestra.Model.Administration.IClientPaie"), "IClientPaie.IdxPrimaryKey(IdClientPaie)", UbiProperty.Flags.None);
            // The user's role links and Sage client links lead with the user id in their secondary keys.
            this.AssociationsUtilisateurRoleProperty = new UbiProperty(this, "AssociationsUtilisateurRole", UbiCollection.DefaultDomain, "IAssociationUtilisateurRole.IdxSecondaryKey(InstanceId,*)");
            this.AssociationsUtilsateurClientSageProperty = new UbiProperty(this, "AssociationsUtilsateurClientSage", UbiCollection.DefaultDomain, "IAssociationUtilisateurClientSage.IdxSecondaryKey(InstanceId,*)");
            // Messages come from IMessage's IdxEmetteur, in which the user is the leading column.
            this.MessagesEmisProperty = new UbiProperty(this, "MessagesEmis", UbiCollection.DefaultDomain, "IMessage.IdxEmetteur(InstanceId,*)");
            // Unlike the other links, Consentement gives only InstanceId with no trailing '*' in
            // its index pattern.
            this.ConsentementProperty = new UbiProperty(this, "Consentement", UbiCollection.DefaultDomain, "IConsentement.IdxUtilisateur(InstanceId)");

            // The Utilisateurs collection of IClientPaie reads this index as IdxClientPaie(InstanceId,*).
            this.IdxClientPaieIndex = new UbiIndex(this, "IdxClientPaie", new UbiProperty[] {
                        this.IdClientPaieProperty,
                        this.InstanceIdProperty}, true, true, "", true);
            // This is the secondary key on Code alone. The sequence added below fills that same
            // property.
            this.MakeSecondaryKey(new UbiProperty[] {
                        this.CodeProperty}, true);
            // IdClientPaie is declared to point at the InstanceId of an
            // IPaieOrchestraTransactable.
            this.IdClientPaieProperty.PropertyReferences = new UbiPropertyThunk[] {
                    new UbiPropertyThunk(base.WorldObject, "IPaieOrchestraTransactable", "InstanceId")};
            // TableName repeats the external name "Utilisateur" passed to the base constructor.
            this.TableName = "Utilisateur";
            // Code is numbered from the "Utilisateur" sequence, prefix "UT" and 13 digits, as the other
            // administration tables do.
            this.AddSequence(new UbiSequenceObject.SequenceContext("Utilisateur", "UT", null, "0000000000000", 0L, -1L, false), this.CodeProperty);
            // This runs last, once every property, index, key and sequence exists.
            this.ConstructorUserCode();
        }

        /// <summary>
        /// Strongly-typed version of UbiClass.NewCollection.
        /// </summary>
        public UbiList<IUtilisateur> NewCollection()
        {
            // The cast expects base.NewCollection to yield the UbiList<IUtilisateur> that the
            // override below creates.
            return ((UbiList<IUtilisateur>)(base.NewCollection()));
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            // Every collection of this class, including sorted, restricted or read-only ones, is
            // typed as UbiList<IUtilisateur>.
            return new UbiList<IUtilisateur>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            // The key names the IUtilisateur interface, in the same way that lookup strings such
            // as "IClientPaie.IdxPrimaryKey" name interfaces.
            return "AlteTra.Orchestra.Model.Administration.IUtilisateur";
        }

        public override ResourceManager GetResourceManager()
        {
            // Display strings for this model come from the Administration resources.
            return AdministrationBaseStrings.ResourceManager;
        }

        private void ConstructorUserCode()
        {
        }
    }
}
