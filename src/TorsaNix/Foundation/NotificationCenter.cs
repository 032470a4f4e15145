using System.Collections.Generic;

namespace TorsaNix.Foundation
{
    /// <summary>
    /// Delivers each posted notification to the observers of its identifier, at once and on the
    /// poster's thread. An observer added with a subject only hears notifications about it.
    /// </summary>
    public class NotificationCenter
    {
        private class Observation
        {
            public object Observer;
            public string Identifier;
            public NotificationHandler Handler;
            public object Subject;
        }

        private readonly List<Observation> _observations = new List<Observation>();

        public void AddObserver(object observer, string identifier, NotificationHandler handler, object subject = null)
        {
            _observations.Add(new Observation { Observer = observer, Identifier = identifier, Handler = handler, Subject = subject });
        }

        public void RemoveObserver(object observer, string identifier)
        {
            _observations.RemoveAll(observation => observation.Observer == observer && observation.Identifier == identifier);
        }

        public void PostNotification(Notification notification)
        {
            foreach (Observation observation in _observations.ToArray())
            {
                if (observation.Identifier == notification.Identifier && (observation.Subject == null || observation.Subject == notification.Subject))
                {
                    observation.Handler(notification);
                }
            }
        }
    }
}
