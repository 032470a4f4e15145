namespace TorsaNix.Foundation
{
    /// <summary>
    /// A named message posted through the NotificationCenter, with the object it is about.
    /// </summary>
    public class Notification
    {
        public string Identifier { get; }
        public object Subject { get; }

        public Notification(string identifier, object subject = null)
        {
            Identifier = identifier;
            Subject = subject;
        }
    }
}
