/*
 * Stand-in for the Ethernet download port of a panel: a TCP listener on 127.0.0.1 (the code
 * connects to the IP it is given and to CommonConstants.ETHERNET_PORT_NUMBER, 5000). It answers
 * TCPEthernetQT, RecipeTCPEthernetQT and BootupTCPEthernetQT with Panel.RunQtSession (and
 * BootupEthernet's type-1 start frame with "QE"), or, when Panel.ClassicEthernet is set,
 * BootupEthernet's frame protocol with Panel.RunClassicSession. Each connection is served on its
 * own thread; the code closes and reopens its connection between the steps of an upload.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Stubs
{
    public sealed class PanelTcpServer : IDisposable
    {
        private readonly Panel _tcpPanel;
        private readonly TcpListener _tcpListener;
        private readonly Thread _tcpThread;
        private readonly List<Socket> _tcpConnections = new List<Socket>();
        private volatile bool _tcpStop;

        internal PanelTcpServer(Panel pPanel, IPAddress pAddress, int pPort)
        {
            _tcpPanel = pPanel;
            _tcpListener = new TcpListener(pAddress, pPort);
            // A test after a test takes the same port again at once.
            _tcpListener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            _tcpListener.Start();
            Port = ((IPEndPoint)_tcpListener.LocalEndpoint).Port;
            _tcpThread = new Thread(Accept) { IsBackground = true, Name = "Panel TCP " + Port };
            _tcpThread.Start();
        }

        /// <summary>
        /// The port listened on (the one asked for, or the one the system chose for 0).
        /// </summary>
        public int Port { get; private set; }

        private void Accept()
        {
            while (!_tcpStop)
            {
                Socket lSocket;
                try
                {
                    lSocket = _tcpListener.AcceptSocket();
                }
                catch (Exception)
                {
                    return;
                }
                lock (_tcpConnections)
                    _tcpConnections.Add(lSocket);
                new Thread(() => Serve(lSocket)) { IsBackground = true, Name = "Panel TCP connection" }.Start();
            }
        }

        private void Serve(Socket pSocket)
        {
            try
            {
                SocketLink lLink = new SocketLink(pSocket, () => _tcpStop);
                if (_tcpPanel.ClassicEthernet)
                    _tcpPanel.RunClassicSession(lLink, "tcp", () => _tcpStop);
                else
                    _tcpPanel.RunQtSession(lLink, "tcp", () => _tcpStop);
            }
            catch (Exception lException)
            {
                _tcpPanel.Note("tcp connection ended: " + lException.Message);
            }
            finally
            {
                lock (_tcpConnections)
                    _tcpConnections.Remove(pSocket);
                pSocket.Close();
            }
        }

        public void Dispose()
        {
            _tcpStop = true;
            _tcpListener.Stop();
            lock (_tcpConnections)
            {
                foreach (Socket lSocket in _tcpConnections)
                    lSocket.Close();
            }
            _tcpThread.Join(2000);
        }

        /// <summary>
        /// A connection as a panel link: a read that finds the connection closed by the code
        /// ends the session.
        /// </summary>
        private sealed class SocketLink : PanelLink
        {
            private readonly Socket _linkSocket;
            private readonly Func<bool> _linkStop;

            public SocketLink(Socket pSocket, Func<bool> pStop)
            {
                _linkSocket = pSocket;
                _linkStop = pStop;
            }

            public override int Read(byte[] pBuffer, int pOffset, int pCount, int pTimeout)
            {
                if (_linkStop())
                    return -1;
                try
                {
                    if (!_linkSocket.Poll(pTimeout * 1000, SelectMode.SelectRead))
                        return 0;
                    int lRead = _linkSocket.Receive(pBuffer, pOffset, pCount, SocketFlags.None);
                    return lRead == 0 ? -1 : lRead;
                }
                catch (SocketException)
                {
                    return -1;
                }
                catch (ObjectDisposedException)
                {
                    return -1;
                }
            }

            public override void Write(byte[] pBuffer)
            {
                _linkSocket.Send(pBuffer);
            }
        }
    }
}
