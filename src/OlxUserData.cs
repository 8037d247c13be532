/*
 * Holds the id and name read from the data field of OlxUser JSON.
 */
namespace Obsalin
{
    public class OlxUserData
    {
        public long id { get; set; }
        public string name { get; set; }
    }
}
