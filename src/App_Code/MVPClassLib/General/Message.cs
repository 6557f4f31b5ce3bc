namespace MVPClassLib.General
{
    /// <summary>
    /// The text that the result of a view's action shows.
    /// </summary>
    public class Message
    {
        public string Text { get; set; }
    }
}
