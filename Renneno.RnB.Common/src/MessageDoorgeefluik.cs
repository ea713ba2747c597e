using System;

namespace Renneno.RnB.Common
{
	/// <summary>
	/// Gooi een event als er wat gemeld moet
	/// </summary>
	public static class MessageDoorgeefluik
	{
	    public static event EventHandler MessageReceived;

        /// <summary>
        /// The message object is passed as the event sender, with null event args; nothing happens
        /// without subscribers.
        /// </summary>
        public static void DispatchMessage(Object o)
        {
            if (MessageReceived != null)
                MessageReceived(o, null);
        }
	}
}
