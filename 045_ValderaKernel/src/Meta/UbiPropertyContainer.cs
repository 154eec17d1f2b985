using Valdera.Kernel.Domains;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.DataBinding;

namespace Valdera.Kernel.Meta
{
	/// <summary>
	/// Editing state, constraints and validation for a bindable object.
	/// </summary>
	public interface UbiPropertyContainer : UbiBindable
	{
		/// <summary>
		/// Teste si un element est modifiable
		/// </summary>
		bool IsEditable
		{
			get;
		}

		/// <summary>
		/// Retourne la modifiabilité d'une propriété pour l'element
		/// </summary>
		bool IsPropertyEditable(string propertyName);

		/// <summary>
		/// Ajoute les constraintes de l'objet sur une objet constraint 
		/// </summary>
		void AddPropertyConstraints(UbiEvaluationContext evalContext, UbiExpression expression, string bindingName, UbiValidateConstraints constraints);
               
		/// <summary>
		/// Valide un object 
		/// </summary>
		void Validate(UbiEvaluationContext evalContext, UbiErrorContainer errors);

	}

   
}
