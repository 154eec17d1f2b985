using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using System.ComponentModel;
using Valdera.Kernel.Collections;

namespace AlteTra.Orchestra.Model.Traitements
{
    /// <summary>
    /// Représente un Travail composé d'Etapes.
    /// <br /><br />
    /// Pour utiliser cette interface, on passe par un manager : <br />
    /// <see cref="AlteTra.Orchestra.Model.Traitements.ITraitementsManager"/>
    /// <br /><br />
    /// Pour créer un Travail, on peut utiliser le manager : <br /><langword>this.Manager.CreateTravail()</langword> 
    /// <br />
    /// Pour récupérer un Travail, on peut utiliser le manager :
    /// <br/>
    /// <langword>this.Manager.GetTravail()</langword> 
    /// <br />
    /// <br />
    /// On défini les propriétés suivantes :
    /// <br />
    /// </summary>
    ///
    public interface ITravail : AlteTra.Orchestra.Model.Main.IPaieOrchestraTransactable
    {
        /// <summary>
        /// Propriété Code
        /// </summary>
        string Code
        {
            // GetTravailBySK in ITraitementsManager looks a job up by a code string, so this value
            // is the one to pass there.
            get;
            set;
        }

        /// <summary>
        /// Propriété Libelle
        /// </summary>
        string Libelle
        {
            get;
            set;
        }

        /// <summary>
        /// Collection Etapes
        /// </summary>
        [Browsable(false)]
        UbiList<IEtape> Etapes
        {
            // The collection has a getter only, so callers cannot replace it; they can only change
            // its contents through the UbiList itself. Browsable(false) hides it from property
            // grids and designers.
            get;
        }

        /// <summary>
        /// This step lookup is declared on the job, so it is tied to one Travail instance.
        /// ITraitementsManager.GetEtape takes only the step id.
        /// </summary>
        IEtape GetFromEtapes(System.Guid instanceId);
    }
}
