/*
 * Fixed authorization header prefixes, each ending in a space, and date format strings used for
 * token generation.
 */
namespace Sage.EdiPostFront
{
    static class SecurityConstants
    {
        public static string BearerPrefix => "Bearer ";
        public static string PlatformPrefix => "Platform ";
        public static string BasicPrefix => "Basic ";

		public static string DateFormatForTokenGeneration => "dd/MM/yyyy HH:mm:ss";
		public static string DateFormatForTokenGenerationHash => "yyyy-dd/mm MM-ss/hh";
    }
}
