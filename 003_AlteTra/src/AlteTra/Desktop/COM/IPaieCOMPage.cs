/*
 * Page contract: accept a declaration file and optional nature, hold a population string, refresh,
 * and report resizability; plus an object-array delegate.
 */
using AlteTra.Desktop.Main;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools.Controls;

namespace AlteTra.Desktop.COM
{
	internal interface IPaieCOMPage
	{
		void SetFluxDeclaration(string fileName, short? natureDeclaration);
		string FluxPopulation { get; set; }

		void Actualise();
		bool Resizable { get; }
	}

	public delegate void addFenetreDeclDelegate(object[] args);

}
