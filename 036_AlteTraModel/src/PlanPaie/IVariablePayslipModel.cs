namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// A variable as a payslip model holds it: VariableModel.ConvertValue passes such values
    /// through unchanged.
    /// </summary>
    public interface IVariablePayslipModel
    {
    }
}
