/*
 * Reports internet access by resolving a fixed public host name through DNS; any failure returns
 * false.
 */
namespace FenneTix
{
    public static class Network
    {
        public static bool TestConnectionInternet()
        {
            try
            {
                System.Net.Dns.GetHostEntry("www.google.com");
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
