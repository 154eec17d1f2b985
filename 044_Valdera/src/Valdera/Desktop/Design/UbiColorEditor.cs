/*
 * Color editor for properties that store colors as HTML color strings. ParseColor turns a stored
 * value into a Color; the value can be a Color, an HTML string, or hex digits without a leading
 * '#'. EditValue runs the parsed color through the standard color picker and writes the choice
 * back as an HTML string. PaintValue draws a swatch for set values and a red cross for empty ones.
 */
using System;
using System.Drawing.Design;
using System.Drawing;
using System.ComponentModel;
using System.Security.Permissions;
using Valdera.Kernel.Core;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace Valdera.Desktop.Design
{
	public sealed class UbiColorEditor : ColorEditor
	{
        private readonly IWindowsFormsEditorService _formsEditorService;



		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		[PermissionSet(SecurityAction.Demand, Name="FullTrust")]
		public override void PaintValue(PaintValueEventArgs pe)
		{
			object value = pe.Value;
            // Null and the empty string both count as no color and get the red cross.
            if (value != null && value.Equals("") == false)
			{
                Color color = ParseColor(value);
				base.PaintValue(new PaintValueEventArgs(pe.Context, color, pe.Graphics, pe.Bounds));
                // A filled 20 by 12 rectangle is drawn at a fixed offset on top of what the base
                // painted.
                SolidBrush brush = new SolidBrush(color);
                pe.Graphics.FillRectangle(brush, new Rectangle(1, 2, 20, 12));
                brush.Dispose();
			}
			else
			{
                Pen pen = new Pen(Color.Red);
				pe.Graphics.DrawLine(pen, 1, 2, 20, 12);
                pe.Graphics.DrawLine(pen, 1, 12, 20, 2);
                pen.Dispose();
			}
		}

		/// <summary>
		/// Tries the string as given, then with '#' prefixed, so 'FF0000' parses like '#FF0000'. If
		/// both attempts fail, the error is logged and Transparent is returned. A value that is
		/// neither a Color nor a string fails the cast before the try block.
		/// </summary>
		public static Color ParseColor(object colorObject)
		{
			Color color = Color.Transparent;
            if ((colorObject == null) || (colorObject.Equals("")))
            {
                return color;
			}
			if (colorObject is Color)
			{
				color = (Color)colorObject;
				return color;
            }
            string str = (string)colorObject;
            try {
				color = ColorTranslator.FromHtml(str);
                return color;
            }
            catch (Exception){
				try
				{
					color = ColorTranslator.FromHtml("#" + str);
			        return color;
		        }
		        catch (Exception exc)
		        {
		            UbiLog.Exception(exc);
					return Color.Transparent;
				}
			}
		}

		[PermissionSet(SecurityAction.Demand, Name="FullTrust")]
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			Color color = ParseColor(value);

			// The result is always a string, even when the input was a Color; an empty input
			// starts the picker at Transparent.
			color = (Color)base.EditValue(context, provider, color);
			return ColorTranslator.ToHtml(color);
		}

		internal void OnListClick(object pSender, EventArgs pArgs)
        {
            //Cool, on ferme l'editeur de couleur !!
			_formsEditorService.CloseDropDown();
		}
	}
}
