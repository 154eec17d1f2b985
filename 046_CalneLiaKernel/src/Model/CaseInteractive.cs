/*
 * A cell that links a screen rectangle to a Tiroir variable, set together through
 * Rectangle_variable_. Its position and size come from the rectangle. Its name, type, alignment
 * and interactivity come from the variable. Several ICase flags are fixed to false. The instance
 * is created through CaseInteractiveClass.NewInstance.
 */
using CalneLia.Core.Model.Common;
using System.Drawing;
using System.Windows.Forms;
using CalneLia.Kernel.CoalaScript.Type;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model
{
	internal sealed class CaseInteractive : Coala, ICase, IZone
	{
		private ObjectEs objet;

		public string Chaine
		{
			get
			{
				// Returns an empty string, not null, when no variable is bound.
				return (_Variable == null) ? string.Empty : _Variable.Nom;
			}
		}
		
		public bool EstAdresse => false;
		
		/// <summary>
		/// Right-aligned when the variable's class is the integer variable class or it is a
		/// VariableReelle. Unlike Chaine, this needs a bound variable.
		/// </summary>
		public bool EstAligneeADroite => _Variable.ThisClass == VariableEntiere.variableEntiereClass || _Variable is VariableReelle;
		
		public bool EstCaseJaune => false;
		
		public bool EstHistorique => _Variable._Historique();
		
		/// <summary>
		/// False when no variable is bound; otherwise it follows the variable's ASaisir().
		/// </summary>
		public bool EstInteractive => _Variable != null && _Variable.ASaisir();
		
		public bool EstInteractiveAnneePrecedente => false;
		
		public bool EstInteractiveCalculee => false;
		
		public bool EstTableau => _Variable.ThisClass == VariableListe.variableListeClass;

		public bool EstValide => _Variable != null;
		
		public int Hauteur => _Rectangle.Height;
		
		public int Largeur => _Rectangle.Width;
		
		public ObjetGOO Objet 
        {
			// The value is stored in an ObjectEs field and cast back to ObjetGOO when read.
			get => (ObjetGOO)objet;
			set => objet = value;
        }

		public string OldCh { get; set; }
		
		public int OrigX => _Rectangle.Origin().X;
		
		public int OrigY => _Rectangle.Origin().Y;

		public Rectangle _Rectangle { get; private set; }
		
		/// <summary>
		/// int.MinValue marks a cell with no variable bound.
		/// </summary>
		public int Type => (_Variable != null) ? _Variable.Type : int.MinValue;

		public Tiroir _Variable { get; private set; }

		public Control Widget { get; set; }

		public void Rectangle_variable_(Rectangle unRect, Tiroir uneVar)
		{
			_Rectangle = unRect;
			_Variable = uneVar;
		}

		override public CoalaClass ThisClass => caseInteractiveClass;

		public static CaseInteractiveClass caseInteractiveClass = new CaseInteractiveClass();
	}
    public sealed class CaseInteractiveClass : CoalaClass, ICaseClass, IZoneClass
    {
		override public object NewInstance()
		{
			return new CaseInteractive();
		}
	}
}
