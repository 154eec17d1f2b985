/*
 * Holds the fields of the parametrage-calcul rubric import helper that sit in this part of the
 * partial class: the related calculation import helper and the constant key names for nature,
 * parent nature, unit, validity dates, significant zero and group.
 */
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;
using System;
using AlteTra.Model.Declarations;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{

	internal partial class ParametrageCalculRubriqueImportHelperBis : DonneeImportHelperBis
    {
        private ParametrageCalculImportHelperBis _calculImport;
        private const string _natureKey = "Nature";
        private const string _natureParent = "NatureParent";
        private const string _uniteKey = "Unite";
        private const string _debutValiditeKey = "DateDebutValidite";
        private const string _finValiditeKey = "DateFinValidite";
        private const string _zeroSignificatif = "ZeroSignificatif";
        private const string _groupeKey = "Groupe";
    }
}
