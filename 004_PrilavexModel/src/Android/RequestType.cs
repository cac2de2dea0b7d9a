namespace Prilavex.Model.Android
{
    public enum RequestType
    {
        FAVORITEROUTE, FAVORITEPOI, HISTORY, REGISTER, MODIFY
    }
}
