/*
 * Completion of kind "F", for function names.
 */
namespace CalneLia.Kernel.Gui.Editors
{
    public class FunctionCompletion : Completion
    {
        public FunctionCompletion(string name, string type)
            : base("F", name, type)
        {
        }
    }
}
