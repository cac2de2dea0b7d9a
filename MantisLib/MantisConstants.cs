namespace MantisLib
{
    // --------------------------------------------------------------
    // The enumeration names that mc_enum_get is asked for
    // --------------------------------------------------------------
    public static class MantisConstants
    {
        public const string REPRODUCIBILITIES = "reproducibility";
        public const string PRIORITIES = "priority";
        public const string SEVERITIES = "severity";
        public const string STATUS = "status";
        public const string RESOLUTIONS = "resolution";
        public const string PROJECTIONS = "projection";
        public const string ETAS = "eta";
        public const string ACCESS_LEVELS = "access_levels";
    }
}
