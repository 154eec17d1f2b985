using System;
using System.Collections.Generic;
using System.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Domains;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Salaries;
using AlteTra.Model.Outils;
using AlteTra.Model.Main;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Classe gérant les métadonnées propres au business des objets (non DB) de type ISalarieEnfant.
	/// </summary>
	/// <remarks><para>Cette classe sert de conteneur pour ISalarieEnfant afin de permettre le data binding visuel des propriétés et la gestion de leur état par objet métier.</para>
	/// <para>C'est un type de binding à utiliser lorsqu'il est nécessaire d'exposer l'état des objets contenus dans la propriété, mais que la suppression de cet objet n'entraîne pas de suppression physique de l'objet métier sous-jacent, car il n'est pas persisté dans la base de données.</para></remarks>
	[Serializable]
	[UbiDataBindingManagerType(typeof(SalarieEnfantBindingManager))]
	[UbiDataBindingFactoryName("ISalarieEnfant")]
	public sealed class SalarieEnfantBindingObject : PaieDataBindingObject
	{
		/// <summary>
		/// The business object is supplied afterwards through SetBusinessObject; until then every
		/// getter returns its default value and every setter throws.
		/// </summary>
		public SalarieEnfantBindingObject()
			: base()
		{
		}

		/// <summary>
		/// Retourne l'objet métier transactionnel promu en ISalarieEnfant sous-jacent.
		/// </summary>
		public ISalarieEnfant SalarieEnfantInstance { get { return Transactable as ISalarieEnfant; } }

		/// <summary>
		/// Propriété Prenom de la classe <see cref="SalarieEnfant"/>
		/// </summary>
		public string Prenom
		{
			get
			{
				return SalarieEnfantInstance?.Prenom ?? "";
			}
			set
			{
				SalarieEnfantInstance.Prenom = value;
			}
		}

		/// <summary>
		/// Propriété Nom de la classe <see cref="SalarieEnfant"/>
		/// </summary>
		public string Nom
		{
			get
			{
				return SalarieEnfantInstance?.Nom ?? "";
			}
			set
			{
				SalarieEnfantInstance.Nom = value;
			}
		}

		/// <summary>
		/// Propriété DateNaissance de la classe <see cref="SalarieEnfant"/>
		/// </summary>
		public DateTime? DateNaissance
		{
			get
			{
				return SalarieEnfantInstance != null ? UbiDate.ToNullableDateTime(SalarieEnfantInstance.DateNaissance) : null;
			}
			set
			{
				SalarieEnfantInstance.DateNaissance = UbiDate.FromNullableDateTime(value);
			}
		}

		/// <summary>
		/// Propriété Sexe de la classe <see cref="SalarieEnfant"/>
		/// </summary>
		public SexeEnum Sexe
		{
			get
			{
				// Falls back to the enum member with value 0 when no child is attached.
				return SalarieEnfantInstance?.Sexe ?? 0;
			}
			set
			{
				SalarieEnfantInstance.Sexe = value;
			}
		}

		/// <summary>
		/// Retourne le libellé de la propriété Sexe sous sa forme enum.
		/// </summary>
		public string SexeLocalizedLabel
		{
			get
			{
				// Reads Sexe, so with no child attached this gives the label of the value-0 member
				// rather than null.
				return UbiCSharpEnum.Domain.GetEnumLabel(Sexe);
			}
		}

		/// <summary>
		/// Propriété Numero de la classe <see cref="SalarieEnfant"/>
		/// </summary>
		public Int32 Numero
		{
			get
			{
				return SalarieEnfantInstance?.Numero ?? 0;
			}
			set
			{
				SalarieEnfantInstance.Numero = value;
			}
		}

		/// <summary>
		/// Propriété ACharge de la classe <see cref="SalarieEnfant"/>
		/// </summary>
		public bool ACharge
		{
			get
			{
				return SalarieEnfantInstance?.ACharge ?? false;
			}
			set
			{
				SalarieEnfantInstance.ACharge = value;
			}
		}

		/// <summary>
		/// Propriété IdSalarie de la classe <see cref="SalarieEnfant"/>
		/// </summary>
		public Guid IdSalarie
		{
			get
			{
				return SalarieEnfantInstance?.IdSalarie ?? Guid.Empty;
			}
			set
			{
				SalarieEnfantInstance.IdSalarie = value;
			}
		}
		
		/// <summary>
		/// Factory handed to the link property: it creates a new salarie business object through
		/// CreateObject on a SalarieBindingObject.
		/// </summary>
		private SalarieBindingObject NewSalarie()
		{
			SalarieBindingObject bindingObject = new SalarieBindingObject();
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			return bindingObject;
		}
		
		/// <summary>
		/// Retourne la propriété Salarie sous la forme d'un UbiLinkProperty de <see cref="T:SalarieBindingObject"/>.
		/// </summary>
		public UbiDataBindingLinkProperty<SalarieBindingObject> Salarie
		{
			get
			{
				// Unlike the link in SalarieCompteurPeriodesDtoBindingDto, this one receives a
				// factory, so bound controls can create a salarie when none is linked.
				UbiDataBindingLinkProperty<SalarieBindingObject> toReturn = new UbiDataBindingLinkProperty<SalarieBindingObject>(NewSalarie);
				if (SalarieEnfantInstance?.Salarie != null)
				{
					SalarieBindingObject bindingObject = new SalarieBindingObject();
					bindingObject.SetBusinessObject(SalarieEnfantInstance.Salarie);
					toReturn.Add(bindingObject);
				}
				return toReturn;
			} 
		}

		/// <summary>
		/// Retourne un objet métier recherché en fonction des paramètres fournis par un IDictionary
		/// </summary>
		/// <param name="keys">Le IDictionary contenant les paramètres de recherche (doit correspondre au contenu d'un <see cref="UbiPrimaryKeyInfo"/>).</param>
		/// <returns>L'objet métier récupéré.</returns>
		///
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Without an InstanceId key the lookup returns null; a value under that key that is
			// not a Guid makes the cast throw.
			if (!keys.Contains("InstanceId")) return null;

			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.SalariesManager.GetSalarieEnfantByPK(instanceId);
		}

		/// <summary>
		/// Retourne une valeur indiquant si les valeurs du IDictionary fourni constituent la clé primaire de l'objet de binding sur lequel cette méthode est appelée.
		/// </summary>
		/// <param name="values">Le IDictionary contenant les valeurs à tester pour voir si ce sont des clés primaires.</param>
		/// <returns>True si les valeurs contenues dans le IDictionary fourni sont la clé primaire de l'objet de binding sur lequel cette méthode est appelée, False sinon.</returns>
		///
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// Compares only the InstanceId key; a key present with a non-Guid value makes the cast
			// throw instead of returning false.
			return values.Contains("InstanceId") && ((Guid)values["InstanceId"] == InstanceId);
		}

		/// <summary>
		/// Cette méthode permet de créer l'objet de business concret qui sera encapsulé dans cet objet de binding.
		/// </summary>
		/// <returns>L'objet de business créé.</returns>
		///
		public override UbiTransactable CreateObject()
		{
			// The child is created by the salaries manager rather than constructed directly here.
			return PaieMainManager.SalariesManager.CreateSalarieEnfant();
		}
	}
}
