using System;
using System.Collections.Generic;
using IntelliAddress.Core.ExtractContacts;

namespace IntelliAddress.SDK
{
    public class API
    {
        /// <summary>
        /// Demo mode: no licence is asked.
        /// </summary>
        public API()
        {
        }

        /// <summary>
        /// Asks the licence server whether user and key are valid and throws when they are not.
        /// </summary>
        public API(String user, String apiKey)
        {
            if (String.IsNullOrEmpty(user))
                throw new ArgumentException("User missing.");
            if (!LicenceServer.isValid(user, apiKey))
                throw new UnauthorizedAccessException("Licence refused for user " + user + ".");
        }

        public String version()
        {
            return typeof(API).Assembly.GetName().Version.ToString();
        }

        /// <summary>
        /// html: the text is HTML, so tags are dropped and entities decoded first.
        /// </summary>
        public List<SDKContact> parseText(String text, bool html)
        {
            return ContactParser.parse(text, html);
        }
    }
}
