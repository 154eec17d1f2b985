namespace CalneLia.Kernel.Model.Payroll
{
    /// <summary>
    /// What a payroll change event does to its object: stored as ADD, MOD or DEL.
    /// </summary>
    public enum EventCommandType
    {
        Add,
        Modify,
        Delete
    }
}
