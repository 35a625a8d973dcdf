// Stand-in for the maker's licence server, which can't be reached here: it refuses every user and key.
using System;

namespace IntelliAddress.SDK
{
    internal static class LicenceServer
    {
        public static bool isValid(String user, String apiKey)
        {
            return false;
        }
    }
}
