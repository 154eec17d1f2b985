namespace Sage.CloudID.OAuthClient
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Represents a model for working with a web browser window.
    /// </summary>
    public abstract class BrowserInteractionModel : IDisposable
    {
        /// <summary>
        /// Guards the registration and the pending promise. Monitor locks are re-entrant, so
        /// CancelExisting can run while this lock is already held.
        /// </summary>
        private readonly object _lock = new object();
        private CancellationTokenRegistration? _cancellationTokenRegistration;
        /// <summary>
        /// At most one request is ever pending; null means no browser interaction is in progress.
        /// </summary>
        private TaskCompletionSource<string>? _resultPromise;

        /// <summary>
        /// Opens the URL using the user's default web browser.
        /// </summary>
        /// <param name="startUrl">The URL to open.</param>
        protected abstract void OpenWebBrowser(Uri startUrl);

        /// <summary>
        /// Closes the web browser window that was opened using <see cref="OpenWebBrowser(Uri)"/>.
        /// </summary>
        protected abstract void CloseWebBrowser();

        /// <summary>
        /// Determines whether a URL matches a final URL, which signals the end of the web browser interaction.
        /// </summary>
        /// <param name="url">The URL to compare.</param>
        /// <returns><c>true</c> if the URL matches the final URL.</returns>
        protected abstract bool IsFinalUrl(Uri url);

        /// <summary>
        /// Gets or sets the start URL from which to start web browser interaction.
        /// </summary>
        protected Uri? StartUrl
        {
            get;
            set;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources;
        /// <c>false</c> to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Only managed cleanup exists, so a call from a finalizer (disposing false) does
            // nothing.
            if (disposing)
            {
                this.CancelExisting();
            }
        }

        /// <summary>
        /// Navigates to the start URL so the user can authenticate and obtain tokens.
        /// </summary>
        /// <remarks>This method preserves a single synchronisation root and can be safely called from multiple
        /// invocations, <see cref="CancelExisting"/> must be called before invoking this method otherwise a
        /// <see cref="InvalidOperationException"/> will be thrown.</remarks>
        /// <param name="startUrl">The start URL.</param>
        /// <param name="cancellationToken">The cancellation token to use.</param>
        /// <returns>A task which returns the final URL from a successful authentication request. This method will never return null or
        /// an empty string. The task can throw an <see cref="InvalidOperationException"/> when there is an existing task.</returns>
        public Task<string> NavigateToStartUrlAsync(Uri startUrl, CancellationToken cancellationToken)
        {
            // Null is rejected before the lock is taken, so a bad call leaves any pending request
            // untouched.
            if (startUrl == null)
            {
                throw new ArgumentNullException(nameof(startUrl));
            }

            lock (this._lock)
            {
                // Set the final start URL from which interaction will be started
                this.StartUrl = startUrl;

                // The previous request is cancelled and its browser closed before a new one
                // starts, so only one sign-in is pending at a time.
                this.CancelExisting();

                // An already-cancelled token yields a cancelled task without opening the browser
                // or registering a callback.
                if (cancellationToken.IsCancellationRequested)
                {
                    var cancelledPromise = new TaskCompletionSource<string>();
                    cancelledPromise.SetCanceled();
                    return cancelledPromise.Task;
                }

                var promise = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);

                // CancellationToken.None can never be cancelled, so registering on it is skipped.
                if (cancellationToken != CancellationToken.None)
                {
                    this._cancellationTokenRegistration = cancellationToken.Register(() =>
                    {
                        Task.Run(() => this.CancelIfCurrent(promise));
                    });
                }

                // The promise is created before the browser opens, so navigation callbacks raised
                // during OpenWebBrowser see a pending request.
                this._resultPromise = promise;
                this.OpenWebBrowser(startUrl);

                // The task completes only through OnBeforeNavigateToURL, with a result or an
                // exception, or through CancelExisting as cancelled. Continuations run
                // asynchronously, never on the completing thread while the lock is held.
                return this._resultPromise.Task;
            }
        }

        /// <summary>
        /// Cancels the pending request only if it is still the given one.
        /// </summary>
        private void CancelIfCurrent(TaskCompletionSource<string> promise)
        {
            lock (this._lock)
            {
                if (this._resultPromise == promise)
                {
                    this.CancelExisting();
                }
            }
        }

        /// <summary>
        /// A second call finds nothing to release and does nothing. Dispose and token cancellation
        /// both route through here.
        /// </summary>
        protected void CancelExisting()
        {
            lock (this._lock)
            {
                // Disposing the registration first stops the token callback from firing into this
                // instance again.
                if (this._cancellationTokenRegistration.HasValue)
                {
                    this._cancellationTokenRegistration.Value.Dispose();
                    this._cancellationTokenRegistration = null;
                }

                if (this._resultPromise != null)
                {
                    // The Try form does not throw if the task has already completed.
                    this._resultPromise.TrySetCanceled();

                    // Runs with the lock held, so an implementation must not block on another
                    // thread that needs this lock.
                    this.CloseWebBrowser();

                    this._resultPromise = null;
                }
            }
        }

        /// <summary>
        /// Derived classes call this for each navigation. True lets the navigation continue and
        /// false stops it; with no pending request it always returns false.
        /// </summary>
        protected bool OnBeforeNavigateToURL(Uri url)
        {
            lock (this._lock)
            {
                if (this._resultPromise == null)
                {
                    return false;
                }

                try
                {
                    // An exception from IsFinalUrl is placed on the task, so the awaiting caller
                    // sees the failure instead of the browser host.
                    if (this.IsFinalUrl(url))
                    {
                        // The result is the whole final URL, including its query.
                        this._resultPromise.SetResult(url.ToString());
                    }
                    else
                    {
                        return true; // Continue
                    }
                }
                catch (Exception exception)
                {
                    this._resultPromise.SetException(exception);
                }

                // Reached on both the final URL and a failure. The browser is closed and the
                // request cleared, so later navigations return false.
                this.CloseWebBrowser();

                this._resultPromise = null;

                return false; // Stop navigating
            }
        }
    }
}
