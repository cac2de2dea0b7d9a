/*
 * Extends a stored HistoryElement with the Route object it refers to.
 */
namespace Prilavex.Model.Android
{
    public class HistoryElementDetails : HistoryElement
    {
        public HistoryElementDetails() { }

        public Route Route { get; set; }
    }
}
