namespace MantisLib
{
    public static class Enums
    {
        public enum LOGIN_STATUS
        {
            NONE,
            SUCCESS,
            FAILED
        }
    }
}
