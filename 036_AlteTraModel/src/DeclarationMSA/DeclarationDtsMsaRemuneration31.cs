/*
 * Models the PE31 remuneration record of an MSA declaration for one employee and period. Its
 * scalar values live in ChampsMSA wrappers that each hold a current and an initial value, and its
 * calculation elements sit in a bindable list. InitFromObject loads the values and up to five
 * elements from an ILigneMSARemunerationSalaires1 line. CopyToObject writes them back one line per
 * block of five elements, chosen by indiceLignes. GetListeChampsFluxDTSMSA lays out the
 * fixed-width flux as a header, five type/value pairs and a trailer ending in CRLF, repeated per
 * block of five and counted in nbLignes.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationMSA
{
    /// <summary>
    /// Zone spécifique à la déclaration PE31 de rémunération
    /// </summary>
    [Serializable]
    public class DeclarationDtsMsaRemuneration31 : DeclarationDtsMsaRemuneration, IComparable
    {
        /// <summary>
        /// After the base constructor runs, this record's current and initial UniteGestionMSA are
        /// copied into the employee's own unit field, so both objects start with the same pair of
        /// values.
        /// </summary>
        public DeclarationDtsMsaRemuneration31(DeclarationDtsMsa declaration, ILigneMSAAncetre ligneDeclaration, DeclarationDtsMsaSalarie msaSalarie)
            : base(declaration, ligneDeclaration, msaSalarie)
        {
            // With a null employee the copy is skipped and only the base state is set up.
            if (msaSalarie != null)
            {
                msaSalarie.ChampsUniteGestionMSA.InitValeurs(UniteGestionMSA, UniteGestionMSAInitiale);
            }
        }

        /// <summary>
        /// Returns 0 for any argument, including null or an unrelated type, so every pair of
        /// instances compares as equal.
        /// </summary>
        public int CompareTo(object other)
        {
            return 0;// laisser l'ordre tel quel
        }

        /// <summary>
        /// Calculation elements in flux order: elements 0 to 4 form the first declaration and flux
        /// line, 5 to 9 the second, and so on. The property is getter-only and initialised here, so
        /// the list object itself is never replaced.
        /// </summary>
        public BindingList<DeclarationDtsMsaElementCalcul> ListeRemunerations { get; } = new BindingList<DeclarationDtsMsaElementCalcul>();
        /// <summary>
        /// Each field wrapper keeps a current value (Valeur) and an initial value (ValeurInitiale),
        /// exposed by the paired properties below. The same instances are placed in
        /// ListeChampsDTSMSA and in the flux layout, so a change made through a property shows up
        /// in both.
        /// </summary>
        public ChampsMSADecimal ChampsMontantSMIC = new ChampsMSADecimal(6, true);
        public ChampsMSAInt ChampsNbHeuresPeriode = new ChampsMSAInt(5);
        public ChampsMSAInt ChampsNbJoursTravaillesPeriode = new ChampsMSAInt(3);
        public ChampsMSAString ChampsTopFillonBonifie = new ChampsMSAString(1);
        public ChampsMSAString ChampsTopNeutralisationPlafond = new ChampsMSAString(1);
        public ChampsMSADecimal ChampsPourcentageExonerationTO = new ChampsMSADecimal(1);
        public ChampsMSAString ChampsTopSuspensionExoneration = new ChampsMSAString(1);

        /// <summary>
        /// Fixed record code; the flux header writes the same literal through its own string field.
        /// </summary>
        public override string CodeArticle
        {
            get
            {
                return "PE31";
            }
        }

        /// <summary>
        /// Display label built from the period start and end dates, each formatted by
        /// MSAPaieHelper.
        /// </summary>
        public override string Libelle
        {
            get
            {
                return "Rémunération : Du " + MSAPaieHelper.GetNullableDateTimeAsString(DateDebutPeriode) + " au " + MSAPaieHelper.GetNullableDateTimeAsString(DateFinPeriode);
            }
        }

        /// <summary>
        /// Returns true at the first element flagged Modified and false for an empty list. Only the
        /// elements are checked, not the scalar fields of the record.
        /// </summary>
        public bool RemunerationsModifiees()
        {
            bool result = false;
            //On vérifie que l'un des éléments présents est modifié
            foreach (DeclarationDtsMsaElementCalcul elementCalcul in ListeRemunerations)
            {
                if (elementCalcul.Modified)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Drops elements whose TypeElement is null or empty, keeping the order of the others,
        /// which shifts later elements into earlier five-slot blocks.
        /// </summary>
        public void SupprimeLignesRemunerationsVide()
        {
            if (ListeRemunerations != null && ListeRemunerations.Count > 0)
            {
                // Removal is done in a second pass because changing the BindingList inside its own
                // foreach would invalidate the enumerator and throw.
                List<DeclarationDtsMsaElementCalcul> listeASupprimer = new List<DeclarationDtsMsaElementCalcul>();

                foreach (DeclarationDtsMsaElementCalcul elem in ListeRemunerations)
                {
                    if (string.IsNullOrEmpty(elem.TypeElement))
                    {
                        listeASupprimer.Add(elem);
                    }
                }

                foreach (DeclarationDtsMsaElementCalcul elem in listeASupprimer)
                {
                    ListeRemunerations.Remove(elem);
                }
            }
        }

        /// <summary>
        /// Registers the source line's InstanceId in IdsEntiteLigne without duplicates. It then
        /// reads the line's element slots through the declaration and adds each one to
        /// ListeRemunerations through Declaration.AddTypeElement.
        /// </summary>
        public void UpdateElementsRemuneration(ILigneMSARemunerationSalaires1 ligneDeclaration)
        {
            if (!IdsEntiteLigne.Contains(ligneDeclaration.InstanceId))
            {
                IdsEntiteLigne.Add(ligneDeclaration.InstanceId);
            }

            // The ref variables are declared once and reused for every slot read by
            // GetValeurElementPE31.
            int i = 1;
            string typeElement = String.Empty;
            decimal? montantElement = 0;
            string libelleElement = String.Empty;
            string codeElement = String.Empty;
            decimal? quarte = 0;
            string type = String.Empty;
            // Slots 1 to 5 are read in order and reading stops at the first slot reported as
            // absent. For example, if slots 1 and 2 are present and slot 3 is absent, two elements
            // are added and slots 4 and 5 are never read.
            while (i <= 5)
            {
                if (!Declaration.GetValeurElementPE31(ligneDeclaration, i, ref typeElement, ref codeElement, ref libelleElement, ref type, ref montantElement, ref quarte))
                {
                    break;
                }

                DeclarationDtsMsaElementCalcul elem = new DeclarationDtsMsaElementCalcul();
                // Null amount and quarte values are stored as 0.
                elem.SetValeurs(typeElement, codeElement, libelleElement, type, montantElement ?? 0, quarte ?? 0);

                Declaration.AddTypeElement(ListeRemunerations, elem, 0);
                i++;
            }
        }

        /// <summary>
        /// Each pair of properties forwards to the current or the initial value of the matching
        /// field wrapper above.
        /// </summary>
        public decimal? MontantSMIC
        {
            get { return ChampsMontantSMIC.Valeur; }
            set { ChampsMontantSMIC.Valeur = value; }
        }
        public decimal? MontantSMICInitial
        {
            get { return ChampsMontantSMIC.ValeurInitiale; }
            set { ChampsMontantSMIC.ValeurInitiale = value; }
        }
        public int? NbHeuresPeriode
        {
            get { return ChampsNbHeuresPeriode.Valeur; }
            set { ChampsNbHeuresPeriode.Valeur = value; }
        }
        public int? NbHeuresPeriodeInitial
        {
            get { return ChampsNbHeuresPeriode.ValeurInitiale; }
            set { ChampsNbHeuresPeriode.ValeurInitiale = value; }
        }
        public int? NbJoursTravaillesPeriode
        {
            get { return ChampsNbJoursTravaillesPeriode.Valeur; }
            set { ChampsNbJoursTravaillesPeriode.Valeur = value; }
        }
        public int? NbJoursTravaillesPeriodeInitial
        {
            get { return ChampsNbJoursTravaillesPeriode.ValeurInitiale; }
            set { ChampsNbJoursTravaillesPeriode.ValeurInitiale = value; }
        }
        public string TopFillonBonifie
        {
            get { return ChampsTopFillonBonifie.Valeur; }
            set { ChampsTopFillonBonifie.Valeur = value; }
        }
        public string TopFillonBonifieInitial
        {
            get { return ChampsTopFillonBonifie.ValeurInitiale; }
            set { ChampsTopFillonBonifie.ValeurInitiale = value; }
        }
        public string TopNeutralisationPlafond
        {
            get { return ChampsTopNeutralisationPlafond.Valeur; }
            set { ChampsTopNeutralisationPlafond.Valeur = value; }
        }
        public string TopNeutralisationPlafondInitial
        {
            get { return ChampsTopNeutralisationPlafond.ValeurInitiale; }
            set { ChampsTopNeutralisationPlafond.ValeurInitiale = value; }
        }
        public decimal? PourcentageExonerationTO
        {
            get { return ChampsPourcentageExonerationTO.Valeur; }
            set { ChampsPourcentageExonerationTO.Valeur = value; }
        }
        public decimal? PourcentageExonerationTOInitial
        {
            get { return ChampsPourcentageExonerationTO.ValeurInitiale; }
            set { ChampsPourcentageExonerationTO.ValeurInitiale = value; }
        }
        public string TopSuspensionExoneration
        {
            get { return ChampsTopSuspensionExoneration.Valeur; }
            set { ChampsTopSuspensionExoneration.Valeur = value; }
        }
        public string TopSuspensionExonerationInitial
        {
            get { return ChampsTopSuspensionExoneration.ValeurInitiale; }
            set { ChampsTopSuspensionExoneration.ValeurInitiale = value; }
        }

        /// <summary>
        /// Réinitialise les valeurs initiales ainsi que les valeurs
        /// </summary>
        public override void Reinitialise()
        {
            // The base state is reset first, then each element is reset. Elements left with no
            // initial calculation code after their reset are collected and removed after the loop,
            // because removing inside the foreach would break the enumeration.
            List<DeclarationDtsMsaElementCalcul> listeASupprimer = new List<DeclarationDtsMsaElementCalcul>();

            base.Reinitialise();
            foreach (DeclarationDtsMsaElementCalcul elem in ListeRemunerations)
            {
                elem.Reinitialise();
                if (String.IsNullOrEmpty(elem.CodeCalculMSAInitial))
                {
                    listeASupprimer.Add(elem);
                }
            }

            //Il faut supprimer les éléments qui ont été ajoutés à la liste
            if (listeASupprimer.Count > 0)
            {
                foreach (DeclarationDtsMsaElementCalcul elem in listeASupprimer)
                {
                    ListeRemunerations.Remove(elem);
                }
            }
        }

        /// <summary>
        /// The base fields are added first, then this record's period, establishment, remuneration
        /// and unit fields. The list gets the shared wrapper instances, not copies.
        /// </summary>
        public override void AjouteChampsListe()
        {
            base.AjouteChampsListe();
            this.ListeChampsDTSMSA.Add(ChampsDateDebutPeriode);
            this.ListeChampsDTSMSA.Add(ChampsDateFinPeriode);
            this.ListeChampsDTSMSA.Add(ChampsIdMSAEtablissement);
            this.ListeChampsDTSMSA.Add(ChampsMontantSMIC);
            this.ListeChampsDTSMSA.Add(ChampsNbHeuresPeriode);
            this.ListeChampsDTSMSA.Add(ChampsNbJoursTravaillesPeriode);
            this.ListeChampsDTSMSA.Add(ChampsTopFillonBonifie);
            this.ListeChampsDTSMSA.Add(ChampsTopNeutralisationPlafond);
            this.ListeChampsDTSMSA.Add(ChampsPourcentageExonerationTO);
            this.ListeChampsDTSMSA.Add(ChampsTopSuspensionExoneration);
            this.ListeChampsDTSMSA.Add(ChampsUniteGestionMSA);
        }

        /// <summary>
        /// Header of one flux line. The order of the Add calls fixes the position of each field in
        /// the fixed-width layout. The same wrapper instances are appended again for every line, so
        /// each line of a record repeats identical header values.
        /// </summary>
        private void InitDebutLigne(List<ChampsMSABase> result)
        {
            result.Add(ChampsIdMSAEntreprise);
            result.Add(ChampsIdMSAEtablissement);
            result.Add(ChampsCodeActiviteProfessionnelle);
            result.Add(ChampsUniteGestionMSA);
            // Literal record code field, sized by its own length.
            result.Add(new ChampsMSAString("PE31", "PE31".Length));
            result.Add(ChampsIdentifiantSalarie);
            result.Add(ChampsNomSalarie);
            result.Add(ChampsPrenomSalarie);
            result.Add(ChampsDateNaissance);
            result.Add(ChampsDateDebutPeriode);
            result.Add(ChampsDateFinPeriode);
            result.Add(ChampsTopNeutralisationPlafond);
            result.Add(ChampsPourcentageExonerationTO);
            // A field of width 3 with no value, placed between the exoneration percentage and the
            // worked-days count.
            result.Add(new ChampsMSAString(3));
            result.Add(ChampsNbJoursTravaillesPeriode);
            result.Add(ChampsNbHeuresPeriode);
        }

        /// <summary>
        /// Trailer of one flux line. The unvalued string fields sit between the valued ones, and
        /// the final CRLF field ends the line.
        /// </summary>
        private void InitFinLigne(List<ChampsMSABase> result)
        {
            result.Add(ChampsTopFillonBonifie);
            result.Add(new ChampsMSAString(5));
            result.Add(ChampsTopSuspensionExoneration);
            result.Add(new ChampsMSAString(7));
            result.Add(ChampsMontantSMIC);
            result.Add(new ChampsMSAString(8));
            result.Add(new ChampsMSAString("\r\n", "\r\n".Length));
        }

        /// <summary>
        /// Supplies a new, empty remuneration line from the declaration manager, for the base class
        /// to fill.
        /// </summary>
        protected override ILigneMSAAncetre GetNewObject(IPaieMainManager mainManager)
        {
            return mainManager.DeclarationMSAManager.CreateLigneMSARemunerationSalaires1();
        }

        /// <summary>
        /// Appends to the caller's list, or to a new one when it is null, and adds the number of
        /// flux lines written to nbLignes, which the caller may already have advanced for earlier
        /// records. Trace with 7 elements: header, elements 0 to 4, then at i = 5 a trailer,
        /// nbLignes + 1 and a new header, then elements 5 and 6. Three empty pairs pad up to i =
        /// 10, and a final trailer gives nbLignes + 1 again, two lines in all.
        /// </summary>
        public override List<ChampsMSABase> GetListeChampsFluxDTSMSA(List<ChampsMSABase> listeChamps, ref int nbLignes)
        {
            List<ChampsMSABase> result = null;
            if (listeChamps == null)
            {
                result = new List<ChampsMSABase>();
            }
            else
            {
                result = listeChamps;
            }

            InitDebutLigne(result);
            int i = 0;
            // premStop keeps the block test from closing a line before the first element, when i
            // is 0 and i % 5 is also 0.
            bool premStop = true;

            foreach (DeclarationDtsMsaElementCalcul elem in ListeRemunerations)
            {
                // A new line is opened only when a sixth, eleventh and so on element arrives. With
                // exactly 5 elements no break happens inside the loop, and the final trailer below
                // closes the single line.
                if (!premStop && i % 5 == 0)
                {
                    InitFinLigne(result);
                    nbLignes = nbLignes + 1;
                    InitDebutLigne(result);
                }
                premStop = false;
                // Each element adds a type of width 2 and a value of width 6 to the current line.
                result.Add(new ChampsMSAString(elem.TypeElement, 2));
                result.Add(new ChampsMSADecimal(elem.ValeurElement, 6));
                i++;
            }

            // With no elements, one empty pair is added and i is set to 1, so the padding loop
            // adds four more and one full line is still written.
            if (i == 0)
            {
                i = 1;
                result.Add(new ChampsMSAString(2));
                result.Add(new ChampsMSAString(6));
            }

            // Pads with empty type/value pairs until i is a multiple of five, so every line
            // carries exactly five slots.
            while (i % 5 != 0)
            {
                result.Add(new ChampsMSAString(2));
                result.Add(new ChampsMSAString(6));
                i++;
            }

            // Closes the last line; this is the only line count added when the list has at most
            // five elements.
            InitFinLigne(result);
            nbLignes = nbLignes + 1;

            return result;
        }

        /// <summary>
        /// Loads the base values first, then each field's current and initial value from the
        /// remuneration line. The elements are then added from the same line to the existing list,
        /// which is not cleared here.
        /// </summary>
        public override void InitFromObject(ILigneMSAAncetre ligneDeclaration)
        {
            base.InitFromObject(ligneDeclaration);
            ILigneMSARemunerationSalaires1 ligneRem = ligneDeclaration as ILigneMSARemunerationSalaires1;

            this.ChampsDateDebutPeriode.InitValeurs(ligneRem.DateDebutPeriode, ligneRem.DateDebutPeriodeInitiale);
            this.ChampsDateFinPeriode.InitValeurs(ligneRem.DateFinPeriode, ligneRem.DateFinPeriodeInitiale);
            this.ChampsMontantSMIC.InitValeurs(ligneRem.MontantSMIC, ligneRem.MontantSMICInitial);
            this.ChampsNbHeuresPeriode.InitValeurs(ligneRem.NbHeuresPeriode, ligneRem.NbHeuresPeriodeInitial);
            this.ChampsNbJoursTravaillesPeriode.InitValeurs(ligneRem.NbJoursTravaillesPeriode, ligneRem.NbJoursTravaillesPeriodeInitial);
            // The line's PourcExoTO and PourExoTOInitial members feed the PourcentageExonerationTO
            // field.
            this.ChampsPourcentageExonerationTO.InitValeurs(ligneRem.PourcExoTO, ligneRem.PourExoTOInitial);
            this.ChampsTopFillonBonifie.InitValeurs(ligneRem.TopFillonBonifie, ligneRem.TopFillonBonifieInitial);
            this.ChampsTopNeutralisationPlafond.InitValeurs(ligneRem.TopNeutralisationPlafond, ligneRem.TopNeutralisationPlafondInitial);
            this.ChampsTopSuspensionExoneration.InitValeurs(ligneRem.TopSuspensionExoneration, ligneRem.TopSuspensionExonerationInitial);
            this.ChampsUniteGestionMSA.InitValeurs(ligneRem.UniteGestionMSA, ligneRem.UniteGestionMSAInitiale);
            UpdateElementsRemuneration(ligneDeclaration as ILigneMSARemunerationSalaires1);
        }

        /// <summary>
        /// Returns the CodeCalculMSA, or its initial value, of the element at slot indice within
        /// block indiceLignes, that is index indiceLignes * 5 + indice. Example: indiceLignes 1 and
        /// indice 2 give index 7; with 7 elements (indices 0 to 6) the result is null.
        /// </summary>
        public string SetTypeElement(int indice, bool initial, int indiceLignes)
        {
            if (indiceLignes * 5+ indice >= ListeRemunerations.Count)
            {
                return null;
            }

            if (initial)
            {
                return this.ListeRemunerations[indiceLignes * 5 + indice].CodeCalculMSAInitial;
            }
            return this.ListeRemunerations[indiceLignes * 5 + indice].CodeCalculMSA;
        }

        /// <summary>
        /// Same index rule as SetTypeElement, returning the current or initial calculation label,
        /// or null past the end of the list.
        /// </summary>
        public string SetLibelleCalcul(int indice, bool initial, int indiceLignes)
        {
            if (indiceLignes * 5 + indice >= ListeRemunerations.Count)
            {
                return null;
            }

            if (initial)
            {
                return this.ListeRemunerations[indiceLignes * 5 + indice].LibelleCalculInitial;
            }
            return this.ListeRemunerations[indiceLignes * 5 + indice].LibelleCalcul;
        }

        /// <summary>
        /// Same index rule, but past the end of the list it returns 0 rather than null. An unused
        /// slot therefore gets a value of 0 while its type and label are null.
        /// </summary>
        public decimal? SetValeurElement(int indice, bool initial, int indiceLignes)
        {
            if (indiceLignes * 5 + indice >= ListeRemunerations.Count)
            {
                return 0;
            }

            if (initial)
            {
                return this.ListeRemunerations[indiceLignes * 5 + indice].ValeurElementInitiale;
            }
            return this.ListeRemunerations[indiceLignes * 5 + indice].ValeurElement;
        }

        /// <summary>
        /// Writes this record into a remuneration line for block indiceLignes. Each scalar's
        /// current value is always copied, and its initial value only when avecValeursInitiales is
        /// true. Dates go through UbiDate.FromNullableDateTime.
        /// </summary>
        public override void CopyToObject(ILigneMSAAncetre ligneDeclaration, int indiceLignes, bool avecValeursInitiales)
        {
            base.CopyToObject(ligneDeclaration, indiceLignes, avecValeursInitiales);
            ILigneMSARemunerationSalaires1 ligneRem = ligneDeclaration as ILigneMSARemunerationSalaires1;

            ligneRem.IdMSAEntite = IdMSAEntite;
            ligneRem.DateDebutPeriode = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(this.DateDebutPeriode);
            if (avecValeursInitiales)
            {
                ligneRem.DateDebutPeriodeInitiale = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(this.DateDebutPeriodeInitiale);
            }

            ligneRem.DateFinPeriode = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(this.DateFinPeriode);
            if (avecValeursInitiales)
            {   
                ligneRem.DateFinPeriodeInitiale = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(this.DateFinPeriodeInitiale);
            }

            ligneRem.MontantSMIC = this.MontantSMIC;
            if (avecValeursInitiales)
            {
                ligneRem.MontantSMICInitial = this.MontantSMICInitial;
            }

            ligneRem.NbHeuresPeriode = this.NbHeuresPeriode;
            if (avecValeursInitiales)
            {
                ligneRem.NbHeuresPeriodeInitial = this.NbHeuresPeriodeInitial;
            }

            ligneRem.NbJoursTravaillesPeriode = this.NbJoursTravaillesPeriode;
            if (avecValeursInitiales)
            {
                ligneRem.NbJoursTravaillesPeriodeInitial = this.NbJoursTravaillesPeriodeInitial;
            }

            ligneRem.PourcExoTO = this.PourcentageExonerationTO;
            if (avecValeursInitiales)
            {
                ligneRem.PourExoTOInitial = this.PourcentageExonerationTOInitial;
            }

            ligneRem.TopFillonBonifie = this.TopFillonBonifie;
            if (avecValeursInitiales)
            {
                ligneRem.TopFillonBonifieInitial = this.TopFillonBonifieInitial;
            }

            ligneRem.TopNeutralisationPlafond = this.TopNeutralisationPlafond;
            if (avecValeursInitiales)
            {
                ligneRem.TopNeutralisationPlafondInitial = this.TopNeutralisationPlafondInitial;
            }

            ligneRem.TopSuspensionExoneration = this.TopSuspensionExoneration;
            if (avecValeursInitiales)
            {
                ligneRem.TopSuspensionExonerationInitial = this.TopSuspensionExonerationInitial;
            }
            ligneRem.UniteGestionMSA = this.UniteGestionMSA;
            if (avecValeursInitiales)
            {
                ligneRem.UniteGestionMSAInitiale = this.UniteGestionMSAInitiale;
            }

            // The line order number is 1-based: block 0 gives NumeroOrdre 1, block 1 gives 2.
            ligneRem.NumeroOrdre = indiceLignes + 1;
            // Slots 1 to 5 of the line take elements indiceLignes * 5 + 0 through + 4. With
            // indiceLignes 1, for example, elements 5 to 9 are copied.
            int i = 0;

            ligneRem.TypeElementCalcul1 = SetTypeElement(i, false, indiceLignes);
            ligneRem.LibelleElementCalcul1 = SetLibelleCalcul(i, false, indiceLignes);
            ligneRem.ValeurElementCalcul1 = SetValeurElement(i, false, indiceLignes);
            // The initial code, label and value of a slot are copied only together, and only when
            // avecValeursInitiales is true.
            if (avecValeursInitiales)
            {
                ligneRem.TypeElementCalcul1Initial = SetTypeElement(i, true, indiceLignes);
                ligneRem.LibelleElementCalcul1Initial = SetLibelleCalcul(i, true, indiceLignes);
                ligneRem.ValeurElementCalcul1Initiale = SetValeurElement(i, true, indiceLignes);
            }
            i++;

            // Second slot, element indiceLignes * 5 + 1.
            ligneRem.TypeElementCalcul2 = SetTypeElement(i, false, indiceLignes);
            ligneRem.LibelleElementCalcul2 = SetLibelleCalcul(i, false, indiceLignes);
            ligneRem.ValeurElementCalcul2 = SetValeurElement(i, false, indiceLignes);
            if (avecValeursInitiales)
            {
                ligneRem.TypeElementCalcul2Initial = SetTypeElement(i, true, indiceLignes);
                ligneRem.LibelleElementCalcul2Initial = SetLibelleCalcul(i, true, indiceLignes);
                ligneRem.ValeurElementCalcul2Initiale = SetValeurElement(i, true, indiceLignes);
            }
            i++;

            // Third slot, element indiceLignes * 5 + 2.
            ligneRem.TypeElementCalcul3 = SetTypeElement(i, false, indiceLignes);
            ligneRem.LibelleElementCalcul3 = SetLibelleCalcul(i, false, indiceLignes);
            ligneRem.ValeurElementCalcul3 = SetValeurElement(i, false, indiceLignes);
            if (avecValeursInitiales)
            {
                ligneRem.TypeElementCalcul3Initial = SetTypeElement(i, true, indiceLignes);
                ligneRem.LibelleElementCalcul3Initial = SetLibelleCalcul(i, true, indiceLignes);
                ligneRem.ValeurElementCalcul3Initiale = SetValeurElement(i, true, indiceLignes);
            }
            i++;

            // Fourth slot, element indiceLignes * 5 + 3.
            ligneRem.TypeElementCalcul4 = SetTypeElement(i, false, indiceLignes);
            ligneRem.LibelleElementCalcul4 = SetLibelleCalcul(i, false, indiceLignes);
            ligneRem.ValeurElementCalcul4 = SetValeurElement(i, false, indiceLignes);
            if (avecValeursInitiales)
            {
                ligneRem.TypeElementCalcul4Initial = SetTypeElement(i, true, indiceLignes);
                ligneRem.LibelleElementCalcul4Initial = SetLibelleCalcul(i, true, indiceLignes);
                ligneRem.ValeurElementCalcul4Initiale = SetValeurElement(i, true, indiceLignes);
            }
            i++;

            // Fifth and last slot, element indiceLignes * 5 + 4. Elements beyond it belong to the
            // next block and are written when CopyToObject is called with indiceLignes + 1.
            ligneRem.TypeElementCalcul5 = SetTypeElement(i, false, indiceLignes);
            ligneRem.LibelleElementCalcul5 = SetLibelleCalcul(i, false, indiceLignes);
            ligneRem.ValeurElementCalcul5 = SetValeurElement(i, false, indiceLignes);
            if (avecValeursInitiales)
            {
                ligneRem.TypeElementCalcul5Initial = SetTypeElement(i, true, indiceLignes);
                ligneRem.LibelleElementCalcul5Initial = SetLibelleCalcul(i, true, indiceLignes);
                ligneRem.ValeurElementCalcul5Initiale = SetValeurElement(i, true, indiceLignes);
            }
        }
    }
}
