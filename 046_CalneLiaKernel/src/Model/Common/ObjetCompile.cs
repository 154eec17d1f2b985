namespace CalneLia.Kernel.Model.Common
{
    /// <summary>
    /// A stored object holding compiled script parts (formulas lists).
    /// </summary>
    public abstract class ObjetCompile : ObjetGOO
    {
    }

    public abstract class ObjetCompileClass : ObjetGOOClass
    {
    }
}
