/*
 * Exposes a payroll business object implementing IDSIJMedecinTravail to data-bound screens through
 * a binding object and a manager. The binding object reads the wrapped object from Transactable on
 * every access. Its getters fall back to Guid.Empty or an empty string when nothing is wrapped,
 * while its setters write straight through. The manager turns business objects into binding
 * objects. Both classes load a record by the "InstanceId" key through
 * PaieMainManager.DeclarationDSIJManager, and the manager's typed Select methods cast the base
 * results back to DSIJMedecinTravailBindingObject.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.General;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using General = AlteTra.Model.Tools.General;
using DotNext = Valdera.Kernel.General.DotNext;

namespace AlteTra.Desktop.Forms.DSIJ
{
    #region class #UBI_PAIE_DSIJMedecinTravailBindingObject|

    /// <summary>
    /// The attributes pair this binding object with DSIJMedecinTravailBindingManager, the class
    /// further down that builds its instances, and give it the factory name "IDSIJMedecinTravail".
    /// </summary>
    [UbiDataBindingManagerType(typeof(DSIJMedecinTravailBindingManager))]
    [UbiDataBindingFactoryName("IDSIJMedecinTravail")]

    public sealed class DSIJMedecinTravailBindingObject : PaieDataBindingObject
    {
        #region Constructeur public

        /// <summary>
        /// Starts with no business object; NewBindingObject below attaches one afterwards with
        /// SetBusinessObject, so the properties read as empty until then.
        /// </summary>
        public DSIJMedecinTravailBindingObject()
            : base()
        {
        }

        #endregion

        #region Constructeur interne

        /// <summary>
        /// Null both when no object is attached and when the attached object does not implement the
        /// interface; every getter below checks for that case before reading.
        /// </summary>
        private AlteTra.Model.DeclarationDSIJ.IDSIJMedecinTravail _dSIJMedecinTravail
        {
            get
            {
                return this.Transactable as AlteTra.Model.DeclarationDSIJ.IDSIJMedecinTravail;
                // on utilise ici as au lieu de cast car le Transactable peut être null
                // le cast déclencherait une remontée d'exception
            }
        }

        /// <summary>
        /// Public form of the same lookup, returning the same reference; it can be null, so callers
        /// must test it before use.
        /// </summary>
        public AlteTra.Model.DeclarationDSIJ.IDSIJMedecinTravail DSIJMedecinTravailInstance
        {
            get
            { return this.Transactable as AlteTra.Model.DeclarationDSIJ.IDSIJMedecinTravail; }
        }



        #endregion

        #region Accesseurs UbiProperty

        /// <summary>
        /// Reads give Guid.Empty while unbound, but the setter has no null check: assigning before
        /// a business object is attached throws NullReferenceException.
        /// </summary>
        public Guid IdDSIJ
        {
            get
            {
				if(this._dSIJMedecinTravail == null)
					return Guid.Empty;
				else
	 				return this._dSIJMedecinTravail.IdDSIJ;
			}
			set
			{
                this._dSIJMedecinTravail.IdDSIJ = value;
			}
        }
        /// <summary>
        /// Same pattern for every string property down to Ville: an empty string while unbound, and
        /// a write-through setter that needs a wrapped object.
        /// </summary>
        public String NomVoie
        {
            get
            {
                if (this._dSIJMedecinTravail == null)
                    return "";
                else
                    return this._dSIJMedecinTravail.NomVoie;
            }
            set
            {
                this._dSIJMedecinTravail.NomVoie = value;
            }
        }
        public String MentionDistribution
        {
            get
            {
                if (this._dSIJMedecinTravail == null)
                    return "";
                else
                    return this._dSIJMedecinTravail.MentionDistribution;
            }
            set
            {
                this._dSIJMedecinTravail.MentionDistribution = value;
            }
        }
        public String NomPays
        {
            get
            {
                if (this._dSIJMedecinTravail == null)
                    return "";
                else
                    return this._dSIJMedecinTravail.NomPays;
            }
            set
            {
                this._dSIJMedecinTravail.NomPays = value;
            }
        }
        public String Civilite
        {
            get
            {
				if(this._dSIJMedecinTravail == null)
					return "";
				else
	 				return this._dSIJMedecinTravail.Civilite;
			}
			set
			{
                this._dSIJMedecinTravail.Civilite = value;
			}
        }
        public String NomFamille
        {
            get
            {
				if(this._dSIJMedecinTravail == null)
					return "";
				else
	 				return this._dSIJMedecinTravail.NomFamille;
			}
			set
			{
                this._dSIJMedecinTravail.NomFamille = value;
			}
        }
        public String Prenom
        {
            get
            {
				if(this._dSIJMedecinTravail == null)
					return "";
				else
	 				return this._dSIJMedecinTravail.Prenom;
			}
			set
			{
                this._dSIJMedecinTravail.Prenom = value;
			}
        }
        public String CodePostal
        {
            get
            {
				if(this._dSIJMedecinTravail == null)
					return "";
				else
	 				return this._dSIJMedecinTravail.CodePostal;
			}
			set
			{
                this._dSIJMedecinTravail.CodePostal = value;
			}
        }
        public String Ville
        {
            get
            {
				if(this._dSIJMedecinTravail == null)
					return "";
				else
	 				return this._dSIJMedecinTravail.Ville;
			}
			set
			{
                this._dSIJMedecinTravail.Ville = value;
			}
        }
 
		#endregion // Accesseurs UbiProperty

		#region Accesseurs UbiLink
		
		  /// <summary>
		  /// Builds a DSIJ binding object around a brand-new business object; CreateObject is
		  /// called on the binding before it has any object of its own, then the result is attached
		  /// to it.
		  /// </summary>
		  private DSIJBindingObject _newDSIJ()
        {
            DSIJBindingObject newbinding = new DSIJBindingObject();
            newbinding.SetBusinessObject(newbinding.CreateObject()) ;
            return newbinding;
        }
		
        /// <summary>
        /// Each read builds a fresh collection with _newDSIJ handed in as a delegate. It stays
        /// empty when nothing is wrapped or when DSIJ is null, and otherwise holds one binding
        /// object for the linked DSIJ.
        /// </summary>
        public UbiDataBindingLinkProperty<DSIJBindingObject> DSIJ
        {
            get
            {
                UbiDataBindingLinkProperty<DSIJBindingObject> result = new UbiDataBindingLinkProperty<DSIJBindingObject>(_newDSIJ);
                if (this._dSIJMedecinTravail != null)
                {
                    if (this._dSIJMedecinTravail.DSIJ != null)
                    {
                        DSIJBindingObject linkbinding = new DSIJBindingObject();
                        // The explicit cast throws InvalidCastException if the linked DSIJ is not
                        // a UbiTransactable.
                        linkbinding.SetBusinessObject((UbiTransactable)this._dSIJMedecinTravail.DSIJ);
                        result.Add(linkbinding);
                    }
                }
                return result;
            }
        }

		#endregion // Accesseurs UbiLink

		#region Méthodes

		/// <summary>
		/// Sélectionne l'objet gérant les données si celui-ci
		/// correspond au dictionnaire de clés.
		/// </summary>
		/// <param name="keys">Dictionnaire de correspondance entre champs de clé
		/// primaires et valeurs propres à l'objet à sélectionner</param>
		/// <returns>Manageable contenant les données s'il correspond
		/// aux paramètres, null sinon</returns>
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
		// Only the "InstanceId" key is recognised, and any other dictionary yields null. The
		// unboxing cast throws if the value is not a boxed Guid, for example a string form of the
		// id.
		if (keys.Contains("InstanceId")) 
		{
				Guid idkey = (Guid) keys["InstanceId"];
				return this.PaieMainManager.DeclarationDSIJManager.GetDSIJMedecinTravail(idkey);
		}
    		return null;
		}

		/// <summary>
		/// Teste si le dictionnaire fourni identifie sans ambiguïté
		/// l'objet géré par l'objet de binding.
		/// </summary>
		/// <returns>Vrai si le dictionnaire contient la clé primaire,
		/// faux sinon</returns>
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
		// The && short-circuits, so a dictionary without "InstanceId" returns false without being
		// indexed. Example: {"InstanceId": g} returns true only when g equals this binding's
		// InstanceId.
		return values.Contains("InstanceId") && (Guid) values["InstanceId"] == this.InstanceId;
		}

		/// <summary>
		/// Crée un objet métier par défaut
		/// </summary>
		public override UbiTransactable CreateObject()
		{
		// Each call asks the DSIJ manager for a new business object; _newDSIJ uses the same route
		// for the related DSIJ.
		return this.PaieMainManager.DeclarationDSIJManager.CreateDSIJMedecinTravail();
		}

		#endregion // Méthodes

	} // Fin du Contrôleur de données 
	#endregion










    #region classe #UBI_PAIE_DSIJMedecinTravailBindingManager|
	///<summary>
	/// Gère l'ensemble des objets de Contrôleur de données.
	///</summary>
	public class DSIJMedecinTravailBindingManager : PaieDataBindingManager
	{
		#region Constructeur public

		public DSIJMedecinTravailBindingManager(): base() { 	}

		#endregion // Constructeur public
		#region Méthodes

        /// <summary>
        /// Returns every record the DSIJ manager holds for this type, with no filter applied.
        /// </summary>
        public override UbiCollection AllObjects()
        {
            return this.PaieMainManager.DeclarationDSIJManager.GetAllDSIJMedecinTravails();
        }

		/// <summary>
		/// Crée un objet de binding à partir d'un objet métier fourni
		/// </summary>
		/// <param name="transactable">Objet métier dont il faut créer le binding</param>
		/// <returns>Objet de binding créé</returns>
		public override UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
        {
            // The object is created first and the business object attached second, because the
            // constructor takes no arguments.
            UbiDataBindingObject newObject = new DSIJMedecinTravailBindingObject();
            newObject.SetBusinessObject(transactable);
            return newObject;
        }

		/// <summary>
		/// Reports the concrete binding type this manager produces, matching the cast used in the
		/// typed Select methods.
		/// </summary>
		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(DSIJMedecinTravailBindingObject);
			}
		}

		/// <summary>
		/// Forwards the filter and sort expression unchanged and always passes String.Empty as the
		/// middle argument.
		/// </summary>
		public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
		{
			return this.PaieMainManager.DeclarationDSIJManager.GetDSIJMedecinTravails(suchThat, String.Empty, sortExpression) ;
		}

        #endregion


        #region Méthodes CRUD pour interface graphique

		/// <summary>
		/// Same lookup as the binding object's SelectObject: "InstanceId" only, null otherwise, and
		/// an exception if the value is not a Guid.
		/// </summary>
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
            if (keys.Contains("InstanceId"))
            {
                Guid idkey = (Guid) keys["InstanceId"];
                return this.PaieMainManager.DeclarationDSIJManager.GetDSIJMedecinTravail(idkey);
            }
            return null;
        }
        
		/// <summary>
		/// Sélection de tous les objets pour Binding objet 
		/// </summary>
		/// <returns>Toutes les instances disponibles</returns>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
        public List<DSIJMedecinTravailBindingObject> SelectObjects()
        {
            // Every item from the base selection is cast; an item of any other binding type would
            // throw InvalidCastException.
            return base.SelectObjects().ConvertAll<DSIJMedecinTravailBindingObject>(
                 delegate(UbiDataBindingObject item)
                 { return (DSIJMedecinTravailBindingObject) item; }
            );
        }

		/// <summary>
		/// Sélection d'un objet pour Binding objet 
		/// </summary>
		/// <returns>L'instance disponibles</returns>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
        public DSIJMedecinTravailBindingObject Select(System.Collections.IDictionary keys)
        {
            // A null result from the base passes through the cast as null.
            return (DSIJMedecinTravailBindingObject) base.Select(keys);
        }

		/// <summary>
		/// Sélection de tous les objets pour Binding objet selon des valeurs 
		/// </summary>
		/// <returns>Toutes les instances disponibles</returns>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
        public List<DSIJMedecinTravailBindingObject> SelectObjectsSuchThat(IDictionary values,
                string sortExpression)
        {
            // Same conversion as SelectObjects, applied to the rows matching the given values, in
            // the order given by sortExpression.
            return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll< DSIJMedecinTravailBindingObject>(
                 delegate(UbiDataBindingObject item)
                 { return (DSIJMedecinTravailBindingObject) item; }
            );
        }

        #endregion
	}
	#endregion
}
