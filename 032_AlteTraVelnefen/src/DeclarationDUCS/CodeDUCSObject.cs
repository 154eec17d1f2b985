/*
 * Describes a DUCS code: its code and label, an optional format, and three substitution texts that
 * the DUCS script engine evaluates against a declaration line's context. Each public Get method
 * passes one of those texts to EvalueSubstitution. That method hands the text, with this object's
 * Code, to ScriptEngineHelper and turns an empty result into null. The code also exposes its
 * associations, value changes and pay items as collections. Each collection has a lookup that
 * queries the related model's IdxCodeDUCSIndex with this code's InstanceId and the wanted id.
 * Values live behind the model's descriptors, and only the Factory creates instances.
 */
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Script;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDUCS
{
	[Serializable()]
	public sealed partial class CodeDUCSObject : AlteTra.Velnefen.Main.PaieObject, ICodeDUCS
	{
		public string Code
		{
			get { return this.StringPropertyValue(this.Model.CodeProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeProperty, value); }
		}

		public string Libelle
		{
			get { return this.StringPropertyValue(this.Model.LibelleProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleProperty, value); }
		}

		/// <summary>
		/// Nullable, so a code may have no format.
		/// </summary>
		public Guid? IdFormatCodeDUCS
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdFormatCodeDUCSProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdFormatCodeDUCSProperty, value); }
		}

		/// <summary>
		/// Input of GetCodeDeclaration. It is evaluated on every call, and no result is cached
		/// here.
		/// </summary>
		public string CodeSubstitution
		{
			get { return this.StringPropertyValue(this.Model.CodeSubstitutionProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeSubstitutionProperty, value); }
		}

		public bool RubriquesMontantNul
		{
			get { return this.BooleanPropertyValue(this.Model.RubriquesMontantNulProperty); }
			set { this.SetBooleanPropertyValue(this.Model.RubriquesMontantNulProperty, value); }
		}

		/// <summary>
		/// Input of GetQualifiantSubstitutionMontant. QualifiantSubstitution2 below feeds the
		/// Montant2 variant.
		/// </summary>
		public string QualifiantSubstitution1
		{
			get { return this.StringPropertyValue(this.Model.QualifiantSubstitution1Property); }
			set { this.SetStringPropertyValue(this.Model.QualifiantSubstitution1Property, value); }
		}

		public string QualifiantSubstitution2
		{
			get { return this.StringPropertyValue(this.Model.QualifiantSubstitution2Property); }
			set { this.SetStringPropertyValue(this.Model.QualifiantSubstitution2Property, value); }
		}

		public UbiList<IAssociationOrganismeRubrique> AssociationsOrganismeRubrique
		{
			get { return (UbiList<IAssociationOrganismeRubrique>) this.CollectionPropertyValue(this.Model.AssociationsOrganismeRubriqueProperty); }
		}

		/// <summary>
		/// The key order matters: this code's InstanceId comes first, then the wanted association
		/// id, as the two-part IdxCodeDUCSIndex of the association model expects. The lookup goes
		/// through MainManagerObject rather than scanning the collection above, and the first match
		/// is cast to the interface.
		/// </summary>
		public IAssociationOrganismeRubrique GetFromAssociationsOrganismeRubrique(Guid instanceId)
		{
			return (IAssociationOrganismeRubrique) World.DeclarationDUCSModel.AssociationOrganismeRubriqueModel.IdxCodeDUCSIndex.GetFirstThat(MainManagerObject, new object[] { this.InstanceId, instanceId });
		}

		public IFormatCodeDUCS FormatCodeDUCS
		{
			get { return (IFormatCodeDUCS) this.GetPropertyValue(this.Model.FormatCodeDUCSProperty); }
			set { this.SetPropertyValue(this.Model.FormatCodeDUCSProperty, value); }
		}

		public UbiList<ICodeDUCSChangementValeur> CodeDUCSChangementValeurs
		{
			get { return (UbiList<ICodeDUCSChangementValeur>) this.CollectionPropertyValue(this.Model.CodeDUCSChangementValeursProperty); }
		}

		public ICodeDUCSChangementValeur GetFromCodeDUCSChangementValeurs(Guid instanceId)
		{
			// Same two-part index lookup, this time on the value-change model's IdxCodeDUCSIndex.
			return (ICodeDUCSChangementValeur) World.DeclarationDUCSModel.CodeDUCSChangementValeurModel.IdxCodeDUCSIndex.GetFirstThat(MainManagerObject, new object[] { this.InstanceId, instanceId });
		}

		public UbiList<IRubrique> Rubriques
		{
			get { return (UbiList<IRubrique>) this.CollectionPropertyValue(this.Model.RubriquesProperty); }
		}

		public IRubrique GetFromRubriques(Guid instanceId)
		{
			// Here the index comes from the pay plan's RubriqueModel rather than the DUCS model,
			// but the key is built the same way.
			return (IRubrique) World.PlanPaieModel.RubriqueModel.IdxCodeDUCSIndex.GetFirstThat(MainManagerObject, new object[] { this.InstanceId, instanceId });
		}

		/// <summary>
		/// The substitute code, evaluated with the DUCS script over the line's context; null when
		/// there is none, so the caller keeps the code as it is.
		/// </summary>
		public string GetCodeDeclaration(DUCSEvaluationContext evaluationContext)
		{
			return EvalueSubstitution(CodeSubstitution, evaluationContext);
		}

		public string GetQualifiantSubstitutionMontant(DUCSEvaluationContext evaluationContext)
		{
			return EvalueSubstitution(QualifiantSubstitution1, evaluationContext);
		}

		/// <summary>
		/// Evaluates QualifiantSubstitution2. The method names start numbering at the second text,
		/// so Montant pairs with QualifiantSubstitution1 and Montant2 with QualifiantSubstitution2.
		/// </summary>
		public string GetQualifiantSubstitutionMontant2(DUCSEvaluationContext evaluationContext)
		{
			return EvalueSubstitution(QualifiantSubstitution2, evaluationContext);
		}

		/// <summary>
		/// A text not starting with "=" is returned as it is; an empty text or result gives null.
		/// </summary>
		private string EvalueSubstitution(string script, DUCSEvaluationContext evaluationContext)
		{
			// Passes this object's Code alongside the script and the line context;
			// TypeScriptEnum.DUCS selects the DUCS script kind.
			string resultat = ScriptEngineHelper.EvalueScriptAsString(script, ScriptEngineHelper.TypeScriptEnum.DUCS, Code, evaluationContext);
			// Only null and "" collapse to null. A result of " " is not trimmed and comes back as
			// a one-space string.
			return string.IsNullOrEmpty(resultat) ? null : resultat;
		}

		[Serializable()]
		public new sealed partial class Factory : CodeDUCSModel
		{
			/// <summary>
			/// Registers the type under "ICodeDUCS" and creates its context from the finished
			/// factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(CodeDUCSObject), "ICodeDUCS")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new CodeDUCSObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(CodeDUCSModel model) : base(model)
				{
				}
			}
		}

		private CodeDUCSObject(CodeDUCSModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		/// <summary>
		/// The cast holds because NewInstance passes this Factory, a CodeDUCSModel, to the private
		/// constructor.
		/// </summary>
		private new CodeDUCSModel Model
		{
			get { return (CodeDUCSModel) this.GetFactory(); }
		}
	}
}
