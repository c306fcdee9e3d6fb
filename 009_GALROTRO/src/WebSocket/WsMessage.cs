/*
 * A message sent as JSON between the server and WebSocket clients; module selects its kind, and
 * clients limits who receives it.
 */
using System;
using System.Collections.Generic;

namespace GALROTRO.WebSocket
{
    public class WsMessage
    {
        /// <summary>
        /// 1 => Get Online Persons
        /// </summary>
        public WsMessage() { }

        /// <summary>
        /// Parameters override the initializers: leaving out date gives DateTime.MinValue, and
        /// leaving out clients gives null. The parameterless constructor keeps DateTime.Now and an
        /// empty list.
        /// </summary>
        public WsMessage(int module, DateTime date = default(DateTime), object data = null, string message = "", List<int> clients = null)
        {
            this.module = module;
            this.data = data;
            this.date = date;
            this.clients = clients;
            this.message = message;
        }
        public int module { get; set; }
        public DateTime date { get; set; } = DateTime.Now;
        public object data { get; set; }
        public string message { get; set; } = "";
        public List<int> clients { get; set; } = new List<int>();
        public int clientID { get; set; }
    }
}
