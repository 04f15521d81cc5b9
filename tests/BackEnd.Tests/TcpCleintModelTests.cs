/*
 * Checks TcpCleintModel's Name and DisConnect in three cases: with a live loopback connection,
 * with a client whose connect failed, and with no client assigned.
 */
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
            // The port is kept so that the same port can be tried again after the listener stops.
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            TcpCleintModel model = new TcpCleintModel();
            try
            {
                TcpClient client = new TcpClient();
                client.Connect(IPAddress.Loopback, port);
                model.NetWork = client;
                IPEndPoint local = (IPEndPoint)client.Client.LocalEndPoint;
                // Name is expected to be the local port, "->", then the remote endpoint.
                Assert.Equal(local.Port + "->" + client.Client.RemoteEndPoint, model.Name);
                Assert.True(model.DisConnect());
                Assert.False(client.Connected);
            }
            finally
            {
                listener.Stop();
            }
            // Once the listener has stopped, nothing accepts on that port, so this Connect is
            // expected to throw.
            TcpClient lost = new TcpClient();
            Assert.ThrowsAny<SocketException>(() => lost.Connect(IPAddress.Loopback, port));
            model = new TcpCleintModel();
            model.NetWork = lost;
            // DisConnect is still expected to report true for the failed client and to leave its
            // Client null.
            Assert.True(model.DisConnect());
            Assert.Null(lost.Client);
        }

        [Fact]
        public void ModelWithoutClientKeepsItsNameAndDisConnects()
        {
            TcpCleintModel model = new TcpCleintModel();
            // Without a client, Name keeps its initial text.
            Assert.Equal("未定义", model.Name);
            Assert.True(model.DisConnect());
        }
    }
}
