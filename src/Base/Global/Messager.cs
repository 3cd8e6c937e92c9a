/*
 * Keeps one callback list per message name. NotifyColleagues calls each listed callback in
 * registration order, synchronously, with the same parameter.
 */
using System;
using System.Collections.Generic;

namespace GARDENOR.Calibration.Base.Global
{
    /// <summary>
    /// Hands a message's parameter to each callback registered for that message.
    /// </summary>
    public class Messager
    {
        private readonly Dictionary<string, List<Action<object>>> callbacks = new Dictionary<string, List<Action<object>>>();

        public void Register(string message, Action<object> callback)
        {
            // The list is created on the first registration. Duplicates are kept, so a callback
            // registered twice runs twice.
            if (!callbacks.TryGetValue(message, out List<Action<object>> list))
                callbacks[message] = list = new List<Action<object>>();
            list.Add(callback);
        }

        public void NotifyColleagues(string message, object parameter)
        {
            // A message with no registrations is ignored. An exception thrown by a callback stops
            // the callbacks after it.
            if (callbacks.TryGetValue(message, out List<Action<object>> list))
                list.ForEach(callback => callback(parameter));
        }
    }
}
