/*
 * Drives the DescargaLojaPRILALIO form through ScreenTest in online mode (1) and offline mode (0).
 * Online, a scanned ROL downloads its load list from the SOAP service into a file beside the
 * program. Offline, the form reads a matricula, the ROL, then an ND or CT-e and packs, checking
 * them against that file and recording each accepted pack in Leituras.xml. Pending readings go to
 * InfoEntregaLoja.aspx when the form goes online or opens online. ScreenTest's constructor deletes
 * the program directory's xml files before every test, so tests needing the list call Download
 * first.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using DeviceApi;
using telrebex.coletor.cehoneywell;
using Xunit;

namespace Coletor.Tests
{
    public class DescargaLojaPRILALIOTests : ScreenTest
    {
        /// <summary>
        /// Shown as "ROL:1-12345": the first four digits and the remaining eight read as numbers,
        /// "0001" giving 1 and "00012345" giving 12345. The same holds at "000200000777", giving
        /// "2-777".
        /// </summary>
        const string Rol = "000100012345";
        /// <summary>
        /// Shown as "ND:0001-0054321" and recorded with ND 0054321. With group 0001 it forms the
        /// ListaID prefix 00010054321.
        /// </summary>
        const string ND = "0001-0054321-20261210";
        /// <summary>
        /// In place of an ND, this key leads to ND 0001-0054322 of Loja Norte in the downloaded
        /// list.
        /// </summary>
        const string CTe = "35261098765432000110570010000056781000056782";

        /// <summary>
        /// true routes every web request through the local server as a proxy, so calls to the fixed
        /// service URL are answered locally and logged in server's lines.
        /// </summary>
        public DescargaLojaPRILALIOTests() : base(true)
        {
        }

        /// <summary>
        /// The form's data files live in the directory of the program assembly, not in the current
        /// directory where ScreenTest writes ipconfig.xml.
        /// </summary>
        static string Beside(string file)
        {
            return Path.Combine(ProgramDir, file);
        }

        /// <summary>
        /// Construction and setModo run inside Dialogs, so any message box they open, such as the
        /// pending-readings notice, is answered and captured instead of blocking the test.
        /// </summary>
        static DescargaLojaPRILALIO Open(int modo, List<string> dialogs = null)
        {
            DescargaLojaPRILALIO screen = null;
            List<string> opened = Dialogs(() =>
            {
                screen = new DescargaLojaPRILALIO();
                screen.setModo(modo);
            });
            if (dialogs != null)
                dialogs.AddRange(opened);
            return screen;
        }

        /// <summary>
        /// Leaves DescarregaLojaPRILALIO.xml beside the program for the offline tests that follow.
        /// </summary>
        static void Download()
        {
            Scan(Open(1), "txtCodBar", Rol);
        }

        // Offline: matricula, the ROL, then codes.
        static DescargaLojaPRILALIO Offline(params string[] codes)
        {
            DescargaLojaPRILALIO screen = Open(0);
            foreach (string code in new[] { "123456", Rol }.Concat(codes))
                Scan(screen, "txtCodBar", code);
            return screen;
        }

        /// <summary>
        /// Texts of every element with that name in Leituras.xml, in document order. XDocument.Load
        /// throws when the file is absent.
        /// </summary>
        static string[] Leituras(string element)
        {
            return XDocument.Load(Beside("Leituras.xml")).Descendants(element).Select(e => e.Value).ToArray();
        }

        [Fact]
        public void OnlineROLDownloadsItsLoadList()
        {
            DescargaLojaPRILALIO screen = Open(1);
            Assert.Equal("Leia o ROL", Text(screen, "lblMsg"));
            // Empty means the download opened no dialog.
            Assert.Empty(Scan(screen, "txtCodBar", Rol));
            Assert.Equal("Arquivo descarregado com sucesso", Text(screen, "lblMsg"));
            Assert.NotNull(server.Line("POST http://www.cargas.example/homologacao/DescargaLojaPRILALIO.asmx"));
            DataSet list = new DataSet();
            list.ReadXml(Beside("DescarregaLojaPRILALIO.xml"));
            Assert.Equal(new[] { "PK000000000001", "PK000000000002", "PK000000000003" },
                list.Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["CD_PACK"]));

            // A ten-digit code is refused as a ROL, and the count below confirms it caused no
            // second service call.
            Scan(screen, "txtCodBar", "0001000123");
            Assert.Equal("Leitura de ROL inválida", Text(screen, "lblMsg"));
            Assert.Equal(1, server.Count("DescargaLojaPRILALIO.asmx"));
        }

        [Fact]
        public void OnlinePendingReadingsAreSentFirst()
        {
            Download();
            Offline(ND, "PK000000000001");
            List<string> dialogs = new List<string>();
            DescargaLojaPRILALIO screen = Open(1, dialogs);
            dialogs.AddRange(Scan(screen, "txtCodBar", Rol));
            // The order matters: the notice on opening, then the warning that pending readings go
            // first, then success, all before the ROL's own download.
            Assert.Equal(new[] { "Existem Leituras não descarregadas!", "Existe arquivo não descarregados,será enviado agora!!",
                "Leituras descarregadas com sucesso!" }, dialogs);
            // The ListaID is group 0001 and ND 0054321 joined, a dash, then IDPACK 101 padded to
            // ten digits.
            Assert.NotNull(server.Line("POST http://www.cargas.example/homologacao/InfoEntregaLoja.aspx?ListaID=00010054321-0000000101"));
            Assert.False(File.Exists(Beside("Leituras.xml")));
        }

        [Fact]
        public void OfflineReadingsAreCheckedAndRecordedOnce()
        {
            Download();
            DescargaLojaPRILALIO screen = Open(0);
            Scan(screen, "txtCodBar", "123456");
            Assert.Equal("Leia o ROL", Text(screen, "lblMsg"));
            Scan(screen, "txtCodBar", Rol);
            Assert.Equal("Leia ND/CTE!", Text(screen, "lblMsg"));
            Scan(screen, "txtCodBar", ND);
            // Qt.Vol: 3 comes from the list for this ND, and Qt.Conf. counts the packs accepted so
            // far.
            Assert.Equal("ROL:1-12345 ND:0001-0054321 Loja.:Loja Centro Qt.Vol: 3 Qt.Conf.: 0\nLeia o Pack!", Text(screen, "lblMsg"));

            // The lower-case code is taken as the pack already read, so the count goes from 0 to
            // 2, not 3, and only IDPACKs 101 and 102 are recorded.
            foreach (string pack in new[] { "PK000000000001", "pk000000000001", "PK000000000002" })
                Assert.Empty(Scan(screen, "txtCodBar", pack));
            Assert.Equal("ROL:1-12345 ND:0001-0054321 Loja.:Loja Centro Qt.Vol: 3 Qt.Conf.: 2\nLeia o Pack!", Text(screen, "lblMsg"));
            Assert.Equal(new[] { "101", "102" }, Leituras("IDPACK"));
            Assert.Equal(new[] { "0054321", "0054321" }, Leituras("ND"));

            // Setting the state to 7 first means a later 0 can only come from the form switching
            // the vibrator off after an unknown pack.
            new CDeviceApi().aVibratorOn(7);
            Scan(screen, "txtCodBar", "PK999999999999");
            Assert.EndsWith("\nPack não encontrado!\nLeia o Pack!", Text(screen, "lblMsg"));
            Assert.Equal(0u, DeviceTests.Vibrator());
            // The unknown pack adds no reading.
            Assert.Equal(2, Leituras("IDPACK").Length);

            // A pending file cut short can't take the reading: that shows, not "Leia o Pack!".
            File.WriteAllText(Beside("Leituras.xml"), "<LEITURAS>\n  <LEITURA>\n    <ND>00");
            Scan(screen, "txtCodBar", "PK000000000002");
            Assert.StartsWith("Não foi possível", Text(screen, "lblMsg"));
        }

        [Fact]
        public void OfflineCTeInPlaceOfTheNDFindsItsND()
        {
            Download();
            DescargaLojaPRILALIO screen = Offline(CTe);
            // The ND label reads Qt.Pcs here, not Qt.Vol, as the list entry for ND 0054322 gives
            // 24.
            Assert.Equal("ROL:1-12345 ND:0001-0054322 Loja.:Loja Norte Qt.Pcs: 24 Qt.Conf.: 0\nLeia o Pack!", Text(screen, "lblMsg"));
            Scan(screen, "txtCodBar", "PK000000000003");
            Assert.Equal("ROL:1-12345 ND:0001-0054322 Loja.:Loja Norte Qt.Pcs: 24 Qt.Conf.: 1\nLeia o Pack!", Text(screen, "lblMsg"));
            Assert.Equal(new[] { "103" }, Leituras("IDPACK"));

            // A new ROL or ND after the CT-e is read as itself.
            Scan(screen, "txtCodBar", Rol);
            Assert.Equal("Leia ND/CTE!", Text(screen, "lblMsg"));
            // This key differs from CTe; whatever the form does with it, the ND scanned next must
            // still be taken as an ND.
            Scan(screen, "txtCodBar", "35261012345678000190570010000012341000012345");
            Scan(screen, "txtCodBar", "0001-0054322-20261210");
            Assert.StartsWith("ROL:1-12345 ND:0001-0054322 Loja.:Loja Norte", Text(screen, "lblMsg"));
        }

        [Fact]
        public void OfflineReadingsNeedTheListAndTheMatriculaFirst()
        {
            DescargaLojaPRILALIO screen = Open(0);
            Assert.Equal("Leia a matricula", Text(screen, "lblMsg"));
            Scan(screen, "txtCodBar", "123456");
            // Without the downloaded list, even the matricula is refused, and the form asks for it
            // again afterwards.
            Assert.Equal("Arquivo XML não encontrado", Text(screen, "lblMsg"));

            Download();
            Scan(screen, "txtCodBar", Rol);
            // While waiting for a matricula, a ROL scan is not taken as a ROL.
            Assert.Equal("Leia a matricula", Text(screen, "lblMsg"));
            Scan(screen, "txtCodBar", "123456");
            Scan(screen, "txtCodBar", "000200000777");
            Assert.Equal("Rol não localizado!2-777", Text(screen, "lblMsg"));
        }

        [Fact]
        public void GoingOnlinePostsThePendingReadingsAndCloses()
        {
            Download();
            DescargaLojaPRILALIO screen = Offline(ND, "PK000000000001", "PK000000000002");
            // Shown before the click, as in use.
            screen.Show();
            List<string> dialogs = Click(screen, "chkOnline");
            Assert.Equal(new[] { "Leituras descarregadas com sucesso!" }, dialogs);
            // Both packs go in one request, with their ListaIDs separated by %7C (a URL-encoded
            // "|"); "-> OK" is the server's logged reply.
            Assert.NotNull(server.Line("InfoEntregaLoja.aspx?ListaID=00010054321-0000000101", "%7C00010054321-0000000102", "-> OK"));
            Assert.False(File.Exists(Beside("Leituras.xml")));
            // Leituras.xml is gone, yet exactly one Leituras*.xml file remains, so the sent
            // readings stay on disk under another name.
            Assert.Single(Directory.GetFiles(ProgramDir, "Leituras*.xml"));
            // After a successful send, the form closes itself.
            Assert.True(screen.IsDisposed);
        }

        [Fact]
        public void GoingOnlineResendsABatchThatWasRefused()
        {
            string leituras = "";
            // Twelve readings for ND 0054321, with IDPACKs 1 to 12, as one pending file.
            for (int id = 1; id <= 12; id++)
                leituras += "<LEITURA><ND>0054321</ND><GRUPO>0001</GRUPO><IDPACK>" + id + "</IDPACK><HORA>11/12/2026</HORA><QTDE>0003</QTDE></LEITURA>";
            File.WriteAllText(Beside("Leituras.xml"), "<LEITURAS>" + leituras + "</LEITURAS>");
            DescargaLojaPRILALIO screen = Open(0);
            screen.Show();

            // InfoEntregaLoja.aspx that refuses the first list it is sent.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // All requests now go to this listener rather than to server; the next test's
            // ScreenTest constructor sets the proxy again.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            List<string> posts = new List<string>();
            Thread thread = new Thread(() =>
            {
                try
                {
                    while (true)
                        using (TcpClient client = listener.AcceptTcpClient())
                        {
                            // Reads the request line, the headers up to the blank line, then the
                            // body by Content-Length, so the client has finished sending before
                            // the answer is written.
                            StreamReader request = new StreamReader(client.GetStream(), Encoding.ASCII);
                            posts.Add(request.ReadLine());
                            int length = 0;
                            for (string header = request.ReadLine(); header != ""; header = request.ReadLine())
                                if (header.StartsWith("Content-Length:"))
                                    length = int.Parse(header.Substring(15));
                            request.ReadBlock(new char[length], 0, length);
                            // Only the first request gets ERRO; each later one gets OK.
                            string answer = posts.Count == 1 ? "ERRO" : "OK";
                            byte[] response = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + answer.Length + "\r\nConnection: close\r\n\r\n" + answer);
                            client.GetStream().Write(response, 0, response.Length);
                        }
                }
                catch (SocketException)
                {
                    // listener.Stop() at the end of the test
                }
            }) { IsBackground = true };
            thread.Start();
            try
            {
                Assert.Equal(new[] { "Leituras descarregadas com sucesso!" }, Click(screen, "chkOnline"));
            }
            finally
            {
                listener.Stop();
            }
            Assert.Equal(2, posts.Count);
            // The second post starts again from pack 1 and still holds pack 12, so the whole
            // refused batch was resent.
            Assert.Contains("ListaID=00010054321-0000000001", posts[1]);
            Assert.Contains("%7C00010054321-0000000012", posts[1]);
        }

        [Fact]
        public void GoingOnlineWithNothingPendingReadsTheROLOnline()
        {
            DescargaLojaPRILALIO screen = Open(0);
            // Nothing is pending, so no dialog opens and the form stays open in online mode.
            Assert.Empty(Click(screen, "chkOnline"));
            Scan(screen, "txtCodBar", Rol);
            Assert.Equal("Arquivo descarregado com sucesso", Text(screen, "lblMsg"));
        }

        [Fact]
        public void GoingOnlineWithoutConnectionStaysOffline()
        {
            DescargaLojaPRILALIO screen = Open(0);
            // ipconfig.xml points at this server, so once it is killed the connection test fails.
            server.Dispose();
            Assert.Equal(new[] { "Sem internet,Não é possivel entrar em modo ON-LINE" }, Click(screen, "chkOnline"));
            Assert.False(Get<CheckBox>(screen, "chkOnline").Checked);
        }

        [Fact]
        public void OpeningWithPendingReadingsSaysSo()
        {
            // Even a file holding no readings counts as pending.
            File.WriteAllText(Beside("Leituras.xml"), "<LEITURAS />");
            List<string> dialogs = new List<string>();
            Open(0, dialogs);
            Assert.Equal(new[] { "Existem Leituras não descarregadas!" }, dialogs);
        }
    }
}
