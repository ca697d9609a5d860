using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http.Connections;
using Microsoft.AspNetCore.SignalR.Client;
using SMARTentry_Statusmonitor.Models;
using Xunit;

namespace SMARTentry_Statusmonitor.Tests
{
    public class StatusHubTests : IClassFixture<AppFactory>
    {
        private readonly AppFactory _factory;

        public StatusHubTests(AppFactory factory)
        {
            _factory = factory;
        }

        [Fact]
        public async Task UpdateItem_ReachesOtherClientAsRecieveItem()
        {
            await using HubConnection sender = Connect();
            await using HubConnection receiver = Connect();
            TaskCompletionSource<Item> received = new TaskCompletionSource<Item>();
            // The event name is spelled "RecieveItem" and must match the hub's name exactly, or no
            // message arrives.
            receiver.On<Item>("RecieveItem", item => received.TrySetResult(item));
            await sender.StartAsync();
            await receiver.StartAsync();

            await sender.InvokeAsync("UpdateItem", new Item { Name = "Alpha", StatusId = 2 });

            // The ten-second limit makes a lost message fail the test instead of hanging it.
            Assert.Equal("Alpha", (await received.Task.WaitAsync(TimeSpan.FromSeconds(10))).Name);
        }

        private HubConnection Connect()
        {
            // Long polling runs over plain HTTP, which the test server's handler can carry.
            return new HubConnectionBuilder()
                .WithUrl(new Uri(_factory.Server.BaseAddress, "statusHub"), HttpTransportType.LongPolling,
                    o => o.HttpMessageHandlerFactory = _ => _factory.Server.CreateHandler())
                .Build();
        }
    }
}
