/// <summary>
/// Holds build-time source-control details as literal constants: repository location, branch,
/// commit identifiers, commit time, tags and version parts. Nothing is computed at run time.
/// </summary>
internal class ThisAssembly
{
    public ThisAssembly()
    {
    }

    public static class Git
    {
        /// <summary>
        /// The same flag appears twice, as a bool and as its string form.
        /// </summary>
        public const bool IsDirty = false;
        public const string IsDirtyString = "false";
        public const string RepositoryUrl = "https://repo.example/vendor/client-library";
        public const string Branch = "HEAD";
        public const string Commit = "218767b";
        public const string Sha = "218767b4d296126709405253bdc103a706d533b9";
        public const string CommitDate = "2024-11-12T13:12:05Z";
        public const string Commits = "0";
        public const string Tag = "6.0.0";
        public const string BaseTag = "6.0.0";

        public static class BaseVersion
        {
            public const string Major = "6";
            public const string Minor = "0";
            public const string Patch = "0";
        }

        /// <summary>
        /// SemVer has the same Major, Minor and Patch parts as BaseVersion, plus a label and the
        /// source of the version.
        /// </summary>
        public static class SemVer
        {
            public const string Major = "6";
            public const string Minor = "0";
            public const string Patch = "0";
            public const string Label = "";
            public const string DashLabel = "";
            public const string Source = "Tag";
        }
    }
}
