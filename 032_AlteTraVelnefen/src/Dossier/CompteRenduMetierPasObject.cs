#region AlteTra.Velnefen.Dossier
//=============================================================================
// AlteTra.Velnefen.Dossier.CompteRenduMetierPasObject.cs
// Langage : C#
// Instance object class of CompteRenduMetierPas
//=============================================================================
#endregion

#region USINGS
using AlteTra.Model.Dossier;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using System.Text;
#endregion

namespace AlteTra.Velnefen.Dossier
{
	/// <summary>
	/// Classe de base pour instance de CompteRenduMetierPas.
	/// </summary>
	[System.Serializable]
	public sealed class CompteRenduMetierPasObject : AlteTra.Velnefen.Main.PaieObject, AlteTra.Model.Dossier.ICompteRenduMetierPas
	{
		#region Constructor
		private CompteRenduMetierPasObject(CompteRenduMetierPasModel model, UbiMainManager mainManager)
			: base(model, mainManager)
		{
			ConstructorUserCode(); // MEMO USER : you should verify the appropriate place to call this code : before or after base constructor call !
		}

		#endregion Constructor

		#region Properties

		/// <summary>
		/// Accesseur pour la propriété [Identifiant CRM].
		/// </summary>
		public string IdentifiantCrm
		{
			get
			{
				// Values are read and written through the model's property descriptors, not
				// through fields on this object.
				return this.StringPropertyValue(this.Model.IdentifiantCrmProperty);
			}

			set
			{
				this.SetStringPropertyValue(this.Model.IdentifiantCrmProperty, value);
			}
		}

		/// <summary>
		/// Accesseur pour la propriété [Siret].
		/// </summary>
		public string Siret
		{
			get
			{
				return this.StringPropertyValue(this.Model.SiretProperty);
			}

			set
			{
				this.SetStringPropertyValue(this.Model.SiretProperty, value);
			}
		}

		/// <summary>
		/// Accesseur pour la propriété [Fichier].
		/// </summary>
		public byte[] Fichier
		{
			get
			{
				return this.BytesPropertyValue(this.Model.FichierProperty);
			}

			set
			{
				this.SetBytesPropertyValue(this.Model.FichierProperty, value);
			}
		}

		/// <summary>
		/// Accesseur pour la propriété [Date d'import].
		/// </summary>
		public UbiTimestamp DateImport
		{
			get
			{
				return this.TimestampPropertyValue(this.Model.DateImportProperty);
			}

			set
			{
				this.SetTimestampPropertyValue(this.Model.DateImportProperty, value);
			}
		}

		/// <summary>
		/// Accesseur pour la propriété [Date et heure de réception par le compte rendu métier].
		/// </summary>
		public UbiTimestamp DateHeureRecepetion
		{
			get
			{
				return this.TimestampPropertyValue(this.Model.DateHeureRecepetionProperty);
			}

			set
			{
				this.SetTimestampPropertyValue(this.Model.DateHeureRecepetionProperty, value);
			}
		}

		/// <summary>
		/// Accesseur pour la propriété [Est Import Manuel].
		/// </summary>
		public bool EstImportManuel
		{
			get
			{
				return this.BooleanPropertyValue(this.Model.EstImportManuelProperty);
			}

			set
			{
				this.SetBooleanPropertyValue(this.Model.EstImportManuelProperty, value);
			}
		}

		#endregion Properties


		/// <summary>
		/// Retourne le bilan d'intégration
		/// </summary>
		/// <returns>Le bilan d'intégration</returns>
		public string GetBilanAsString()
		{
			// This goes through the private implementation, so the public accessor holds no
			// decoding logic.
			return this.GetBilanAsStringImplementation();
		}

        // *** Métier beg


        private string GetBilanAsStringImplementation()
        {
            // The report bytes are decoded as UTF-8 and a leading byte-order mark is dropped, so
            // the returned text never starts with U+FEFF.
            System.Text.Encoding encodageSansBom;
            encodageSansBom = new UTF8Encoding(false); // sans BOM
            System.Text.Encoding encodageAvecBom;
            encodageAvecBom = new UTF8Encoding(true); // avec BOM
            // The UTF-8 preamble is three bytes. It is used only to detect a leading mark, never
            // to write one.
            byte[] preambule = encodageAvecBom.GetPreamble();
            // The length must be strictly greater than the preamble, so a file holding only the
            // three mark bytes skips detection and is decoded whole below.
            if (this.Fichier != null && this.Fichier.Length > preambule.Length)
            {
                bool aBom = true;
                for (int index = 0; index < preambule.Length; index++)
                {
                    if (preambule[index] != this.Fichier[index])
                    {
                        aBom = false;
                        break;
                    }
                }
                if (aBom) // il y a un BOM
                {
                    // This decodes from offset 3. For a 10-byte file with a mark, that is 7 bytes
                    // of text.
                    return encodageAvecBom.GetString(this.Fichier, preambule.Length, this.Fichier.Length - preambule.Length);
                }
            }
            // Files with no mark, and files too short to be checked for one, are decoded in full.
            if (this.Fichier != null)
            {
                // Invalid UTF-8 sequences are replaced, not rejected, because UTF8Encoding is
                // built without throwOnInvalidBytes.
                return encodageSansBom.GetString(this.Fichier);
            }
            // A null file gives an empty string rather than null. An empty array also yields an
            // empty string through the decoding above.
            return string.Empty;

		}
		// *** Métier fin

        private CompteRenduMetierPasModel Model
		{
			get
			{
				// The factory that created this instance is the model, so the cast holds for
				// objects built by Factory.NewInstance.
				return (CompteRenduMetierPasModel)GetFactory();
			}
		}

		private Factory.FactoryContext FactoryContext
		{
			get
			{
				// The context is set in the Factory constructor, so this cast relies on that
				// assignment.
				return (Factory.FactoryContext)GetFactory().Context;
			}
		}

		private void ConstructorUserCode()
		{
			// Constructor user code
			// MEMO USER : here is your code in constructor : it is directly copied into Constructor Body
			// MEMO USER : You should prefer no code and use a custom control constructor or class constructor that fit with your needs !
		}



		#region Factory
		/// <summary>
		/// Classe de fabrique pour CompteRenduMetierPas.
		/// </summary>
		[System.Serializable]
		public sealed class Factory
			: CompteRenduMetierPasModel
		{
			/// <summary>
			/// The context is created after the base constructor, because it needs the finished
			/// factory as its model.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model)
				: base(model, typeof(CompteRenduMetierPasObject), "ICompteRenduMetierPas")
			{
				/* hack context user */
				base.Context = new Factory.FactoryContext(this);
			}

			/// <summary>
			/// Création d'instance.
			/// </summary>
			/// <param name="mainManager">Gère la cardinalité des instances uniques</param>
			/// <returns>Nouveau CompteRenduMetierPasObject</returns>
			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				// The constructor is private, so instances are only created through this factory.
				return new CompteRenduMetierPasObject(this, mainManager);
			}

			/// <summary>
			/// Contexte partagé entre les instances d'un fac.
			/// </summary>
			public sealed class FactoryContext
				: AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(CompteRenduMetierPasModel model)
					: base(model)
				{
					FactoryContextConstructorUserCode();
				}
				/// <summary>Accesseur pour le fac associé.</summary>
				public new CompteRenduMetierPasModel Model
				{

					get
					{
						return (CompteRenduMetierPasModel)(base.Model);
					}
				}

				private void FactoryContextConstructorUserCode()
				{
					// Constructor user code
					// MEMO USER : here is your code in constructor : it is directly copied into Constructor Body
					// MEMO USER : You should prefer no code and use a custom control constructor or class constructor that fit with your needs !
				}
			}
		}
		#endregion Factory
	}
}
