/*
 * Describes the persisted history entries of a SalariePosteCICE. Its single own property
 * references the parent ISalariePosteCICE through that model's primary key IdObjetPaie and is
 * flagged PrimaryKey. The rest of the shape comes from HistoriqueModel, while the typed collection
 * factories, registration key and resource manager bind it to ISalariePosteCICEHistorique.
 */
using System;
using System.Resources;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using AlteTra.Model.Outils;

namespace AlteTra.Model.DeclarationCICE
{
	[Serializable]
	public abstract class SalariePosteCICEHistoriqueModel : HistoriqueModel
	{
       public readonly UbiProperty SalariePosteCICEProperty;

		protected SalariePosteCICEHistoriqueModel(UbiBaseWorld world, Type type, string name)
		   : base(world, type, name, "SalariePosteCICEHistorique")
		{
			SalariePosteCICEProperty = new UbiProperty(this, "SalariePosteCICE", UbiBaseObject.DefaultDomain, "ISalariePosteCICE.IdxPrimaryKey(IdObjetPaie)", UbiProperty.Flags.PrimaryKey);


			TableName = "SalariePosteCICEHistorique";
			CanHaveFactoryPatcher = false;

			ConstructorUserCode();
		}


	// Creates a Collection for use with my class only. (covariant)
	public new UbiList<ISalariePosteCICEHistorique> NewCollection()
	{
		// The cast to UbiDomain reaches the base parameterless NewCollection; calling
		// NewCollection on this would pick this hiding method again and recurse without end.
		return (UbiList<ISalariePosteCICEHistorique>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
	}


	public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
	{
		return new UbiList<ISalariePosteCICEHistorique>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}


	protected override string GetDefaultRegistrationKey()
	{
	  // Matches the full name of ISalariePosteCICEHistorique, the element type of the typed
	  // collections.
	  return "AlteTra.Model.DeclarationCICE.ISalariePosteCICEHistorique";
	}


	public override ResourceManager GetResourceManager()
	{
		return DeclarationCICEBaseStrings.ResourceManager;
	}

	private void ConstructorUserCode()
	{
	}
	
	}

}
