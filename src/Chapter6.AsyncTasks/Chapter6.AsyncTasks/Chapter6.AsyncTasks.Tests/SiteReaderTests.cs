/*
 * Checks SiteReader against a one-shot local HTTP server that returns fixed HTML, then compares
 * the downloaded text.
 */
using Chapter6.AsyncTasks.AsyncLib;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace Chapter6.AsyncTasks.Tests
{
    public class SiteReaderTests
    {
        [Fact]
        public async Task ReadSiteContent_ReturnsThePagesHtml()
        {
            // Port 0 asks the OS for a free port; the probe is stopped so HttpListener can bind
            // it.
            var portFinder = new TcpListener(IPAddress.Loopback, 0);
            portFinder.Start();
            var port = ((IPEndPoint)portFinder.LocalEndpoint).Port;
            portFinder.Stop();
            var url = $"http://localhost:{port}/";
            var html = "<html><body><h1>Hello</h1></body></html>";
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(url);
                listener.Start();
                // Serves exactly one request in the background while the reader fetches.
                var serving = Task.Run(async () =>
                {
                    var context = await listener.GetContextAsync();
                    var body = Encoding.UTF8.GetBytes(html);
                    await context.Response.OutputStream.WriteAsync(body);
                    // Closing the response ends the body, which lets GetStringAsync finish.
                    context.Response.Close();
                });

                var content = await new SiteReader().ReadSiteContent(url);

                // Awaiting here surfaces any exception thrown on the server side.
                await serving;
                Assert.Equal(html, content);
            }
        }
    }
}
