/*
 * Holds one movie parsed from a Movie element of Movies.xml for binding.
 */
namespace Exercise_11
{
    public class Movie
    {
        public string Title { get; set; }
        public string Genre { get; set; }
        /// <summary>
        /// Loading throws if the XML value is not a whole number from 0 to 65535.
        /// </summary>
        public ushort AgeRating { get; set; }
        public string Description { get; set; }
    }
}
