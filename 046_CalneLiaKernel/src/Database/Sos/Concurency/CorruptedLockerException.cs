/*
 * Exception whose Message returns only the text given through SetMessage after construction; until
 * SetMessage is called, Message returns null.
 */
namespace CalneLia.Kernel.Database.Sos.Concurency
{
    using System;

    /// <summary>
    /// Throw this exception when a locker file or a lockerInfo file is corrupted.
    /// Transport the information as a string
    /// </summary>

    public sealed class CorruptedLockerException : Exception
    {
        private string message;

        public void SetMessage(string m)
        {
            this.message = m;
        }

        public override string Message => this.message;
    }
}
