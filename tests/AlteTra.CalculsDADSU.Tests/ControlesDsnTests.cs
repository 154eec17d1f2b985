/*
 * Tests of the DSN checks. Each test builds a small tree of rubric descriptions from XML elements
 * made in code, gives values to data items through Saisie, and runs ValiderGroupe or Valider. It
 * then asserts the error count and the code or message left on a data item. Descriptions are
 * created parent first, then a RubriqueGroupe over the group description, then the Saisie items
 * under that group, because each constructor takes the object made before it.
 */
using System.IO;
using System.Text;
using System.Xml;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Cahier.DSN;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.SourceTxt.DSN;
using Xunit;

public class ControlesDsnTests
{
    // Le cahier technique (ressources XML) n'est pas dans le dépôt : le test décrit les rubriques lues.
    class DsnLue : DSNTxt
    {
        /// <summary>
        /// The text is encoded as UTF-8 into a MemoryStream, so the base reader reads it as it
        /// would a file; with empty text it reads nothing, and the tests then build their groups by
        /// hand.
        /// </summary>
        public DsnLue(string texte) : base(new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(texte)))) { }
        /// <summary>
        /// Builds the nodes for the given root description, loads the data of MessageInitial, and
        /// returns the first root of the generated tree; the cast holds only when that root is a
        /// group.
        /// </summary>
        public RubriqueGroupe Lire(SxxGroupe racine) { GenereNoeudsDADSU(racine); ChargerDonnees(MessageInitial); return (RubriqueGroupe)ListeRubriquesGenerees_Arbre[0]; }
    }

    class Saisie : RubriqueDonnee
    {
        /// <summary>
        /// Valeur is set after the base constructor, so the item holds the value a check later
        /// reads; tests change it afterwards to run the same group again.
        /// </summary>
        public Saisie(RubriqueGroupe parent, SxxBase rubrique, string valeur) : base(parent, rubrique) { Valeur = valeur; }
    }

    /// <summary>
    /// Tests pass type "G" for a group and "D" for a data item, and usage "O" where the item must
    /// be filled; other calls take the default "F".
    /// </summary>
    static XmlElement Rubrique(string numero, string type, string usage = "F")
    {
        var doc = new XmlDocument();
        var e = doc.CreateElement("Rubrique");
        // Each element gets its own document and sits under a DSN element, so it has both an owner
        // document and a parent.
        doc.AppendChild(doc.CreateElement("DSN")).AppendChild(e);
        e.SetAttribute("Numero", numero);
        e.SetAttribute("TypeRubrique", type);
        e.SetAttribute("Usage", usage);
        return e;
    }

    [Fact]
    public void LitUneDsnTexteEtLanceSesControles()
    {
        // Three lines in rubric,'value' form. The S10.G00.00.006 line carries the norm P25V01,
        // which the first assertion expects as the version read.
        var dsn = new DsnLue("S21.G00.06.001,'732829320'\r\nS21.G00.06.002,'00015'\r\nS10.G00.00.006,'P25V01'\r\n");
        var entreprise = new S21_G00_06(null, Rubrique("S21.G00.06", "G"));
        new SxxDonnee(entreprise, Rubrique("S21.G00.06.001", "D", "O"));
        new SxxDonnee(entreprise, Rubrique("S21.G00.06.002", "D"));

        var groupe = dsn.Lire(entreprise);
        // Validates the whole initial message; the result's NbErreurs is the error count checked
        // below.
        var resultat = dsn.Valider(null, null, dsn.MessageInitial, false, false);

        Assert.Equal(VersionDSN_Cahier.P25V01, dsn.VersionDSN);
        Assert.Equal("732829320", dsn.FindDonneeDescendant_ImportV08R10(groupe, "S21.G00.06.001", dsn.MessageInitial, null, SxxBase.Action.Controle).Valeur);
        Assert.Equal(0, resultat.NbErreurs);
    }

    [Fact]
    public void LesElementsDeDepartNeSontAdmisQuePourUnePeriodeInterruptive()
    {
        var dsn = new DsnLue("");
        // S21_G00_06 sert de groupe neutre : seul le numéro S40.G30.11 compte ici.
        var periode = new S21_G00_06(null, Rubrique("S40.G30.11", "G"));
        var formatType = Rubrique("S40.G30.11.001", "D");
        // LongueurMax 2 lets the two-character values "01" and "02" through the format check, so
        // only the departure rule can raise an error.
        formatType.SetAttribute("LongueurMax", "2");
        var formatDepart = Rubrique("S40.G30.11.006", "D");
        formatDepart.SetAttribute("LongueurMax", "2");
        var type = new SxxDonnee(periode, formatType);
        var depart = new S40_G30_11_006(periode, formatDepart);
        var groupe = new RubriqueGroupe(dsn, null, periode, null, null);
        var typePeriode = new Saisie(groupe, type, "02");
        var donnee = new Saisie(groupe, depart, "01");

        // With a period type of "02" the departure item passes, giving 0 errors; the same group
        // run with type "01" gives 1 error.
        Assert.Equal(0, dsn.ValiderGroupe(groupe, null, null, MessageDADSU_Cahier.Aucun));
        typePeriode.Valeur = "01";
        Assert.Equal(1, dsn.ValiderGroupe(groupe, null, null, MessageDADSU_Cahier.Aucun));
        Assert.Equal("S40.G30.11.006.CCH-11", donnee.CodeErreur);
    }

    [Fact]
    public void UneRubriqueObligatoireVideEstSignalee()
    {
        var dsn = new DsnLue("");
        var entreprise = new S21_G00_06(null, Rubrique("S21.G00.06", "G"));
        var siren = new SxxDonnee(entreprise, Rubrique("S21.G00.06.001", "D", "O"));
        var groupe = new RubriqueGroupe(dsn, null, entreprise, null, null);
        var donnee = new Saisie(groupe, siren, "");

        // The empty value of the "O" item is the single error; the message quotes the rubric
        // number followed by empty parentheses.
        Assert.Equal(1, dsn.ValiderGroupe(groupe, null, null, MessageDADSU_Cahier.Aucun));
        Assert.Equal("La rubrique S21.G00.06.001 () est obligatoire.", donnee.MessageErreur);
    }

    [Fact]
    public void UnSirenEmetteurDontLaCleEstFausseEstRefuse()
    {
        var dsn = new DsnLue("");
        var emetteur = new S10_G00_01(null, Rubrique("S10.G00.01", "G"));
        var format = Rubrique("S10.G00.01.001", "D");
        // Length fixed at 9, so "732829321" passes the format check and only its key can fail.
        format.SetAttribute("LongueurMin", "9");
        format.SetAttribute("LongueurMax", "9");
        var siren = new S10_G00_01_001(emetteur, format);
        var groupe = new RubriqueGroupe(dsn, null, emetteur, null, null);
        // Differs from the SIREN "732829320" accepted in the first test only in its last digit,
        // which makes the key wrong.
        var donnee = new Saisie(groupe, siren, "732829321");

        Assert.Equal(1, dsn.ValiderGroupe(groupe, null, null, MessageDADSU_Cahier.Aucun));
        Assert.Equal("SirenInvalide", donnee.CodeErreur);
    }

    [Fact]
    public void UneDsnPasrauAvantLaNormeP20EcritLaNorme201710()
    {
        var dsn = new DsnLue("") { EstPASRAU = true, VersionDSN = VersionDSN_Cahier.P19V01 };
        var envoi = new S10_G00_00(null, Rubrique("S10.G00.00", "G"));
        var norme = new S10_G00_00_006(envoi, Rubrique("S10.G00.00.006", "D"));
        var donnee = new Saisie(new RubriqueGroupe(dsn, null, envoi, null, null), norme, "");

        // A PASRAU declaration with version P19V01 computes the norm "201710"; moving the version
        // to P25V01 makes it compute "P25V01".
        Assert.Equal("201710", norme.ValeurCalculee(donnee));
        dsn.VersionDSN = VersionDSN_Cahier.P25V01;
        Assert.Equal("P25V01", norme.ValeurCalculee(donnee));
    }

    [Fact]
    public void UnGroupeCousinSansLaRubriqueNEmpechePasLeControle()
    {
        var dsn = new DsnLue("");
        var encadrement = new S65_G43_05(null, Rubrique("S65.G43.05", "G"));
        var etablissement = new S65_G43_07(encadrement, Rubrique("S65.G43.07", "G"));
        var format = Rubrique("S65.G43.07.001", "D");
        format.SetAttribute("LongueurMin", "2");
        format.SetAttribute("LongueurMax", "2");
        var numero = new S65_G43_07_001(etablissement, format);
        var ancetre = new RubriqueGroupe(dsn, null, encadrement, null, null);
        var donnee = new Saisie(new RubriqueGroupe(dsn, ancetre, etablissement, null, null), numero, "A1");
        // un second établissement, sans S65.G43.07.001
        new RubriqueGroupe(dsn, ancetre, etablissement, null, null);

        // Validating from the common ancestor covers both establishments; "A1" meets the length of
        // 2 and the empty cousin adds no error.
        Assert.Equal(0, dsn.ValiderGroupe(ancetre, null, null, MessageDADSU_Cahier.Aucun));
        Assert.Null(donnee.CodeErreur);
    }

    [Fact]
    public void LeDernierContratEstCeluiQuiCommenceLePlusTard()
    {
        var dsn = new DsnLue("");
        var salarie = new RubriqueGroupe(dsn, null, new S21_G00_30(null, Rubrique("S21.G00.30", "G")), null, null);
        // S65_G43_05 sert de groupe contrat neutre : la date de début est posée avant la fiche.
        var contrat = new S65_G43_05(null, Rubrique("S21.G00.40", "G"));
        RubriqueGroupe ancien = new RubriqueGroupe(dsn, salarie, contrat, null, null), recent = new RubriqueGroupe(dsn, salarie, contrat, null, null);
        // Start dates are ddMMyyyy: 1 January 2020 against 1 June 2023.
        ancien.ForceValeur("S21.G00.40.001", "01012020");
        recent.ForceValeur("S21.G00.40.001", "01062023");
        new FDSNContrat(dsn, ancien);
        new FDSNContrat(dsn, recent);

        // The contract starting in June 2023 is the later one, so DernierContrat must point back
        // to the recent group.
        Assert.Same(recent, dsn.FindSalarie(salarie).DernierContrat.Groupe);
    }

    [Fact]
    public void UneDateDeVersementAvantLeMoisDeclareEstSignalee()
    {
        var dsn = new DsnLue("") { VersionDSN = VersionDSN_Cahier.P25V01 };
        var declaration = new S65_G43_05(null, Rubrique("S20.G00.05", "G"));
        var formatMois = Rubrique("S20.G00.05.005", "D");
        formatMois.SetAttribute("LongueurMax", "8");
        var moisDeclare = new SxxDonnee(declaration, formatMois);
        var versement = new S65_G43_05(declaration, Rubrique("S21.G00.50", "G"));
        var format = Rubrique("S21.G00.50.001", "D");
        format.SetAttribute("LongueurMax", "8");
        var dateVersement = new S21_G00_50_001(versement, format);
        var groupe = new RubriqueGroupe(dsn, null, declaration, null, null);
        // Declared month is 1 February 2024.
        new Saisie(groupe, moisDeclare, "01022024");
        // Payment date 15 January 2024 falls before the declared month, which the check reports
        // with CCH-12.
        var donnee = new Saisie(new RubriqueGroupe(dsn, groupe, versement, null, null), dateVersement, "15012024");

        Assert.Equal(1, dsn.ValiderGroupe(groupe, null, null, MessageDADSU_Cahier.Aucun));
        Assert.Equal("S21.G00.50.001.CCH-12", donnee.CodeErreur);
    }

    [Fact]
    public void UneFinDeContratAvantSonDebutEstSignalee()
    {
        var dsn = new DsnLue("");
        var contrat = new S65_G43_05(null, Rubrique("S21.G00.40", "G"));
        var formatDebut = Rubrique("S21.G00.40.001", "D");
        formatDebut.SetAttribute("LongueurMax", "8");
        var format = Rubrique("S21.G00.40.010", "D");
        format.SetAttribute("LongueurMax", "8");
        var debut = new SxxDonnee(contrat, formatDebut);
        var fin = new S21_G00_40_010(contrat, format);
        var groupe = new RubriqueGroupe(dsn, null, contrat, null, null);
        // Start 10 March 2024 and end 1 March 2024: the end precedes the start by nine days.
        new Saisie(groupe, debut, "10032024");
        var donnee = new Saisie(groupe, fin, "01032024");

        Assert.Equal(1, dsn.ValiderGroupe(groupe, null, null, MessageDADSU_Cahier.Aucun));
        Assert.Equal("S21.G00.40.010.CCH-11", donnee.CodeErreur);
    }

    [Fact]
    public void LeDepartementDeNaissanceEstControleSelonLAnneeAvecSonSiecle()
    {
        var dsn = new DsnLue("");
        var individu = new S65_G43_05(null, Rubrique("S21.G00.30", "G"));
        var formatNaissance = Rubrique("S21.G00.30.006", "D");
        formatNaissance.SetAttribute("LongueurMax", "8");
        var format = Rubrique("S21.G00.30.014", "D");
        format.SetAttribute("LongueurMax", "2");
        var naissance = new SxxDonnee(individu, formatNaissance);
        var departement = new S21_G00_30_014(individu, format);
        var groupe = new RubriqueGroupe(dsn, null, individu, null, null);
        // Birth date 15 June 2001; the check reads the four-digit year, century included.
        new Saisie(groupe, naissance, "15062001");
        var donnee = new Saisie(groupe, departement, "20");

        Assert.Equal(1, dsn.ValiderGroupe(groupe, null, null, MessageDADSU_Cahier.Aucun));
        // For a 2001 birth, department "20" is refused with Departement.CCH-11, while "2A" is
        // accepted and validation then returns 0.
        Assert.Equal("Departement.CCH-11", donnee.CodeErreur);
        donnee.Valeur = "2A";
        Assert.Equal(0, dsn.ValiderGroupe(groupe, null, null, MessageDADSU_Cahier.Aucun));
    }

    [Fact]
    public void DesHeuresAuDelaDesHeuresSoumisesARetenueSontSignalees()
    {
        var dsn = new DsnLue("");
        var temps = new S65_G43_05(null, Rubrique("S40.G15.10", "G"));
        var formatRetenue = Rubrique("S40.G15.10.025.002", "D");
        formatRetenue.SetAttribute("LongueurMax", "4");
        var format = Rubrique("S40.G15.10.025.003", "D");
        format.SetAttribute("LongueurMax", "4");
        var retenue = new SxxDonnee(temps, formatRetenue);
        var heures = new S40_G15_10_025_003(temps, format);
        var groupe = new RubriqueGroupe(dsn, null, temps, null, null);
        // 30 hours subject to retention.
        new Saisie(groupe, retenue, "30");
        var donnee = new Saisie(groupe, heures, "35");

        // 35 declared hours exceed the 30 subject to retention by 5, giving one error with CCH-11
        // on the hours item.
        Assert.Equal(1, dsn.ValiderGroupe(groupe, null, null, MessageDADSU_Cahier.Aucun));
        Assert.Equal("S40.G15.10.025.003.CCH-11", donnee.CodeErreur);
    }
}
