using System;
using System.Collections;
using System.Collections.Generic;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model.DeclarationDADSU;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Diagnostics;

namespace AlteTra.Report.BindingObjects
{
	/// <summary> 
	/// Classe ParametrageDSIJEmployeurBindingObject auto-générée pour contrôler la présentation de l'instance métier ParametrageDSIJEmployeur
	/// note : cette classe ne doit pas être retouchée. 
	/// Pour la personnaliser, il faut la créer dans le dossier Code.
	/// </summary>
	[UbiDataBindingManagerType(typeof(ParametrageDSIJEmployeurBindingManager))]
	[UbiDataBindingFactoryName("IParametrageDSIJEmployeur")]
	public sealed class ParametrageDSIJEmployeurBindingObject : ParametrageDeclarationEtablissementBindingObject
	{
		// constructeur d'instance
		public ParametrageDSIJEmployeurBindingObject()
			: base()
		{
		}

		#region propriétés
		/// <summary>
		/// A safe cast: this is null when the attached settings are of another type or when nothing
		/// is attached.
		/// </summary>
		private IParametrageDSIJEmployeur _parametrageDSIJEmployeur
		{
			get { return Transactable as IParametrageDSIJEmployeur; }
		}

		/// <summary>
		/// Propriété ParametrageDSIJEmployeurInstance
		/// </summary>
		public IParametrageDSIJEmployeur ParametrageDSIJEmployeurInstance
		{
			// Public form of the same cast, for reports that need the settings interface directly.
			get { return Transactable as IParametrageDSIJEmployeur; }
		}
		#endregion

		#region Méthodes
		/// <summary>
		/// Méthode utilisée par le binding manager pendant une demande de donnée pour savoir s'il doit retourner un object métier générer par SelectObject.
		/// </summary>
		/// <param name="keys"></param>
		/// <returns></returns>
		public override UbiTransactable SelectObject(IDictionary keys)
		{			
			// The keys are ignored. The manager exposes a single employer settings object, and
			// that object is returned for any request.
			return PaieMainManager.DeclarationDSIJManager.ParametrageDSIJEmployeur;
		}

		/// <summary>
		/// Méthode pour vérifier que les valeurs de la clef primaire, instantiée par la table est la même que l'instance courante.
		/// </summary>
		/// <param name="values"></param>
		/// <returns></returns>
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// A key is still required here: with no "InstanceId", this returns false even though
			// SelectObject ignores keys. Short-circuit evaluation keeps the Guid cast from running
			// when the key is missing.
			return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId);
		}

		/// <summary>
		/// Méthode de création d'instance
		/// </summary>
		/// <returns></returns>
		public override UbiTransactable CreateObject()
		{
			// New settings are created through the DSIJ manager, which also supplies the single
			// instance returned by SelectObject.
			return PaieMainManager.DeclarationDSIJManager.CreateParametrageDSIJEmployeur();
		}
		#endregion
	}
}
