/*
 * Declares the common base of MSA lines. Each line belongs to one MSA through IdMSA and the MSA
 * navigation property, and may also reference an entity through the nullable IdMSAEntite.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationMSA
{
	public interface ILigneMSAAncetre : IPaieTransactable, UbiTransactable, UbiPropertyContainer, UbiBindable, UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, IUbiInstanceIdHolder
	{

		string IdentifiantEntreprise  { get; set; }
		Guid IdMSA  { get; set; }
		Guid? IdMSAEntite   { get; set; }
		string IdentifiantEntrepriseInitial  { get; set; }
		[Browsable(false)]
		new IMSA MSA  { get; set; }

	}
}
