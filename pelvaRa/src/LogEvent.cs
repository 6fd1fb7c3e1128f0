namespace pelvaRa
{
    /// <summary>
    /// Level written with each line of the log file.
    /// </summary>
    public enum LogEvent
    {
        Info,
        Error
    }
}
