/*
 * Collaborator administration contract: archiving, email change and cloud id reset each return a
 * tuple pairing a Success flag with a CollaboratorServiceErrorCode, so callers check the code when
 * Success is false. The two list methods return ICollaborator entries, one of them only the active
 * ones.
 */
using CalneLia.Core.Model.Site;
using System.Collections.Generic;

namespace CalneLia.Core.Services
{
    public enum CollaboratorServiceErrorCode
    {
        /// <summary>
        /// None is value 0, the default of an unset error code.
        /// </summary>
        None,
        NotDetailed,
        ActionForbiddenForYourself,
        AtLeastOneAdminLeft,
        DataNotWritable,
        DataNotFound,
        DataInvalid,
        ActionForbidden
    }

    public interface ICollaboratorsService
    {
        (bool Success, CollaboratorServiceErrorCode ErrorCode) ArchiveCollaborator(string collaboratorCode);

        (bool Success, CollaboratorServiceErrorCode ErrorCode) ChangeCollaboratorEmail(string collaboratorCode, string collaboratorEmail);

        (bool Success, CollaboratorServiceErrorCode ErrorCode) ResetCollaboratorCloudId(string collaboratorCode);

        List<ICollaborator> GetCollaborators();

        List<ICollaborator> GetActiveCollaborators();
    }
}
