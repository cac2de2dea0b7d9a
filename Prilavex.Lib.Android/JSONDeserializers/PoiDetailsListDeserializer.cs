/*
 * Builds a list of POI objects from a JSON object whose member values are each a point of
 * interest, ignoring the member names. Each value goes through the same steps as the single-detail
 * parser: direct mapping, flattened address fields, coordinates through LatLngParse, and, when
 * openingHours has more than two characters of text, seven per-day "open - closed" strings plus
 * start and end timestamps. One malformed entry stops the loop, and the method returns null rather
 * than the entries parsed so far.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Prilavex.Model;
using Utils = Prilavex.Model.Android.Utils;


namespace Prilavex.Lib.Android.JSONDeserializers
{
    public static class PoiDetailsListDeserializer
    {
        public static List<POI> Deserialize(string jsonString)
        {
            try
            {
                JObject obj = (JObject)JsonConvert.DeserializeObject(jsonString);
                List<POI> tor = new List<POI>();

                foreach (KeyValuePair<string, JToken> pair in obj)
                {


                    // Each value is written back to text and parsed again as a JObject, so a value
                    // that is not an object fails the cast and ends the whole parse.
                    JObject pObject = (JObject)JsonConvert.DeserializeObject(pair.Value.ToString());
                    POI singlePoi = JsonConvert.DeserializeObject<POI>(pObject.ToString());

                    JToken pj = pObject["address"];
                    JObject pAddress = (JObject)JsonConvert.DeserializeObject(pj.ToString());

                    singlePoi.poiAddressStreet = pAddress["street"].ToString();
                    singlePoi.poiAddressNumber = pAddress["number"].ToString();
                    singlePoi.poiAddressNumberAdditional = pAddress["numberAdd"].ToString();
                    singlePoi.poiAddressPostCode = pAddress["postcode"].ToString();
                    singlePoi.poiAddressTown = pAddress["town"].ToString();
                    singlePoi.poiAddressCountry = pAddress["country"].ToString();
                    singlePoi.poiAddressCountryName = pAddress["countryName"].ToString();

                    JToken pj2 = pObject["position"];
                    JObject pPosition = (JObject)JsonConvert.DeserializeObject(pj2.ToString());

                    singlePoi.poiPositionLatitude = Utils.Extensions.LatLngParse(pPosition["lat"].ToString());
                    singlePoi.poiPositionLongitude = Utils.Extensions.LatLngParse(pPosition["long"].ToString());

                    JToken pj3 = pObject["openingHours"];
                    if (pj3.ToString().Length > 2)
                    {
                        JObject pOpeningTimes = (JObject)JsonConvert.DeserializeObject(pj3.ToString());

                        List<string> times = new List<string>();
                        int cnt = 0;
                        foreach (KeyValuePair<string, JToken> innerPair in pOpeningTimes)
                        {
                            // The last two members are skipped as days because they are start and
                            // end, so nine members give seven days; days are taken by position and
                            // must come first.
                            if (cnt < pOpeningTimes.Count - 2)
                            {
                                string pVal = innerPair.Value.ToString();
                                if (pVal.Length > 2)
                                {
                                    JObject pDayTimes = (JObject)JsonConvert.DeserializeObject(pVal);
                                    // A day entry needs both open and closed; if either is
                                    // missing, the indexer returns null, ToString throws, and the
                                    // list is lost.
                                    times.Add(pDayTimes["open"].ToString() + " - " + pDayTimes["closed"].ToString());

                                }
                                else
                                {
                                    times.Add(string.Empty);
                                }
                                cnt++;
                            }
                            else
                            {
                                break;
                            }
                        }

                        // Exactly seven day strings are expected; with fewer, an index throws and
                        // every POI parsed so far is discarded.
                        singlePoi.poiDay1OpeningAndClosing = times[0];
                        singlePoi.poiDay2OpeningAndClosing = times[1];
                        singlePoi.poiDay3OpeningAndClosing = times[2];
                        singlePoi.poiDay4OpeningAndClosing = times[3];
                        singlePoi.poiDay5OpeningAndClosing = times[4];
                        singlePoi.poiDay6OpeningAndClosing = times[5];
                        singlePoi.poiDay7OpeningAndClosing = times[6];

                        singlePoi.EndTimestamp = pOpeningTimes["end"].ToString();
                        singlePoi.StartTimestamp = pOpeningTimes["start"].ToString();
                    }

                    tor.Add(singlePoi);

                }

                return tor;

            }
            catch (Exception e)
            {

            }
            return null;
        }
    }
}
