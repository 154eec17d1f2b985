/*
 * Builds the salary attestation from three child packages (subrogation, emitter, contact), created
 * once in the constructor with this object as their parent. They are exposed read-only. The
 * subrogation is written to XML only when a subrogation is requested. The children are appended to
 * the base class's child list for the shared traversal.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
	/// <summary>
	/// Composition de l'attestation de salaire.
	/// </summary>
	[Serializable()]
    public abstract class Package_AttestationDeSalaire : Class_AttestationDeSalaire
	{
		#region Constructeurs

		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="parent"></param>
        public Package_AttestationDeSalaire(Class_Base parent) : base(parent)
		{
			_subrogationDuSalaire = new Package_SubrogationDuSalaire(this);
			_emetteur = new Package_Emetteur(this);
			_interlocuteur = new Package_Interlocuteur(this);
		}

		#endregion
		#region Propriétés

		//------------------------------------

		private Package_Emetteur _emetteur;

		/// <summary>
		/// Assigning throws; the instance built in the constructor stays for the object's lifetime.
		/// </summary>
		public Package_Emetteur Emetteur
		{
			get
			{
				return _emetteur;
			}
			set
			{
				throw new Exception("Cannot set read-only property ");
			}
		}

		//------------------------------------

		private Package_Interlocuteur _interlocuteur;

		public Package_Interlocuteur Interlocuteur
		{
			get
			{
				return _interlocuteur;
			}
			set
			{
				throw new Exception("Cannot set read-only property ");
			}
		}

		//------------------------------------

        [XmlIgnore]
		private Package_SubrogationDuSalaire _subrogationDuSalaire;

		public Package_SubrogationDuSalaire SubrogationDuSalaire
		{
			get
			{
				return _subrogationDuSalaire;
			}
		}

		//------------------------------------

        [XmlElement(ElementName = "SubrogationDuSalaire")]
        public Package_SubrogationDuSalaire SubrogationDuSalaire_ForXml
        {
            get
            {
                // A null return makes XmlSerializer leave out the element, so the subrogation
                // appears in the XML only when UI_DemandeSubrogation is true.
                if (!_subrogationDuSalaire.UI_DemandeSubrogation)
                {
                    return null;
                }
                else
                {
                    return _subrogationDuSalaire;
                }
            }
            set
            {
                throw new Exception("Cannot set read-only property ");
            }
        }

		#endregion

		#region Class_Base

		protected override List<Class_Base> GetEnfants()
		{
			// The base children come first, followed by the emitter, the contact and the
			// subrogation. The subrogation is listed whether or not it is requested.
			return new List<Class_Base>(base.GetEnfants()) { _emetteur, _interlocuteur, _subrogationDuSalaire };
		}

		#endregion
	}
}
