/*
 * Describes a persisted message entity. MessageModel registers the message's properties, a sender
 * index, a secondary key on Id and a sequence that fills Id, and maps all of it onto the table
 * named Message. The sender is stored as the Guid IdEmetteur and resolved to Emetteur through
 * IUtilisateur's primary key, while attachments and client associations are looked up by this
 * message's InstanceId. Constructor order matters because the index, key, reference and sequence
 * calls read property fields that are non-null only once assigned above them.
 */
namespace AlteTra.Orchestra.Model.Exploitation {
  
  /// <summary>
  /// Serializable and derived from the transactable base; InstanceIdProperty, which the index below
  /// uses, is inherited from that base rather than declared here.
  /// </summary>
  [System.SerializableAttribute()]
  public abstract class MessageModel : AlteTra.Orchestra.Model.Main.PaieOrchestraTransactableModel {
    public readonly Valdera.Kernel.Meta.UbiProperty CodeEmetteurProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty ObjetProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty TexteProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty DateEnvoiProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty DateLectureProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty DateTraitementProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty StatutProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty IdProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty TypeDestinataireProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty IdEmetteurProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty IntituleEmetteurProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty TelephoneEmetteurProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty TypeProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty EmetteurProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty PiecesJointesProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty AssociationsClientPaieMessageProperty;
    public readonly Valdera.Kernel.Meta.UbiIndex IdxEmetteurIndex;
    /// <summary>
    /// Passes the fixed string Message to the base next to the caller's name; the same string is
    /// assigned to TableName near the end of this constructor.
    /// </summary>
    protected MessageModel(Valdera.Kernel.Meta.UbiBaseWorld world, System.Type type, string name) : 
        base(world, type, name, "Message") {
      // CodeEmetteur and IntituleEmetteur are the only two properties built with the raw flag
      // value 259 instead of a named flag, and each is then marked with SetIsResult.
      this.CodeEmetteurProperty = new Valdera.Kernel.Meta.UbiProperty(this, "CodeEmetteur", Valdera.Kernel.Core.UbiString.Domain.Make(15, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Accent, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), ((Valdera.Kernel.Meta.UbiProperty.Flags)(259L)));
      this.CodeEmetteurProperty.SetIsResult();
      this.ObjetProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Objet", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Accent, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
      this.TexteProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Texte", Valdera.Kernel.Core.UbiMemo.Domain.Make(true));
      this.DateEnvoiProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DateEnvoi", Valdera.Kernel.DateTime.UbiDate.DefaultDomain, (Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory));
      this.DateLectureProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DateLecture", Valdera.Kernel.DateTime.UbiDate.DefaultDomain);
      this.DateTraitementProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DateTraitement", Valdera.Kernel.DateTime.UbiDate.DefaultDomain);
      this.StatutProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Statut", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Orchestra.Model.Exploitation.TypeStatutEnum), false), (Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory));
      this.IdProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Id", Valdera.Kernel.Core.UbiInteger.Int64Domain, (Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory));
      // TypeDestinataire is the only property here whose constructor receives its name twice, and
      // its domain comes from the TypeDestinataireMsg type.
      this.TypeDestinataireProperty = new Valdera.Kernel.Meta.UbiProperty(this, "TypeDestinataire", "TypeDestinataire", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Orchestra.Model.Exploitation.TypeDestinataireMsg), false), (Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory));
      // IdEmetteur is a Mandatory Guid. The Emetteur lookup, PropertyReferences and IdxEmetteur
      // all read this field.
      this.IdEmetteurProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IdEmetteur", Valdera.Kernel.Core.UbiGuid.DefaultDomain, (Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory));
      this.IntituleEmetteurProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IntituleEmetteur", Valdera.Kernel.Core.UbiString.Domain.Make(15, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Accent, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), ((Valdera.Kernel.Meta.UbiProperty.Flags)(259L)));
      this.IntituleEmetteurProperty.SetIsResult();
      this.TelephoneEmetteurProperty = new Valdera.Kernel.Meta.UbiProperty(this, "TelephoneEmetteur", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Accent, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
      this.TypeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Type", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Orchestra.Model.Exploitation.TypeMessageEnum), false), (Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory));
      // Emetteur is defined by the lookup expression IUtilisateur.IdxPrimaryKey(IdEmetteur).
      // Because the expression names IdEmetteur in a string, renaming that property also requires
      // editing this text.
      this.EmetteurProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Emetteur", Valdera.Kernel.Meta.UbiBaseObject.DefaultDomain, "IUtilisateur.IdxPrimaryKey(IdEmetteur)", (Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory));
      // Both collections are expressions keyed on this message's InstanceId with a wildcard second
      // argument, and only the client-association collection carries the Vital flag.
      this.PiecesJointesProperty = new Valdera.Kernel.Meta.UbiProperty(this, "PiecesJointes", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IPieceJointe.IdxMessage(InstanceId,*)");
      this.AssociationsClientPaieMessageProperty = new Valdera.Kernel.Meta.UbiProperty(this, "AssociationsClientPaieMessage", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IAssociationClientPaieMessage.ByMessage(InstanceId,*)", (Valdera.Kernel.Meta.UbiProperty.Flags.Vital));
      // Must stay after IdEmetteurProperty is assigned, because placed earlier the array would
      // hold null for it. The index pairs the sender Guid with the inherited InstanceId.
      this.IdxEmetteurIndex = new Valdera.Kernel.Meta.UbiIndex(this, "IdxEmetteur", new Valdera.Kernel.Meta.UbiProperty[] {
                  this.IdEmetteurProperty,
                  this.InstanceIdProperty}, true, true, "", true);
      // Makes Id a secondary key; AddSequence below names the sequence Id and attaches it to this
      // same property.
      this.MakeSecondaryKey(new Valdera.Kernel.Meta.UbiProperty[] {
                  this.IdProperty}, true);
      // Links IdEmetteur to InstanceId on IPaieOrchestraTransactable, resolved through the
      // WorldObject obtained from the base constructor.
      this.IdEmetteurProperty.PropertyReferences = new Valdera.Kernel.Meta.UbiPropertyThunk[] {
          new Valdera.Kernel.Meta.UbiPropertyThunk(this.WorldObject, "IPaieOrchestraTransactable", "InstanceId")};
      this.TableName = "Message";
      this.AddSequence("Id", this.IdProperty);
      this.ConstructorUserCode();
    }
    
    /// <summary>
    /// Uses the same cast pattern as the DTO models, so it throws InvalidCastException if the base
    /// returns a list whose element type is not IMessage.
    /// </summary>
    public Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.Exploitation.IMessage> NewCollection() {
      return ((Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.Exploitation.IMessage>)(base.NewCollection()));
    }
    
    public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
      return new Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.Exploitation.IMessage>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }
    
    protected override string GetDefaultRegistrationKey() {
      return "AlteTra.Orchestra.Model.Exploitation.IMessage";
    }
    
    /// <summary>
    /// Localized strings for this model come from the shared ExploitationBaseStrings resources; the
    /// DTO models in the other file do not override this method.
    /// </summary>
    public override System.Resources.ResourceManager GetResourceManager() {
      return AlteTra.Orchestra.Model.Exploitation.ExploitationBaseStrings.ResourceManager;
    }
    
    /// <summary>
    /// Runs last, after the table name and the Id sequence have both been set.
    /// </summary>
    private void ConstructorUserCode() {
    }
  }
}
