using Valdera.Kernel.DataBinding;
using AlteTra.Model.Salaries;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// BindingDto d'une valeur (libellé, montant) d'un salarié, ligne d'un solde de tout compte.
	/// </summary>
	[UbiDataBindingFactoryName("ISalarieValeurDto")]
	public class SalarieValeurDtoBindingDto : PaieDataBindingDto
	{
		public SalarieValeurDtoBindingDto(ISalarieValeurDto iSalarieValeurDto)
			: base(iSalarieValeurDto)
		{
		}

		private ISalarieValeurDto SalarieValeurDtoInstance
		{
			get { return (ISalarieValeurDto)ModelDto; }
		}

		public string Libelle
		{
			get { return SalarieValeurDtoInstance?.Libelle; }
		}

		public decimal? Valeur
		{
			get { return SalarieValeurDtoInstance?.Valeur; }
		}
	}
}
