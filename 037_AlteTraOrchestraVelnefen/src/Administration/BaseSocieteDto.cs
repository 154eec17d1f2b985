using System;

using Valdera.Kernel.DateTime;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Model.Main;
using AlteTra.Model.Dossier;
using AlteTra.Orchestra.Velnefen.Main;

namespace AlteTra.Orchestra.Velnefen.Administration
{
    /// <summary>
    /// Classe métier correspondant au modèle BaseSocieteDto.
    /// </summary>
    [Serializable]
    public class BaseSocieteDto : PaieOrchestraSerializableObject, IBaseSocieteDto
    {
        /// <summary>
        /// Shared factory handed to every instance through the base constructors. Being static
        /// readonly, it exists before any instance is built.
        /// </summary>
        public static readonly Factory FACTORY = new Factory();
                
        /// <summary>
        ///  Constructeur privé appelé par la factory.
        /// </summary>
        /// <param name="parent">L'entité parente.</param>
        /// <param name="mainManager">Manager d'entité.</param>
        /// <param name="generatedConstructor">Valeur vraie pour appeler le constructeur, le constructeur est toujours appelé</param>
        private BaseSocieteDto(object parent, UbiMainManager mainManager, bool generatedConstructor)
            : base(FACTORY, parent, mainManager)
        {
        }

        /// <summary>
        ///  Constructeur pour les héritiers.
        /// </summary>
        /// <param name="parent">L'entité parente.</param>
        /// <param name="mainManager">Manager d'entité.</param>
        /// <param name="factory">Le factory qui instancie cette classe</param>
        protected BaseSocieteDto(BaseSocieteDtoModel factory, object parent, UbiMainManager mainManager) : base(factory, parent, mainManager)
        {
        }

        /// <summary>
        /// The properties below are plain fields, unlike the model-backed properties of the
        /// Orchestra objects, so setting them records no change and touches no entity manager.
        /// </summary>
        private string _codeClientIsis;
        public string CodeClientIsis
        {
            get { return _codeClientIsis; }
            set { _codeClientIsis = value; }
        }

        private string _code;
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }

        private string _raisonSociale;
        public string RaisonSociale
        {
            get { return _raisonSociale; }
            set { _raisonSociale = value; }
        }

        private string _periodeEnCours;
        public string PeriodeEnCours
        {
            get { return _periodeEnCours; }
            set { _periodeEnCours = value; }
        }

        /// <summary>
        /// A plain int defaults to 0, so an unfilled summary reads as a company with no employees,
        /// never as "unknown".
        /// </summary>
        private int _nbSalaries;
        public int NbSalaries
        {
            get { return _nbSalaries; }
            set { _nbSalaries = value; }
        }

        private string _codeConventionCollective;
        public string CodeConventionCollective
        {
            get { return _codeConventionCollective; }
            set { _codeConventionCollective = value; }
        }

        private string _version;
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// Left unset, this holds the enum's zero value, whatever that member is.
        /// </summary>
        private StatutAssistanceEnum _statutAssistance;
        public StatutAssistanceEnum StatutAssistance
        {
            get { return _statutAssistance; }
            set { _statutAssistance = value; }
        }

        private bool _valide;
        public bool Valide
        {
            get { return _valide; }
            set { _valide = value; }
        }

        private bool _tousSalariesValides;
        public bool TousSalariesValides
        {
            get { return _tousSalariesValides; }
            set { _tousSalariesValides = value; }
        }

        /// <summary>
        /// This stays null until it is assigned, so readers must handle a summary with no creation
        /// date.
        /// </summary>
        private UbiDate _dateCreationDossier;
        public UbiDate DateCreationDossier
        {
            get { return _dateCreationDossier; }
            set { _dateCreationDossier = value; }
        }

        /// <summary>
        /// The image and tooltip strings are display data kept beside Valide and
        /// TousSalariesValides. Nothing in this class keeps them in step with those flags.
        /// </summary>
        private string _imageDossierValide;
        public string ImageDossierValide
        {
            get { return _imageDossierValide; }
            set { _imageDossierValide = value; }
        }

        private string _toolTipImageDossierValide;
        public string ToolTipImageDossierValide
        {
            get { return _toolTipImageDossierValide; }
            set { _toolTipImageDossierValide = value; }
        }

        private string _imageTousSalariesValides;
        public string ImageTousSalariesValides
        {
            get { return _imageTousSalariesValides; }
            set { _imageTousSalariesValides = value; }
        }

        private string _toolTipImageTousSalariesValides;
        public string ToolTipImageTousSalariesValides
        {
            get { return _toolTipImageTousSalariesValides; }
            set { _toolTipImageTousSalariesValides = value; }
        }

        /// <summary>
        /// Constructeur qui permet de créer une instance de la classe
        /// </summary>
        /// <param name="parent">Objet englobant qui peut servir en cas de pertes de connexion</param>
        /// <remarks>
        /// Attention, le paramètre mainManager prend l'instance du manager en cours.
        /// Cela provoque une erreur si l'on tente de créer une instance dans la méthode NewInstance de ce manager.
        /// </remarks>
        public BaseSocieteDto(object parent, UbiMainManager mainManager)
            : this(parent, mainManager, true)
        {
        }

        /// <summary>
        /// Constructeur qui permet de créer une instance de la classe
        /// </summary>
        /// <param name="parent">Objet englobant qui peut servir en cas de pertes de connexion</param>
        public BaseSocieteDto(object parent) : this(parent, null)
        {
        }

        /// <summary>
        /// Classe de construction d'instance
        /// </summary>
        public sealed class Factory : BaseSocieteDtoModel
        {
            /// <summary>
            /// The boolean only separates this signature from the public parameterless one. Its
            /// value is ignored.
            /// </summary>
            private Factory(bool generatedConstructor)
                : base("IBaseSocieteDto", typeof (BaseSocieteDto))
            {
            }

            /// <summary>
            /// Constructeur de la fabrique.
            /// </summary>
            public Factory()
                : this(true)
            {
            }

            /// <summary>
            /// Permet de construire une instance de la classe BaseSocieteDto
            /// </summary>
            /// <param name="parent">Objet englobant qui peut servir en cas de pertes de connexion</param>
            public override UbiSerializableObject CreateObject(object parent)
            {
                // Builds an instance with no entity manager, which matches the public constructor
                // taking only a parent.
                return new BaseSocieteDto(parent, null);
            }

            /// <summary>
            /// Permet de construire une instance de la classe BaseSocieteDto.Ce constructeur peut être utilisé par un manager pour
            /// construire une référence à une entité qu'il gère. Attention, toutes les propriétés et relations sont initialisées à null, ce qui ne conviendrait pas pour une instance que l'on souhaite manipuler.
            /// </summary>
            /// <param name="parent">Objet englobant qui peut servir en cas de pertes de connexion</param>
            /// <param name="mainManager">Manager d'entité</param>
            /// <remarks>
            /// Attention, le paramètre mainManager prend l'instance du manager en cours.
            /// Cela provoque une erreur si l'on tente de créer une instance dans la méthode NewInstance de ce manager.
            /// </remarks>
            public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
            {
                // Per the remark above, calling this from the NewInstance method of the same
                // manager raises an error.
                return new BaseSocieteDto(parent, mainManager);
            }
        }

    }
}
