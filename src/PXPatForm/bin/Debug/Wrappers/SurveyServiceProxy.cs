internal partial class SurveyServiceProxy : ISurveyServiceProxy
{
    /// <summary>
    /// Survey service interface together with its listener, sender and connection objects.
    /// </summary>
    private SurveyServiceInterface surveyServiceInterface;
    private WCFLib.SSListener listener;
    private WCFLib.SSSender sender;
    private WCFLib.SBaseConnect connection;
}
