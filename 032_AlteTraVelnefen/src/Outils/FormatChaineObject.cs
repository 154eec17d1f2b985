/*
 * Generates successive string values for an entity property from a format mask and the last value
 * issued. AllocateValue, under a per-instance lock, passes DerniereValeur to GetNewValue and
 * stores the result back as the new last value. GetNewValue aligns the previous value with
 * Formatage using Formate. It then walks the value from right to left through NextCar, carrying
 * like an odometer over the 'L' and '0' positions that GetFormatIncrement lists, and normalizes
 * the result again. The nested Factory creates the instances and gives them the typed model that
 * their property accessors read.
 */
namespace AlteTra.Velnefen.Outils {
	using System;
	using AlteTra.Velnefen.Main;
	using AlteTra.Model.Main;
	using AlteTra.Model.Outils;
	using Valdera.Kernel.Core;
	using Valdera.Kernel.Meta;

	[System.Serializable]
	public sealed class FormatChaineObject : PaieObject, IFormatChaine {
		
		/// <summary>
		/// Keeps reading DerniereValeur, computing the next value and writing it back as one step
		/// for concurrent callers on the same instance.
		/// </summary>
		private readonly UbiLock _valueLock = new UbiLock();

		// Constructor
		private FormatChaineObject(FormatChaineModel model, UbiMainManager mainManager) : base(model, mainManager) {
			this.ConstructorUserCode();
		}
		
		// Propriétés
		public System.String NomEntite {
			get { return this.StringPropertyValue(this.Model.NomEntiteProperty); }
			set { this.SetStringPropertyValue(this.Model.NomEntiteProperty, value); }
		}
		public System.String NomPropriete {
			get { return this.StringPropertyValue(this.Model.NomProprieteProperty); }
			set { this.SetStringPropertyValue(this.Model.NomProprieteProperty, value); }
		}
		public System.Boolean Incrementation {
			get { return this.BooleanPropertyValue(this.Model.IncrementationProperty); }
			set { this.SetBooleanPropertyValue(this.Model.IncrementationProperty, value); }
		}
		public System.String Formatage {
			get { return this.StringPropertyValue(this.Model.FormatageProperty); }
			set { this.SetStringPropertyValue(this.Model.FormatageProperty, value); }
		}
		public System.String DerniereValeur {
			get { return this.StringPropertyValue(this.Model.DerniereValeurProperty); }
			set { this.SetStringPropertyValue(this.Model.DerniereValeurProperty, value); }
		}

		// Propriétés de babyloniens -------------------------------------------------------
		private new FormatChaineModel Model {
			// The factory passed to the constructor is a Factory, which derives from
			// FormatChaineModel, so this cast yields the typed property descriptors used above.
			get { return (FormatChaineModel) base.GetFactory(); }
		}
		
		// ---------------------------------------------------------------------------------

		private Factory.FactoryContext FactoryContext {
			get { return (Factory.FactoryContext) this.GetFactory().Context; }
		}

		// ---------------------------------------------------------------------------------

		#region ConstructorUserCode

		private void ConstructorUserCode() { 
		}
		#endregion // ConstructorUserCode

		// ---------------------------------------------------------------------------------

		#region Methods

		/// <summary>
		/// Incrémente le caractère de la chaine à l'indice donné selon le masque.
		/// Retourne false s'il y a une retenue à reporter sur le caractère précédent.
		/// </summary>
		/// <param name="chaine"></param>
		/// <returns></returns>
		private bool NextCar(ref string chaine, int indice, char masque){
			// Stays false when the position wraps or is a literal, which tells GetNewValue to
			// carry into the position on the left.
			bool resultat = false;
			char car = chaine[indice];
			char restulatCar;
			switch (masque) {
				case '0' :
					if (car == '9') {
						restulatCar='0';
					} else {
						// Also turns the '/' placeholder that Formate writes in counter mode into
						// '0', so an empty digit position starts counting at 0.
						restulatCar=(char)(++car); ;
						resultat = true;
					}
				break;
				case 'L' :
					if (car=='Z'){
						restulatCar = 'A';
					} else {
						// Likewise turns the '@' letter placeholder into 'A'.
						restulatCar = ++car;
						resultat = true;
					}
				break;
				default:
					 // Literal positions are left as they are and return false, so the carry
					 // passes over them.
					 restulatCar = car;    
				break;
			}
		   
			// Strings are immutable, so the character is replaced by rebuilding the string through
			// the ref parameter.
			chaine = chaine.Remove(indice,1);
			chaine = chaine.Insert(indice,restulatCar.ToString());
			 
			return resultat;        
		}

		/// <summary>
		/// Cette méthode met la valeur en conformité avec le format : les caractères
		/// qui ne respectent pas le masque sont remplacés et la valeur est complétée
		/// </summary>
		/// <param name="chaine"></param>
		private string Formate(string chaine, bool prepareForCounter){
			// A blank format returns the value as given, with no padding or truncation.
			if (Formatage.Trim() == "") {
				return chaine;
			}
			int index;
			int indexChaine=0;
			for (index=0; index < Formatage.Length; index++) {
				char masque = Formatage[index];
				// A mask character preceded by a backslash is treated as a literal, not a
				// placeholder.
				if ((index == 0 || (index > 0 && Formatage[index-1] != '\\')) &&
				    Formatage[index] == 'L') {
					masque = 'A';
					// In counter mode the fill is the character just before 'A' ('@'), so that the
					// first increment yields 'A'.
					if (prepareForCounter)
						masque--;
					if (chaine.Length > indexChaine && !Char.IsLetter(chaine[indexChaine])) {
						chaine = chaine.Remove(indexChaine,1);
						chaine = chaine.Insert(indexChaine,Char.ToString(masque));
					}
				}
				if ((index == 0 || (index > 0 && Formatage[index-1] != '\\')) &&
				    Formatage[index] == '0') {
					masque = '0';
					if (prepareForCounter)
						masque--;
					if (chaine.Length > indexChaine && !Char.IsDigit(chaine[indexChaine])) {
						chaine = chaine.Remove(indexChaine,1);
						chaine = chaine.Insert(indexChaine,Char.ToString(masque));
					}
				}
				// Backslashes take no position in the value. Every other format character takes
				// one, and a missing position is appended with masque, which for a literal is the
				// literal itself.
				if (Formatage[index] != '\\') {
					if (chaine.Length <= indexChaine) 
						chaine += masque.ToString();
					indexChaine++;
				}
			}
			// Cuts a longer input down to the number of non-escape positions, which the padding
			// above guarantees is available.
			chaine = chaine.Substring(0, this.GetFormatIncrement().Length);
			return chaine;
		}
		
		/// <summary>
		/// Returns format used for incrementation (#, 0, L)
		/// </summary>
		/// <returns></returns>
		private string GetFormatIncrement() {
			// Produces one character per value position: 'L' or '0' for placeholders, a space for
			// literals, and nothing for escaping backslashes. This keeps it aligned index by index
			// with the output of Formate.
			string result = "";
			for (int index = 0; index < Formatage.Length; index++) {
				if ((index == 0 || (index > 0 && Formatage[index-1] != '\\')) && Formatage[index] == 'L') {
					result += "L";
				}
				else if ((index == 0 || (index > 0 && Formatage[index-1] != '\\')) && Formatage[index] == '0') {
					result += "0";
				}
				else if (Formatage[index] != '\\') {
					result += " ";
				}
			}
			return result;
		}

		/// <summary>
		/// With Formatage "LL00", "AZ99" becomes "BA00": both 9s wrap, Z wraps, and A becomes B. A
		/// null last value is padded to "@@//", the last '/' becomes '0', and the final Formate
		/// gives "AA00".
		/// </summary>
		internal string GetNewValue(string lastValue) {
			string incFormat = lastValue ?? "";

			if (Incrementation && Formatage.Length > 0) {
				incFormat = Formate(incFormat, true);
				bool found = false;
				string format = this.GetFormatIncrement();
				for (int i = incFormat.Length - 1; i >= 0 && !found; i--) {
					found = NextCar(ref incFormat, i, format[i]);
				}
				// Every position wrapped or was a literal (for example "ZZ99"), so the format has
				// no next value.
				if(!found) {
					throw new UbiException(string.Format(MsgErreursVelnefen.DepassementIncrementation, NomEntite, NomPropriete));
				}
			}
			// Also runs when Incrementation is false, in which case the value is only normalized
			// to the format, not advanced.
			incFormat = Formate(incFormat, false);
			return incFormat;
		}

		public object AllocateValue() {
			lock (_valueLock) {
				string result = GetNewValue(this.DerniereValeur);
				// Stored before the lock is released, so the next caller starts from this result.
				ModifyProperty(Model.DerniereValeurProperty, result, false);
				return result;
			}
		}

 
 
		#endregion // Methods
 
 
		// Factory de PaieObjet 
		[System.Serializable]
		// babylone-ignore BB_InvalidArea_Element: multiple_instantiate
		public sealed class Factory : FormatChaineModel {
			internal Factory(PaieModel model) : base(model, typeof(FormatChaineObject), "IFormatChaine") {
				base.Context = new FactoryContext(this);
			}
			
			/// <summary>
			/// Each instance receives this factory as its model, which the private Model cast
			/// relies on.
			/// </summary>
			public override UbiBaseObject NewInstance(UbiMainManager mainManager) {
				return new FormatChaineObject(this, mainManager);
			}
			
			// The Factory context allow you to access to the specific fields of the factory  
			// generated by babyloniens eg : Model, Entities (if multiple), XXXModel (if uses)              
			public sealed class FactoryContext : PaieObject.Factory.FactoryContext {
				
				internal FactoryContext(FormatChaineModel model) : base(model) {
				    this.FactoryContextConstructorUserCode();
				}		

				#region FactoryContextConstructorUserCode

				private void FactoryContextConstructorUserCode() { 
				}
				#endregion // FactoryContextConstructorUserCode
			    
				#region FactoryContextMethods

				/// <summary>
				/// Gives the context the same typed view of the model that the object's private
				/// Model property gives the object.
				/// </summary>
				public FormatChaineModel Model {
				    get { return (FormatChaineModel)base.Model; }
				}

				#endregion // FactoryContextMethods
			}
		}
	}
}
