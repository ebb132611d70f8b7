/*
 * Tells whether a TCP connection opens to the host and port of the URL between the server tags of
 * ipconfig.xml. If the file can't be read or cut, it falls back to a fixed URL. Any connection or
 * URL failure gives false.
 */
using System;
using System.IO;
using System.Net.Sockets;

namespace telrebex.coletor.intermec
{
    public class FTelnet
    {
        // Testa a conexão com o servidor de ipconfig.xml (o de VolCTe quando o arquivo falta)
        public static bool TcpSocketTest()
        {
            string server = "http://www.volumes.example";
            try
            {
                string data = File.ReadAllText("ipconfig.xml");
                int ip = data.IndexOf("<server>");
                server = data.Substring(ip + 8, data.IndexOf("</server>") - ip - 8);
            }
            catch { }
            try
            {
                Uri uri = new Uri(server);
                using (TcpClient client = new TcpClient())
                {
                    // When the URL names no port, Uri supplies the scheme's default, 80 for http.
                    client.Connect(uri.Host, uri.Port);
                    return client.Connected;
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
