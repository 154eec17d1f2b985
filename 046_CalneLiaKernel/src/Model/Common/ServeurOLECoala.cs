using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.Model.Common
{
    /// <summary>
    /// The server other programs send their requests to: a request is handed to the rubric
    /// "requete" of its script class, whose text answer is sent back.
    /// </summary>
    public class ServeurOLECoala : ObjetLangageGOO
    {
        public static ServeurOLECoalaClass serveurOLECoalaClass = new ServeurOLECoalaClass();

        public override CoalaClass ThisClass
        {
            get { return serveurOLECoalaClass; }
        }

        /// <summary>
        /// The answer to a request; null when the class has no rubric for it.
        /// </summary>
        public string Request_(string requete)
        {
            ValueStack arguments = new ValueStack();
            arguments.PushString(requete);
            return ExecuterRubriqueChaineDeNom_au_arguments_types_("requete", CoalaDateTime.Aujourdhui(), arguments);
        }
    }

    public class ServeurOLECoalaClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new ServeurOLECoala();
        }

        /// <summary>
        /// Port of the local HTTP server, from coala.ini (PORT_HTTP).
        /// </summary>
        public int _DefaultPortHTTP()
        {
            return ConfigurerCoala.configurerCoalaClass._PortHttp();
        }
    }
}
