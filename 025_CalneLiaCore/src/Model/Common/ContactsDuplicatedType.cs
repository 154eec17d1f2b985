/*
 * Nests an enum that numbers duplicate and inconsistency cases for collaborators and entities from
 * 1 to 6, with None at 0.
 */
namespace CalneLia.Core.Model.Common
{
    public class ContactsDuplicatedType
    {
        public enum DuplicatedType
        {
            None = 0,
            DuplicatedPersonsCollaborators = 1,
            DuplicatedRolesCollaborators = 2,
            InconsistencyRolesCollaborators = 3,
            DuplicatedSirenEntity = 4,
            DuplicatedPersonsEntity = 5,
            DuplicatedRolesEntity = 6
        }
    }
}
