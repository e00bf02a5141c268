/*
 * Looks up one episode of a show through a remote quickinfo service and exposes the reply's fields
 * as properties. The constructor first queries with exact=1 to confirm the show exists. It then
 * requests the episode and parses that reply into a field-to-value dictionary, which every
 * property reads. GetUrlContent performs both downloads and also serves the static IsShowNameValid
 * check. Missing fields read as empty strings.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;

namespace EpNamer
{
    class TvRageEpisode
    {
        /// <summary>
        /// Base address ending in '?', so callers append query parameters directly after it.
        /// </summary>
        protected const string tvRageUrl = "http://www.tvrage.com/quickinfo.php?";

        /// <summary>
        /// Maps the text before the first '@' of each reply line to the text after it;
        /// ParseServerResponse fills it and RetrieveFieldData reads it.
        /// </summary>
        protected Dictionary<string, string> fieldToInfo = new Dictionary<string, string>();

        public string ShowName
        {
            get { return RetrieveFieldData("Show Name"); }
        }

        public string ShowUrl
        {
            get { return RetrieveFieldData("Show URL"); }
        }

        public string Premiered
        {
            get { return RetrieveFieldData("Premiered"); }
        }

        public EpisodeInfo EpisodeInfo
        {
            // Parsed afresh on each read, so each access builds a new EpisodeInfo, or returns null
            // when the field is missing.
            get { return ParseEpisodeInfo(RetrieveFieldData("Episode Info")); }
        }

        public string EpisodeUrl
        {
            get { return RetrieveFieldData("Episode URL"); }
        }

        public EpisodeInfo LatestEpisode
        {
            get { return ParseEpisodeInfo(RetrieveFieldData("Latest Episode")); }
        }

        public string NextEpisode
        {
            get { return RetrieveFieldData("Next Episode"); }
        }

        public string Status
        {
            get { return RetrieveFieldData("Status"); }
        }

        public string Country
        {
            get { return RetrieveFieldData("Country"); }
        }

        public string Classification
        {
            get { return RetrieveFieldData("Classification"); }
        }

        public string Genres
        {
            get { return RetrieveFieldData("Genres"); }
        }

        public string Network
        {
            get { return RetrieveFieldData("Network"); }
        }

        public string Airtime
        {
            get { return RetrieveFieldData("Airtime"); }
        }

        /// <summary>
        /// Makes two requests and throws if the show is unknown or if the episode reply lacks an
        /// 'episode info@' key.
        /// </summary>
        public TvRageEpisode(string showName, string episodeId)
        {
            // check the show name is valid
            string url = string.Format("{0}show={1}&exact=1", tvRageUrl, Uri.EscapeDataString(showName));
            string response = GetUrlContent(url);

            // An empty reply, which GetUrlContent returns after showing a message for non-network
            // errors, is treated like an unknown show.
            if (response.Length > 0 && !response.ToLower().Contains("no show results were found"))
            {
                // get episode info
                url = string.Format("{0}show={1}&ep={2}", tvRageUrl, Uri.EscapeDataString(showName), episodeId);
                response = GetUrlContent(url);

                // Only the presence of this key, compared case-insensitively, is taken as proof
                // that the episode exists.
                if (response.ToLower().Contains("episode info@"))
                {
                    ParseServerResponse(response);
                }
                else
                {
                    throw new ArgumentOutOfRangeException("episodeId");
                }
            }
            else
            {
                throw new Exception("Show name not recognised");
            }
        }

        protected virtual void ParseServerResponse(string response)
        {
            // Clearing first means a repeated call replaces earlier fields rather than merging
            // with them.
            fieldToInfo.Clear();

            // unescape all instances of &amp; in the response
            response = response.Replace("&amp;", "&");

            // Splits on '\n' only; for 'Show Name@Foo\nStatus@Ended' this gives the keys 'Show
            // Name' and 'Status'.
            String[] lines = response.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string line in lines)
            {
                // Empty parts are dropped, so 'Genres@' has one component and is skipped, and text
                // after a second '@' is ignored; a later duplicate key overwrites an earlier one.
                String[] components = line.Split(new char[] { '@' }, StringSplitOptions.RemoveEmptyEntries);
                if (components.Length >= 2)
                {
                    fieldToInfo[components[0]] = components[1];
                }
            }
        }

        protected virtual EpisodeInfo ParseEpisodeInfo(string episodeInfo)
        {
            EpisodeInfo episode = null;
            
            string id = null;
            string name = null;
            string airdate = null;

            // The value is id^name^airdate; '2x03^Title' gives id '2x03', name 'Title' and a null
            // airdate, while a leading '^' shifts the name into id because empty parts are
            // removed.
            String[] components = episodeInfo.Split(new char[] { '^' }, StringSplitOptions.RemoveEmptyEntries);
            if (components.Length > 0)
            {
                id = components[0];
                if (components.Length > 1)
                {
                    name = components[1];
                    if (components.Length > 2)
                    {
                         airdate = components[2];
                    }
                }
                episode = new EpisodeInfo(id, name, airdate);
            }
            return episode;
        }

        protected virtual string RetrieveFieldData(string field)
        {
            // TryGetValue reuses the parameter as its out target and sets it to null on a miss,
            // which the check below turns into an empty string.
            fieldToInfo.TryGetValue(field, out field);
            if (field == null)
            {
                field = string.Empty;
            }
            return field;
        }

        // downloads the content at the given url, returns a string of the content
        protected static string GetUrlContent(string url)
        {
            // Stays empty when a non-network exception is caught, so callers then see an empty
            // reply instead of an exception.
            string response = string.Empty;

            try
            {
                // request the html
                WebRequest req = WebRequest.Create(url);
                using (WebResponse res = req.GetResponse())
                using (System.IO.StreamReader sr = new System.IO.StreamReader(res.GetResponseStream()))
                {
                    response = sr.ReadToEnd();
                }
            }
            catch (WebException)
            {
                // Network failures are rethrown as a general Exception carrying a message meant
                // for the user.
                throw new Exception("Unable to connect to tv episodes database, please check your network connection");
            }
            catch (Exception e)
            {
                // Other failures are shown in a dialog here, and the method still returns, giving
                // the empty string.
                MessageBox.Show(string.Format("Error: {0}", e.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return response;
        }

        /// <summary>
        /// Performs the same exact-match check as the constructor without fetching an episode; an
        /// empty name returns false without making a request.
        /// </summary>
        public static bool IsShowNameValid(string showName)
        {
            bool validShowName = false;
            if (showName.Length > 0)
            {
                string url = string.Format("{0}show={1}&exact=1", tvRageUrl, Uri.EscapeDataString(showName));
                string response = GetUrlContent(url);

                if (response.Length > 0 && !response.ToLower().Contains("no show results were found"))
                {
                    validShowName = true;
                }
            }
            return validShowName;
        }
    }
}
