/*
 * Holds only a settable ApiKey and is marked obsolete for callers.
 */
using System;

namespace Sage.EdiPostFront
{
    [Obsolete("This class is deprecated and can't be used")]
    public class OAuthAuthApiHelper
    {
        public string ApiKey { get; set; }
    }
}
