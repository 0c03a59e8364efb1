/*
 * Starts an HttpListener on a port for any host name; startService replaces any earlier listener
 * and returns true once Start succeeds.
 */
using System.Net;

namespace mivanor.jalrevo.dali.http
{
    public class SimpleHttpService
    {
        private HttpListener listener;

        public SimpleHttpService()
        {

        }

        public bool startService(int port)
        {
            listener = new HttpListener();
            listener.Prefixes.Add($"http://*:{port}/");

            listener.Start();
            return true;
        }
    }
}
