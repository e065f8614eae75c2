/*
 * Stand-in for the FTP server of a QT panel, on 127.0.0.1. It answers FtpWebRequest as the code
 * uses it: FTPEthernet.sendApplicationFTPFileForProject[1] (STOR of update.ini, test.zip and
 * Project.tar.bz2 / App.tar.bz2, passive, binary, user FTPUser, port 2121) and
 * BootupEthernet.uploadApplication (SIZE and RETR of Upload/test.zip on the FTP port it is given).
 * Files live in memory, in Panel.FtpFiles; every STOR is kept as a Panel file too. Only what
 * FtpWebRequest sends is understood: USER, PASS, SYST, FEAT, OPTS, PWD, CWD, CDUP, TYPE, PASV,
 * EPSV, STOR, RETR, SIZE, NOOP, QUIT (others get 502).
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Stubs
{
    public sealed class PanelFtpServer : IDisposable
    {
        private readonly Panel _ftpPanel;
        private readonly TcpListener _ftpListener;
        private readonly Thread _ftpThread;
        private readonly List<TcpClient> _ftpClients = new List<TcpClient>();
        private volatile bool _ftpStop;

        internal PanelFtpServer(Panel pPanel, int pPort)
        {
            _ftpPanel = pPanel;
            _ftpListener = new TcpListener(IPAddress.Loopback, pPort);
            _ftpListener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            _ftpListener.Start();
            Port = ((IPEndPoint)_ftpListener.LocalEndpoint).Port;
            _ftpThread = new Thread(Accept) { IsBackground = true, Name = "Panel FTP " + Port };
            _ftpThread.Start();
        }

        public int Port { get; private set; }

        private void Accept()
        {
            while (!_ftpStop)
            {
                TcpClient lClient;
                try
                {
                    lClient = _ftpListener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                lock (_ftpClients)
                    _ftpClients.Add(lClient);
                new Thread(() => Serve(lClient)) { IsBackground = true, Name = "Panel FTP session" }.Start();
            }
        }

        public void Dispose()
        {
            _ftpStop = true;
            _ftpListener.Stop();
            lock (_ftpClients)
            {
                foreach (TcpClient lClient in _ftpClients)
                    lClient.Close();
            }
            _ftpThread.Join(2000);
        }

        /// <summary>
        /// One control connection.
        /// </summary>
        private void Serve(TcpClient pClient)
        {
            string lUser = null;
            bool lLoggedIn = false;
            string lDirectory = "/";
            TcpListener lPassive = null;
            try
            {
                NetworkStream lStream = pClient.GetStream();
                StreamReader lReader = new StreamReader(lStream, Encoding.UTF8);
                StreamWriter lWriter = new StreamWriter(lStream, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true };
                lWriter.WriteLine("220 Panel FTP ready");
                string lLine;
                while (!_ftpStop && (lLine = lReader.ReadLine()) != null)
                {
                    int lSpace = lLine.IndexOf(' ');
                    string lCommand = (lSpace < 0 ? lLine : lLine.Substring(0, lSpace)).ToUpperInvariant();
                    string lArgument = lSpace < 0 ? "" : lLine.Substring(lSpace + 1);
                    _ftpPanel.Note("ftp " + (lCommand == "PASS" ? "PASS ***" : lLine));
                    switch (lCommand)
                    {
                        case "USER":
                            lUser = lArgument;
                            lLoggedIn = false;
                            lWriter.WriteLine("331 Password required");
                            break;
                        case "PASS":
                            lLoggedIn = lUser == _ftpPanel.FtpUser && (_ftpPanel.FtpPassword == null || lArgument == _ftpPanel.FtpPassword);
                            lWriter.WriteLine(lLoggedIn ? "230 Logged in" : "530 Login incorrect");
                            break;
                        case "SYST":
                            lWriter.WriteLine("215 UNIX Type: L8");
                            break;
                        case "FEAT":
                            lWriter.WriteLine("211-Features:");
                            lWriter.WriteLine(" SIZE");
                            lWriter.WriteLine(" EPSV");
                            lWriter.WriteLine("211 End");
                            break;
                        case "OPTS":
                        case "NOOP":
                        // TYPE is answered 200 whatever its argument, and RETR and STOR always
                        // move the bytes unchanged, so unlike an FTP server following the
                        // standard, TYPE A brings no line-ending conversion here.
                        case "TYPE":
                            lWriter.WriteLine("200 OK");
                            break;
                        case "PWD":
                            lWriter.WriteLine("257 \"" + lDirectory + "\"");
                            break;
                        // CWD never checks that the directory exists and always answers 250,
                        // whereas a standard FTP server refuses a missing directory with a 550
                        // reply.
                        case "CWD":
                            lDirectory = "/" + Resolve(lDirectory, lArgument);
                            if (lDirectory.Length > 1)
                                lDirectory = lDirectory.TrimEnd('/');
                            lWriter.WriteLine("250 OK");
                            break;
                        case "CDUP":
                            lDirectory = "/" + Resolve(lDirectory, "..");
                            lWriter.WriteLine("250 OK");
                            break;
                        case "PASV":
                        case "EPSV":
                            if (lPassive != null)
                                lPassive.Stop();
                            lPassive = new TcpListener(IPAddress.Loopback, 0);
                            lPassive.Start();
                            int lPort = ((IPEndPoint)lPassive.LocalEndpoint).Port;
                            // Each PASV or EPSV opens a fresh loopback listener on a free port and
                            // stops the previous one; the PASV reply splits that port into its
                            // high and low bytes, so port 50000 is sent as 195,80.
                            if (lCommand == "PASV")
                                lWriter.WriteLine("227 Entering Passive Mode (127,0,0,1," + (lPort >> 8) + "," + (lPort & 0xFF) + ")");
                            else
                                lWriter.WriteLine("229 Entering Extended Passive Mode (|||" + lPort + "|)");
                            break;
                        case "SIZE":
                            {
                                byte[] lData = Find(lLoggedIn, lDirectory, lArgument);
                                lWriter.WriteLine(lData == null ? "550 No such file" : "213 " + lData.Length.ToString(CultureInfo.InvariantCulture));
                            }
                            break;
                        case "RETR":
                            {
                                byte[] lData = Find(lLoggedIn, lDirectory, lArgument);
                                if (lData == null || lPassive == null)
                                {
                                    lWriter.WriteLine(lData == null ? "550 No such file" : "425 Use PASV first");
                                    break;
                                }
                                lWriter.WriteLine("150 Opening data connection");
                                // The data listener accepts a single connection and is stopped
                                // after it, so every transfer needs its own PASV or EPSV first, as
                                // FtpWebRequest sends.
                                using (TcpClient lConnection = AcceptData(ref lPassive))
                                    lConnection.GetStream().Write(lData, 0, lData.Length);
                                lWriter.WriteLine("226 Transfer complete");
                            }
                            break;
                        case "STOR":
                            {
                                if (!lLoggedIn || lPassive == null)
                                {
                                    lWriter.WriteLine(!lLoggedIn ? "530 Not logged in" : "425 Use PASV first");
                                    break;
                                }
                                string lPath = Resolve(lDirectory, lArgument);
                                lWriter.WriteLine("150 Ready to receive");
                                MemoryStream lReceived = new MemoryStream();
                                using (TcpClient lConnection = AcceptData(ref lPassive))
                                    lConnection.GetStream().CopyTo(lReceived);
                                byte[] lBytes = lReceived.ToArray();
                                lock (_ftpPanel.FtpFiles)
                                    _ftpPanel.FtpFiles[lPath] = lBytes;
                                _ftpPanel.Keep(new PanelFile("ftp", lPath, -1, lBytes));
                                lWriter.WriteLine("226 Transfer complete");
                            }
                            break;
                        case "QUIT":
                            lWriter.WriteLine("221 Bye");
                            return;
                        default:
                            lWriter.WriteLine("502 Not implemented");
                            break;
                    }
                }
            }
            catch (Exception lException)
            {
                _ftpPanel.Note("ftp session ended: " + lException.Message);
            }
            finally
            {
                if (lPassive != null)
                    lPassive.Stop();
                lock (_ftpClients)
                    _ftpClients.Remove(pClient);
                pClient.Close();
            }
        }

        private byte[] Find(bool pLoggedIn, string pDirectory, string pName)
        {
            if (!pLoggedIn)
                return null;
            byte[] lData;
            lock (_ftpPanel.FtpFiles)
                _ftpPanel.FtpFiles.TryGetValue(Resolve(pDirectory, pName), out lData);
            return lData;
        }

        private static TcpClient AcceptData(ref TcpListener pPassive)
        {
            TcpListener lListener = pPassive;
            pPassive = null;
            try
            {
                return lListener.AcceptTcpClient();
            }
            finally
            {
                lListener.Stop();
            }
        }

        /// <summary>
        /// A path without its leading '/', from the current directory and a name that may be
        /// absolute or hold ".." (Upload/test.zip, test.zip ...).
        /// </summary>
        private static string Resolve(string pDirectory, string pName)
        {
            string lPath = pName.StartsWith("/") ? pName : pDirectory.TrimEnd('/') + "/" + pName;
            List<string> lParts = new List<string>();
            foreach (string lPart in lPath.Split('/'))
            {
                if (lPart.Length == 0 || lPart == ".")
                    continue;
                if (lPart == "..")
                {
                    if (lParts.Count > 0)
                        lParts.RemoveAt(lParts.Count - 1);
                }
                else
                    lParts.Add(lPart);
            }
            return string.Join("/", lParts.ToArray());
        }
    }
}
