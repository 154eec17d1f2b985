/*
 * Builds one declared unit of a declaration, and its constructor creates all of the unit's
 * children in a fixed order. EN1, EN2 and EN3 records are always added. Which EN4 records follow
 * depends on the parent's message type and operation, and the cotisations, transports and TAT
 * transports containers come last. Each record is given the parent declaration's context. The
 * properties keep direct references to these children, and the EN4 ones that the message type does
 * not create stay null.
 */
using AlteTra.GenerationCOPLAT.Cahier;
using AlteTra.GenerationCOPLAT.Main;

namespace AlteTra.GenerationCOPLAT.Donnees
{
	#region Classe DucsUniteDeclaree
	/// <summary>
	/// Classe DucsUniteDeclaree
	/// </summary>
	
	public sealed class DucsUniteDeclaree : DucsComposite
	{
		#region Propriétés publiques
        /// <summary>
        /// DeclarationParent 
        /// </summary>
        public DucsDeclaration DeclarationParent
        {
            set;get;
        }
        /// <summary>
        /// Enregistrement EN1
        /// </summary>
        public EN1Unite EN1UniteDeclaree
        {
            set; get;
        }
        /// <summary>
        /// Enregistrement EN2
        /// </summary>
        public EN2Unite EN2UniteDeclaree
        {
            set; get;
        }
        /// <summary>
        /// Enregistrement EN3
        /// </summary>
        public EN3Unite EN3UniteDeclaree
        {
            set; get;
        }
        /// <summary>
        /// Enregistrement EN4
        /// </summary>
        public EN4Unite EN4UniteDeclaree
        {
            set; get;
        }
        /// <summary>
        /// Enregistrement EN4_2
        /// </summary>
        public EN4Unite2 EN4UniteDeclaree2
        {
            set; get;
        }
        /// <summary>
        /// Enregistrement EN4Ecart
        /// </summary>
        public EN4EcartUnite EN4EcartUniteDeclaree
        {
            set; get;
        }

        /// <summary>
        /// ListeCotisations 
        /// </summary>
        public DucsCotisations ListeCotisations
        {
            set; get;
        }

        /// <summary>
        /// ListeTransports 
        /// </summary>
        public DucsTransports ListeTransports
        {
            set; get;
        }
        
        /// <summary>
        /// ListeTransportsTAT 
        /// </summary>
        public DucsTransportsTat ListeTransportsTAT
        {
            set; get;
        }


        #endregion Propriétés publiques

        #region Constructeur 

        public DucsUniteDeclaree(DucsDeclaration declarationParent)
			: base(declarationParent, null)
		{
			EN1UniteDeclaree = new EN1Unite(declarationParent.Contexte);
			AjouteEnfant(EN1UniteDeclaree);

			EN2UniteDeclaree = new EN2Unite(declarationParent.Contexte);
			AjouteEnfant(EN2UniteDeclaree);

			// Identification de l'unité déclarée
			EN3UniteDeclaree = new EN3Unite(declarationParent.Contexte);
			AjouteEnfant(EN3UniteDeclaree);

			// For Urssaf, the EN4 record is created with mandatory status.
			if (declarationParent.Contexte.Message.CompareTo(MessageDucsCahier.Urssaf) == 0)
			{
				EN4UniteDeclaree = new EN4Unite(declarationParent.Contexte, TypeStatutEnregPropriete.Statut_Obligatoire);
				AjouteEnfant(EN4UniteDeclaree);
			}

			// For Assedic, EN4Unite2 is used instead. Retraite gets no EN4 record here, which
			// agrees with the save filter dropping EN4 records for Retraite.
			if (declarationParent.Contexte.Message.CompareTo(MessageDucsCahier.Assedic) == 0)
			{
				EN4UniteDeclaree2 = new EN4Unite2(declarationParent.Contexte);
				AjouteEnfant(EN4UniteDeclaree2);
			}
			// The EN4 gap record exists only for Urssaf while translating. A unit built in a
			// loading context has none.
			if ((declarationParent.Contexte.Message.CompareTo(MessageDucsCahier.Urssaf) == 0) && (declarationParent.Contexte.TypeOperation == TypeOperationDUCS.Traduction))
			{
				// Ecart unitaire 
				EN4EcartUniteDeclaree = new EN4EcartUnite(declarationParent.Contexte);
				AjouteEnfant(EN4EcartUniteDeclaree);
			}
			// Cotisations liées à l'unité
			AjouteEnfant(ListeCotisations = new DucsCotisations(this));

			// Transport
			AjouteEnfant(ListeTransports = new DucsTransports(this));

			// The three containers have no children when created here, and their contents are
			// reached through these properties.
			AjouteEnfant(ListeTransportsTAT = new DucsTransportsTat(this));

		}
		#endregion Constructeur 
	}
	#endregion Classe DucsUniteDeclaree
}
