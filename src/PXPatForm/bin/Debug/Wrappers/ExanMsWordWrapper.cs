/// <summary>
/// Static pass-through to the ExanMsWord.MsWord mail-merge calls. Each method hands its arguments
/// unchanged to the method of the same name and returns its bool result, including the overload
/// that merges a document with three data sources, their flags and two names.
/// </summary>
internal static class ExanMsWordWrapper
{
    internal static bool DoMsWordMerge(string wordDocument, string dataSource)
    {
        return ExanMsWord.MsWord.DoMsWordMerge(wordDocument, dataSource);
    }

    internal static bool DoNewMsWordMerge(string dataSource)
    {
        return ExanMsWord.MsWord.DoNewMsWordMerge(dataSource);
    }

    internal static bool DoNewMsWordLabelMerge(string dataSource)
    {
        return ExanMsWord.MsWord.DoNewMsWordLabelMerge(dataSource);
    }

    internal static bool DoMsWordMerge(string wordDocument, string dataSource, string dataSource2, string dataSource3, string flagsfor2, string flagsfor3, string name, string name2)
    {
        return ExanMsWord.MsWord.DoMsWordMerge(wordDocument, dataSource, dataSource2, dataSource3, flagsfor2, flagsfor3, name, name2);
    }
}
