// Stand-in for the device management server's notifications COM interop library: the event class
// that hands a message to the server's queue. Instead of queuing, it writes one line to standard
// output with the action, the destination and the message.
using System;

namespace IntermecNotifications
{
    public class CServerEventsClass
    {
        public CServerEventsClass()
        {
        }

        public void WriteToIQueueRequested(string message, string destination, string action)
        {
            Console.WriteLine(action + " " + destination + " " + message);
        }
    }
}
