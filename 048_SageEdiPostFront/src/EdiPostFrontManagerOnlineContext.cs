/*
 * Temporarily overrides the manager's OnLine flag for the length of a using block. The constructor
 * saves the current value and sets the requested one, and Dispose writes the saved value back.
 */
using System;

namespace Sage.EdiPostFront
{
    /// <summary>
    /// Classe un peu "dégeu" permettant via un using de temporairement changer le comportemeny du manager 
    /// </summary>
    internal class EdiPostFrontManagerOnlineContext : IDisposable
    {
        readonly bool _onlineValue;
        readonly EdiPostFrontManager _postFrontManager;

        public EdiPostFrontManagerOnlineContext(EdiPostFrontManager manager, bool online)
        {
            _postFrontManager = manager;
            _onlineValue = _postFrontManager.OnLine;
            _postFrontManager.OnLine = online;
        }

        private bool disposedValue = false;

        /// <summary>
        /// Restores the saved flag only on the first call with disposing true. Later calls do
        /// nothing, and a call with disposing false only marks the instance as disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    _postFrontManager.OnLine = _onlineValue;
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

}
