/*
 * Names the kinds of requests: setting favourites, favourite POIs and history, and creating or
 * modifying an account.
 */
namespace Prilavex.Model.Android
{
    public enum RequestType
    {
        setFavourites, setFavouritePois, setHistory, createAccount, modifyAccount
    }
}
