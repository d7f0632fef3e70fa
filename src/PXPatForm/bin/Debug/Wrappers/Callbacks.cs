/// <summary>
/// Six classes each wrap one interface that Program implements: the constructor stores the given
/// parent object in a private field, and the class has no other members. Four of them take the
/// empty callback interfaces, and the last two take IPatFormUtil and ISurveyServiceInterface.
/// </summary>
internal class ConfigEditorCallbacks
{
    private IConfigEditorCallbacks parent;

    /// <summary>
    /// The parent is stored as given, and a null argument is not rejected.
    /// </summary>
    internal ConfigEditorCallbacks(IConfigEditorCallbacks parent)
    {
        this.parent = parent;
    }
}

internal class PxSigPadCallbacks
{
    private IPxSigPadCallbacks parent;

    internal PxSigPadCallbacks(IPxSigPadCallbacks parent)
    {
        this.parent = parent;
    }
}

internal class SchedulerDataTableCallbacks
{
    private ISchedulerDataTableCallbacks parent;

    internal SchedulerDataTableCallbacks(ISchedulerDataTableCallbacks parent)
    {
        this.parent = parent;
    }
}

internal class WkDayTitleDataTableCallbacks
{
    private IWkDayTitleDataTableCallbacks parent;

    internal WkDayTitleDataTableCallbacks(IWkDayTitleDataTableCallbacks parent)
    {
        this.parent = parent;
    }
}

/// <summary>
/// The same pattern as the callback classes is used here for the two non-callback interfaces.
/// </summary>
internal class PatFormUtil
{
    private IPatFormUtil parent;

    internal PatFormUtil(IPatFormUtil parent)
    {
        this.parent = parent;
    }
}

internal class SurveyServiceInterface
{
    private ISurveyServiceInterface parent;

    internal SurveyServiceInterface(ISurveyServiceInterface parent)
    {
        this.parent = parent;
    }
}
