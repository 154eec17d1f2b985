/*
 * Returns the connected collaborators as a list of strings.
 */
using System.Collections.Generic;

namespace CalneLia.Kernel.DataLayer
{
    public interface IUsersService
    {
        List<string> GetConnectedCollaborators();
    }
}
