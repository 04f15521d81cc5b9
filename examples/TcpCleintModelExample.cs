/*
 * Connects a TcpClient to a loopback listener, then prints the model's Name before and after
 * assigning that client, and DisConnect's result.
 */
#:project ../src/MeterControl/MeterControl.csproj
using System;
using System.Net;
using System.Net.Sockets;
using MeterControl;

// Port 0 lets the OS choose a free port, which is read back for the connect.
TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
listener.Start();
TcpClient client = new TcpClient();
client.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);

TcpCleintModel model = new TcpCleintModel();
Console.WriteLine(model.Name);
model.NetWork = client;
Console.WriteLine(model.Name);
Console.WriteLine(model.DisConnect());
listener.Stop();
