using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
	/// <summary>
	/// nln6 Date de fin de rattachement à la période au sens L.10  v20-1 (S40.G01.10 nln6) 
	/// </summary>
	[Serializable]
	public class S40_G10_15_006 : SxxDonnee
	{
		#region Constructeur

		public S40_G10_15_006(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
			Controles.Add(new CCH11(this));
		}

		#endregion

        #region Controles

        [Serializable]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite
            {
                get { return 1; }
            }

            protected override int Indice
            {
                get { return 1; }
            }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,  MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // A value that does not parse to a date is not checked and passes.
                DateTime? dt = DADSUDateHelper.StringToNullableDateTime(valeur);
                if (dt.HasValue)
                {
                    // verif 1
                    if (dt <= rubrique.Dadsu.FinPeriode)
                    {
                        return true;
                    }

                    // A later date passes only if the declaration's end-of-attachment date is
                    // filled and is on or after this value. When no declaration is found, the
                    // date fails.
                    FDeclaration d = rubrique.Dadsu.FindDeclaration(rubrique);
                    if (d != null)
                    {
                        // verif 2
                        if (!string.IsNullOrEmpty(d.DateFinRattachement))
                        {
                            // A result of zero or more means the declaration date is no earlier
                            // than the value, so equal dates pass.
                            if (DADSUDateHelper.CompareStringDateTime(d.DateFinRattachement, valeur) >= 0)
                            {
                                return true;
                            }
                        }
                    }
                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                    return false;
                }
                return true;
            }
        }
        #endregion
	}
}
