using System;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;

namespace AlteTra.Desktop.Forms.Tools
{
    /// <summary>
    /// Une classe qui affiche une boite d'attente du plus bel effet qui montre que l'application est occupée
    /// Le texte du message et l'action sont données dans le constructeur
    /// </summary>
    public class PaieWaitingHelper
    {
        public delegate object TargetDelegate();

        public delegate object TargetWithArgsDelegate(BackgroundWorker bw, params object[] args);

        private delegate void _doCloseWaitingBoxDelegate();

        //Le delegate à executer et ses arguments éventuels
        private readonly TargetDelegate _target;

        private readonly TargetWithArgsDelegate _targetWithArgs;
        private readonly object[] _args;

        //Le résultat
        private object _result;
        private Exception _error;

        //Les form impliquées dans l'histoire
        private readonly Form _parent;

        //Le thread qui va executer les boulots
        private readonly BackgroundWorker _bw = new BackgroundWorker();

        //La boite d'attente à afficher
        private readonly PaieWaitingBox _waitingBox;
        private _doCloseWaitingBoxDelegate _doCloseWaitingBox;

        /// <summary>
        /// Constructeur pour l'appel de méthodes sans paramètres provenant de sources différentes
        /// </summary>
        /// <param name="parent">La form mère</param>
        /// <param name="message">Le message à afficher</param>
        /// <param name="target">La méthode à executer</param>
        public PaieWaitingHelper(Form parent, string message, TargetDelegate target)
            : this(parent, message, target, null, null)
        { }

        /// <summary>
        /// Constructeur pour l'appel de méthodes avec paramètres
        /// </summary>
        /// <remarks>
        /// le paramètre targetWithArgs de ce constructeur est forcément de type PaieWaitingHelper.TargetWithArgsDelegate
        /// </remarks>
        /// <param name="parent">La form mère</param>
        /// <param name="message">Le message à afficher</param>
        /// <param name="targetWithArgs">La méthode à executer</param>
        /// <param name="args">Les paramètres</param>
        public PaieWaitingHelper(Form parent, string message, Delegate targetWithArgs, params object[] args)
            : this(parent, message, null, targetWithArgs, args)
        { }

        private PaieWaitingHelper(Form parent, string message, TargetDelegate target, Delegate targetWithArgs, params object[] args)
        {
            _parent = parent;
            _parent.UseWaitCursor = true;

            _waitingBox = new PaieWaitingBox { Owner = _parent };
            _waitingBox.SetMessage(message);

            _target = target;
            // A delegate of any other type becomes null here, and the job then runs nothing and
            // returns a null result.
            _targetWithArgs = targetWithArgs as TargetWithArgsDelegate;
            _args = args;

            _bw.WorkerReportsProgress = true;
            _bw.ProgressChanged += _showWaiting;
            _bw.DoWork += _runJob;
            _bw.RunWorkerCompleted += _jobCompleted;
        }

        private void _closeWaitingBox()
        {
            if (_waitingBox == null) return;
            // Completion runs on the UI thread that called Execute; from any other thread the
            // close is marshalled back through Invoke.
            if (_waitingBox.InvokeRequired)
            {
                _doCloseWaitingBox = _closeWaitingBox;
                _waitingBox.Invoke(_doCloseWaitingBox);
                return;
            }

            if (_waitingBox != null && !_waitingBox.IsDisposed) _waitingBox.Close();

            // The wait cursor set in the constructor is cleared only here, once the box has been
            // closed.
            _parent.UseWaitCursor = false;
        }

        private void _runJob(Object sender, DoWorkEventArgs e)
        {
            try
            {
                if (_target != null)
                {
                    e.Result = _target();
                }

                if (_targetWithArgs != null)
                {
                    // The worker itself is passed in so the job can call ReportProgress, which
                    // refreshes the parent on the UI thread through the progress handler.
                    e.Result = _targetWithArgs(_bw, (object[])e.Argument);
                }
            }
            catch (Exception ex)
            {
                e.Cancel = true;
                throw ex;
            }
        }

        private void _jobCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            // When the job fails, the result keeps its previous value, which is null for a helper
            // that has never run.
            if (!e.Cancelled && e.Error == null)
            {
                _result = e.Result;
            }
            _error = e.Error;

            _closeWaitingBox();
        }

        private void _showWaiting(object sender, ProgressChangedEventArgs e)
        {
            // This pause runs on the UI thread for every progress report, slowing the interface by
            // 50 ms each time.
            Thread.Sleep(50);
            _parent.Refresh();
        }

        /// <summary>
        /// Execution!
        /// </summary>
        /// <returns></returns>
        public object Execute()
        {
            try
            {
                // The same array reaches the worker as e.Argument, which the job casts back to
                // object[] for the delegate with arguments.
                _bw.RunWorkerAsync(_args);
                // The background job starts before the modal box is shown, so a job that finishes
                // within this pause closes the box before ShowDialog, and the call then waits on a
                // box that is already closed.
                Thread.Sleep(2000);
                // ShowDialog blocks the caller until the completion handler closes the box.
                _waitingBox.ShowDialog();
                if (_error != null) throw _error;
                return _result;
            }
            catch (Exception ex)
            {
                _waitingBox.Close();
                throw ex;
            }
        }
    }
}
