/*
 * Block prefixes used to route DSN codes. Each is exactly 10 characters, which matches the
 * Substring(0, 10) truncation used in CommunDSN.cs, and Globale and Salarie compare codes against
 * them with Contains or by exact prefix.
 */
using System;

namespace ComparaisonDSN
{
    static class ConstanteFichierDSN
    {
        public const String CodeSociete = "S21.G00.06";
        public const String CodeEtablissement = "S21.G00.11";
        public const String CodeAdhesionPrevoyance = "S21.G00.15";
        public const String CodeVersement1 = "S21.G00.20";
        public const String CodeVersement2 = "S21.G00.22";
        public const String CodeVersement3 = "S21.G00.23";
        public const String CodeSalarie = "S21.G00.30";
        public const String CodePenibilite = "S21.G00.34";
        public const String CodeContratTravail = "S21.G00.40";
        public const String CodeRemuneration50 = "S21.G00.50";
        public const String CodeRemuneration51 = "S21.G00.51";
        public const String CodeRemuneration52 = "S21.G00.52";
        public const String CodeRemuneration53 = "S21.G00.53";
        public const String CodeRemuneration54 = "S21.G00.54";
        public const String CodeComplementRetraitre = "S21.G00.71";
        public const String CodeCotisation78 = "S21.G00.78";
        public const String CodeCotisation79 = "S21.G00.79";
        public const String CodeCotisation81 = "S21.G00.81";

       
    }
}
