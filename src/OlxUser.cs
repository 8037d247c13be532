/*
 * Wraps one site user record, held under its data property.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;
namespace Obsalin
{
    public class OlxUser
    {
        public OlxUserData data { get; set; }
        public OlxUser()
        {
        }
    }
}
