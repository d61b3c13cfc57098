namespace UpdateMonitor
{
    /// <summary>
    /// Kind of a log line or message dialog; the dialog picks its icon and buttons from it.
    /// </summary>
    public enum enMessageType
    {
        Information,
        Warning,
        Error,
        Question,
        Retry
    }
}
