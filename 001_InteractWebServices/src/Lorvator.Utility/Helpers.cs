using System;
using System.Collections.Generic;

namespace Lorvator.Utility
{
    public static class Helpers
    {
        /// <summary>
        /// Keys compare ignoring case, so "texas" and "TEXAS" both find "TX". Two names differing
        /// only in case would throw when the class is first used.
        /// </summary>
        static readonly Dictionary<string, string> stateAbbreviations = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "Alabama", "AL" }, { "Alaska", "AK" }, { "Arizona", "AZ" }, { "Arkansas", "AR" }, { "California", "CA" },
            { "Colorado", "CO" }, { "Connecticut", "CT" }, { "Delaware", "DE" }, { "District of Columbia", "DC" }, { "Florida", "FL" },
            { "Georgia", "GA" }, { "Hawaii", "HI" }, { "Idaho", "ID" }, { "Illinois", "IL" }, { "Indiana", "IN" },
            { "Iowa", "IA" }, { "Kansas", "KS" }, { "Kentucky", "KY" }, { "Louisiana", "LA" }, { "Maine", "ME" },
            { "Maryland", "MD" }, { "Massachusetts", "MA" }, { "Michigan", "MI" }, { "Minnesota", "MN" }, { "Mississippi", "MS" },
            { "Missouri", "MO" }, { "Montana", "MT" }, { "Nebraska", "NE" }, { "Nevada", "NV" }, { "New Hampshire", "NH" },
            { "New Jersey", "NJ" }, { "New Mexico", "NM" }, { "New York", "NY" }, { "North Carolina", "NC" }, { "North Dakota", "ND" },
            { "Ohio", "OH" }, { "Oklahoma", "OK" }, { "Oregon", "OR" }, { "Pennsylvania", "PA" }, { "Rhode Island", "RI" },
            { "South Carolina", "SC" }, { "South Dakota", "SD" }, { "Tennessee", "TN" }, { "Texas", "TX" }, { "Utah", "UT" },
            { "Vermont", "VT" }, { "Virginia", "VA" }, { "Washington", "WA" }, { "West Virginia", "WV" }, { "Wisconsin", "WI" },
            { "Wyoming", "WY" }
        };

        /// <summary>
        /// States that did not adopt the Common Core standards, or left them.
        /// </summary>
        static readonly HashSet<string> statesWithoutCommonCore = new HashSet<string> { "AK", "IN", "NE", "OK", "SC", "TX", "VA" };

        /// <summary>
        /// False unless the connection settings file asks for the test servers.
        /// </summary>
        public static bool UseTestEnvironment()
        {
            return ConnectSettings.FromDefaultFile().UseTestEnvironment;
        }

        /// <summary>
        /// Two-letter postal code of a state given by name; an empty string for an unknown name.
        /// </summary>
        public static string GetStatesAbbreviation(string stateName)
        {
            string abbreviation;
            // The null check keeps Trim from throwing. Trim lets " Ohio " match, but "Ohio." still
            // misses and gives the empty string.
            if (stateName != null && stateAbbreviations.TryGetValue(stateName.Trim(), out abbreviation))
            {
                return abbreviation;
            }
            return String.Empty;
        }

        /// <summary>
        /// True only for a name found in the table whose code is not in the set below. For example,
        /// "Ohio" gives true and "Texas" gives false. An unknown or null name also gives false.
        /// </summary>
        public static bool StateAllowsCommonCore(string stateName)
        {
            string abbreviation = GetStatesAbbreviation(stateName);
            // An empty code means the name was not found. It has to be rejected here, because the
            // set would never contain it.
            return abbreviation.Length > 0 && !statesWithoutCommonCore.Contains(abbreviation);
        }
    }
}
