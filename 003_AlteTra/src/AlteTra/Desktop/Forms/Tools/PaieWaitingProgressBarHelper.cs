using System;
using System.Windows.Forms;
using System.ComponentModel;
using Valdera.Kernel.Core;
using AlteTra.Model.Main;
using AlteTra.Desktop.Main;

namespace AlteTra.Desktop.Forms.Tools
{
    /// <summary>
    /// Runs a job on a BackgroundWorker while a modal PaieProgressBar blocks the parent form, and
    /// returns the job's result once the box closes.
    /// </summary>
    public class PaieWaitingProgressBarHelper : IDisposable
    {
        private TargetDelegate _target;
        private TargetWithArgsDelegate _targetWithArgs;
        private object[] _args;
        private BackgroundWorker _bw = new BackgroundWorker();
        private PaieOutils.AfficheProgressionCallback _progress;
        private bool _cancellable;
        private bool _noProgressBar;
        private object _result;
        private Form _parent;
        private PaieProgressBar _waitingBox;
        private _doCloseWaitingBoxDelegate _doCloseWaitingBox;
        private _setAvancementDelegate _doSetAvancement;

        /// <summary>
        /// Executer une tache asynchrone avec barre de progression
		/// </summary>
        public PaieWaitingProgressBarHelper(Form parent, string message, bool cancellable, bool noProgressBar,
            Delegate targetWithArgs,
			params object[] args)
            : this(parent, message, cancellable, noProgressBar, null, targetWithArgs, args)
        {
        }

        /// <summary>
        /// Executer une tache asynchrone avec barre de progression
        /// </summary>
        private PaieWaitingProgressBarHelper(Form parent, string message, bool cancellable, bool noProgressBar,
            TargetDelegate target,
            Delegate targetWithArgs,
			params object[] args)
		{
            // The parent must be non-null: its wait cursor is set here and cleared when the box
            // closes.
            _parent = parent;

			_parent.UseWaitCursor = true;
			_waitingBox = new PaieProgressBar(_parent);
            _waitingBox.SetMessage(message);

			_target = target;
            // Any delegate that is not a TargetWithArgsDelegate becomes null here, so the job
            // would run nothing and return null.
            _targetWithArgs = targetWithArgs as TargetWithArgsDelegate;
			_args = args;

			_bw.WorkerReportsProgress = true;
            _bw.DoWork += new DoWorkEventHandler(_runJob);
            _bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_jobCompleted);

            // The callback handed to the job; reports it raises are routed to _showWaiting and so
            // to the box.
            _progress = PaieOutils.GetAfficheProgressionCallback(PaieDesktopManager.UseProxies);
            _progress.InvokeAfficheMethod = new PaieOutils.AfficheProgressionDelegate(_showWaiting);

			_cancellable = cancellable;
			_noProgressBar = noProgressBar;
		}

        /// <summary>
        /// Job with no arguments and no progress reporting; only reachable through the private
        /// constructor.
        /// </summary>
        public delegate object TargetDelegate();

        /// <summary>
        /// Job that receives the progress callback plus the arguments given to the constructor.
        /// </summary>
        public delegate object TargetWithArgsDelegate(PaieOutils.AfficheProgressionCallback progress, params object[] args);

        private delegate void _doCloseWaitingBoxDelegate();

        /// <summary>
        /// Ferme la waiting box
        /// </summary>
        private void _closeWaitingBox()
        {
            // Called from the worker on error and from the completion handler, so the box may
            // already be gone.
            if (_waitingBox == null)
            {
                return;
            }
            // le thread worker n'a pas le droit de masquer la waiting box
            // il faut appeler éventuellement un invoke sur la waiting box pour réaliser cette action
            if (_waitingBox.InvokeRequired)
            {
                _doCloseWaitingBox = new _doCloseWaitingBoxDelegate(this._closeWaitingBox);
                // Invoke blocks the worker until the UI thread has closed the box, so the error
                // message that follows appears after it.
                _waitingBox.Invoke(_doCloseWaitingBox);
            }
            else
            {
                if (_waitingBox != null && !_waitingBox.IsDisposed)
                    _waitingBox.Close();
                // Closing the box ends ShowDialog in Execute, which then returns _result.
                _parent.UseWaitCursor = false;
            }

        }

        /// <summary>
        /// Execute la méthode avec ou sans gestion d'avancement 
        /// selon le type de delegate soumis dans le constructeur
        /// </summary>        
        private void _runJob(object sender, DoWorkEventArgs e)
        {
            // When both delegates are set, the second result overwrites the first.
            try
            {
                if (_target != null)
                    e.Result = _target();

                if (_targetWithArgs != null)
                    e.Result = _targetWithArgs(_progress, (object[])e.Argument);
            }
            catch (Exception ex)
            {
				// on doit fermer la waitingbox et rétablir le curseur normal en cas d'erreur non prise en compte
				// sinon avec une erreur dans une méthode on pourrait ne pas fermer la waitingbox
                _closeWaitingBox();
                // Marks the run as cancelled so _jobCompleted leaves _result null and Execute
                // returns null.
                e.Cancel = true;
                MessageBox.Show("Une erreur est survenue lors du traitement.\r\nVeuillez recommencer.", "ATTENTION");
                UbiLog.Exception(new UbiException(ex, "Traitement Async - PaieProgressBar"));
            }
        }

        /// <summary>
        /// Exécute le traitement normal à la fin de l'exécution de _runJob
        /// </summary>        
        private void _jobCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Reading e.Result after a worker exception would rethrow it, so the result is
                // taken only when not cancelled.
                if (!e.Cancelled)
                    _result = e.Result;
            }
            finally
            {
                // Closing in finally means the modal box is released even if reading the result
                // throws.
                _closeWaitingBox();
            }
        }

        /// <summary>
        /// Affiche l'avancement s'il y a gestion d'events
        /// </summary>
        private void _setAvancement(PaieOutils.AfficheProgressionEventArgs e)
        {
            if (_waitingBox == null)
            {
                return;
            }

            if (_waitingBox.InvokeRequired)
            {
                // le thread worker a mis à jour l'avancement
                // il faut informer la waitingbox que les infos sont disponibles
                _doSetAvancement = new _setAvancementDelegate(_setAvancement);
                // BeginInvoke with a bounded 3 second wait keeps the worker from hanging forever
                // if the UI thread is busy; on timeout the update is left pending without
                // EndInvoke.
                IAsyncResult result = _waitingBox.BeginInvoke(_doSetAvancement, new object[] { e });
                if (result.AsyncWaitHandle.WaitOne(3000, false))
                {
                    _waitingBox.EndInvoke(result);
                }
            }
            else
            {
                
            if (_waitingBox != null && !_waitingBox.IsDisposed)
                    _waitingBox.SetAvancement(e);

                // Once progress is shown, the bar itself signals activity, so the wait cursor is
                // dropped.
                _parent.UseWaitCursor = false;
            }
        }
        
        private delegate void _setAvancementDelegate(AlteTra.Model.Main.PaieOutils.AfficheProgressionEventArgs e);

        /// <summary>
        /// Affiche l'avancement s'il y a gestion d'events
        /// </summary>
        private void _showWaiting(PaieOutils.AfficheProgressionEventArgs e)
        {
            _setAvancement(e);
        }

        /// <summary>
        /// Lance l'execution du thread et la sécurité qui permets de lancer la barre de progression
        /// </summary>        
        public object Execute()
        {
            try
            {
                // The worker starts before ShowDialog because ShowDialog blocks until the job's
                // completion closes the box.
                _bw.RunWorkerAsync(_args);
                _waitingBox.SetParams(_progress, _cancellable, _noProgressBar);
                // Returns only after _closeWaitingBox has run, from completion or from a job
                // error.
                _waitingBox.ShowDialog();
                return _result;
            }
            catch (Exception ex)
            {
                _waitingBox.Close();
                // Rethrowing with throw ex resets the stack trace to this method.
                throw ex;
            }
        }

        public void Dispose()
        {
            _target = null;
            _targetWithArgs = null;
            _doSetAvancement = null;
            // Unhooks the callback from this instance; _progress is always set by the constructor,
            // so this never throws on null.
            _progress.InvokeAfficheMethod = null;
        }
    }
}
