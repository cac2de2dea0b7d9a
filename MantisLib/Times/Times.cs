namespace MantisLib.Times
{
    // --------------------------------------------------------------
    // The time tracking of an issue that CreateMantisTimes holds; the service reports none
    // --------------------------------------------------------------
    public class Times
    {
    }
}
