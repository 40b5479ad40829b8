using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>Fills the fields that follow from a call sign through the country list.</summary>
    public static class GetInfoFromCall
    {
        /// <summary>
        /// Looks the call up as the DX spots are (Form1.cs) and writes continent, country, zones
        /// and the call's prefix, and "Bearing: n" / "Miles: n" from the station's own latitude
        /// and longitude. A call with no country clears them. The two flags are passed by the
        /// one caller as false, true; nothing shows what they chose, so they are not read.
        /// </summary>
        public static void GetInfoMainForm(string call, TextBox continent, TextBox country, TextBox cqZone, TextBox ituZone, TextBox prefix,
            Label bearing, Label miles, bool flag1, bool flag2)
        {
            int entry = 0, last = 0;
            byte found = 0;
            CountryList.CountryLookup(call.ToUpper(), CountryList.countryPrefix, CountryList.countryCounter, ref entry, ref last, ref found);
            prefix.Text = CountryList.DeterminePrefix(call.ToUpper());
            if (found == 1)
            {
                continent.Text = CountryList.countryContinent[entry];
                country.Text = CountryList.countryName[entry];
                cqZone.Text = CountryList.countryCQZone[entry];
                ituZone.Text = CountryList.countryITUZone[entry];
                bearing.Text = "Bearing: " + MainWorker.CalculateBearing(CountryList.countryLatitude[entry], CountryList.countryLongitude[entry], Variables.userLatitude, Variables.userLongitude).ToString("N0");
                miles.Text = "Miles: " + MainWorker.CalculateDistance(CountryList.countryLatitude[entry], CountryList.countryLongitude[entry], Variables.userLatitude, Variables.userLongitude).ToString("N0");
            }
            else
            {
                continent.Text = "";
                country.Text = "";
                cqZone.Text = "";
                ituZone.Text = "";
                bearing.Text = "Bearing: ";
                miles.Text = "Miles: ";
            }
        }
    }
}
