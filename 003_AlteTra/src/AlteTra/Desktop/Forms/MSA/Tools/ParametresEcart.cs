/*
 * Holds a boolean flag and a decimal value, both settable without validation.
 */
namespace AlteTra.Desktop.Forms.MSA.Tools
{
    public class ParametresEcart
    {
        public bool EcartCheck { set; get; }
        public decimal ValeurEcart { set; get; }
    }
}
