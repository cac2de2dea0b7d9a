/*
 * Builds one POIDetail from a JSON object. The object is mapped directly, then the nested address
 * and position members are copied into flat fields, with coordinates parsed through LatLngParse.
 * openingHours is processed only when its text is longer than two characters, which rules out an
 * empty object or array. Its members are read in order as day entries, each becoming an "open -
 * closed" string or an empty string, and the first seven fill the seven day fields. Its start and
 * end members become the timestamps. Any missing member or failed cast gives null.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Prilavex.Model;
using Utils = Prilavex.Model.Android.Utils;


namespace Prilavex.Lib.Android.JSONDeserializers
{
    public static class PoiDetailsDeserializer
    {
        public static POIDetail Deserialize(string jsonString)
        {           
            try
            {
                JObject pObject = (JObject)JsonConvert.DeserializeObject(jsonString);
                POIDetail tor = JsonConvert.DeserializeObject<POIDetail>(jsonString);

                JToken pj = pObject["address"];
                JObject pAddress = (JObject)JsonConvert.DeserializeObject(pj.ToString());

                tor.poiAddressStreet = pAddress["street"].ToString();
                tor.poiAddressNumber = pAddress["number"].ToString();
                tor.poiAddressNumberAdditional = pAddress["numberAdd"].ToString();
                tor.poiAddressPostCode = pAddress["postcode"].ToString();
                tor.poiAddressTown = pAddress["town"].ToString();
                tor.poiAddressCountry = pAddress["country"].ToString();
                tor.poiAddressCountryName = pAddress["countryName"].ToString();

                JToken pj2 = pObject["position"];
                JObject pPosition = (JObject)JsonConvert.DeserializeObject(pj2.ToString());

                tor.poiPositionLatitude = Utils.Extensions.LatLngParse(pPosition["lat"].ToString());
                tor.poiPositionLongitude = Utils.Extensions.LatLngParse(pPosition["long"].ToString());

                JToken pj3 = pObject["openingHours"];
                if (pj3.ToString().Length > 2)
                {
                    JObject pOpeningTimes = (JObject)JsonConvert.DeserializeObject(pj3.ToString());

                    List<string> times = new List<string>();
                    int cnt = 0;
                    foreach (KeyValuePair<string, JToken> pair in pOpeningTimes)
                    {
                        // The last two members are held back as start and end, so nine members
                        // yield seven days; days are taken by position and must come before start
                        // and end.
                        if (cnt < pOpeningTimes.Count - 2)
                        {
                            string pVal = pair.Value.ToString();
                            // A day value of two characters or fewer, such as {} or [], is stored
                            // as an empty string instead of being parsed.
                            if (pVal.Length > 2)
                            {
                                JObject pDayTimes = (JObject)JsonConvert.DeserializeObject(pVal);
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

                    // Exactly seven day strings are read; with fewer, an index throws and the
                    // catch turns the whole result into null.
                    tor.poiDay1OpeningAndClosing = times[0];
                    tor.poiDay2OpeningAndClosing = times[1];
                    tor.poiDay3OpeningAndClosing = times[2];
                    tor.poiDay4OpeningAndClosing = times[3];
                    tor.poiDay5OpeningAndClosing = times[4];
                    tor.poiDay6OpeningAndClosing = times[5];
                    tor.poiDay7OpeningAndClosing = times[6];
					
					tor.EndTimestamp = pOpeningTimes["end"].ToString();
					tor.StartTimestamp = pOpeningTimes["start"].ToString();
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
