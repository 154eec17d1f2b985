/*
 * Replaces identifying data in a payroll dossier with substitute values, inside one transaction on
 * the main manager that is committed only after every step has run. TraitementAnonymisation walks
 * the establishments first, then the employees, then the declaring third party. Each step rewrites
 * names, addresses, bank details and identifiers in place, and later steps copy the rewritten
 * values into DADSU rubriques, so the order of calls within each walk matters. Names go through
 * GetNomAnonymise, which draws from a pool of random first-name pairs and caches each pick by
 * original name. Codes and account numbers are altered by shifting characters with
 * IncrementElement, and RIB keys are recomputed from the shifted numbers by CalculCleRib.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlteTra.Model.Bulletins;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDUE;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Outils
{
    /// <summary>
    /// Keeps the substitute-name pool and the original-to-substitute cache as instance state, so
    /// one instance gives the same substitute for a given original name across every entity it
    /// touches, across repeated calls too. A new instance starts with an empty cache and builds a
    /// fresh random pool, so substitutes differ between instances.
    /// </summary>
    public class AnonymisationHelper
    {
        /// <summary>
        /// Pool of candidate substitutes, filled lazily by GetNomAnonymise on its first call. Its
        /// size then equals the number of entries in ListeNomTXT, because GenereListeDeSalariesTXT
        /// adds one pair per entry.
        /// </summary>
        List<SalarieAnonyme> NomsAnonymesSalarie = new List<SalarieAnonyme>();
        /// <summary>
        /// Cache keyed by the original Nom and Prenom joined with no separator. Once a key is
        /// stored it is never replaced or removed, so later lookups for that person return the same
        /// SalarieAnonyme object. Because of the plain join, ("AB", "C") and ("A", "BC") share one
        /// key and get one substitute.
        /// </summary>
        Dictionary<string, SalarieAnonyme> DictNomsAnonymesSalarie = new Dictionary<string, SalarieAnonyme>();
        /// <summary>
        /// Stores the manager that gives access to the dossier, salary, bulletin and declaration
        /// managers used by every treatment method. Nothing is read or changed until
        /// TraitementAnonymisation is called.
        /// </summary>
        public AnonymisationHelper(IPaieMainManager mainManager)
        {
            _mainManager = mainManager;
        }

        /// <summary>
        /// Entry point that runs the three passes in a fixed order: establishments, then employees,
        /// then the declaring third party. raisonSociale becomes the company name of the main
        /// establishment and of the third party, and secondary establishments get it with a numeric
        /// suffix. Because the name cache is shared, a contact seen in an establishment and again
        /// on the third party gets the same substitute in both places.
        /// </summary>
        public void TraitementAnonymisation(string raisonSociale)
        {
            // All changes are made inside this scope, and Commit is only reached after the three
            // passes finish. An exception from any pass, for example a RIB key that cannot be
            // converted to a number for an establishment, leaves the using block before Commit is
            // called.
            using (UbiTransactionScope transactionScope = new UbiTransactionScope(_mainManager))
            {
                //Etablissement
                TraitementEtablissement(raisonSociale);

                // Salarie
                TraitementSalarie();

                // Tiers declarant
                ITiersDeclarant tiersDeclarant = _mainManager.DeclarationsManager.TiersDeclarant;
                // The third party is optional. When the declarations manager has none, only
                // establishments and employees are changed.
                if (tiersDeclarant != null)
                {
                    tiersDeclarant.RaisonSociale = raisonSociale;
                    // The SIRET is replaced by a fixed literal, not derived from the old value, so
                    // every anonymised dossier ends up with the same third-party SIRET.
                    tiersDeclarant.Siret = "99500243300036";
                    tiersDeclarant.Adresse.CodePostal = "75001";
                    tiersDeclarant.Adresse.Ville = "Paris";
                    tiersDeclarant.Adresse.Adresse = "Adresse1";
                    // The contact name goes through the shared cache, so if the same person also
                    // appears as an establishment contact, both places get the same substitute Nom
                    // and Prenom.
                    SalarieAnonyme nomAnonymise = GetNomAnonymise(tiersDeclarant.ContactDeclarations.Nom, tiersDeclarant.ContactDeclarations.Prenom);
                    tiersDeclarant.ContactDeclarations.Nom = nomAnonymise.Nom;
                    tiersDeclarant.ContactDeclarations.Prenom = nomAnonymise.Prenom;
                    // Phone, fax and e-mail are cleared rather than replaced. The third-party
                    // contact gets no generated address, unlike establishment contacts, which
                    // receive the substitute's Email.
                    tiersDeclarant.ContactDeclarations.Adresse.Telephone1 = null;
                    tiersDeclarant.ContactDeclarations.Adresse.Fax = null;
                    tiersDeclarant.ContactDeclarations.Adresse.Email = null;
                }

                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Returns the substitute for a name pair: a cached one if the pair was seen before,
        /// otherwise a random entry from the pool, which is then cached. Several originals can be
        /// given the same pool entry, since each pick is independent. Callers that have only one
        /// value, such as a company name, pass an empty prenom and use only the returned Nom.
        /// </summary>
        private SalarieAnonyme GetNomAnonymise(string nom, string prenom)
        {
            SalarieAnonyme salarieAnonyme = null;
            // Lazy fill, so the pool is built once per instance on first use rather than in the
            // constructor. The null test also covers the field being cleared elsewhere.
            if (NomsAnonymesSalarie == null || NomsAnonymesSalarie.Count == 0)
            {
                NomsAnonymesSalarie = GenereListeDeSalariesTXT();
            }

            // The cache key is the plain join of both parts. For example, Nom "DURAND" with Prenom
            // "Marc" gives the key "DURANDMarc".
            string nomSalarie = nom + prenom;
            if (DictNomsAnonymesSalarie.ContainsKey(nomSalarie))
            {
                salarieAnonyme = DictNomsAnonymesSalarie[nomSalarie];
            }
            else
            {
                Random random = new Random();
                // Random.Next's upper bound is exclusive, so the index is drawn from 0 up to Count
                // - 2. The chosen object is stored in the cache by reference, so every original
                // mapped to it shares that same instance.
                salarieAnonyme = NomsAnonymesSalarie[random.Next(0, NomsAnonymesSalarie.Count - 1)];
                DictNomsAnonymesSalarie[nomSalarie] = salarieAnonyme;
            }

            return salarieAnonyme;
        }

        /// <summary>
        /// Builds one substitute per entry of ListeNomTXT. The loop variable is used only to count
        /// iterations. Nom and Prenom are two independent random picks from the same first-name
        /// list, so a pair may repeat a name, as in "Ava Ava", and entries may repeat across the
        /// pool.
        /// </summary>
        private static List<SalarieAnonyme> GenereListeDeSalariesTXT()
        {
            List<SalarieAnonyme> nomAnonymeSalaries = new List<SalarieAnonyme>();

            int index;
            int index2;
            // A single Random serves both picks of every entry. Next(0, Length) covers every index
            // of the list, including the last.
            Random indexGenerator = new Random();
            foreach (string value in ListeNomTXT)
            {
                SalarieAnonyme salarieAnonyme = new SalarieAnonyme();
                index = indexGenerator.Next(0, ListeNomTXT.Length);
                index2 = indexGenerator.Next(0, ListeNomTXT.Length);

                salarieAnonyme.Nom = ListeNomTXT[index];
                salarieAnonyme.Prenom = ListeNomTXT[index2];

                nomAnonymeSalaries.Add(salarieAnonyme);
            }

            return nomAnonymeSalaries;
        }

        class SalarieAnonyme
        {
            public string Nom { get; set; }
            public string Prenom { get; set; }
            public string Email
            {
                get
                {
                    return Prenom + "." + Nom + "@email.com";
                }
            }
        }

        #region NomsSalaries
        /// <summary>
        /// Source list for both parts of every substitute name. A few entries contain a space,
        /// which then shows up inside generated names and e-mail addresses. The list's length fixes
        /// the size of the pool built by GenereListeDeSalariesTXT.
        /// </summary>
        private static string[] ListeNomTXT=new string[]
        {
    "Aaliyah", 
    "Aaron", 
    "Abagail", 
    "Abbey", 
    "Abbie", 
    "Abbigail", 
    "Abby", 
    "Abdiel", 
    "Abdullah", 
    "Abel", 
    "Abigail", 
    "Abigale", 
    "Abigayle", 
    "Abraham", 
    "Abram", 
    "Abril", 
    "Adam", 
    "Adan", 
    "Addison", 
    "Adeline", 
    "Aden", 
    "Aditya", 
    "Adolfo", 
    "Adonis", 
    "Adrian", 
    "Adriana", 
    "Adrianna", 
    "Adriel", 
    "Adrien", 
    "Adrienne", 
    "Agustin", 
    "Ahmad", 
    "Ahmed", 
    "Aidan", 
    "Aiden", 
    "Aileen", 
    "Aimee", 
    "Ainsley", 
    "Aisha", 
    "Aiyana", 
    "Alaina", 
    "Alan", 
    "Alana", 
    "Alani", 
    "Alanis", 
    "Alanna", 
    "Alayna", 
    "Albert", 
    "Alberto", 
    "Alden", 
    "Aldo", 
    "Aleah", 
    "Alec", 
    "Alejandra", 
    "Alejandro", 
    "Alena", 
    "Alessandra", 
    "Alessandro", 
    "Alex", 
    "Alexa", 
    "Alexander", 
    "Alexandra", 
    "Alexandre", 
    "Alexandrea", 
    "Alexandria", 
    "Alexandro", 
    "Alexia", 
    "Alexis", 
    "Alexus", 
    "Alexys", 
    "Alexzander", 
    "Alfonso", 
    "Alfred", 
    "Alfredo", 
    "Ali", 
    "Alia", 
    "Alice", 
    "Alicia", 
    "Alijah", 
    "Alina", 
    "Alisa", 
    "Alisha", 
    "Alison", 
    "Alissa", 
    "Alivia", 
    "Aliya", 
    "Aliyah", 
    "Aliza", 
    "Alize", 
    "Allan", 
    "Allen", 
    "Allie", 
    "Allison", 
    "Ally", 
    "Allyson", 
    "Alma", 
    "Alondra", 
    "Alonso", 
    "Alonzo", 
    "Alvaro", 
    "Alvin", 
    "Alysa", 
    "Alyson", 
    "Alyssa", 
    "Amanda", 
    "Amani", 
    "Amara", 
    "Amari", 
    "Amarion", 
    "Amaris", 
    "Amaya", 
    "Amber", 
    "Amelia", 
    "Amelie", 
    "America", 
    "Amina", 
    "Amir", 
    "Amira", 
    "Amiya", 
    "Amiyah", 
    "Amy", 
    "Amya", 
    "Ana", 
    "Anahi", 
    "Anais", 
    "Anastasia", 
    "Anaya", 
    "Anderson", 
    "Andre", 
    "Andrea", 
    "Andreas", 
    "Andres", 
    "Andrew", 
    "Andy", 
    "Angel", 
    "Angela", 
    "Angeles", 
    "Angelica", 
    "Angelina", 
    "Angeline", 
    "Angelique", 
    "Angelo", 
    "Angie", 
    "Anika", 
    "Anissa", 
    "Anita", 
    "Aniya", 
    "Aniyah", 
    "Ann", 
    "Anna", 
    "Annabel", 
    "Annabella", 
    "Annabelle", 
    "Annalise", 
    "Anne", 
    "Annette", 
    "Annie", 
    "Annika", 
    "Ansley", 
    "Anthony", 
    "Antoine", 
    "Anton", 
    "Antonia", 
    "Antonio", 
    "Antony", 
    "Antwan", 
    "Anya", 
    "April", 
    "Araceli", 
    "Aracely", 
    "Areli", 
    "Arely", 
    "Ari", 
    "Aria", 
    "Ariana", 
    "Arianna", 
    "Ariel", 
    "Arielle", 
    "Arjun", 
    "Arlene", 
    "Arly", 
    "Armando", 
    "Armani", 
    "Arnav", 
    "Arnold", 
    "Aron", 
    "Arthur", 
    "Arturo", 
    "Aryan", 
    "Aryana", 
    "Aryanna", 
    "Asa", 
    "Asha", 
    "Ashanti", 
    "Asher", 
    "Ashlee", 
    "Ashleigh", 
    "Ashley", 
    "Ashly", 
    "Ashlyn", 
    "Ashlynn", 
    "Ashton", 
    "Ashtyn", 
    "Asia", 
    "Aspen", 
    "Athena", 
    "Aubree", 
    "Aubrey", 
    "Aubrie", 
    "Audrey", 
    "August", 
    "Augustus", 
    "Aurora", 
    "Austen", 
    "Austin", 
    "Autumn", 
    "Ava", 
    "Avery", 
    "Axel", 
    "Ayana", 
    "Ayanna", 
    "Aydan", 
    "Ayden", 
    "Ayla", 
    "Baby", 
    "Bailee", 
    "Bailey", 
    "Barbara", 
    "Barrett", 
    "Barry", 
    "Baylee", 
    "Beatriz", 
    "Beau", 
    "Belen", 
    "Bella", 
    "Ben", 
    "Benito", 
    "Benjamin", 
    "Bennett", 
    "Benny", 
    "Berenice", 
    "Bernard", 
    "Bernardo", 
    "Bethany", 
    "Bianca", 
    "Billy", 
    "Blaine", 
    "Blaise", 
    "Blake", 
    "Blanca", 
    "Blaze", 
    "Bo", 
    "Bobby", 
    "Bonnie", 
    "Brad", 
    "Braden", 
    "Bradley", 
    "Brady", 
    "Bradyn", 
    "Braeden", 
    "Braedon", 
    "Braiden", 
    "Branden", 
    "Brandi", 
    "Brandon", 
    "Brandy", 
    "Braxton", 
    "Brayan", 
    "Brayden", 
    "Braydon", 
    "Breana", 
    "Breanna", 
    "Brenda", 
    "Brendan", 
    "Brenden", 
    "Brendon", 
    "Brenna", 
    "Brennan", 
    "Brennen", 
    "Brent", 
    "Brenton", 
    "Breonna", 
    "Bret", 
    "Brett", 
    "Bria", 
    "Brian", 
    "Briana", 
    "Brianna", 
    "Brianne", 
    "Brice", 
    "Bridger", 
    "Bridget", 
    "Bridgette", 
    "Brielle", 
    "Brionna", 
    "Brisa", 
    "Britney", 
    "Brittany", 
    "Brittney", 
    "Brock", 
    "Broderick", 
    "Brodie", 
    "Brody", 
    "Brook", 
    "Brooke", 
    "Brooklyn", 
    "Brooklynn", 
    "Brooks", 
    "Bruce", 
    "Bruno", 
    "Bryan", 
    "Bryana", 
    "Bryanna", 
    "Bryant", 
    "Bryce", 
    "Brycen", 
    "Brynn", 
    "Bryson", 
    "Byron", 
    "Cade", 
    "Caden", 
    "Cadence", 
    "Cael", 
    "Caiden", 
    "Caitlin", 
    "Caitlyn", 
    "Cale", 
    "Caleb", 
    "Caleigh", 
    "Cali", 
    "Calista", 
    "Callie", 
    "Calvin", 
    "Camden", 
    "Cameron", 
    "Camila", 
    "Camilla", 
    "Camille", 
    "Campbell", 
    "Camren", 
    "Camron", 
    "Camryn", 
    "Candace", 
    "Candice", 
    "Cannon", 
    "Cara", 
    "Carina", 
    "Carissa", 
    "Carl", 
    "Carla", 
    "Carlee", 
    "Carley", 
    "Carli", 
    "Carlie", 
    "Carlo", 
    "Carlos", 
    "Carly", 
    "Carmen", 
    "Carol", 
    "Carolina", 
    "Caroline", 
    "Carolyn", 
    "Carrie", 
    "Carson", 
    "Carter", 
    "Casandra", 
    "Casey", 
    "Cash", 
    "Cason", 
    "Cassandra", 
    "Cassidy", 
    "Cassie", 
    "Catalina", 
    "Catherine", 
    "Cayden", 
    "Cayla", 
    "Cecelia", 
    "Cecilia", 
    "Cedric", 
    "Celeste", 
    "Celia", 
    "Celine", 
    "Cesar", 
    "Chad", 
    "Chaim", 
    "Chance", 
    "Chandler", 
    "Charity", 
    "Charles", 
    "Charlie", 
    "Charlotte", 
    "Chase", 
    "Chasity", 
    "Chaya", 
    "Chaz", 
    "Chelsea", 
    "Chelsey", 
    "Cheyanne", 
    "Cheyenne", 
    "Chloe", 
    "Chris", 
    "Christa", 
    "Christian", 
    "Christiana", 
    "Christina", 
    "Christine", 
    "Christopher", 
    "Christy", 
    "Ciara", 
    "Ciera", 
    "Cierra", 
    "Cindy", 
    "Citlali", 
    "Claire", 
    "Clara", 
    "Clare", 
    "Clarence", 
    "Clarissa", 
    "Clark", 
    "Claudia", 
    "Clay", 
    "Clayton", 
    "Clifford", 
    "Clifton", 
    "Clinton", 
    "Coby", 
    "Cody", 
    "Colby", 
    "Cole", 
    "Coleman", 
    "Colin", 
    "Colleen", 
    "Collin", 
    "Colten", 
    "Colton", 
    "Conner", 
    "Connor", 
    "Conor", 
    "Conrad", 
    "Cooper", 
    "Cora", 
    "Corbin", 
    "Cordell", 
    "Corey", 
    "Corinne", 
    "Cornelius", 
    "Cortez", 
    "Cory", 
    "Courtney", 
    "Coy", 
    "Craig", 
    "Cristal", 
    "Cristian", 
    "Cristina", 
    "Cristobal", 
    "Cristofer", 
    "Cristopher", 
    "Cruz", 
    "Crystal", 
    "Cullen", 
    "Curtis", 
    "Cynthia", 
    "Cyrus", 
    "Daisy", 
    "Dakota", 
    "Dale", 
    "Dalia", 
    "Dallas", 
    "Dallin", 
    "Dalton", 
    "Damarion", 
    "Damaris", 
    "Damian", 
    "Damien", 
    "Damion", 
    "Damon", 
    "Dana", 
    "Dandre", 
    "Dane", 
    "Dangelo", 
    "Daniel", 
    "Daniela", 
    "Daniella", 
    "Danielle", 
    "Danna", 
    "Danny", 
    "Dante", 
    "Daphne", 
    "Daquan", 
    "Darian", 
    "Darien", 
    "Darin", 
    "Dario", 
    "Darion", 
    "Darius", 
    "Darnell", 
    "Darrell", 
    "Darren", 
    "Darrin", 
    "Darrion", 
    "Darrius", 
    "Darryl", 
    "Darwin", 
    "Daryl", 
    "Dashawn", 
    "Dasia", 
    "David", 
    "Davin", 
    "Davion", 
    "Davis", 
    "Davon", 
    "Dawson", 
    "Dayana", 
    "Dayanara", 
    "Dayton", 
    "Dean", 
    "Deandre", 
    "Deangelo", 
    "Deanna", 
    "Deborah", 
    "Declan", 
    "Deja", 
    "Delaney", 
    "Delia", 
    "Delilah", 
    "Demarcus", 
    "Demetrius", 
    "Denise", 
    "Denisse", 
    "Dennis", 
    "Denzel", 
    "Deon", 
    "Deonte", 
    "Dereck", 
    "Derek", 
    "Derick", 
    "Derrick", 
    "Deshaun", 
    "Deshawn", 
    "Desirae", 
    "Desiree", 
    "Desmond", 
    "Destin", 
    "Destinee", 
    "Destiney", 
    "Destini", 
    "Destiny", 
    "Devan", 
    "Deven", 
    "Devin", 
    "Devon", 
    "Devonte", 
    "Devyn", 
    "Dexter", 
    "Diamond", 
    "Diana", 
    "Diane", 
    "Diego", 
    "Dillan", 
    "Dillon", 
    "Dimitri", 
    "Dion", 
    "Domenic", 
    "Dominic", 
    "Dominick", 
    "Dominik", 
    "Dominique", 
    "Donald", 
    "Donavan", 
    "Donna", 
    "Donovan", 
    "Dontae", 
    "Donte", 
    "Dorian", 
    "Dorothy", 
    "Douglas", 
    "Drake", 
    "Draven", 
    "Drew", 
    "Dulce", 
    "Duncan", 
    "Dustin", 
    "Dwayne", 
    "Dwight", 
    "Dylan", 
    "Dylon", 
    "Ean", 
    "Earl", 
    "Easton", 
    "Ebony", 
    "Eddie", 
    "Eden", 
    "Edgar", 
    "Edgardo", 
    "Edith", 
    "Eduardo", 
    "Edward", 
    "Edwin", 
    "Efrain", 
    "Efren", 
    "Eileen", 
    "Elaina", 
    "Elaine", 
    "Eleanor", 
    "Elena", 
    "Eli", 
    "Elian", 
    "Eliana", 
    "Elias", 
    "Eliezer", 
    "Elijah", 
    "Elisa", 
    "Elisabeth", 
    "Elise", 
    "Elisha", 
    "Elissa", 
    "Eliza", 
    "Elizabeth", 
    "Ella", 
    "Elle", 
    "Ellen", 
    "Ellie", 
    "Elliot", 
    "Elliott", 
    "Ellis", 
    "Elmer", 
    "Elsa", 
    "Elvin", 
    "Elvis", 
    "Elyse", 
    "Elyssa", 
    "Emanuel", 
    "Emely", 
    "Emerson", 
    "Emilee", 
    "Emilia", 
    "Emiliano", 
    "Emilie", 
    "Emilio", 
    "Emily", 
    "Emma", 
    "Emmalee", 
    "Emmanuel", 
    "Emmett", 
    "Enrique", 
    "Enzo", 
    "Eric", 
    "Erica", 
    "Erick", 
    "Ericka", 
    "Erik", 
    "Erika", 
    "Erin", 
    "Ernest", 
    "Ernesto", 
    "Esmeralda", 
    "Esperanza", 
    "Essence", 
    "Esteban", 
    "Estefania", 
    "Estevan", 
    "Esther", 
    "Estrella", 
    "Ethan", 
    "Ethen", 
    "Eugene", 
    "Eva", 
    "Evan", 
    "Eve", 
    "Evelin", 
    "Evelyn", 
    "Everett", 
    "Ezekiel", 
    "Ezequiel", 
    "Ezra", 
    "Fabian", 
    "Fabiola", 
    "Faith", 
    "Fatima", 
    "Felicia", 
    "Felicity", 
    "Felipe", 
    "Felix", 
    "Fernanda", 
    "Fernando", 
    "Fidel", 
    "Finn", 
    "Fiona", 
    "Fletcher", 
    "Forrest", 
    "Frances", 
    "Francesca", 
    "Francis", 
    "Francisco", 
    "Frank", 
    "Frankie", 
    "Franklin", 
    "Freddie", 
    "Freddy", 
    "Frederick", 
    "Fredrick", 
    "Frida", 
    "Gabriel", 
    "Gabriela", 
    "Gabriella", 
    "Gabrielle", 
    "Gael", 
    "Gage", 
    "Gaige", 
    "Galilea", 
    "Gannon", 
    "Garret", 
    "Garrett", 
    "Garrison", 
    "Gary", 
    "Gaven", 
    "Gavin", 
    "Gavyn", 
    "Genesis", 
    "Genevieve", 
    "Geoffrey", 
    "George", 
    "Georgia", 
    "Gerald", 
    "Gerardo", 
    "German", 
    "Gia", 
    "Gian", 
    "Giana", 
    "Giancarlo", 
    "Gianna", 
    "Gianni", 
    "Gideon", 
    "Gilbert", 
    "Gilberto", 
    "Gillian", 
    "Gina", 
    "Gino", 
    "Giovani", 
    "Giovanna", 
    "Giovanni", 
    "Giovanny", 
    "Giselle", 
    "Gisselle", 
    "Glen", 
    "Glenn", 
    "Gloria", 
    "Gonzalo", 
    "Gordon", 
    "Grace", 
    "Gracie", 
    "Graciela", 
    "Grady", 
    "Graham", 
    "Grant", 
    "Grayson", 
    "Gregory", 
    "Greta", 
    "Gretchen", 
    "Greyson", 
    "Griffin", 
    "Guadalupe", 
    "Guillermo", 
    "Gunnar", 
    "Gunner", 
    "Gustavo", 
    "Guy", 
    "Gwendolyn", 
    "Haden", 
    "Hadley", 
    "Hailee", 
    "Hailey", 
    "Hailie", 
    "Haleigh", 
    "Haley", 
    "Halie", 
    "Halle", 
    "Hallie", 
    "Hamza", 
    "Hana", 
    "Hanna", 
    "Hannah", 
    "Harley", 
    "Harmony", 
    "Harold", 
    "Harrison", 
    "Harry", 
    "Hassan", 
    "Haven", 
    "Hayden", 
    "Haylee", 
    "Hayleigh", 
    "Hayley", 
    "Haylie", 
    "Hazel", 
    "Heath", 
    "Heather", 
    "Heaven", 
    "Hector", 
    "Heidi", 
    "Helen", 
    "Helena", 
    "Henry", 
    "Heriberto", 
    "Holden", 
    "Holly", 
    "Hope", 
    "Houston", 
    "Howard", 
    "Hudson", 
    "Hugh", 
    "Hugo", 
    "Humberto", 
    "Hunter", 
    "Ian", 
    "Ibrahim", 
    "Ignacio", 
    "Iliana", 
    "Imani", 
    "India", 
    "Ingrid", 
    "Irene", 
    "Iris", 
    "Irvin", 
    "Irving", 
    "Isaac", 
    "Isaak", 
    "Isabel", 
    "Isabela", 
    "Isabell", 
    "Isabella", 
    "Isabelle", 
    "Isai", 
    "Isaiah", 
    "Isaias", 
    "Isiah", 
    "Isis", 
    "Ismael", 
    "Israel", 
    "Issac", 
    "Itzel", 
    "Ivan", 
    "Ivy", 
    "Iyana", 
    "Iyanna", 
    "Izabella", 
    "Izaiah", 
    "Jabari", 
    "Jace", 
    "Jacey", 
    "Jack", 
    "Jackeline", 
    "Jackson", 
    "Jaclyn", 
    "Jacob", 
    "Jacoby", 
    "Jacqueline", 
    "Jacquelyn", 
    "Jada", 
    "Jade", 
    "Jaden", 
    "Jadon", 
    "Jadyn", 
    "Jaeden", 
    "Jaelyn", 
    "Jagger", 
    "Jaheim", 
    "Jahiem", 
    "Jahir", 
    "Jaida", 
    "Jaiden", 
    "Jaidyn", 
    "Jailyn", 
    "Jaime", 
    "Jair", 
    "Jairo", 
    "Jakayla", 
    "Jake", 
    "Jakob", 
    "Jakobe", 
    "Jalen", 
    "Jaliyah", 
    "Jalyn", 
    "Jalynn", 
    "Jamal", 
    "Jamar", 
    "Jamari", 
    "Jamarion", 
    "Jamel", 
    "James", 
    "Jameson", 
    "Jamie", 
    "Jamil", 
    "Jamir", 
    "Jamison", 
    "Jamya", 
    "Jan", 
    "Janae", 
    "Jane", 
    "Janelle", 
    "Janessa", 
    "Janet", 
    "Janice", 
    "Janiya", 
    "Janiyah", 
    "Jaquan", 
    "Jaqueline", 
    "Jared", 
    "Jaren", 
    "Jarod", 
    "Jaron", 
    "Jarred", 
    "Jarrett", 
    "Jarrod", 
    "Jarvis", 
    "Jase", 
    "Jasmin", 
    "Jasmine", 
    "Jasmyn", 
    "Jason", 
    "Jasper", 
    "Javen", 
    "Javier", 
    "Javion", 
    "Javon", 
    "Jaxon", 
    "Jaxson", 
    "Jay", 
    "Jayce", 
    "Jaycee", 
    "Jayda", 
    "Jayden", 
    "Jaydon", 
    "Jayla", 
    "Jaylan", 
    "Jaylen", 
    "Jaylene", 
    "Jaylin", 
    "Jaylon", 
    "Jaylyn", 
    "Jaylynn", 
    "Jayson", 
    "Jazlyn", 
    "Jazmin", 
    "Jazmin Grace", 
    "Jazmine", 
    "Jazmyn", 
    "Jean", 
    "Jeff", 
    "Jefferson", 
    "Jeffery", 
    "Jeffrey", 
    "Jenifer", 
    "Jenna", 
    "Jennifer", 
    "Jenny", 
    "Jeremiah", 
    "Jeremy", 
    "Jermaine", 
    "Jerome", 
    "Jerry", 
    "Jesse", 
    "Jessica", 
    "Jessie", 
    "Jesus", 
    "Jett", 
    "Jewel", 
    "Jillian", 
    "Jimena", 
    "Jimmy", 
    "Joana", 
    "Joanna", 
    "Joaquin", 
    "Jocelyn", 
    "Joe", 
    "Joel", 
    "Joelle", 
    "Joey", 
    "Johan", 
    "Johana", 
    "Johanna", 
    "John", 
    "Johnathan", 
    "Johnathon", 
    "Johnny", 
    "Jolie", 
    "Jon", 
    "Jonah", 
    "Jonas", 
    "Jonathan", 
    "Jonathon", 
    "Jordan", 
    "Jorden", 
    "Jordon", 
    "Jordy", 
    "Jordyn", 
    "Jorge", 
    "Jose", 
    "Josef", 
    "Joselyn", 
    "Joseph", 
    "Josephine", 
    "Josh", 
    "Joshua", 
    "Josiah", 
    "Josie", 
    "Joslyn", 
    "Josue", 
    "Journey", 
    "Jovan", 
    "Jovani", 
    "Jovanni", 
    "Jovanny", 
    "Jovany", 
    "Joy", 
    "Joyce", 
    "Juan", 
    "Judah", 
    "Jude", 
    "Judith", 
    "Julia", 
    "Julian", 
    "Juliana", 
    "Julianna", 
    "Julianne", 
    "Julie", 
    "Julien", 
    "Juliet", 
    "Juliette", 
    "Julio", 
    "Julissa", 
    "Julius", 
    "Junior", 
    "Justice", 
    "Justin", 
    "Justine", 
    "Justus", 
    "Justyn", 
    "Kacey", 
    "Kaci", 
    "Kacie", 
    "Kade", 
    "Kaden", 
    "Kadence", 
    "Kadin", 
    "Kaeden", 
    "Kaelyn", 
    "Kai", 
    "Kaia", 
    "Kaiden", 
    "Kaila", 
    "Kailee", 
    "Kailey", 
    "Kailyn", 
    "Kaitlin", 
    "Kaitlyn", 
    "Kaitlynn", 
    "Kaiya", 
    "Kale", 
    "Kaleb", 
    "Kaleigh", 
    "Kaley", 
    "Kali", 
    "Kaliyah", 
    "Kallie", 
    "Kamari", 
    "Kameron", 
    "Kamron", 
    "Kamryn", 
    "Kane", 
    "Kara", 
    "Kareem", 
    "Karen", 
    "Karina", 
    "Karissa", 
    "Karl", 
    "Karla", 
    "Karlee", 
    "Karley", 
    "Karli", 
    "Karlie", 
    "Karly", 
    "Karson", 
    "Karyme", 
    "Kasandra", 
    "Kasey", 
    "Kassandra", 
    "Kassidy", 
    "Katarina", 
    "Kate", 
    "Katelin", 
    "Katelyn", 
    "Katelynn", 
    "Katerina", 
    "Katharine", 
    "Katherine", 
    "Kathleen", 
    "Kathryn", 
    "Kathy", 
    "Katie", 
    "Katlyn", 
    "Katrina", 
    "Katy", 
    "Kaya", 
    "Kayden", 
    "Kaydence", 
    "Kayla", 
    "Kaylah", 
    "Kaylee", 
    "Kayleigh", 
    "Kaylen", 
    "Kayley", 
    "Kayli", 
    "Kaylie", 
    "Kaylin", 
    "Kaylyn", 
    "Kaylynn", 
    "Keagan", 
    "Keanu", 
    "Keaton", 
    "Keegan", 
    "Keely", 
    "Keenan", 
    "Keira", 
    "Keith", 
    "Kellen", 
    "Kelli", 
    "Kellie", 
    "Kelly", 
    "Kelsey", 
    "Kelsie", 
    "Kelton", 
    "Kelvin", 
    "Kendal", 
    "Kendall", 
    "Kendra", 
    "Kendrick", 
    "Kenia", 
    "Kenna", 
    "Kennedi", 
    "Kennedy", 
    "Kenneth", 
    "Kenny", 
    "Kent", 
    "Kenya", 
    "Kenyon", 
    "Kenzie", 
    "Keon", 
    "Keshawn", 
    "Keven", 
    "Kevin", 
    "Kevon", 
    "Keyla", 
    "Keyon", 
    "Keyshawn", 
    "Khalid", 
    "Khalil", 
    "Kian", 
    "Kiana", 
    "Kianna", 
    "Kiara", 
    "Kiera", 
    "Kieran", 
    "Kierra", 
    "Kiersten", 
    "Kiley", 
    "Kimberly", 
    "Kinsey", 
    "Kira", 
    "Kirsten", 
    "Kobe", 
    "Koby", 
    "Kody", 
    "Kolby", 
    "Kole", 
    "Kolton", 
    "Konner", 
    "Konnor", 
    "Korbin", 
    "Korey", 
    "Kory", 
    "Kourtney", 
    "Krista", 
    "Kristen", 
    "Kristian", 
    "Kristin", 
    "Kristina", 
    "Kristopher", 
    "Krystal", 
    "Kurt", 
    "Kurtis", 
    "Kya", 
    "Kyla", 
    "Kylan", 
    "Kyle", 
    "Kylee", 
    "Kyleigh", 
    "Kyler", 
    "Kylie", 
    "Kyra", 
    "Kyree", 
    "Lacey", 
    "Laci", 
    "Lacie", 
    "Lacy", 
    "Laila", 
    "Lainey", 
    "Laisha", 
    "Lamar", 
    "Lamont", 
    "Lana", 
    "Lance", 
    "Landen", 
    "Landon", 
    "Lane", 
    "Laney", 
    "Lara", 
    "Larissa", 
    "Larry", 
    "Latrell", 
    "Laura", 
    "Laurel", 
    "Lauren", 
    "Lauryn", 
    "Lawrence", 
    "Lawson", 
    "Layla", 
    "Layne", 
    "Layton", 
    "Lea", 
    "Leah", 
    "Leanna", 
    "Lee", 
    "Leila", 
    "Leilani", 
    "Lena", 
    "Leo", 
    "Leon", 
    "Leonard", 
    "Leonardo", 
    "Leonel", 
    "Leroy", 
    "Lesley", 
    "Leslie", 
    "Lesly", 
    "Leticia", 
    "Levi", 
    "Lewis", 
    "Lexi", 
    "Lexie", 
    "Lexus", 
    "Lia", 
    "Liam", 
    "Liana", 
    "Libby", 
    "Liberty", 
    "Lila", 
    "Lilian", 
    "Liliana", 
    "Lillian", 
    "Lilliana", 
    "Lillie", 
    "Lilly", 
    "Lily", 
    "Lily-rose", 
    "Lina", 
    "Lincoln", 
    "Linda", 
    "Lindsay", 
    "Lindsey", 
    "Lisa", 
    "Lisbeth", 
    "Litzy", 
    "Lizbeth", 
    "Lizeth", 
    "Lizette", 
    "Logan", 
    "Lola", 
    "London", 
    "Loren", 
    "Lorena", 
    "Lorenzo", 
    "Louis", 
    "Louise", 
    "Lourdes", 
    "Luca", 
    "Lucas", 
    "Lucia", 
    "Luciano", 
    "Lucille", 
    "Lucy", 
    "Luis", 
    "Lukas", 
    "Luke", 
    "Luna", 
    "Luz", 
    "Lydia", 
    "Lyndsey", 
    "Lyric", 
    "Macey", 
    "Maci", 
    "Macie", 
    "Mackenzie", 
    "Macy", 
    "Madalyn", 
    "Madalynn", 
    "Maddison", 
    "Maddox", 
    "Madeleine", 
    "Madeline", 
    "Madelyn", 
    "Madelynn", 
    "Madilyn", 
    "Madisen", 
    "Madison", 
    "Madisyn", 
    "Madyson", 
    "Maeve", 
    "Magdalena", 
    "Maggie", 
    "Maia", 
    "Makaila", 
    "Makayla", 
    "Makena", 
    "Makenna", 
    "Makenzie", 
    "Malachi", 
    "Malakai", 
    "Malcolm", 
    "Malia", 
    "Malik", 
    "Maliyah", 
    "Mallory", 
    "Mandy", 
    "Manuel", 
    "Mara", 
    "Marc", 
    "Marcel", 
    "Marcelo", 
    "Marco", 
    "Marcos", 
    "Marcus", 
    "Margaret", 
    "Margarita", 
    "Maria", 
    "Mariah", 
    "Mariam", 
    "Mariana", 
    "Marianna", 
    "Maribel", 
    "Marie", 
    "Mariela", 
    "Marilyn", 
    "Marina", 
    "Mario", 
    "Marisa", 
    "Marisol", 
    "Marissa", 
    "Maritza", 
    "Mark", 
    "Markus", 
    "Marlee", 
    "Marlen", 
    "Marlene", 
    "Marley", 
    "Marlon", 
    "Marques", 
    "Marquez", 
    "Marquis", 
    "Marquise", 
    "Marshall", 
    "Martha", 
    "Martin", 
    "Marvin", 
    "Mary", 
    "Mason", 
    "Mateo", 
    "Mathew", 
    "Mathias", 
    "Matt", 
    "Matteo", 
    "Matthew", 
    "Mattie", 
    "Maura", 
    "Maurice", 
    "Mauricio", 
    "Maverick", 
    "Max", 
    "Maxim", 
    "Maximilian", 
    "Maximillian", 
    "Maximus", 
    "Maxwell", 
    "Maya", 
    "Mayra", 
    "Mckayla", 
    "Mckenna", 
    "Mckenzie", 
    "Meadow", 
    "Meagan", 
    "Megan", 
    "Meghan", 
    "Mekhi", 
    "Mel", 
    "Melanie", 
    "Melany", 
    "Melina", 
    "Melissa", 
    "Melody", 
    "Melvin", 
    "Mercedes", 
    "Meredith", 
    "Mia", 
    "Miah", 
    "Micaela", 
    "Micah", 
    "Michael", 
    "Michaela", 
    "Micheal", 
    "Michelle", 
    "Miguel", 
    "Mikaela", 
    "Mikayla", 
    "Mike", 
    "Mikel", 
    "Miles", 
    "Milo", 
    "Milton", 
    "Mira", 
    "Miracle", 
    "Miranda", 
    "Mireya", 
    "Miriam", 
    "Misael", 
    "Mitchell", 
    "Miya", 
    "Mohamed", 
    "Mohammad", 
    "Mohammed", 
    "Moises", 
    "Mollie", 
    "Molly", 
    "Monica", 
    "Monique", 
    "Monserrat", 
    "Montana", 
    "Morgan", 
    "Moriah", 
    "Moses", 
    "Moshe", 
    "Muhammad", 
    "Mya", 
    "Myah", 
    "Myles", 
    "Myra", 
    "Nadia", 
    "Nancy", 
    "Naomi", 
    "Nash", 
    "Nasir", 
    "Natalee", 
    "Natalia", 
    "Natalie", 
    "Nataly", 
    "Natalya", 
    "Natasha", 
    "Nathalie", 
    "Nathan", 
    "Nathanael", 
    "Nathanial", 
    "Nathaniel", 
    "Nathen", 
    "Nayeli", 
    "Nehemiah", 
    "Neil", 
    "Nelson", 
    "Nestor", 
    "Nevaeh", 
    "Nia", 
    "Nicholas", 
    "Nichole", 
    "Nick", 
    "Nickolas", 
    "Nico", 
    "Nicolas", 
    "Nicole", 
    "Nicolette", 
    "Nigel", 
    "Nikhil", 
    "Nikki", 
    "Niko", 
    "Nikolas", 
    "Nina", 
    "Noah", 
    "Noe", 
    "Noel", 
    "Noelia", 
    "Noelle", 
    "Noemi", 
    "Nolan", 
    "Nora", 
    "Norah", 
    "Norman", 
    "Nya", 
    "Nyah", 
    "Nyasia", 
    "Nyla", 
    "Octavio", 
    "Oliver", 
    "Olivia", 
    "Omar", 
    "Omari", 
    "Omarion", 
    "Orion", 
    "Orlando", 
    "Oscar", 
    "Osvaldo", 
    "Oswaldo", 
    "Owen", 
    "Pablo", 
    "Paige", 
    "Paloma", 
    "Pamela", 
    "Paola", 
    "Paris", 
    "Parker", 
    "Patience", 
    "Patricia", 
    "Patrick", 
    "Paul", 
    "Paula", 
    "Paulina", 
    "Paxton", 
    "Payton", 
    "Pedro", 
    "Penelope", 
    "Perla", 
    "Perry", 
    "Peter", 
    "Peyton", 
    "Philip", 
    "Phillip", 
    "Phinnaeus", 
    "Phoebe", 
    "Phoenix", 
    "Pierce", 
    "Pierre", 
    "Piper", 
    "Porter", 
    "Pranav", 
    "Precious", 
    "Presley", 
    "Preston", 
    "Prince", 
    "Princess", 
    "Priscila", 
    "Priscilla", 
    "Quentin", 
    "Quincy", 
    "Quinn", 
    "Quinten", 
    "Quintin", 
    "Quinton", 
    "Rachael", 
    "Rachel", 
    "Rachelle", 
    "Raegan", 
    "Rafael", 
    "Rahul", 
    "Raina", 
    "Ralph", 
    "Ramiro", 
    "Ramon", 
    "Randall", 
    "Randy", 
    "Raphael", 
    "Raquel", 
    "Rashad", 
    "Raul", 
    "Raven", 
    "Ray", 
    "Raymond", 
    "Raymundo", 
    "Rayna", 
    "Reagan", 
    "Reanna", 
    "Rebeca", 
    "Rebecca", 
    "Rebekah", 
    "Reece", 
    "Reed", 
    "Reese", 
    "Regan", 
    "Regina", 
    "Reginald", 
    "Reid", 
    "Reilly", 
    "Reina", 
    "Remington", 
    "Rene", 
    "Renee", 
    "Reuben", 
    "Rex", 
    "Rey", 
    "Reyna", 
    "Reynaldo", 
    "Rhett", 
    "Rhiannon", 
    "Ricardo", 
    "Richard", 
    "Ricky", 
    "Rigoberto", 
    "Riley", 
    "River", 
    "Robert", 
    "Roberto", 
    "Robin", 
    "Robyn", 
    "Rocco", 
    "Rocio", 
    "Roderick", 
    "Rodney", 
    "Rodolfo", 
    "Rodrigo", 
    "Rogelio", 
    "Roger", 
    "Rohan", 
    "Roland", 
    "Rolando", 
    "Roman", 
    "Romeo", 
    "Ronald", 
    "Ronaldo", 
    "Ronan", 
    "Ronnie", 
    "Rory", 
    "Rosa", 
    "Rose", 
    "Roselyn", 
    "Rosemary", 
    "Ross", 
    "Rowan", 
    "Roy", 
    "Ruben", 
    "Ruby", 
    "Rudy", 
    "Russell", 
    "Ruth", 
    "Ryan", 
    "Ryann", 
    "Ryder", 
    "Ryker", 
    "Rylan", 
    "Ryland", 
    "Rylee", 
    "Ryleigh", 
    "Rylie", 
    "Sabastian", 
    "Sabrina", 
    "Sadie", 
    "Sage", 
    "Saige", 
    "Salma", 
    "Salvador", 
    "Salvatore", 
    "Sam", 
    "Samantha", 
    "Samara", 
    "Samir", 
    "Samira", 
    "Sammy", 
    "Samuel", 
    "Sanaa", 
    "Sandra", 
    "Sandy", 
    "Saniya", 
    "Santiago", 
    "Santino", 
    "Santos", 
    "Sara", 
    "Sarah", 
    "Sarahi", 
    "Sarai", 
    "Sariah", 
    "Sasha", 
    "Saul", 
    "Savana", 
    "Savanah", 
    "Savanna", 
    "Savannah", 
    "Savion", 
    "Sawyer", 
    "Scarlett", 
    "Scott", 
    "Seamus", 
    "Sean", 
    "Sean Preston", 
    "Sebastian", 
    "Selena", 
    "Selina", 
    "Semaj", 
    "Serena", 
    "Serenity", 
    "Sergio", 
    "Seth", 
    "Shakira", 
    "Shamar", 
    "Shane", 
    "Shania", 
    "Shaniya", 
    "Shannon", 
    "Sharon", 
    "Shaun", 
    "Shawn", 
    "Shawna", 
    "Shayla", 
    "Shaylee", 
    "Shayna", 
    "Shayne", 
    "Shea", 
    "Sheila", 
    "Shelby", 
    "Sheldon", 
    "Sherlyn", 
    "Shiloh Nouvel", 
    "Shirley", 
    "Shreya", 
    "Shyann", 
    "Shyanne", 
    "Sidney", 
    "Sienna", 
    "Sierra", 
    "Silas", 
    "Silvia", 
    "Simeon", 
    "Simon", 
    "Simone", 
    "Sincere", 
    "Sky", 
    "Skye", 
    "Skyla", 
    "Skylar", 
    "Skyler", 
    "Sofia", 
    "Solomon", 
    "Sonia", 
    "Sonny", 
    "Sonya", 
    "Sophia", 
    "Sophie", 
    "Soren", 
    "Spencer", 
    "Stacey", 
    "Stacy", 
    "Stanley", 
    "Stefan", 
    "Stella", 
    "Stephan", 
    "Stephanie", 
    "Stephany", 
    "Stephen", 
    "Stephon", 
    "Sterling", 
    "Steve", 
    "Steven", 
    "Stone", 
    "Stuart", 
    "Sullivan", 
    "Summer", 
    "Suri", 
    "Susan", 
    "Susana", 
    "Sutton Pierce", 
    "Sydnee", 
    "Sydney", 
    "Sydni", 
    "Sydnie", 
    "Syed", 
    "Sylvia", 
    "Tabitha", 
    "Talia", 
    "Taliyah", 
    "Talon", 
    "Tamara", 
    "Tamia", 
    "Tamya", 
    "Tania", 
    "Taniya", 
    "Taniyah", 
    "Tanner", 
    "Tanya", 
    "Tara", 
    "Tariq", 
    "Taryn", 
    "Tate", 
    "Tatiana", 
    "Tatum", 
    "Tatyana", 
    "Taya", 
    "Tayler", 
    "Taylor", 
    "Teagan", 
    "Terence", 
    "Teresa", 
    "Terrance", 
    "Terrell", 
    "Terrence", 
    "Terry", 
    "Tess", 
    "Tessa", 
    "Thaddeus", 
    "Thalia", 
    "Theodore", 
    "Theresa", 
    "Thomas", 
    "Tia", 
    "Tiana", 
    "Tianna", 
    "Tiara", 
    "Tierra", 
    "Tiffany", 
    "Timothy", 
    "Tina", 
    "Titus", 
    "Tobias", 
    "Toby", 
    "Todd", 
    "Tom", 
    "Tomas", 
    "Tommy", 
    "Toni", 
    "Tony", 
    "Tori", 
    "Trace", 
    "Tracy", 
    "Travis", 
    "Travon", 
    "Tre", 
    "Trent", 
    "Trenton", 
    "Trever", 
    "Trevion", 
    "Trevon", 
    "Trevor", 
    "Trey", 
    "Treyton", 
    "Trinity", 
    "Trisha", 
    "Trista", 
    "Tristan", 
    "Tristen", 
    "Tristian", 
    "Tristin", 
    "Triston", 
    "Troy", 
    "Trystan", 
    "Tucker", 
    "Ty", 
    "Tyler", 
    "Tylor", 
    "Tyra", 
    "Tyree", 
    "Tyrell", 
    "Tyrese", 
    "Tyron", 
    "Tyrone", 
    "Tyshawn", 
    "Tyson", 
    "Ulises", 
    "Uriel", 
    "Valentin", 
    "Valentina", 
    "Valeria", 
    "Valerie", 
    "Vance", 
    "Vanesa", 
    "Vanessa", 
    "Vaughn", 
    "Vernon", 
    "Veronica", 
    "Vicente", 
    "Victor", 
    "Victoria", 
    "Vincent", 
    "Violet", 
    "Virginia", 
    "Vivian", 
    "Viviana", 
    "Wade", 
    "Walker", 
    "Walter", 
    "Warren", 
    "Waylon", 
    "Wayne", 
    "Wendy", 
    "Wesley", 
    "Weston", 
    "Whitney", 
    "Wilfredo", 
    "Will", 
    "Willard", 
    "William", 
    "Willie", 
    "Willow", 
    "Wilson", 
    "Winston", 
    "Wyatt", 
    "Xander", 
    "Xavier", 
    "Ximena", 
    "Xzavier", 
    "Yadiel", 
    "Yadira", 
    "Yahaira", 
    "Yahir", 
    "Yair", 
    "Yareli", 
    "Yaritza", 
    "Yasmin", 
    "Yasmine", 
    "Yazmin", 
    "Yesenia", 
    "Yosef", 
    "Yoselin", 
    "Yuliana", 
    "Yusuf", 
    "Yvette", 
    "Zachariah", 
    "Zachary", 
    "Zachery", 
    "Zack", 
    "Zackary", 
    "Zackery", 
    "Zahara Marley", 
    "Zaid", 
    "Zain", 
    "Zaire", 
    "Zakary", 
    "Zander", 
    "Zane", 
    "Zaria", 
    "Zavier", 
    "Zayne", 
    "Zechariah", 
    "Zion", 
    "Zoe", 
    "Zoey", 
    "Zoie"
        };
        #endregion


        /// <summary>
        /// Manager supplied by the constructor. It is the only route to the dossier's data and is
        /// read by every non-static treatment method.
        /// </summary>
        private readonly IPaieMainManager _mainManager;

        /// <summary>
        /// Runs the per-employee steps in an order the later steps rely on. Identity comes first so
        /// that the address e-mail, the bank holder name and the DADSU rubriques pick up the
        /// substitute Nom and Prenom and the rebuilt birth date. Address comes before DADSU because
        /// DADSU copies the new address fields.
        /// </summary>
        private void TraitementSalarie()
        {
            // The counter starts at 1, so the first employee gets "1 rue adresse 1" and postal
            // code "75001". It increases once per employee in the order GetAllSalaries returns
            // them.
            int indexSalarie = 1;
            foreach (ISalarie salarie in _mainManager.SalariesManager.GetAllSalaries())
            {
                TraitementSalarieIdentite(salarie);
                TraitementSalarieAdresse(salarie, indexSalarie); 
                TraitementSalarieBanque(salarie, indexSalarie);
                TraitementSalarieAdministratif(salarie);
                TraitementContratsSociaux(salarie);
                TraitementDadsuSalarie(salarie);
                indexSalarie++;
            }
        }

        /// <summary>
        /// Rewrites the employee's DADSU rubriques with the values already written by the identity
        /// and address steps. Only rubriques whose IdObjetPaie matches this employee's InstanceId
        /// are touched. Rubriques with numbers not in the switch keep their old values, and so do
        /// rubriques owned by other objects.
        /// </summary>
        private static void TraitementDadsuSalarie(AlteTra.Model.Salaries.ISalarie salarie)
        {
            {
                foreach (IDADSU dadsu in salarie.SalarieDADSU.DADSUs)
                {
                    foreach (var dadsuRubrique in dadsu.DADSURubriques)
                    {
                        // A DADSU can hold rubriques for several owners, so this match keeps each
                        // employee's values from overwriting another's.
                        if (dadsuRubrique.IdObjetPaie == salarie.InstanceId)
                        {
                            switch (dadsuRubrique.Numero)
                            {
                                case "S30.G01.00.001": dadsuRubrique.Valeur = salarie.NoSSNumero; break;
                                case "S30.G01.00.002": dadsuRubrique.Valeur = salarie.Nom; break;
                                case "S30.G01.00.003": dadsuRubrique.Valeur = salarie.Prenom; break;
                                // The date is written in its ToString form, after
                                // TraitementSalarieIdentite has already moved it forward one year.
                                case "S30.G01.00.009": dadsuRubrique.Valeur = salarie.DateNaissance.ToString(); break;

                                case "S30.G01.00.008.001": dadsuRubrique.Valeur = salarie.Adresse.Complement; break;
                                case "S30.G01.00.008.006": dadsuRubrique.Valeur = salarie.Adresse.NumeroVoie; break;
                                case "S30.G01.00.008.010": dadsuRubrique.Valeur = salarie.Adresse.CodePostal; break;
                                case "S30.G01.00.008.012": dadsuRubrique.Valeur = salarie.Adresse.Ville; break;


                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Alters four code fields of each social contract the same way: the first and last
        /// characters are shifted by IncrementElement and the middle is kept. For example, "AB12"
        /// becomes "BB13" and "Z9" becomes "A0". Codes that are empty, null or one character long
        /// are left as they are.
        /// </summary>
        private static void TraitementContratsSociaux(AlteTra.Model.Salaries.ISalarie salarie)
        {
            foreach (ISalariePosteContratSocial salariePosteContratSocial in salarie.SalariePoste.SalariePosteContratsSociaux)
            {
                // The length of at least two keeps Substring(1, Length - 2) from being given a
                // negative length.
                if (!string.IsNullOrEmpty(salariePosteContratSocial.Reference) && salariePosteContratSocial.Reference.Length >= 2)
                {
                    // char.Parse of a one-character substring returns that character. Any
                    // character works here, including lower case and punctuation, which
                    // IncrementElement then moves by one code point.
                    char charParamDebut = char.Parse(salariePosteContratSocial.Reference.Substring(0, 1));
                    char charParamFin = char.Parse(salariePosteContratSocial.Reference.Substring(salariePosteContratSocial.Reference.Length - 1, 1));
                    string paramAChanger = salariePosteContratSocial.Reference.Substring(1, salariePosteContratSocial.Reference.Length - 2);

                    charParamDebut = IncrementElement(charParamDebut);
                    charParamFin = IncrementElement(charParamFin);

                    // Concatenating a char with a string gives string concatenation, not
                    // arithmetic, so the result has the same length as the original code.
                    string iban = charParamDebut + paramAChanger + charParamFin;

                    salariePosteContratSocial.Reference = iban;
                }

                // Like the other codes, this code is checked for a minimum length of two before the
                // ends are split apart.
                if (!string.IsNullOrEmpty(salariePosteContratSocial.CodeOptionRetenue) && salariePosteContratSocial.CodeOptionRetenue.Length >= 2)
                {
                    char charParamDebut = char.Parse(salariePosteContratSocial.CodeOptionRetenue.Substring(0, 1));
                    char charParamFin = char.Parse(salariePosteContratSocial.CodeOptionRetenue.Substring(salariePosteContratSocial.CodeOptionRetenue.Length - 1, 1));
                    string paramAChanger = salariePosteContratSocial.CodeOptionRetenue.Substring(1, salariePosteContratSocial.CodeOptionRetenue.Length - 2);

                    charParamDebut = IncrementElement(charParamDebut);
                    charParamFin = IncrementElement(charParamFin);

                    string iban = charParamDebut + paramAChanger + charParamFin;

                    salariePosteContratSocial.CodeOptionRetenue = iban;
                }

                if (!string.IsNullOrEmpty(salariePosteContratSocial.CodePopulationRattachement) && salariePosteContratSocial.CodePopulationRattachement.Length >= 2)
                {
                    char charParamDebut = char.Parse(salariePosteContratSocial.CodePopulationRattachement.Substring(0, 1));
                    char charParamFin = char.Parse(salariePosteContratSocial.CodePopulationRattachement.Substring(salariePosteContratSocial.CodePopulationRattachement.Length - 1, 1));
                    string paramAChanger = salariePosteContratSocial.CodePopulationRattachement.Substring(1, salariePosteContratSocial.CodePopulationRattachement.Length - 2);

                    charParamDebut = IncrementElement(charParamDebut);
                    charParamFin = IncrementElement(charParamFin);

                    string iban = charParamDebut + paramAChanger + charParamFin;

                    salariePosteContratSocial.CodePopulationRattachement = iban;
                }

                if (!string.IsNullOrEmpty(salariePosteContratSocial.CodeDelegataireDeGestion) && salariePosteContratSocial.CodeDelegataireDeGestion.Length >= 2)
                {
                    char charParamDebut = char.Parse(salariePosteContratSocial.CodeDelegataireDeGestion.Substring(0, 1));
                    char charParamFin = char.Parse(salariePosteContratSocial.CodeDelegataireDeGestion.Substring(salariePosteContratSocial.CodeDelegataireDeGestion.Length - 1, 1));
                    string paramAChanger = salariePosteContratSocial.CodeDelegataireDeGestion.Substring(1, salariePosteContratSocial.CodeDelegataireDeGestion.Length - 2);

                    charParamDebut = IncrementElement(charParamDebut);
                    charParamFin = IncrementElement(charParamFin);

                    string iban = charParamDebut + paramAChanger + charParamFin;

                    salariePosteContratSocial.CodeDelegataireDeGestion = iban;
                }
            }
        }

        /// <summary>
        /// Clears stored PDFs and the interview comment, and shifts the last character of each
        /// non-empty licence number. GetAllBulletins is not filtered by employee, so every bulletin
        /// in the dossier loses its EditionPdf on the first call. Later calls for other employees
        /// repeat the same clearing with no further effect.
        /// </summary>
        private void TraitementSalarieAdministratif(AlteTra.Model.Salaries.ISalarie salarie)
        {
            salarie.SalariePoste.EntretienProfessionnelCommentaire = null;
            foreach (IBulletin bulletin in _mainManager.BulletinsManager.GetAllBulletins())
            {
                bulletin.EditionPdf = null;
            }
            salarie.SalariePoste.SoldeDeToutComptePdf = null;
            salarie.SalariePoste.CertificatDeTravailPdf = null;

            string permisNumero1 = salarie.PermisNumero1;
            string permisNumero2 = salarie.PermisNumero2;

            // Only the last character changes. For example, "AB123" becomes "AB124" and "X9"
            // becomes "X0". A one-character value works too, since Substring(0, 0) keeps nothing
            // before the shifted character.
            if (!string.IsNullOrEmpty(permisNumero1))
            {
                int length = permisNumero1.Length;
                char charParamFin = char.Parse(permisNumero1.Substring(length - 1, 1));
                permisNumero1 = permisNumero1.Substring(0, length - 1);
                charParamFin = IncrementElement(charParamFin);
                salarie.PermisNumero1 = permisNumero1 + charParamFin;
            }

            if (!string.IsNullOrEmpty(permisNumero2))
            {
                int length = permisNumero2.Length;
                char charParamFin = char.Parse(permisNumero2.Substring(length - 1, 1));
                permisNumero2 = permisNumero2.Substring(0, length - 1);
                charParamFin = IncrementElement(charParamFin);
                salarie.PermisNumero2 = permisNumero2 + charParamFin;
            }
        }

        /// <summary>
        /// Replaces Nom and Prenom with the cached substitute, then moves the birth date forward.
        /// When a real social security number is present, it rebuilds NoSS from NoSSNumero using
        /// the new birth year. The key is then recomputed, so the new number stays self-consistent
        /// while no longer matching the original.
        /// </summary>
        private void TraitementSalarieIdentite(AlteTra.Model.Salaries.ISalarie salarie)
        {
            SalarieAnonyme nomAnonymise = GetNomAnonymise(salarie.Nom, salarie.Prenom);
            salarie.Nom = nomAnonymise.Nom;
            salarie.Prenom = nomAnonymise.Prenom;

            if (salarie.DateNaissance != null)
            {
                // The birth date moves forward one year, with 29 February becoming 28 February. This
                // is done before the NIR is rebuilt, because the NIR takes its year digits from the
                // new date.
                salarie.DateNaissance = new UbiDate(salarie.DateNaissance.Year + 1, salarie.DateNaissance.Month, Math.Min(salarie.DateNaissance.Day, System.DateTime.DaysInMonth(salarie.DateNaissance.Year + 1, salarie.DateNaissance.Month)));
                // Read after the reassignment, so it holds the incremented year, for example
                // "1986" for a birth year that was 1985.
                string anneeNaissance = salarie.DateNaissance.Year.ToString();
                // The rebuild is skipped when NoSS is empty, equals one of the four listed fixed
                // values, or has no NoSSNumero to work from. In those cases NoSS is left unchanged
                // even though the birth date moved.
                if (!string.IsNullOrEmpty(salarie.NoSS) &&
                    salarie.NoSS != "1999999999999" && salarie.NoSS != "2999999999999" && salarie.NoSS != "19999999999999" && salarie.NoSS != "29999999999999" &&
                    !string.IsNullOrEmpty(salarie.NoSSNumero))
                {
                    // Positions 1 and 2 of NoSSNumero are taken as the year digits that get
                    // replaced. This value and the char array below are not read afterwards.
                    string ancienneannee = salarie.NoSSNumero.Substring(1, 2);
                    string nouvelleAnnee = anneeNaissance.Substring(2, 2);
                    char[] arrayNouvelleAnnee = nouvelleAnnee.ToCharArray();

                    // Traced with a 13-digit "1850575123456" and new year 1986: Remove(1,2) gives
                    // "10575123456", Insert(1,"86") gives "1860575123456", Remove(10,3) gives
                    // "1860575123", and the append gives "1860575123990". NoSSNumero therefore
                    // needs at least 13 characters for Remove(10, 3) to succeed.
                    string nouveauNoSS = salarie.NoSSNumero.Remove(1, 2);
                    nouveauNoSS = nouveauNoSS.Insert(1, nouvelleAnnee);
                    nouveauNoSS = nouveauNoSS.Remove(10, 3);
                    nouveauNoSS = nouveauNoSS + "990";
                    // The key is computed from the rebuilt digits and appended, so NoSS is the new
                    // number plus its key. NoSSNumero itself is not changed here.
                    string cle = Valdera.Kernel.Core.Helper.UbiString.GetKeyForFrenchNIR(nouveauNoSS);
                    salarie.NoSS = nouveauNoSS + cle;
                }
                
            }

        }

        /// <summary>
        /// Gives every employee a generated address derived from the loop counter. For index 3,
        /// NumeroVoie is "3 rue adresse 3", CodePostal is "75003" and a non-empty Complement
        /// becomes "BP003". Ville is always "MyParis". Both phone numbers are cleared.
        /// </summary>
        private static void TraitementSalarieAdresse(AlteTra.Model.Salaries.ISalarie salarie, int indexSalarie)
        {
            const int numeroVoieBase = 75000;
            salarie.Adresse.NumeroVoie = string.Format("{0} rue adresse {1}", indexSalarie, indexSalarie);
            salarie.Adresse.Ville = "MyParis";
            // Postal code is 75000 plus the index, so it grows without bound. For example, index
            // 120 gives "75120".
            salarie.Adresse.CodePostal = (numeroVoieBase + indexSalarie).ToString();
            // An e-mail is generated only when one existed before, so employees without an address
            // stay without one. It is built from the substitute Prenom and Nom, which is why the
            // identity step must run first.
            salarie.Adresse.Email = !string.IsNullOrEmpty(salarie.Adresse.Email) ? salarie.Prenom + "." + salarie.Nom + "@email.com" : null;
            
            if (!string.IsNullOrEmpty(salarie.Adresse.Complement))
            {
                // With "BP00" as a fixed prefix, index 12 gives "BP0012", so the length varies
                // with the index.
                salarie.Adresse.Complement = string.Format("BP00{0}", indexSalarie);
            }
            salarie.Adresse.Telephone1 = null;
            salarie.Adresse.Telephone2 = null;
        }

        /// <summary>
        /// Sets the account holder to civility plus the substitute Nom, shifts the first and last
        /// characters of the BIC and of the account number, and recomputes the RIB key from the new
        /// account number. indexSalarie is accepted but not read.
        /// </summary>
        private static void TraitementSalarieBanque(AlteTra.Model.Salaries.ISalarie salarie, int indexSalarie)
        {
            salarie.SalarieBanquePrincipale.Titulaire = string.Format("{0} {1}", salarie.Civilite, salarie.Nom);
            string codeBic = salarie.SalarieBanquePrincipale.CodeBIC;
            if (!string.IsNullOrEmpty(codeBic))
            {
                char charParamDebut = char.Parse(codeBic.Substring(0, 1));
                char charParamFin = char.Parse(codeBic.Substring(codeBic.Length - 1, 1));
                // Middle of the BIC is kept as is. For example, "ABCDFRPP" becomes "BBCDFRPQ".
                string paramAChanger = codeBic.Substring(1, codeBic.Length - 2);

                charParamDebut = IncrementElement(charParamDebut);
                charParamFin = IncrementElement(charParamFin);

                string iban = charParamDebut + paramAChanger + charParamFin;

                salarie.SalarieBanquePrincipale.CodeBIC = iban;
            }

            string noCompte = salarie.SalarieBanquePrincipale.NoCompte;
            // The same first-and-last shift as the BIC. For example, "12345678901" becomes
            // "22345678902". The bank and branch codes are not changed, so the recomputed key
            // depends only on the new account number.
            if (!string.IsNullOrEmpty(salarie.SalarieBanquePrincipale.NoCompte))
            {
                char charParamDebut = char.Parse(noCompte.Substring(0, 1));
                char charParamFin = char.Parse(noCompte.Substring(noCompte.Length - 1, 1));

                string paramAChanger = noCompte.Substring(1, noCompte.Length - 2);
                charParamDebut = IncrementElement(charParamDebut);
                charParamFin = IncrementElement(charParamFin);

                salarie.SalarieBanquePrincipale.NoCompte = charParamDebut + paramAChanger + charParamFin;

                // Any exception from the key computation, such as a conversion failure in
                // Convert.ToInt64, is discarded here. The employee then keeps the new account
                // number with the previous CleRIB, and the run goes on to the next employee.
                try
                {
                    string cleRIB = CalculCleRib(salarie.SalarieBanquePrincipale.CodeBanque, salarie.SalarieBanquePrincipale.CodeGuichet, salarie.SalarieBanquePrincipale.NoCompte);
                    salarie.SalarieBanquePrincipale.CleRIB = cleRIB;
                }
                catch (Exception)
                {
                }

            }
        }

        /// <summary>
        /// Runs the per-establishment steps in order. Identity and address come first because the
        /// bank holder name and the DADSU copies read the new RaisonSociale and address. The
        /// counter starts at 0 and counts every establishment, the main one included, in the order
        /// GetAllEtablissements returns them.
        /// </summary>
        private void TraitementEtablissement(string raisonSociale)
        {
            int indexEtablissement = 0;
            foreach (IEtablissement etablissement in _mainManager.DossierManager.GetAllEtablissements())
            {
                //BEG - IdentiteEtAdresse
                TraitementEtablissementIdentiteAdresse(etablissement, raisonSociale, indexEtablissement);
                //END
                TraitementEtablissementBanque(etablissement, raisonSociale, indexEtablissement);

                TraitementEtablissementDadsuContactEtablissement(etablissement, raisonSociale, indexEtablissement);

                // GetAllDSNRubriques is not filtered by establishment. With several
                // establishments, every matching DSN value is replaced once per establishment, and
                // each time it is looked up under the value it holds at that moment.
                TraitementEtablissementDSNMensuelleContactEtablissement(etablissement);

                TraitementEtablissementDUEContactEtablissement(etablissement);

                // The OPCA organism link is cleared for every establishment rather than replaced.
                etablissement.EtablissementParametres.DIFOrganismeOPCA = null;

                TraitementEtablissementOrganismes(etablissement, raisonSociale, indexEtablissement);
                indexEtablissement++;
            }
        }

        /// <summary>
        /// The main establishment gets raisonSociale unchanged, one fixed SIRET and postal code
        /// "75001". Other establishments get raisonSociale with "_" and index + 1, for example
        /// "X_2" at index 1, and postal code 75001 plus the index. The bank holder is then set to
        /// the new RaisonSociale and the bank domiciliation is cleared.
        /// </summary>
        private static void TraitementEtablissementIdentiteAdresse(IEtablissement etablissement, string raisonSociale, int indexEtablissement)
        {
            const int numeroVoieBase = 75001;
            etablissement.Adresse.Ville = "Paris";
            if (etablissement.EstEtablissementPrincipal)
            {
                etablissement.RaisonSociale = raisonSociale;
                etablissement.Siret = "99500243300010";
                etablissement.Adresse.CodePostal = numeroVoieBase.ToString();
                // Complement and NumeroVoie hold the street line and the building line
                // respectively. At index 0 they become "1 rue Etablissement1" and "Immeuble1".
                etablissement.Adresse.Complement = string.Format("{0} rue Etablissement{1}", indexEtablissement + 1, indexEtablissement + 1);
                etablissement.Adresse.NumeroVoie = string.Format("Immeuble{0}", indexEtablissement + 1);
            }
            else
            {
                etablissement.RaisonSociale = string.Format("{0}_{1}", raisonSociale, indexEtablissement + 1);
                etablissement.Siret = "99500243300028";
                etablissement.Adresse.CodePostal = (numeroVoieBase + indexEtablissement).ToString();
                etablissement.Adresse.NumeroVoie = string.Format("Immeuble{0}", indexEtablissement + 1);
                etablissement.Adresse.Complement = string.Format("{0} rue Etablissement{1}", indexEtablissement + 1, indexEtablissement + 1);
                // Among non-main establishments, those at index 2 or later get a second fixed
                // SIRET instead of the one just set. So at most three distinct SIRET literals
                // appear across all establishments.
                if ((indexEtablissement + 1) > 2)
                {
                    etablissement.Siret = "99500243300036";
                }
            }
            etablissement.EtablissementBanquePrincipale.Titulaire = etablissement.RaisonSociale;
            etablissement.EtablissementBanquePrincipale.Domiciliation = null;
        }

        /// <summary>
        /// Shifts the first and last characters of the establishment's BIC and account number, then
        /// recomputes the RIB key from bank code, branch code and new account number. It also
        /// shifts the last character of the issuer number. raisonSociale and indexEtablissement are
        /// accepted but not read.
        /// </summary>
        private static void TraitementEtablissementBanque(IEtablissement etablissement, string raisonSociale, int indexEtablissement)
        {
            string codeBic = etablissement.EtablissementBanquePrincipale.CodeBIC;
            if (!string.IsNullOrEmpty(codeBic))
            {
                char charParamDebut = char.Parse(codeBic.Substring(0, 1));
                char charParamFin = char.Parse(codeBic.Substring(codeBic.Length - 1, 1));
                string paramAChanger = codeBic.Substring(1, codeBic.Length - 2);

                charParamDebut = IncrementElement(charParamDebut);
                charParamFin = IncrementElement(charParamFin);

                string iban = charParamDebut + paramAChanger + charParamFin;

                etablissement.EtablissementBanquePrincipale.CodeBIC = iban;
            }

            string noCompte = etablissement.EtablissementBanquePrincipale.NoCompte;
            if (!string.IsNullOrEmpty(noCompte))
            {
                char charParamDebut = char.Parse(noCompte.Substring(0, 1));
                char charParamFin = char.Parse(noCompte.Substring(noCompte.Length - 1, 1));
                string paramAChanger = noCompte.Substring(1, noCompte.Length - 2);

                charParamDebut = IncrementElement(charParamDebut);
                charParamFin = IncrementElement(charParamFin);

                noCompte = charParamDebut + paramAChanger + charParamFin;
                etablissement.EtablissementBanquePrincipale.NoCompte = noCompte;

                // Unlike the employee version, there is no try/catch here. A code that
                // CalculCleRib cannot convert to a number ends the whole run before the
                // transaction's Commit.
                string cleRIB = CalculCleRib(etablissement.EtablissementBanquePrincipale.CodeBanque, etablissement.EtablissementBanquePrincipale.CodeGuichet, etablissement.EtablissementBanquePrincipale.NoCompte);

                etablissement.EtablissementBanquePrincipale.CleRIB = cleRIB;
            }

            string noEmetteur = etablissement.EtablissementBanquePrincipale.NoEmetteur;
            if (!string.IsNullOrEmpty(noEmetteur))
            {
                // Only the last character is shifted. For example, "123459" becomes "123450".
                int length = noEmetteur.Length;
                char charParamFin = char.Parse(noEmetteur.Substring(length - 1, 1));
                noEmetteur = noEmetteur.Substring(0, length - 1);
                charParamFin = IncrementElement(charParamFin);
                etablissement.EtablissementBanquePrincipale.NoEmetteur = noEmetteur + charParamFin;
            }
        }

        /// <summary>
        /// Replaces four DSN rubrique values with a substitute Nom, looked up by the current
        /// ValeurInitiale alone, with an empty prenom. The same value in several rubriques, or on
        /// several passes within one instance, gets the same substitute through the cache. The
        /// etablissement parameter is not read.
        /// </summary>
        private void TraitementEtablissementDSNMensuelleContactEtablissement(AlteTra.Model.Dossier.IEtablissement etablissement)
        {
            UbiList<IDSNRubrique> allRubriques = _mainManager.DeclarationDSNManager.GetAllDSNRubriques();
            foreach (IDSNRubrique rubrique in allRubriques)
            {
                string numero = rubrique.Numero;
                switch (numero)
                {
                    case "S10.G00.01.002":
                    case "S10.G00.01.003":
                    case "S10.G00.02.004":
                    case "S10.G00.03.003":
                        rubrique.ValeurInitiale = GetNomAnonymise(rubrique.ValeurInitiale, "").Nom;
                        break;

                }
            }
        }

        /// <summary>
        /// Anonymises the DUE declarations linked to this establishment through the APE identifier.
        /// For each one, the person gets a cached substitute Nom and Prenom, and the establishment
        /// and company names are each replaced by the Nom of a substitute keyed by that name alone.
        /// The company e-mail is the Email of the company's substitute, so it contains a Prenom
        /// that appears nowhere else on the declaration.
        /// </summary>
        private void TraitementEtablissementDUEContactEtablissement(AlteTra.Model.Dossier.IEtablissement etablissement)
        {
            // The filter compares the DUE's IdEtablissementAPE with the establishment's IdAPE, so
            // DUEs matching no establishment are never visited. Where several establishments share
            // an IdAPE, a DUE is visited once for each of them.
            IEnumerable<IDUE> allReps = _mainManager.DeclarationDUEManager.GetAllDUEs().Where(etabl => etabl.IdEtablissementAPE == etablissement.IdAPE);

            foreach (IDUE representant in allReps)
            {
                SalarieAnonyme nomAnonymise = GetNomAnonymise(representant.Nom, representant.Prenom);
                representant.Nom = nomAnonymise.Nom;
                representant.Prenom = nomAnonymise.Prenom;

                SalarieAnonyme nomAnonymiseSalarie = GetNomAnonymise(representant.EtablissementRaisonSociale, "");
                representant.EtablissementRaisonSociale = nomAnonymiseSalarie.Nom;

                SalarieAnonyme nomAnonymiseSociete = GetNomAnonymise(representant.SocieteRaisonSociale, "");
                representant.SocieteRaisonSociale = nomAnonymiseSociete.Nom;
                representant.SocieteEMail = nomAnonymiseSociete.Email;
            }
        }

        /// <summary>
        /// Gives each establishment contact and the declarations contact a cached substitute name
        /// with a matching generated e-mail, and clears their phone and web fields. It then copies
        /// the new establishment values into the DADSU rubriques owned by this establishment.
        /// raisonSociale and indexEtablissement are accepted but not read.
        /// </summary>
        private void TraitementEtablissementDadsuContactEtablissement(IEtablissement etablissement, string raisonSociale, int indexEtablissement)
        {
            foreach (IEtablissementContact etablissementContact in etablissement.EtablissementContacts)
            {
                SalarieAnonyme nomAnonymise = GetNomAnonymise(etablissementContact.Nom, etablissementContact.Prenom);
                etablissementContact.Nom = nomAnonymise.Nom;
                etablissementContact.Prenom = nomAnonymise.Prenom;
                etablissementContact.Adresse.Email = nomAnonymise.Email;
                etablissementContact.Adresse.Telephone1 = null;
                etablissementContact.Adresse.Fax = null;
                etablissementContact.Adresse.SiteInternet = null;
            }
            // The declarations contact is optional. When absent, its fields are skipped and the
            // contact-name rubrique below is written as an empty string.
            IContactDeclaration contactDeclaration = etablissement.EtablissementDeclarations.ContactDeclarations;
            if (contactDeclaration != null)
            {
                SalarieAnonyme nomAnonymise = GetNomAnonymise(contactDeclaration.Nom, contactDeclaration.Prenom);
                contactDeclaration.Prenom = nomAnonymise.Prenom;
                contactDeclaration.Nom = nomAnonymise.Nom;
                contactDeclaration.Adresse.Email = nomAnonymise.Email;
                contactDeclaration.Adresse.Telephone1 = null;
                contactDeclaration.Adresse.Telephone2 = null;
            }
            foreach (IDADSU dadsu in etablissement.EtablissementDADSU.DADSUs)
            {
                foreach (var dadsuRubrique in dadsu.DADSURubriques)
                {
                    // Only rubriques whose IdObjetPaie is this establishment's InstanceId are
                    // rewritten, so employee rubriques in the same DADSU keep the values
                    // TraitementDadsuSalarie gives them.
                    if (dadsuRubrique.IdObjetPaie == etablissement.InstanceId)
                    {
                        switch (dadsuRubrique.Numero)
                        {
                            case "S80.G01.00.002": dadsuRubrique.Valeur = etablissement.RaisonSociale; break;
                            case "S80.G01.00.001.002": dadsuRubrique.Valeur = etablissement.Nic; break;
                            case "S80.G01.00.003.001": dadsuRubrique.Valeur = etablissement.Adresse.Complement; break;
                            case "S80.G01.00.003.006": dadsuRubrique.Valeur = etablissement.Adresse.NumeroVoie; break;
                            case "S80.G01.00.003.010": dadsuRubrique.Valeur = etablissement.Adresse.CodePostal; break;
                            case "S80.G01.00.003.012": dadsuRubrique.Valeur = etablissement.Adresse.Ville; break;

                            // Siren and Nic are read from the establishment as they stand after
                            // the identity step, which assigns only Siret. These rubriques reflect
                            // whatever the establishment reports for those properties at this
                            // point.
                            case "S20.G01.00.001": dadsuRubrique.Valeur = etablissement.Siren; break;
                            case "S20.G01.00.008": dadsuRubrique.Valeur = etablissement.Nic; break;
                            case "S20.G01.00.002": dadsuRubrique.Valeur = etablissement.RaisonSociale; break;
                            case "S20.G01.00.009.006": dadsuRubrique.Valeur = etablissement.Adresse.NumeroVoie; break;
                            case "S20.G01.00.009.010": dadsuRubrique.Valeur = etablissement.Adresse.CodePostal; break;
                            case "S20.G01.00.009.012": dadsuRubrique.Valeur = etablissement.Adresse.Ville; break;

                            case "S20.G05.00.010": dadsuRubrique.Valeur = etablissement.Nic; break;
                            case "S20.G05.00.011": dadsuRubrique.Valeur = etablissement.RaisonSociale; break;
                            case "S20.G05.00.012.006": dadsuRubrique.Valeur = etablissement.Adresse.NumeroVoie; break;
                            case "S20.G05.00.012.010": dadsuRubrique.Valeur = etablissement.Adresse.CodePostal; break;

                            case "S10.G01.01.001.002": dadsuRubrique.Valeur = contactDeclaration != null ? contactDeclaration.Nom : ""; break;
                            case "S10.G01.00.001.001": dadsuRubrique.Valeur = etablissement.Siren; break;
                            case "S10.G01.00.001.002": dadsuRubrique.Valeur = etablissement.Nic; break;
                            case "S10.G01.00.002": dadsuRubrique.Valeur = etablissement.RaisonSociale; break;
                            case "S10.G01.00.003.006": dadsuRubrique.Valeur = etablissement.Adresse.NumeroVoie; break;
                            case "S10.G01.00.003.010": dadsuRubrique.Valeur = etablissement.Adresse.CodePostal; break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shifts every character of each non-empty affiliation number with IncrementElement. For
        /// example, "AZ9" becomes "BA0", and "ABC-12" becomes "BCD.23" because '-' moves to the
        /// next code point. The length is always kept. raisonSociale and indexEtablissement are
        /// accepted but not read.
        /// </summary>
        private static void TraitementEtablissementOrganismes(AlteTra.Model.Dossier.IEtablissement etablissement, string raisonSociale, int indexEtablissement)
        {
            foreach (IAssociationEtablissementOrganisme associationEtablissementOrganisme in etablissement.AssociationsEtablissementOrganisme)
            {
                string noAffiliation = associationEtablissementOrganisme.NoAffiliation;
                if (!string.IsNullOrEmpty(noAffiliation))
                {
                    char[] charArray = noAffiliation.ToCharArray();
                    char[] arrayToConvert = new char[charArray.Length];
                    for (int i = 0; i < charArray.Length; i++)
                    {
                        char maylettre = IncrementElement(charArray[i]);
                        arrayToConvert[i] = maylettre;
                    }
                    string maystring = new string(arrayToConvert);
                    associationEtablissementOrganisme.NoAffiliation = maystring;
                }
            }
        }


        /// <summary>
        /// Shifts one character: '9' wraps to '0', 'Z' wraps to 'A', and every other character
        /// moves to the next code point. So 'A' gives 'B' and '3' gives '4'. Only those two wraps
        /// exist, so lower case letters and other characters simply move up by one, as in 'a'
        /// giving 'b'.
        /// </summary>
        private static char IncrementElement(char element)
        {
            switch (element)
            {
                case '9':
                    element = '0';
                    break;
                case 'Z':
                    element = 'A';
                    break;
                default:
                    element++;
                    break;
            }
            return element;
        }

        /// <summary>
        /// Computes a two-digit RIB key as 97 minus ((89 × bank + 15 × branch + 3 × account) mod
        /// 97). For example, bank 1, branch 1 and account 1 give 107, 107 mod 97 is 10, and the key
        /// is "87". When the remainder is 0 the result is "97". Letters in the codes are first
        /// turned into digits by TestCode.
        /// </summary>
        private static string CalculCleRib(string codebanque, string codeguichet, string numcompte)
        {
            // Letter conversion runs on all three codes only when at least one is non-empty and at
            // least one fails IsDigitsOnly. Otherwise they reach Convert.ToInt64 unchanged.
            if (!string.IsNullOrEmpty(codebanque) || !string.IsNullOrEmpty(codeguichet) || !string.IsNullOrEmpty(numcompte))
            {
                if (!UbiString.IsDigitsOnly(codebanque) || !UbiString.IsDigitsOnly(codeguichet) || !UbiString.IsDigitsOnly(numcompte))
                {
                    codebanque = TestCode(codebanque);
                    codeguichet = TestCode(codeguichet);
                    numcompte = TestCode(numcompte);
                }
            }

            // Convert.ToInt64 throws for text that is still not numeric after conversion, such as
            // lower case letters, which TestCode leaves as they are. The employee caller swallows
            // that exception; the establishment caller does not.
            Int64 intcodebanque = Convert.ToInt64(codebanque);
            Int64 intcodeguichet = Convert.ToInt64(codeguichet);
            Int64 intnumcompte = Convert.ToInt64(numcompte);
            Int64 reste;
            Int64 resultat = 89 * intcodebanque + 15 * intcodeguichet + 3 * intnumcompte;
            Math.DivRem(resultat, 97, out reste);

            // The "00" format pads keys below 10, so a remainder of 90 gives "07".
            string value = (97 - reste).ToString("00");
            return value;
        }

        public static string MasqueEmail(string email)
        {
            if (string.IsNullOrWhiteSpace(email) || !email.Contains("@"))
            {
                return email;
            }

            var mail = email.Split('@')[0];
            var domaine = email.Split('@')[1];
            var suffixe = domaine.Split('.').LastOrDefault() ?? "";
            return String.Format("{0}@{1}.{2}", mail[0], domaine[0], suffixe);
        }
        /// <summary>
        /// Turns upper case letters into digits by groups: A and J give 1, B, K and S give 2, and
        /// so on through I, R and Z, which give 9. Digits, lower case letters and other characters
        /// are left as they are. A null or empty code comes back as null.
        /// </summary>
        private static string TestCode(string code)
        {
            if (!string.IsNullOrEmpty(code))
            {
                // Replace swaps every occurrence of the matched letter at once, so later positions
                // already hold digits. Later checks in the same pass see a digit and do not match.
                // For example, "B12CK" becomes "212CK", then "2123K", then "21232".
                for (int i = 0; i <= code.Length - 1; i++)
                {
                    if ((code[i].ToString() == "A") || (code[i].ToString() == "J"))
                    {
                        code = code.Replace(code[i], '1');
                    }
                    if ((code[i].ToString() == "B") || (code[i].ToString() == "K") || (code[i].ToString() == "S"))
                    {
                        code = code.Replace(code[i], '2');
                    }
                    if ((code[i].ToString() == "C") || (code[i].ToString() == "L") || (code[i].ToString() == "T"))
                    {
                        code = code.Replace(code[i], '3');
                    }
                    if ((code[i].ToString() == "D") || (code[i].ToString() == "M") || (code[i].ToString() == "U"))
                    {
                        code = code.Replace(code[i], '4');
                    }
                    if ((code[i].ToString() == "E") || (code[i].ToString() == "N") || (code[i].ToString() == "V"))
                    {
                        code = code.Replace(code[i], '5');
                    }
                    if ((code[i].ToString() == "F") || (code[i].ToString() == "O") || (code[i].ToString() == "W"))
                    {
                        code = code.Replace(code[i], '6');
                    }
                    if ((code[i].ToString() == "G") || (code[i].ToString() == "P") || (code[i].ToString() == "X"))
                    {
                        code = code.Replace(code[i], '7');
                    }
                    if ((code[i].ToString() == "H") || (code[i].ToString() == "Q") || (code[i].ToString() == "Y"))
                    {
                        code = code.Replace(code[i], '8');
                    }
                    if ((code[i].ToString() == "I") || (code[i].ToString() == "R") || (code[i].ToString() == "Z"))
                    {
                        code = code.Replace(code[i], '9');
                    }
                }


                return code;
            }

            return null;
        }
    }
}
