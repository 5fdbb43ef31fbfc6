/*
 * Fetches a URL's response body as a string, with a new client for each call.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace Chapter6.AsyncTasks.AsyncLib
{
    public class SiteReader
    {
        public async Task<string> ReadSiteContent(string url)
        {
            using (var client = new HttpClient())
            {
                // Awaiting inside the using keeps the client undisposed until the download
                // finishes.
                return await client.GetStringAsync(url);
            }
        }
    }
}
