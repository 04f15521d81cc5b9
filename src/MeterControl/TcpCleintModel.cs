/*
 * Wraps a TcpClient with a display name and a 256-byte buffer. Assigning NetWork recomputes the
 * name from the connection's endpoints. DisConnect closes the stream and then the client, and
 * reports any exception as false instead of throwing.
 */
using System;
using System.Net.Sockets;
using System.Net;


namespace MeterControl
{
    public class TcpCleintModel
    {
        private string _Name = "未定义";
        public string Name
        {
            get { return _Name; }
        }
        /// <summary>
        /// Only a connected client changes the name; otherwise the previous name stays, starting as
        /// "未定义". A local port of 5000 gives "5000-&gt;" followed by the remote address and port.
        /// </summary>
        public void SetName()
        {
            if (_NetWork.Connected)
            {
                IPEndPoint RemoteIPEnp = (IPEndPoint)_NetWork.Client.RemoteEndPoint;
                IPEndPoint localIpEnp = (IPEndPoint)_NetWork.Client.LocalEndPoint;
                _Name = string.Format("{0}->{1}", localIpEnp.Port, RemoteIPEnp.ToString());
            }
        }

        /**********数据存储*/
        public byte[] buffer = new byte[256];

        private TcpClient _NetWork = null;
        public TcpClient NetWork
        {
            set
            {
                _NetWork = value;
                SetName();
            }
            get
            {
                return _NetWork;
            }
        }

        public bool DisConnect()
        {
            try
            {
                if (_NetWork != null)
                {
                    // GetStream throws on an unconnected client, so the stream is closed only
                    // while connected. A null client counts as success.
                    if (_NetWork.Connected)
                    {
                        _NetWork.GetStream().Close();
                    }
                    _NetWork.Close();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
