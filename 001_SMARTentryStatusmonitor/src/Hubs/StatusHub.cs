/*
 * Sends an item from any caller to all connected clients, which must listen for "RecieveItem"
 * spelled exactly this way.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.SignalR;
using SMARTentry_Statusmonitor.Models;

namespace SMARTentry_Statusmonitor.Hubs
{
    public class StatusHub : Hub
    {
        public async Task UpdateItem(Item item)
        {
            await Clients.All.SendAsync("RecieveItem", item);
        }
    }
}
