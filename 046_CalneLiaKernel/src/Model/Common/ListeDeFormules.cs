/*
 * Compiled object holding a dictionary of formulas keyed by string, saved and restored through an
 * ISosSerializer. Read_ rebuilds the dictionary from an entry count followed by key and object
 * pairs, the layout Ecrire_ writes. Link_ then replaces each stored value with what the serializer
 * links it to, and PropagerMarquage_ marks every value. Initialize starts with an empty
 * dictionary.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.DatabaseSos;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.CoalaScript;
using System.Collections.Generic;

namespace CalneLia.Kernel.Model.Common {

	/// <summary>
	/// Class ListeDeFormules
	/// </summary>
	public sealed class ListeDeFormules : ObjetCompile {
		public static ListeDeFormulesClass listeDeFormulesClass = new ListeDeFormulesClass();

		public CoalaDictionary Formules {
			get;
			private set;
		}

		/// <summary>
		/// The layout is the entry count, then each key string followed by its object; Read_
		/// depends on this exact order.
		/// </summary>
		public override void Ecrire_(ISosSerializer sos) {
			base.Ecrire_(sos);
			List<CoalaAssociation> assos = Formules.Associations();
			sos.EcrireEntier_(assos.Count);
			foreach (CoalaAssociation asso in assos) {
				sos.EcrireChaine_(asso.Key);
				sos.EcrireObjet_(asso.Value);
			}
		}

		/// <summary>
		/// One association object is reused for every entry; only its Value is passed to
		/// LinkObject_, and the results are put back into Formules once the pass is done.
		/// </summary>
		public override void Link_(ISosSerializer sos) {
			base.Link_(sos);
			CoalaAssociation ieAsso = null;
			ieAsso = new CoalaAssociation();
			CoalaDictionary dictionnaire;
			List<CoalaAssociation> liees = new List<CoalaAssociation>();
			System.Collections.IDictionaryEnumerator enumerateur;
			dictionnaire = Formules;
			enumerateur = dictionnaire.GetEnumerator();
			while (enumerateur.MoveNext()) {
				CoalaAssociation assoCourante = ieAsso;
				ieAsso.key = enumerateur.Key;
				ieAsso.associationType = dictionnaire.GetTypeOf(enumerateur.Key);
				ieAsso.Value = enumerateur.Value;
				assoCourante.Value = sos.LinkObject_(assoCourante.Value);
				liees.Add(new CoalaAssociation { key = ieAsso.key, associationType = ieAsso.associationType, Value = assoCourante.Value });
			}
			foreach (CoalaAssociation liee in liees) {
				dictionnaire.AtPut(liee.Key, liee.Value);
			}
		}

		public override void PropagerMarquage_(ISosSerializer sos) {
			base.PropagerMarquage_(sos);
			// Every value must be an ObjectEs, or the cast throws.
			foreach (System.Collections.DictionaryEntry ieAss in Formules) {
				ObjectEs o = (ObjectEs)ieAss.Value;
				sos.Marquer_(o);
			}
		}

		public override void Read_(ISosSerializer sos) {
			base.Read_(sos);
			int n = sos.LireEntier();
			// The dictionary is sized at twice the entry count, and a count of 0 leaves it empty.
			Formules = new CoalaDictionary(n * 2);
			int borne;
			borne = n;
			for (int i = 1; i <= borne; i++) {
				string key = sos.LireChaine();
				Formules.AtPut(key, sos.ReadObject());
			}
		}

		public override void Initialize() {
			base.Initialize();
			Formules = new CoalaDictionary(20);
		}

		public override CoalaClass ThisClass {
			get {
				return listeDeFormulesClass;
			}
		}
	}
}
