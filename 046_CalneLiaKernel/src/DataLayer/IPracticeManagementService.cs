/*
 * Internal interface for reading folder groups, active collaborators as GeUser records, and a
 * collaborator's rights on a sub-application, keyed by integer collaborator id.
 */
using System.Collections.Generic;

namespace CalneLia.Kernel.DataLayer
{
    interface IPracticeManagementService
    {
        List<string> GetAllFolderGroups();

        List<string> GetFolderGroupsForCollaborator(int collaboratorId);

        List<GeUser> GetActiveCollaborators();

        bool HasRightOnSubApp(int collaboratorId, string app, string subApp);
    }
}
