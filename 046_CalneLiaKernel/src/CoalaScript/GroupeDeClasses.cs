using CalneLia.Kernel.CoalaScript.Type;
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.Kernel.CoalaScript
{
    /// <summary>
    /// A class of the site: its versions of script (Classes), its super-class, the C# class
    /// object its instances are made by, its variables and its rubrics.
    /// </summary>
    public class GroupeDeClasses : ObjetLangageGOO, IGroupeDeClasses
    {
        public static GroupeDeClassesClass groupeDeClassesClass = new GroupeDeClassesClass();

        private readonly CoalaCollection classes = new CoalaCollection();
        private readonly CoalaCollection sousGroupes = new CoalaCollection();
        private readonly CoalaDictionary rubriques = new CoalaDictionary();
        private readonly CoalaCollection proprietes = new CoalaCollection();
        private GroupeDeClasses superGroupe;
        private Tiroir variables;
        private CoalaClass stkClass;
        private int indice;

        public override CoalaClass ThisClass
        {
            get { return groupeDeClassesClass; }
        }

        public override string Nom { get; set; }

        /// <summary>
        /// The versions of script of the class, a Classe each.
        /// </summary>
        public CoalaCollection Classes
        {
            get { return classes; }
        }

        public GroupeDeClasses SuperGroupe
        {
            get { return superGroupe; }
            set
            {
                superGroupe = value;
                value?.sousGroupes.Add(this);
            }
        }

        /// <summary>
        /// The variables the class declares.
        /// </summary>
        public override Tiroir Variables
        {
            get { return variables ?? (variables = Tiroir.tiroirClass._Nom_dans_(Nom, null)); }
            set { variables = value; }
        }

        /// <summary>
        /// The C# class object the instances are made by.
        /// </summary>
        public CoalaClass StkClass()
        {
            return stkClass;
        }

        public void StkClass_(CoalaClass uneClasse)
        {
            stkClass = uneClasse;
        }

        public void AjouterRubrique_(Rubrique rub)
        {
            rub.NomClasse = Nom;
            rubriques.AtPut(rub.Nom, rub);
        }

        /// <summary>
        /// The rubric of that name, looked for in the class then its super-classes; null when
        /// none.
        /// </summary>
        public Rubrique FonctionDeNom_(string nomRub)
        {
            for (GroupeDeClasses g = this; g != null; g = g.superGroupe)
            {
                if (g.rubriques.At_(nomRub) is Rubrique rub)
                    return rub;
            }
            return null;
        }

        /// <summary>
        /// The class's variables followed by those of its super-classes.
        /// </summary>
        public Tiroir VariablesHeritees()
        {
            return superGroupe == null ? Variables : Variables.ConcatenerAvec_(superGroupe.VariablesHeritees());
        }

        public CoalaCollection ListeVariables()
        {
            CoalaCollection lst = new CoalaCollection();
            VariablesHeritees().ListeVariablesDans_(lst);
            return lst;
        }

        public bool EstSousClasseDe_(GroupeDeClasses autre)
        {
            for (GroupeDeClasses g = this; g != null; g = g.superGroupe)
            {
                if (g == autre)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Adds the sub-classes, at any depth, to the list.
        /// </summary>
        public void TousSousGroupesDans_(CoalaCollection lst)
        {
            foreach (GroupeDeClasses g in sousGroupes)
            {
                lst.Add(g);
                g.TousSousGroupesDans_(lst);
            }
        }

        /// <summary>
        /// The file of the site that lists the values of a variable of the class: the
        /// variable's name with .txt in the class's folder, looked for up the super-classes.
        /// </summary>
        public CoalaFilename FichierExternePourVariableDeNom_(string nomVariable)
        {
            for (GroupeDeClasses g = this; g != null; g = g.superGroupe)
            {
                CoalaFilename f = new CoalaFilename(SiteCoala.siteCoalaClass._LeSite().Repertoire + "\\classes\\" + g.Nom + "\\" + nomVariable + ".txt");
                if (f.Exists())
                    return f;
            }
            return null;
        }

        /// <summary>
        /// Lists again the properties: the names of the rubrics "get_..." of the class and its
        /// super-classes.
        /// </summary>
        public void UpdateProperties()
        {
            proprietes.Clear();
            for (GroupeDeClasses g = this; g != null; g = g.superGroupe)
            {
                foreach (string nomRub in g.rubriques.Keys)
                {
                    if (nomRub.StartsWith("get_") && !proprietes.Contains(nomRub.Substring(4)))
                        proprietes.Add(nomRub.Substring(4));
                }
            }
        }

        public bool IsGetProperty_(string nomVar)
        {
            return proprietes.Contains(nomVar);
        }

        public int Indice
        {
            get { return indice; }
            set { indice = value; }
        }

        public bool AUnIndicePlusPetitQue_(IGroupeDeClasses groupeDeClasses)
        {
            return indice < ((GroupeDeClasses)groupeDeClasses).indice;
        }
    }

    public class GroupeDeClassesClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new GroupeDeClasses();
        }
    }
}
