using CalneLia.Kernel.CoalaScript;
using CalneLia.Kernel.CoalaScript.Type;
using CalneLia.Kernel.Model.Site;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.IO;

namespace CalneLia.Kernel.Model.Common
{
    /// <summary>
    /// Class object of the Coala objects: the variables a class declares, the classes its store
    /// file may hold, and the streams the scripts write their dialogue to.
    /// </summary>
    public class ObjetGOOClass : CoalaClass
    {
        public static CoalaWriteStream FlotDialogue;

        public static CoalaReadStream FlotDialogueLecture;

        /// <summary>
        /// Written before a marked object in a list.
        /// </summary>
        public static string _MarqueurListe()
        {
            return "*";
        }

        public override object NewInstance()
        {
            return new ObjetGOO();
        }

        /// <summary>
        /// The class of the site of this name, null when the site has none.
        /// </summary>
        public GroupeDeClasses _Classe()
        {
            return SiteCoala.siteCoalaClass._LeSite().ClasseDeNom_(_NomClasseCoala());
        }

        /// <summary>
        /// A new instance, initialized.
        /// </summary>
        public virtual object _NewWith_(object unObjet)
        {
            object result = NewInstance();
            if (result is ObjetGOO o)
                o.Initialize();
            return result;
        }

        public virtual object _NewNoReferenceWith_(object unObjet)
        {
            return _NewWith_(unObjet);
        }

        public virtual CoalaCollection _ClassesSos()
        {
            return new CoalaCollection();
        }

        public virtual CoalaDictionary _ClassesCommand()
        {
            return new CoalaDictionary();
        }

        public virtual bool _CouldBeReferenced()
        {
            return false;
        }

        public virtual string _Description()
        {
            return string.Empty;
        }

        public virtual string _EnteteSos()
        {
            return _NomClasseCoala();
        }

        public virtual string _NomContexte()
        {
            return null;
        }

        /// <summary>
        /// The variables every object has.
        /// </summary>
        public virtual Tiroir _Variables()
        {
            return Tiroir.tiroirClass._Nom_dans_(_NomClasseCoala(), null);
        }

        /// <summary>
        /// The variables of this class only.
        /// </summary>
        public virtual Tiroir _VariablesSpecifiques()
        {
            return Tiroir.tiroirClass._Nom_dans_(_NomClasseCoala(), null);
        }

        public virtual Tiroir _ToutesVariables()
        {
            return _VariablesSpecifiques().ConcatenerAvec_(_Variables());
        }

        /// <summary>
        /// The printer of a document format folder, writing on the target stream; null when the
        /// folder does not exist.
        /// </summary>
        public virtual EasyDoc _CreerEasyDocFormat_fichierCible_(string repertoireFormat, object fichierCible)
        {
            if (!System.IO.Directory.Exists(repertoireFormat))
                return null;
            EasyDoc printer = InternPrinter.internPrinterClass._Format_(new CoalaFilename(repertoireFormat));
            if (fichierCible is CoalaStream stream)
                printer.S = stream;
            return printer;
        }
    }
}
