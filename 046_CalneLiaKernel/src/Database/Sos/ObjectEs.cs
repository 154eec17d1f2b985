using System;
using System.Collections.Generic;
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.DatabaseSos;
using CalneLia.Kernel.CoalaScript;
using CalneLia.Kernel.Core.IO;

namespace CalneLia.Kernel.Database.Sos
{
    /// <summary>
    /// Object of the store: the cluster is the store file the object belongs to.
    /// </summary>
    public abstract class ObjectEs : Coala
    {
        public static ObjectEsClass objectEsClass = new ObjectEsClass();

        protected ClusterEs cluster;

        private bool modifie;

        public virtual CoalaCollection Fils
        {
            get { return new CoalaCollection(); }
        }

        /// <summary>
        /// True once a value was changed since the object was read from the store.
        /// </summary>
        public bool EstModifie
        {
            get { return modifie; }
        }

        public virtual string ClusterName()
        {
            return cluster == null ? null : cluster.Name;
        }

        public ClusterEs Cluster
        {
            get { return cluster; }
            set { cluster = value; }
        }

        /// <summary>
        /// The store the object belongs to: the store of the site.
        /// </summary>
        public virtual DataBaseEs Database
        {
            get { return DataBaseEs.dataBaseEsClass._LaDataBase(); }
        }

        /// <summary>
        /// A reference of the store to this object.
        /// </summary>
        public ReferenceEs AsReference()
        {
            return new ReferenceEs(this);
        }

        /// <summary>
        /// Writes the changes of the object in the store: the store being kept in memory, the
        /// object is no longer changed.
        /// </summary>
        public virtual void Commit()
        {
            modifie = false;
        }

        public virtual void Touch()
        {
            modifie = true;
        }

        /// <summary>
        /// The group of classes of the object in the site; null for an object of no script class.
        /// </summary>
        public virtual GroupeDeClasses _Classe()
        {
            return null;
        }

        public virtual void PrintOn_(CoalaStream aStream)
        {
            aStream.NextPutAll_(ThisClass._NomClasseCoala());
        }

        public virtual string PrintString()
        {
            CoalaWriteStream ws = new CoalaWriteStream();
            PrintOn_(ws);
            return ws.Contents();
        }

        /// <summary>
        /// Writes the object's own data on the store.
        /// </summary>
        public virtual void Ecrire_(ISosSerializer sos)
        {
        }

        public virtual void Read_(ISosSerializer sos)
        {
        }

        /// <summary>
        /// Replaces the references read by the objects they stand for.
        /// </summary>
        public virtual void Link_(ISosSerializer sos)
        {
        }

        /// <summary>
        /// Marks for saving the objects this one holds.
        /// </summary>
        public virtual void PropagerMarquage_(ISosSerializer sos)
        {
        }

        /// <summary>
        /// Puts the values in line with the declarations after a read.
        /// </summary>
        public virtual void VerifierEtCorrigerValeurs_(CoalaDictionary setMarquage)
        {
        }

        public virtual bool EstCalculeAu_(int date)
        {
            return false;
        }

        public virtual bool EstSemiCalculeAu_(int date)
        {
            return false;
        }
    }

    /// <summary>
    /// Class object of the store objects; they are made through their own classes.
    /// </summary>
    public class ObjectEsClass : CoalaClass
    {
        public override object NewInstance()
        {
            throw new NotSupportedException("ObjectEs is abstract");
        }
    }
}
