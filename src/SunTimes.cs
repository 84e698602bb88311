using System;

namespace ShedulerFormApp
{
    /// <summary>
    /// Sunrise and sunset from the sun's position (NOAA's sunrise equation, zenith 90.833° for
    /// refraction and the sun's radius).
    /// </summary>
    public class SunTimes
    {
        public static readonly SunTimes Instance = new SunTimes();

        /// <summary>
        /// lat and lon in degrees, north and east positive; t_zone in hours east of UTC. The times
        /// come back as local times on date. On a polar day or night isSunrise and isSunset are
        /// false and both times are the solar noon.
        /// </summary>
        public void CalculateSunRiseSetTimes(double lat, double lon, int t_zone, DateTime date,
            ref DateTime sunrise, ref DateTime sunset, ref bool isSunrise, ref bool isSunset)
        {
            // Fractional year in radians, taken at local noon.
            double g = 2 * Math.PI / (DateTime.IsLeapYear(date.Year) ? 366 : 365) * (date.DayOfYear - 1 - t_zone / 24.0);

            // Equation of time in minutes and the sun's declination in radians.
            double eqtime = 229.18 * (0.000075 + 0.001868 * Math.Cos(g) - 0.032077 * Math.Sin(g)
                - 0.014615 * Math.Cos(2 * g) - 0.040849 * Math.Sin(2 * g));
            double decl = 0.006918 - 0.399912 * Math.Cos(g) + 0.070257 * Math.Sin(g)
                - 0.006758 * Math.Cos(2 * g) + 0.000907 * Math.Sin(2 * g)
                - 0.002697 * Math.Cos(3 * g) + 0.00148 * Math.Sin(3 * g);

            double phi = lat * Math.PI / 180;
            double cosHa = Math.Cos(90.833 * Math.PI / 180) / (Math.Cos(phi) * Math.Cos(decl)) - Math.Tan(phi) * Math.Tan(decl);
            // Past ±1 the sun stays above or below the horizon all day.
            isSunrise = isSunset = Math.Abs(cosHa) <= 1;
            double ha = isSunrise ? Math.Acos(cosHa) * 180 / Math.PI : 0;

            // Solar noon in local minutes; each degree of hour angle is 4 minutes.
            double noon = 720 - 4 * lon - eqtime + 60 * t_zone;
            sunrise = date.Date.AddMinutes(noon - 4 * ha);
            sunset = date.Date.AddMinutes(noon + 4 * ha);
        }
    }
}
