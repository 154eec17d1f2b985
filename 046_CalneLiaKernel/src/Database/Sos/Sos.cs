/*
 * Serializes a graph of objects to a CoalaStream and reads it back, in a textual format 1 or in
 * binary formats whose strings may be crypted. A write first walks the graph with Marquer_ to give
 * every reachable object a number. It then writes a header, the object count, an optional context
 * header, and one record per object: number, class index, then the body the object writes through
 * the Ecrire* methods. A read parses the same header and creates each object from its class index,
 * with references kept as numbers. A link pass then has each object swap those numbers for objects
 * through the Link* methods.
 */
namespace CalneLia.Kernel.Database.Sos
{
    using System;
    using CalneLia.Kernel.Core.Common;
    using CalneLia.Kernel.Core.CoalaType;
    using CalneLia.Kernel.Core.DatabaseSos;
    using CalneLia.Kernel.Core.IO;
    using CalneLia.Kernel.Model.Accounting;
    using CalneLia.Kernel.Model.Dossier;
    using CalneLia.Kernel.Model.Site;
    using CalneLia.Kernel.Gui.Editors;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    public sealed class Sos : Coala, ISosSerializer
    {
        /// <summary>
        /// Shared class object: SosClass.NewInstance creates Sos instances, and ThisClass returns
        /// it.
        /// </summary>
        public static SosClass sosClass = new SosClass();
        /// <summary>
        /// Format used when writing. 0 writes the header as raw text; 1 writes numbers and strings
        /// as text ended by spaces; 2 writes binary with plain strings; any other value writes
        /// strings crypted. Reading relies on NumeroFormatLecture instead.
        /// </summary>
        private int numeroFormat;
        private string entete;
        private bool avecDescription;
        /// <summary>
        /// Output stream, set by Ecrire_sur_ and used by every Ecrire* method.
        /// </summary>
        private CoalaStream ws;
        /// <summary>
        /// Input stream, set by ReadHeadOn_, ReadOn_ or the Rs setter, and used by every Lire* and
        /// Sauter* method.
        /// </summary>
        private CoalaStream rs;
        /// <summary>
        /// Object-to-number map filled by Marquer_ during a write. EcrireObjet_ looks references up
        /// here, and its key order is the write order when ordering is off.
        /// </summary>
        private CoalaDictionary objets;
        /// <summary>
        /// Number-to-object map, kept only when InsureSameOrderForObjectsWhenMarquing is set, so
        /// objects can be written in ascending number order.
        /// </summary>
        private CoalaDictionary objetsOrderedByValues;
        /// <summary>
        /// Objects read so far, indexed by their number in the file; LireObjet and the Link*
        /// methods resolve numbers against it.
        /// </summary>
        private CoalaCollection listeObjets;
        /// <summary>
        /// During a write, the last number handed out; during a read, the object count taken from
        /// the header.
        /// </summary>
        private int nbObjets;
        /// <summary>
        /// For each object read, the queue of object numbers it stored through ReadObject2;
        /// LinkObject_ replays these during the link pass.
        /// </summary>
        private Dictionary<object, CoalaCollection> tablesDObjets;
        /// <summary>
        /// Queue filled while an object is being created and consumed while that same object links.
        /// </summary>
        private CoalaCollection tableCourante;

        /// <summary>
        /// When marking objects under save, marking number is base on the insertion order into the internal
        /// Hashtable. Because this hashtable is not ordered, the bindings are uncertain. 
        /// To insure that binding are done on the same objects from two unrelated save, we use an 
        /// optional internal ordered Hashtable to each objects numbers under weigth.
        /// This behavior is activated when InsureSameOrderForObjectsWhenMarquing is set.
        /// </summary>
        public bool InsureSameOrderForObjectsWhenMarquing { get; set; }

        /// <summary>
        /// List of serializable classes; an object's class index in the file is its 1-based
        /// position here.
        /// </summary>
        public CoalaCollection Classes { get; private set; }

        /// <summary>
        /// Reverse map from a class to its index in Classes, used by EcrireObjet; a class not in
        /// the map gives int.MinValue and an UnknownClass error.
        /// </summary>
        public CoalaDictionary ClassesDictionary { get; private set; }

        /// <summary>
        /// Optional cluster that writes and reads its own header right after the object count; a
        /// completed read or write sets it back to null.
        /// </summary>
        public ClusterEs Contexte { get; set; }

        /// <summary>
        /// Result of the last read or write. It is reset to None at the start of each and set
        /// through ErreurNo_.
        /// </summary>
        public SosError Erreur { get; private set; }

        /// <summary>
        /// Format found in the stream being read: 0 when the header is raw, otherwise the number
        /// that follows '#'.
        /// </summary>
        public int NumeroFormatLecture { get; set; }

        /// <summary>
        /// Version written into each file; a read rejects any file whose version is higher.
        /// </summary>
        public int NumeroVersion { get; private set; }

        // Write version

        public int NumeroVersionLecture { get; private set; }

        // Read version

        public CoalaDictionary Numeros { get; set; }

        /// <summary>
        /// Lets a caller point the Lire* methods at a stream without going through ReadOn_.
        /// </summary>
        public CoalaStream Rs
        {
            set => this.rs = value;
        }

        /// <summary>
        /// Writes unObjet and everything reachable from it, then returns unObjet. It returns null
        /// when an object's class is not in Classes; Erreur is then UnknownClass.
        /// </summary>
        public object Ecrire_sur_(ObjectEs unObjet, CoalaStream unStream)
        {
            this.Erreur = SosError.None;
            this.ws = unStream;
            this.nbObjets = 0;
            // Without ordering, numbers from an earlier read are not reused, so every write
            // numbers its objects from scratch.
            if ( ! this.InsureSameOrderForObjectsWhenMarquing)
            {
                this.Numeros = null;
            }

            // The root always gets number 1, and the counter starts at the highest existing number
            // so that new objects get fresh numbers. For example, Numeros {root:1, A:2, B:5} sets
            // nbObjets to 5, so a newly marked object C gets 6.
            if (this.Numeros != null)
            {
                this.Numeros.AtPut(unObjet, 1);
                foreach (DictionaryEntry nOb in this.Numeros)
                {
                    int numOb = (int) nOb.Value;
                    if (numOb > this.nbObjets)
                    {
                        this.nbObjets = numOb;
                    }
                }
            }

            this.objets = CoalaDictionary.NewInstance();
            if (this.InsureSameOrderForObjectsWhenMarquing)
            {
                this.objetsOrderedByValues = CoalaDictionary.NewInstance();
            }

            // Marking must happen before the header is written, because the header holds the
            // object count.
            this.Marquer_(unObjet);

            // Format 0 writes the header text raw. Other formats write '#', the format number and
            // the header as a string, which readers detect by peeking at the first character.
            if (this.numeroFormat == 0)
            {
                this.ws.NextPutAll_(this.entete);
            }
            else
            {
                if (this.ws is CoalaExternalStream)
                {
                    ((CoalaExternalStream) this.ws).LineEndTransparent();
                }

                this.ws.NextPut_(CoalaCharacter.NumberSign);
                this.ws.NextPutAll_(this.numeroFormat.ToString());
                this.ws.Space();
                this.EcrireChaine_(this.entete);
            }

            this.EcrireEntier_(this.NumeroVersion);
            // With reused numbers, nbObjets holds the highest number rather than the count, so the
            // count is taken from the marked objects. In the example above, root, B and C give a
            // count of 3 while the highest number is 6.
            if (this.Numeros != null)
            {
                this.nbObjets = 0;
                foreach (DictionaryEntry nOb in this.objets)
                {
                    if (nOb.Value != null)
                    {
                        this.nbObjets++;
                    }
                }
            }

            this.EcrireEntier_(this.nbObjets);
            // Both line breaks are written only in format 1, and the reader skips two characters
            // in that format.
            this.NewLine();
            this.NewLine();
            // Without a context, a descriptor count of 0 is written; ReadOn_ skips it when it has
            // no context either.
            if (this.Contexte == null)
            {
                this.EcrireEntier_(0);
            }
            else
            {
                this.Contexte.EcrireEnteteSur_(this);
            }

            // Sorting the numbers makes two writes of the same graph that share Numeros emit their
            // objects in the same order.
            if (this.InsureSameOrderForObjectsWhenMarquing)
            {
                CoalaCollection keysObjets = this.objetsOrderedByValues.Keys;
                keysObjets.Sort();
                foreach (int io_keyOb in keysObjets)
                {
                    object pob = this.objetsOrderedByValues[io_keyOb];
                    this.EcrireObjet(pob);
                    // The write stops at the first object whose class is unknown; records already
                    // written stay in the stream.
                    if (this.Erreur != SosError.None)
                    {
                        return null;
                    }
                }
            }
            else
            {
                foreach (object pob in this.objets.Keys)
                {
                    this.EcrireObjet(pob);
                    if (this.Erreur != SosError.None)
                    {
                        return null;
                    }
                }
            }

            this.objets = null;

            this.Contexte = null;
            // Optional human-readable trailer inside single quotes: the version, then each class's
            // name, index and description.
            if (this.avecDescription)
            {
                this.ws.NextPutAll_("'Version ");

                this.EcrireEntier_(this.NumeroVersion);

                for (var ic = 1; ic <= this.Classes.Count; ic++)
                {
                    this.NewLine();
                    this.NewLine();
                    ObjectSosClass c = (ObjectSosClass) this.Classes.At_(ic);
                    this.ws.NextPutAll_(c._Name());
                    this.ws.NextPutAll_(" (");
                    this.ws.Print_(ic);
                    this.ws.NextPut_(CoalaCharacter.CloseParen);
                    this.ws.NextPutAll_(c._Description());
                }

                this.ws.NextPutAll_("'");
            }

            return unObjet;
        }

        /// <summary>
        /// Writes one record: the object's number, its class index, its body, then a line break in
        /// format 1. Strings have no ISos class, so they are written as CoalaString followed by
        /// their text; every other object must implement ISos for the cast to succeed.
        /// </summary>
        private void EcrireObjet(object o)
        {
            this.EcrireObjet_(o);
            CoalaClass c;
            int idClasse;
            if (o is string)
            {
                c = CoalaString.coalaStringClass;
                idClasse = this.ClassesDictionary.AtInt_(c);
                if (idClasse == int.MinValue)
                {
                    this.ErreurNo_(SosError.UnknownClass);
                    return;
                }

                this.EcrireEntier_(idClasse);
                this.EcrireChaine_((string) o);
                this.NewLine();
            }
            else
            {
                c = ((ISos) o).ThisClass;
                idClasse = this.ClassesDictionary.AtInt_(c);
                if (idClasse == int.MinValue)
                {
                    this.ErreurNo_(SosError.UnknownClass);
                    return;
                }

                this.EcrireEntier_(idClasse);
                ((ISos) o).Ecrire_(this);
                this.NewLine();
            }
        }

        /// <summary>
        /// Reads only the header: format, header text, version, object count and context header.
        /// Erreur is set on a bad header or a newer version. Contexte must be set beforehand, since
        /// its header reader is called without a check.
        /// </summary>
        public void ReadHeadOn_(CoalaStream aStream)
        {
            this.Erreur = SosError.None;
            this.rs = aStream;
            if (this.rs.Peek() == CoalaCharacter.NumberSign)
            {
                if (this.rs is CoalaExternalStream)
                {
                    ((CoalaExternalStream) this.rs).LineEndTransparent();
                }

                this.rs.Next();
                // Set to 1 first so that LireEntier parses the format number as text digits.
                this.NumeroFormatLecture = 1;
                this.NumeroFormatLecture = this.LireEntier();
                if (this.LireChaine() != this.entete)
                {
                    this.ErreurNo_(SosError.BadHeader);
                    return;
                }
            }
            else
            {
                this.NumeroFormatLecture = 0;
                // In format 0 the header is compared as raw characters of the same length.
                if (this.entete != this.rs.Next_(this.entete.Length))
                {
                    this.ErreurNo_(SosError.BadHeader);
                    return;
                }
            }

            this.NumeroVersionLecture = this.LireEntier();
            if (this.NumeroVersionLecture > this.NumeroVersion)
            {
                this.ErreurNo_(SosError.TooNew);
                return;
            }

            this.nbObjets = this.LireEntier();
            if (this.NumeroFormatLecture == 1)
            {
                this.rs.Next();
                this.rs.Next();
            }

            this.Contexte.LireEnteteSur_(this);
            this.Contexte = null;
        }

        /// <summary>
        /// Reads a whole stream written by Ecrire_sur_ and returns the root, which is object number
        /// 1. It returns null with Erreur set when the header, version, count or a record is
        /// invalid.
        /// </summary>
        public object ReadOn_(CoalaStream aStream)
        {
            this.Erreur = SosError.None;
            this.rs = aStream;
            if (this.rs.Peek() == CoalaCharacter.NumberSign)
            {
                if (this.rs is CoalaExternalStream)
                {
                    ((CoalaExternalStream) this.rs).LineEndTransparent();
                }

                this.rs.Next();
                this.NumeroFormatLecture = 1;
                this.NumeroFormatLecture = this.LireEntier();
                if (this.LireChaine() != this.entete)
                {
                    return this.ErreurNo_(SosError.BadHeader);
                }
            }
            else
            {
                this.NumeroFormatLecture = 0;
                string str = this.rs.Next_(this.entete.Length);
                if (this.entete != str)
                {
                    return this.ErreurNo_(SosError.BadHeader);
                }
            }

            this.NumeroVersionLecture = this.LireEntier();
            if (this.NumeroVersionLecture > this.NumeroVersion)
            {
                return this.ErreurNo_(SosError.TooNew);
            }

            this.nbObjets = this.LireEntier();
            if (this.nbObjets < 0)
            {
                return this.ErreurNo_(SosError.Unreadable);
            }

            this.tablesDObjets = new Dictionary<object, CoalaCollection>();
            if (this.NumeroFormatLecture == 1)
            {
                this.rs.Next();
                this.rs.Next();
            }

            // Read Entete
            if (this.Contexte == null)
            {
                // comme on ne lit pas d'entete on peut skipper le nombre de descripteurs
                this.LireEntier();
            }
            else
            {
                // The context reads the header that Contexte.EcrireEnteteSur_ wrote.
                this.Contexte.LireEnteteSur_(this);
            }

            // Starts with one null slot for each object in the header count.
            this.listeObjets = CoalaCollection.coalaCollectionClass._New_withAll_(this.nbObjets, null);
            // When ordering is on and the caller supplied Numeros, it is replaced by a fresh map
            // from each object read to its file number. A later Ecrire_sur_ on this instance then
            // reuses those numbers.
            if ( ! this.InsureSameOrderForObjectsWhenMarquing)
            {
                this.Numeros = null;
            }

            if (this.Numeros != null)
            {
                this.Numeros = CoalaDictionary.NewInstance();
            }

            int ic = this.Classes.Count;
            // Dictionary records do not get a link queue of their own.
            int idClasseCD = this.Classes.IndexOf_(CoalaDictionary.coalaDictionaryClass);

            for (int idob = 1; idob <= this.nbObjets; idob++)
            {
                int idObject = this.LireEntier();
                int idClass = this.LireEntier();
                // Object numbers must be positive, and class indexes must lie between 1 and
                // Classes.Count.
                if (!(0 < idObject && (0 < idClass && idClass <= ic)))
                {
                    return this.ErreurNo_(SosError.Unreadable);
                }

                // Numbers can exceed the header count when the writer reused numbers with gaps, so
                // the list grows as needed.
                while (this.listeObjets.Count < idObject)
                {
                    this.listeObjets.Add(null);
                }

                // The queue must exist before _Create_ so that ReadObject2 calls made during
                // creation fill it; afterwards it is filed under the new object.
                if (idClass != idClasseCD)
                {
                    this.tableCourante = new CoalaCollection();
                }

                ISosClass objectClass = (ISosClass) this.Classes.At_(idClass);
                this.listeObjets.At_put_(idObject, objectClass._Create_(this));
                if (idClass != idClasseCD)
                {
                    this.tablesDObjets[this.listeObjets.At_(idObject)] = this.tableCourante;
                }

                if (this.Numeros != null)
                {
                    this.Numeros.AtPut(this.listeObjets.At_(idObject), idObject);
                }

                // Skips the line break that ends each record in format 1.
                if (this.NumeroFormatLecture == 1)
                {
                    this.rs.Next();
                }
            }

            // The link pass runs only once every object exists, so forward references resolve.
            // Each object gets its own queue back before Link_, or null if it has none.
            var objets = from object obj in this.listeObjets
                where obj != null
                select obj;

            foreach (object obj in objets)
            {
                ISos o = obj as ISos;
                if (o != null)
                {
                    this.tablesDObjets.TryGetValue(obj, out this.tableCourante);
                    o.Link_(this);
                }
            }

            // When object 1 is missing, the root is chosen by the cluster definition's name:
            // either the first Dossier that is not an EntiteDeFacturation, or the first
            // ExerciceComptable.
            object firstObject = this.listeObjets.At_(1);
            if (firstObject == null && this.Erreur == SosError.None)
            {
                ClusterEs contexte = this.listeObjets.OfType<ClusterEs>().FirstOrDefault();
                if (contexte != null)
                {
                    ClusterDefinitionEs definition = contexte.ClusterDefinition;
                    if (definition != null && definition.Name == "Dossier GOO")
                    {
                        foreach (object obj in this.listeObjets)
                        {
                            if (obj is Dossier && (!(obj is EntiteDeFacturation)))
                            {
                                firstObject = obj;
                                break;
                            }
                        }
                    }

                    if (definition != null && definition.Name == "GOO Comptabilite")
                    {
                        firstObject = this.listeObjets.OfType<ExerciceComptable>().FirstOrDefault();
                    }
                }
            }

            this.listeObjets = null;

            this.Contexte = null;
            this.tablesDObjets = null;
            // The string pool is reset so that interned strings are shared only within a single
            // read.
            this.setOfStrings = new Dictionary<string, string>();
            return firstObject;
        }

        /// <summary>
        /// Booleans are written as the integers 1 or 0; LireBooleen treats any non-zero value as
        /// true.
        /// </summary>
        public void EcrireBooleen_(bool b)
        {
            this.EcrireEntier_(b ? 1 : 0);
        }

        public void EcrireCaractere_(int aChar)
        {
            this.ws.NextPut_(aChar);
        }

        /// <summary>
        /// Null is written as the length int.MinValue. Format 1 writes the length then the raw
        /// characters, format 2 a plain binary string, and other formats a crypted one; LireChaine
        /// mirrors this according to NumeroFormatLecture.
        /// </summary>
        public void EcrireChaine_(string aString)
        {
            if (aString == null)
            {
                this.EcrireEntier_(int.MinValue);
                return;
            }

            if (this.numeroFormat == 1)
            {
                int i;
                this.EcrireEntier_(i = aString.Length);
                for (int c = 1; c <= i; c++)
                {
                    this.ws.NextPut_(aString[c - 1]);
                }

                return;
            }

            if (this.numeroFormat == 2)
            {
                this.ws.WriteString_(aString);
            }
            else
            {
                this.ws.WriteCryptedString_(aString);
            }
        }

        /// <summary>
        /// Same as EcrireChaine_ but never crypts; read it back with LireChaineNonCryptee.
        /// </summary>
        public void EcrireChaineNonCryptee_(string aString)
        {
            if (aString == null)
            {
                this.EcrireEntier_(int.MinValue);
                return;
            }

            if (this.numeroFormat == 1)
            {
                int i;
                this.EcrireEntier_(i = aString.Length);
                for (int c = 1; c <= i; c++)
                {
                    this.ws.NextPut_(aString[c - 1]);
                }

                return;
            }
            this.ws.WriteString_(aString);
        }

        public void EcrireGuid_(Guid value)
        {
            this.ws.WriteGuid_(value);
        }

        /// <summary>
        /// Format 1 writes the decimal text followed by a space, which LireEntier and the Sauter*
        /// methods use as the terminator. Other formats use the stream's binary long.
        /// </summary>
        public void EcrireEntier_(int unEntier)
        {
            if (this.numeroFormat == 1)
            {
                this.ws.NextPutAll_(unEntier.ToString());
                this.ws.Space();
            }
            else
            {
                this.ws.WriteLong_(unEntier);
            }
        }

        public void EcrireDate_(DateTime value)
        {
            // The default DateTime is written as int.MinValue, which LireDate turns back into a
            // default DateTime.
            this.EcrireEntier_(value == default(DateTime) ? int.MinValue : CoalaDateTime.Date2CoalaDate(value));
        }

        /// <summary>
        /// A reference is written as the target's number: 0 for null, and int.MinValue for an
        /// object that was never marked.
        /// </summary>
        public void EcrireObjet_(object unObjet)
        {
            if (unObjet == null)
            {
                this.EcrireEntier_(0);
            }
            else
            {
                object idOb = this.objets[unObjet];
                this.EcrireEntier_(idOb == null ? int.MinValue : (int) idOb);
            }
        }

        /// <summary>
        /// In format 1, CoalaDouble.Nil is written as the character 'n'.
        /// </summary>
        public void EcrireReel_(double n)
        {
            if (this.numeroFormat == 1)
            {
                if (n != CoalaDouble.Nil)
                {
                    this.ws.Print_(n);
                }
                else
                {
                    this.ws.NextPut_('n');
                }

                this.ws.Space();
            }
            else
            {
                this.ws.WriteDouble_(n);
            }
        }

        /// <summary>
        /// Writes the count, then each element's number. Elements must have been marked during
        /// PropagerMarquage_, or they come out as int.MinValue.
        /// </summary>
        public void EcrireListe_<T>(ICollection<T> list)
        {
            this.EcrireEntier_(list.Count);
            foreach (T elt in list)
            {
                this.EcrireObjet_(elt);
            }
        }

        public void EcrireListe_(CoalaCollection list)
        {
            this.EcrireEntier_(list.Count);
            foreach (object elt in list)
            {
                this.EcrireObjet_(elt);
            }
        }

        /// <summary>
        /// Gives unObjet a number, then recurses through PropagerMarquage_. An object already
        /// marked stops the walk, so cycles end. A number found in Numeros is reused; otherwise the
        /// counter advances.
        /// </summary>
        public void Marquer_(object unObjet)
        {
            if (unObjet == null || this.objets.Contains(unObjet))
            {
                return;
            }

            int numero = this.Numeros == null ? 0 : this.Numeros.AtInt_(unObjet);
            if (this.Numeros == null || numero == int.MinValue)
            {
                this.nbObjets++;
                this.objets[unObjet] = this.nbObjets;
                if (this.InsureSameOrderForObjectsWhenMarquing)
                {
                    this.objetsOrderedByValues[this.nbObjets] = unObjet;
                }
            }
            else
            {
                this.objets[unObjet] = numero;
                if (this.InsureSameOrderForObjectsWhenMarquing)
                {
                    this.objetsOrderedByValues[numero] = unObjet;
                }
            }

            if (unObjet is ISos)
            {
                ((ISos) unObjet).PropagerMarquage_(this);
            }
        }

        /// <summary>
        /// Line breaks are written only in format 1, and always as Lf.
        /// </summary>
        private void NewLine()
        {
            if (this.numeroFormat == 1)
            {
                this.ws.NextPut_(this.numeroFormat == 0 ? CoalaCharacter.Cr : CoalaCharacter.Lf);
            }
        }

        /// <summary>
        /// Replaces the negated numbers left by ReadObject with objects, so a slot holding -7
        /// becomes object 7. A number outside 1..listeObjets.Count shows a message and leaves the
        /// slot null. This only works during the link pass, while listeObjets is set.
        /// </summary>
        public void LinkArray_(CoalaCollection anArray)
        {
            int count = anArray.Count;
            int objectCount = this.listeObjets.Count;
            for (int ic = 1; ic <= count; ic++)
            {
                object pob = anArray.At_(ic);
                if (pob != null)
                {
                    int idOb = (int) pob;
                    int invIdOb = 0 - idOb;
                    if ((invIdOb <= 0) || (invIdOb > objectCount))
                    {
                        GlobalContext.Cr();
                        EditeurGlobalContext._Show("Mauvais pointeur sos");
                        anArray.At_put_(ic, null);
                    }
                    else
                    {
                        anArray.At_put_(ic, this.listeObjets.At_(0 - idOb));
                    }
                }
            }
        }

        /// <summary>
        /// Takes the next number from the current object's queue, so Link_ must ask for references
        /// in the order its creation called ReadObject2. A zero or nil number gives null.
        /// </summary>
        public object LinkObject_(object anObject)
        {
            int idOb = (int) this.tableCourante.RemoveFirst();
            return CoalaInteger.IsZeroOrNil(idOb) ? null : this.listeObjets.At_(idOb);
        }

        public bool LireBooleen()
        {
            return this.LireEntier() != 0;
        }

        public int LireCaractere()
        {
            return this.rs.Next();
        }

        private Dictionary<string, string> setOfStrings = new Dictionary<string, string>();

        /// <summary>
        /// Interns strings so that equal strings read within one read share a single instance.
        /// </summary>
        private string UniqueString(string str)
        {
            if (str == null)
            {
                return null;
            }

            string storedVersion;
            if (this.setOfStrings.TryGetValue(str, out storedVersion)) { return storedVersion; }
            this.setOfStrings[str] = str;
            return str;
        }

        /// <summary>
        /// A format 1 string is a length followed by that many characters. A negative length,
        /// including the int.MinValue written for null, gives null.
        /// </summary>
        private string ReadStringFormat1()
        {
            int longueur = this.LireEntier();
            if (longueur < 0 || longueur == int.MinValue)
            {
                return null;
            }
            return this.rs.Next_(longueur);
        }

        public string LireChaine()
        {
            if (this.NumeroFormatLecture == 1)
            {
                return this.ReadStringFormat1();
            }
            if (this.NumeroFormatLecture == 2)
            {
                return this.UniqueString(this.rs.ReadString());
            }
            return this.UniqueString(this.rs.ReadCryptedString());
        }

        /// <summary>
        /// Unlike LireChaine, the result is never interned.
        /// </summary>
        public string LireChaineNonCryptee()
        {
            if (this.NumeroFormatLecture == 1)
            {
                return this.ReadStringFormat1();
            }
            return this.rs.ReadString();
        }

        /// <summary>
        /// Interns the result in every format, unlike LireChaine, which does not intern format 1
        /// strings.
        /// </summary>
        public string LireChaineUnique()
        {
            string result;
            if (this.NumeroFormatLecture == 1)
            {
                result = this.ReadStringFormat1();
            }
            else if (this.NumeroFormatLecture == 2)
            {
                result = this.rs.ReadString();
            }
            else
            {
                result = this.rs.ReadCryptedString();
            }
            return this.UniqueString(result);
        }

        public Guid LireGuid()
        {
            return this.rs.ReadGuid();
        }

        /// <summary>
        /// In format 1, "n " reads as int.MinValue. Otherwise the parser reads an optional '-',
        /// then digits up to the first non-digit, which is consumed. For "42 ", the loop reads '4',
        /// then adds it and reads '2', then adds it so x = 42, and stops on the space.
        /// </summary>
        public int LireEntier()
        {
            if (this.NumeroFormatLecture == 1)
            {
                int eps, x;
                int entierLu = x = 0;
                if ((eps = this.rs.Next()) == 'n')
                {
                    eps = this.rs.Next();
                    return int.MinValue;
                }
                bool sign = eps == '-';
                if (sign)
                {
                    eps = this.rs.Next();
                }

                bool premiere = true;
                for (;;)
                {
                    if (premiere)
                    {
                        premiere = false;
                    }
                    else
                    {
                        x = x*10 + entierLu;
                        eps = this.rs.Next();
                    }

                    entierLu = CoalaCharacter.AsciiValue(eps) - 48;
                    if (entierLu < 0 || 9 < entierLu)
                    {
                        break;
                    }
                }

                return sign ? -x : x;
            }
            return this.rs.ReadLong();
        }

        public DateTime LireDate()
        {
            int value = this.LireEntier();
            // A nil value read back gives the default DateTime.
            return !CoalaInteger.IsNotNil(value) ? new DateTime() : CoalaDateTime.CoalaDate2Date(value);
        }

        /// <summary>
        /// Resolves the number immediately, so it only finds objects already created. A number of 0
        /// gives null, as does an object that is not an ObjectEs.
        /// </summary>
        public ObjectEs LireObjet()
        {
            int n = this.LireEntier();
            return n == 0 ? null : this.listeObjets.At_(n) as ObjectEs;
        }

        /// <summary>
        /// In format 1, if the character after the parsed value is 'n', one more character is
        /// consumed and CoalaDouble.Nil is returned.
        /// </summary>
        public double LireReel()
        {
            if (this.NumeroFormatLecture == 1)
            {
                double rez = this.rs.ReadDoubleSos();
                if (this.rs.Next() == 'n')
                {
                    this.rs.Next();
                    return CoalaDouble.Nil;
                }
                return rez;
            }
            return this.rs.ReadDoubleSos();
        }

        /// <summary>
        /// Elements come back as negated numbers from ReadObject, so the list must be linked later,
        /// for example with LinkArray_.
        /// </summary>
        public CoalaCollection LireListe()
        {
            int n = this.LireEntier();
            CoalaCollection rez = new CoalaCollection(n);
            for (int ic = 1; ic <= n; ic++)
            {
                rez.Add(this.ReadObject());
            }

            return rez;
        }

        // PROBLEME:
        // la relecture d'un pointeur doit normalement retourner l'objet enregistré
        // pas toujours car si les objets sont dans un ordre different à l'enregistrement
        // il n'est pas lu et le pointeur n'a pas encore été crée
        // il faut donc passer par une table de pointeur enregistré et une
        // passe de link, qui fait corresondre chaque relecture à la baisse
        // à un objet lu

        public object ReadObject()
        {
            // Returns the reference as a negated number, so 5 becomes -5; LinkArray_ or LinkDico_
            // resolve it once all objects exist. A number of 0 gives null.
            int id = this.LireEntier();
            if (id == 0)
            {
                return null;
            }
            return 0 - id;
        }

        public object ReadObject2()
        {
            // Queues the number on the object being created and returns null; LinkObject_ hands
            // the object back during linking.
            this.tableCourante.Add(this.LireEntier());
            return null;
        }

        public void SauterBooleen()
        {
            this.SauterEntier();
        }

        public void SauterChaine()
        {
            // Format 1 skips the length's characters one by one; other formats let the stream skip
            // the string.
            if (this.NumeroFormatLecture == 1)
            {
                int longueur = this.LireEntier();
                if (longueur == int.MinValue || longueur < 0)
                {
                    return;
                }
                for (int ic = 1; ic <= longueur; ic++)
                {
                    this.rs.Next();
                }
            }
            else
            {
                this.rs.SkipString();
            }
        }

        /// <summary>
        /// Reads a length and skips that many characters one by one in every format. A zero,
        /// negative or int.MinValue length skips nothing more.
        /// </summary>
        public void SauterChaineOuNil()
        {
            int l = this.LireEntier();
            if (l > 0)
            {
                for (int ic = 1; ic <= l; ic++)
                {
                    this.rs.Next();
                }
            }
        }

        public void SauterEntier()
        {
            if (this.NumeroFormatLecture == 1)
            {
                // In format 1, skips up to and including the terminating space.
                while (this.rs.Next() != CoalaCharacter.Space)
                {
                    ;
                }
            }
            else
            {
                this.rs.SkipLong();
            }
        }

        public void SauterObjet()
        {
            // References are integers, so they are skipped the same way as SauterEntier.
            if (this.NumeroFormatLecture == 1)
            {
                while (this.rs.Next() != CoalaCharacter.Space)
                {
                    ;
                }
            }
            else
            {
                this.rs.SkipLong();
            }
        }

        public void SauterReel()
        {
            if (this.NumeroFormatLecture == 1)
            {
                while (this.rs.Next() != CoalaCharacter.Space)
                {
                    ;
                }
            }
            else
            {
                this.rs.SkipDouble();
            }
        }

        public override CoalaClass ThisClass => Sos.sosClass;

        /// <summary>
        /// Records the error and returns null, so callers can return its result directly.
        /// </summary>
        public object ErreurNo_(SosError errorType)
        {
            this.Erreur = errorType;
            return null;
        }

        /// <summary>
        /// French message for the current error, or null when Erreur is None.
        /// </summary>
        public string GetErrorText()
        {
            switch (this.Erreur)
            {
                case SosError.BadHeader:
                    return "entête incorrecte";
                case SosError.TooNew:
                    return "trop récent";
                case SosError.Unreadable:
                    return "illisible";
                case SosError.UnknownClass:
                    return "classe inconnue";
                case SosError.AlreadyMarkedObject:
                    return "objet deja marque";
            }
            return null;
        }

        /// <summary>
        /// Configures the instance and returns it. Classes are numbered from 1 in list order, so
        /// writer and reader must use the same list in the same order.
        /// </summary>
        public Sos SetFormat_version_entete_classes_avecDescription_(int nf, int nv, string ent, CoalaCollection cla, bool ad)
        {
            this.numeroFormat = nf;
            this.NumeroVersion = nv;
            this.entete = ent;
            this.Classes = cla;
            this.ClassesDictionary = new CoalaDictionary(2*cla.Count);
            for (int index = 0; index < cla.Count; index++)
            {
                this.ClassesDictionary[cla[index]] = index + 1;
            }
            this.avecDescription = ad;
            return this;
        }

        /// <summary>
        /// Replaces association values holding a negated number with the matching object, and null
        /// or int.MinValue with null. Keys are collected first, so entries are replaced while
        /// walking a separate key list.
        /// </summary>
        public void LinkDico_(CoalaDictionary unDico)
        {
            CoalaCollection cles = unDico.Keys;
            for (int c = cles.Count, ic = 0; ic < c; ic++)
            {
                object cle = cles[ic];
                object val = unDico[cle];
                if (val is CoalaAssociation)
                {
                    CoalaAssociation a = val as CoalaAssociation;
                    if (a.Value == null || (a.Value is int && (int) a.Value == int.MinValue))
                    {
                        unDico[cle] = null;
                    }
                    else
                    {
                        unDico[cle] = this.listeObjets.At_(-(int) a.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Same resolution, for associations whose value is a plain int.
        /// </summary>
        public void LinkDicoBis_(CoalaDictionary unDico)
        {
            IEnumerator e = unDico.Associations().GetEnumerator();
            while (e.MoveNext())
            {
                CoalaAssociation assoc = (CoalaAssociation) e.Current;
                if (assoc.Value is int)
                {
                    if ((int) assoc.Value == int.MinValue)
                    {
                        unDico[assoc.Key] = null;
                    }
                    else
                    {
                        unDico[assoc.Key] = this.listeObjets.At_(-(int) assoc.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Empties the read state and the string pool so the instance keeps no objects from an
        /// earlier read.
        /// </summary>
        public void Clean()
        {
            if (this.listeObjets != null)
            {
                this.listeObjets.Clear();
            }
            if (this.tablesDObjets != null)
            {
                this.tablesDObjets = new Dictionary<object, CoalaCollection>();
            }
            if (this.setOfStrings != null)
            {
                this.setOfStrings = new Dictionary<string, string>();
            }
        }
    }
}
