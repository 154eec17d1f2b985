/*
 * Holds a dossier code, date, entity type and user mail, all set only in the constructor. Key
 * joins dossier, type and mail with hyphens and leaves out Date, so events that differ only in
 * date share one key.
 */
#region

using System;

#endregion

namespace AlteTra.Model.SageServicePaie {

  public class RecordEvent {

    public string CodeDossier { get; private set; }

    public DateTime Date { get; private set; }

    public Type EntityType { get; private set; }

    public string Key { get; private set; }

    public string UserMail { get; private set; }

    public RecordEvent(string codeDossier, DateTime date, Type entityType, string userMail) {
      CodeDossier = codeDossier;
      Date = date;
      EntityType = entityType;
      UserMail = userMail;

      Key = string.Format("{0}-{1}-{2}", codeDossier, entityType, userMail);
    }
  }
}
