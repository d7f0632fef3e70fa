// Stand-in for the maker's WCFLib assembly, not the real one: the service commands other machines
// and is not here, so these classes only let the wrappers run.
using System;

namespace WCFLib
{
    public class SBaseConnect : IDisposable
    {
        public SBaseConnect(string serviceAddress, string clientAddress)
        {
        }

        public void Dispose()
        {
        }
    }

    public class SSListener
    {
    }

    public class SSSender
    {
    }
}
