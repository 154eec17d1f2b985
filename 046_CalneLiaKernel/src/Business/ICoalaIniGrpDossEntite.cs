/*
 * Contract for adding folder groups and entities to a Coala ini, or removing folder groups from
 * it, with bool results and members for error text.
 */
using System.Text;
using CalneLia.Kernel.Core.IO;

namespace CalneLia.Kernel.Business
{
    public interface ICoalaIniGrpDossEntite
    {
        StringBuilder Errors { get; }
        string FormateException();
        void WriteErreurOnWs(CoalaWriteStream erreurWs);
        bool AddGroupeDossiersInCoalaIni(string nomGroupeDossier, string codeGroupeDossier);
        bool RemoveFoldersGroupFromCoalaIni(string foldersGroupName, string foldersGroupCode);
        bool AddEntiteInCoalaIni(string nomEntite, string codeEntite);
        bool IsException();
    }
}
