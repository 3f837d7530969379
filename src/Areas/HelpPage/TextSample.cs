namespace WebApplication2.Areas.HelpPage
{
    /// <summary>
    /// A sample given as text.
    /// </summary>
    public class TextSample
    {
        public TextSample(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }
    }
}
