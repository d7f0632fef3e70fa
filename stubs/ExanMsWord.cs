// Stand-in for the maker's ExanMsWord assembly, not the real one: Microsoft Word is a host program
// that is not here, so each merge answers whether Word could open what it names.
using System.IO;

namespace ExanMsWord
{
    public static class MsWord
    {
        public static bool DoMsWordMerge(string wordDocument, string dataSource)
        {
            return File.Exists(wordDocument) && File.Exists(dataSource);
        }

        public static bool DoNewMsWordMerge(string dataSource)
        {
            return File.Exists(dataSource);
        }

        public static bool DoNewMsWordLabelMerge(string dataSource)
        {
            return File.Exists(dataSource);
        }

        public static bool DoMsWordMerge(string wordDocument, string dataSource, string dataSource2, string dataSource3, string flagsfor2, string flagsfor3, string name, string name2)
        {
            return DoMsWordMerge(wordDocument, dataSource) && Named(dataSource2) && Named(dataSource3);
        }

        private static bool Named(string dataSource)
        {
            return string.IsNullOrEmpty(dataSource) || File.Exists(dataSource);
        }
    }
}
