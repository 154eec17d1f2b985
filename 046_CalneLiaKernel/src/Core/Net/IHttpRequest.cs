/*
 * Describes an HTTP request: a settable method, URL, credentials, timeout and no-proxy flag,
 * CoalaStream upload and response streams, and calls that perform GET, PUT or POST requests, send
 * strings, read the response text or download into a CoalaFilename.
 */
using CalneLia.Kernel.Core.IO;

namespace CalneLia.Kernel.Core.Net
{
	public interface IHttpRequest
    {
        int ResponseStatus { get; set;}
        CoalaStream ResponseStream { get; set; }
        CoalaStream UploadStream { get; set; }
        string Method { get; set; }
        string User { get; set; }	
        string Password { get; set; }	
        string Url { get; set; }	
        int TimeOut { get; set; }
        bool NoProxy { get; set; }	
        
        void DownloadFileTo_(CoalaFilename fn);
		string Get();
        void PerformGetRequest(string method);
        void PerformPutOrPostRequest(string method);
        void PerformRequest(string method);
        void PostString_(string str);
		void PutString_(string str);
		string ResponseText();
	}
}
