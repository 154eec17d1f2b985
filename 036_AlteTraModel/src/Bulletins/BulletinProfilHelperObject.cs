/*
 * Builds the display texts for a payslip profile. The label puts a payslip caption before the code
 * and the description, and the description joins the employee position's profile description with
 * the payslip's start and end dates.
 */
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Bulletins
{
	public sealed class BulletinProfilHelperObject : ProfilHelperObject
	{
		public BulletinProfilHelperObject(IBulletinProfil bulletinProfil)
			: base(bulletinProfil)
		{
		}

        public override string Label
        {
            get
            {
                return string.Format("{0} : {1} - {2}", AlteTra.Model.Main.MsgDonnees.Bulletin, GetCode(), GetLibelle());
            }
        }

		public override string GetCode()
		{
			return BulletinProfil.Bulletin.Code;
		}

		public override string GetLibelle()
		{
			IBulletin bulletin = BulletinProfil.Bulletin;
			return string.Format("{0} : {1} - {2}", bulletin.SalariePoste.SalariePosteProfil.Helper.GetLibelle(),
								 bulletin.DateDebut,
								 bulletin.DateFin);
		}

		public IBulletinProfil BulletinProfil
		{
			// Reads the wrapped object as the payslip profile passed to the constructor; the code
			// and the description both read through it.
			get { return (IBulletinProfil)Transactable; }
		}
	}
}
