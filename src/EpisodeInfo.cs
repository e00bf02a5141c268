/*
 * Holds an episode's id, name and airdate as strings fixed at construction and exposed read-only.
 */
namespace EpNamer
{
    class EpisodeInfo
    {
        protected string id;
        protected string name;
        protected string airdate;

        public string Id
        {
            get
            {
                return id;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
        }

        public string Airdate
        {
            get
            {
                return airdate;
            }
        }

        /// <summary>
        /// Accepts nulls; ParseEpisodeInfo passes a null name or airdate when the server field has
        /// fewer parts.
        /// </summary>
        public EpisodeInfo(string _id, string _name, string _airdate)
        {
            id = _id;
            name = _name;
            airdate = _airdate;
        }
    }
}
