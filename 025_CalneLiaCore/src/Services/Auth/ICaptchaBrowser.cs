/*
 * Asynchronously shows a captcha at a URI and returns its result. The cancellation token is
 * optional.
 */
using CalneLia.Core.Models.Auth;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace CalneLia.Core.Services.Auth
{
    public interface ICaptchaBrowser
    {
        Task<ICaptchaResult> InvokeAsync(Uri url, CancellationToken cancellationToken = default);
    }
}
