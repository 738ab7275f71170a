/*
 * Connects in the constructor and waits at most CONNECT_TIMEOUT milliseconds (3000, three
 * seconds); on timeout it closes the socket and throws a SocketException with TimedOut.
 */
using System;
using System.Net.Sockets;

namespace LayoutDesigner2
{
    /// <summary>
    /// 接続ﾀｲﾑｱｳﾄ付きの TcpClient (ﾈｯﾄﾜｰｸﾌﾟﾘﾝﾀ用)
    /// </summary>
    public class TcpClient2 : TcpClient
    {
        public const int CONNECT_TIMEOUT = 3000;

        public TcpClient2(string host, int port)
        {
            IAsyncResult ar = BeginConnect(host, port, null, null);
            if (!ar.AsyncWaitHandle.WaitOne(CONNECT_TIMEOUT))
            {
                Close();
                throw new SocketException((int)SocketError.TimedOut);
            }
            // EndConnect rethrows any error from the connect attempt, so the constructor returns
            // only with a connection in place.
            EndConnect(ar);
        }
    }
}
