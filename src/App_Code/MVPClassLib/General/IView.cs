namespace MVPClassLib.General
{
    /// <summary>
    /// A page that the admin master's toolbar drives.
    /// </summary>
    public interface IView
    {
        bool SaveButtonClicked();
        Message errorMessage { get; set; }
        bool validateUI();
    }
}
