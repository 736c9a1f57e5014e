namespace GSPOnlineControl.BOL
{
    /// <summary>
    /// Location numbers the reports treat specially: the base location (0) sees every location.
    /// </summary>
    public enum BOLLocation : int
    {
        BaseLocation = 0
    }
}
