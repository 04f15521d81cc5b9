using System.Net;
using System.Net.Sockets;
using MeterControl;
using Xunit;

namespace BackEnd.Tests
{
    public class TcpCleintModelTests
    {
        [Fact]
        public void ConnectedClientNamesTheModelAndDisConnectClosesIt()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                TcpClient client = new TcpClient();
                client.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
                TcpCleintModel model = new TcpCleintModel();
                model.NetWork = client;
                IPEndPoint local = (IPEndPoint)client.Client.LocalEndPoint;
                Assert.Equal(local.Port + "->" + client.Client.RemoteEndPoint, model.Name);
                Assert.True(model.DisConnect());
                Assert.False(client.Connected);
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void ModelWithoutClientKeepsItsNameAndDisConnects()
        {
            TcpCleintModel model = new TcpCleintModel();
            Assert.Equal("未定义", model.Name);
            Assert.True(model.DisConnect());
        }
    }
}
