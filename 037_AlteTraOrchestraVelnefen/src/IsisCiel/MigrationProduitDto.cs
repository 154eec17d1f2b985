/*
 * A serializable transfer object describing a product migration, holding its values in plain
 * fields so they serialize with the instance. Its constructors and nested Factory follow the same
 * chain as the billing-state transfer object: the public constructors reach the private one, which
 * supplies the static FACTORY, and Factory.CreateObject builds instances with or without a main
 * manager.
 */
using System;

using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Orchestra.Model.IsisCiel;
using AlteTra.Orchestra.Model.Main;

namespace AlteTra.Orchestra.Velnefen.IsisCiel
{
    /// <summary>
    /// Classe métier correspondant au modèle MigrationProduitDto (values held in plain fields, as BaseSocieteDto).
    /// </summary>
    [Serializable]
    public class MigrationProduitDto : PaieOrchestraSerializableObject, IMigrationProduitDto
    {
        /// <summary>
        /// Shared by every instance built through the public constructors; static, so not
        /// serialized with them.
        /// </summary>
        public static readonly Factory FACTORY = new Factory();

        /// <summary>
        /// The bool only separates this signature from the public two-argument one so that one can
        /// chain here.
        /// </summary>
        private MigrationProduitDto(object parent, UbiMainManager mainManager, bool generatedConstructor)
            : base(FACTORY, parent, mainManager)
        {
        }

        /// <summary>
        /// Lets derived types pass their own MigrationProduitDtoModel.
        /// </summary>
        protected MigrationProduitDto(MigrationProduitDtoModel factory, object parent, UbiMainManager mainManager) : base(factory, parent, mainManager)
        {
        }

        public MigrationProduitDto(object parent, UbiMainManager mainManager)
            : this(parent, mainManager, true)
        {
        }

        public MigrationProduitDto(object parent) : this(parent, null)
        {
        }

        /// <summary>
        /// Setters below store any value without checks; unset strings read null and IDProduit
        /// reads 0.
        /// </summary>
        private long _iDProduit;
        public long IDProduit
        {
            get { return _iDProduit; }
            set { _iDProduit = value; }
        }

        private string _codeClient;
        public string CodeClient
        {
            get { return _codeClient; }
            set { _codeClient = value; }
        }

        private string _raisonSociale;
        public string RaisonSociale
        {
            get { return _raisonSociale; }
            set { _raisonSociale = value; }
        }

        private UbiDate _dateCreation;
        public UbiDate DateCreation
        {
            get { return _dateCreation; }
            set { _dateCreation = value; }
        }

        private string _controleur;
        public string Controleur
        {
            get { return _controleur; }
            set { _controleur = value; }
        }

        private string _rapportInterne;
        public string RapportInterne
        {
            get { return _rapportInterne; }
            set { _rapportInterne = value; }
        }

        /// <summary>
        /// Classe de construction d'instance
        /// </summary>
        public sealed class Factory : MigrationProduitDtoModel
        {
            public Factory()
                : base("IMigrationProduitDto", typeof(MigrationProduitDto))
            {
            }

            public override UbiSerializableObject CreateObject(object parent)
            {
                // No main manager, like the one-argument constructor.
                return new MigrationProduitDto(parent, null);
            }

            public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
            {
                return new MigrationProduitDto(parent, mainManager);
            }
        }
    }
}
