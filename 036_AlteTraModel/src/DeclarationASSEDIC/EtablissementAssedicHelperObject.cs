/*
 * Gives the code of the collecting organisation linked to an unemployment-insurance establishment.
 * It returns null when no organisation id is set, or when the dossier manager finds no
 * organisation for that id.
 */
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationASSEDIC
{
	public sealed class EtablissementAssedicHelperObject : PaieHelperObject
	{
		public EtablissementAssedicHelperObject(IEtablissementAssedic etablissementAssedic)
			: base(etablissementAssedic)
		{
		}

		public string OrganismeRecouvrement
		{
			get
			{
				if (EtablissementAssedic.IdOrganismeRecouvrement != null)
				{
					var organisme = EtablissementAssedic.MainManager.DossierManager.GetOrganismeByPK(EtablissementAssedic.IdOrganismeRecouvrement.Value);
					if (organisme != null)
					{
						return organisme.Code;
					}
				}
				return null;
			}
		}

		public IEtablissementAssedic EtablissementAssedic
		{
			get { return (IEtablissementAssedic)Transactable; }
		}
	}
}
