/*
 * Drives the VolCTe volume screen through the ScreenTest helpers. Each test scans or types values
 * into named boxes, then checks the box texts, the lblMsg label, the dialogs that Scan or Click
 * return and the requests recorded by server. xUnit runs every test on a new instance, so each one
 * gets a fresh screen with user joao, which the first test expects as plogin. Lookups pair a known
 * code with an unknown one to cover both the filled fields and the message. Later tests drop the
 * server or the settings file to cover the failure and default-address paths.
 */
using System;
using System.IO;
using DeviceApi;
using telrebex.coletor.cehoneywell;
using Xunit;

namespace Coletor.Tests
{
    public class VolCTeTests : ScreenTest
    {
        /// <summary>
        /// Access keys that the tests expect to be routed by content: the CT-e key ends up in
        /// txtCTe and the NF-e key in txtChaveAcesso, whichever box they were scanned into.
        /// </summary>
        const string CTe = "35261012345678000190570010000012341000012345";
        const string NFe = "35261012345678000190550010000043211000043217";
        const string ND = "10001234567890123456789";
        readonly VolCTe screen;

        public VolCTeTests() : base(false)
        {
            screen = new VolCTe();
            screen.setCdUsuario("joao");
        }

        [Fact]
        public void CTeTypedInItsBoxIsLookedUpAndAnErrorShows()
        {
            Scan(screen, "txtCTe", CTe);
            Assert.NotNull(server.Line("GET /ctrl/cadastros/Volume.aspx?app=1&plogin=joao&ac=infoCTe&ca=" + CTe, "-> OK|"));
            Assert.Equal("", Text(screen, "lblMsg"));

            // Differs from CTe only in its number part, so the server does not know it and the
            // not-found message must replace the empty label.
            Scan(screen, "txtCTe", "35261012345678000190570010000099991000099990");
            Assert.Equal("CT-e não encontrado", Text(screen, "lblMsg"));
        }

        [Fact]
        public void CTeScannedIntoAnotherBoxMovesAsksForTheInformationAndSendsItWithTheSave()
        {
            // A stray value is placed in txtND first, so the test can show that moving a CT-e into
            // its box also clears txtND.
            Get<System.Windows.Forms.TextBox>(screen, "txtND").Text = "X";
            // The extra argument is the text given when the screen asks for information. The save
            // must later carry it percent-encoded as UTF-8, so á becomes %C3%A1.
            var dialogs = Scan(screen, "txtSerial", CTe, "Frágil");
            Assert.Equal(new[] { "Entregar na doca 3, conferir o lacre" }, dialogs);
            Assert.Equal(CTe, Text(screen, "txtCTe"));
            Assert.Equal("", Text(screen, "txtSerial"));
            Assert.Equal("", Text(screen, "txtND"));
            Assert.NotNull(server.Line("ac=infoCTe&cte=" + CTe));

            Click(screen, "btnSalvar");
            Assert.NotNull(server.Line("ac=salvarExt", "&cte=" + CTe, "&inf=Fr%C3%A1gil"));
        }

        [Fact]
        public void NDWithItsGroupFillsTheCollection()
        {
            Get<System.Windows.Forms.TextBox>(screen, "txtGrupo").Text = "1";
            Scan(screen, "txtND", ND);
            Assert.Equal("C0000012345", Text(screen, "txtColeta"));
            Assert.NotNull(server.Line("ac=infoND&nd=" + ND + "&grp=1"));

            // The same ND under group 2 must empty txtColeta instead of keeping the group 1
            // result.
            Get<System.Windows.Forms.TextBox>(screen, "txtGrupo").Text = "2";
            Scan(screen, "txtND", ND);
            Assert.Equal("", Text(screen, "txtColeta"));
            Assert.Equal("ND não encontrada no grupo", Text(screen, "lblMsg"));
        }

        [Fact]
        public void ScannedCodesGoToTheirBoxes()
        {
            Scan(screen, "txtSerial", NFe);
            Assert.Equal(NFe, Text(screen, "txtChaveAcesso"));
            Assert.Equal("", Text(screen, "txtSerial"));

            Scan(screen, "txtServico", "C0000012345");
            Assert.Equal("C0000012345", Text(screen, "txtColeta"));
            Assert.Equal("", Text(screen, "txtServico"));

            // The spaces and the AIM-style ]C0 prefix must be stripped, leaving the bare ND in
            // txtND.
            Scan(screen, "txtNF", " ]C0" + ND + " ");
            Assert.Equal(ND, Text(screen, "txtND"));
            Assert.Equal("", Text(screen, "txtNF"));
            // Moving codes between boxes must not trigger a CT-e lookup.
            Assert.Equal(0, server.Count("ac=infoCTe"));
        }

        [Fact]
        public void SerialLookupFillsTheVolumeOrShowsTheMessage()
        {
            Scan(screen, "txtSerial", "123456789");
            // Weight comes back with a comma decimal separator, for example 5,50.
            Assert.Equal(new[] { "10", "20", "30", "2", "5,50" }, new[] {
                Text(screen, "txtAltura"), Text(screen, "txtComprimento"), Text(screen, "txtLargura"),
                Text(screen, "txtVolume"), Text(screen, "txtPeso") });

            Scan(screen, "txtSerial", "000000000");
            Assert.Equal("Serial não encontrado", Text(screen, "lblMsg"));
        }

        [Fact]
        public void PackingLookupFillsTheMeasures()
        {
            // The preset weight of 3 is expected to be cleared by the packing lookup, not kept.
            Get<System.Windows.Forms.TextBox>(screen, "txtPeso").Text = "3";
            Scan(screen, "txtEmbalagem", "CX02");
            Assert.Equal(new[] { "60", "40", "40", "2", "" }, new[] {
                Text(screen, "txtAltura"), Text(screen, "txtComprimento"), Text(screen, "txtLargura"),
                Text(screen, "txtVolume"), Text(screen, "txtPeso") });
        }

        [Fact]
        public void WeightWithEnterSavesEveryBoxAndClearsThem()
        {
            Scan(screen, "txtSerial", "987654321");
            // The typed weight is read in hundredths: 1250 is saved as kg=12,50, with the measures
            // taken from the serial lookup.
            Scan(screen, "txtPeso", "1250");
            Assert.NotNull(server.Line("ac=salvarExt&rev=1&larg=25&comp=35&alt=45&vol=1&kg=12,50", "&sn=987654321"));
            Assert.Equal("Salvo serial 987654321 CT-e : 1 vol. 12,50 kg", Text(screen, "lblMsg"));
            Assert.Equal("", Text(screen, "txtSerial"));
            Assert.Equal("", Text(screen, "txtPeso"));

            // A weight of 5 is rejected as invalid, and the save count staying at 1 proves nothing
            // was sent.
            Scan(screen, "txtPeso", "5");
            Assert.Equal("Peso inválido!", Text(screen, "lblMsg"));
            Assert.Equal(1, server.Count("ac=salvarExt"));
        }

        [Fact]
        public void FecharClosesTheScreen()
        {
            // Shown first so that btnFechar closes a live form, which must end disposed.
            screen.Show();
            Click(screen, "btnFechar");
            Assert.True(screen.IsDisposed);
        }

        [Fact]
        public void FailedRequestVibratesAndShowsTheError()
        {
            // With the server gone every request fails. The vibrator is started with 7 beforehand
            // and is expected to read 0 after the failed lookup.
            server.Dispose();
            new CDeviceApi().aVibratorOn(7);
            VolCTe offline = new VolCTe();
            var dialogs = Scan(offline, "txtSerial", "123456789");
            Assert.Single(dialogs);
            Assert.NotEqual("", dialogs[0]);
            Assert.Equal(0u, DeviceTests.Vibrator());

            // The CT-e and ND lookups and the save show the error once, and the boxes stay for another try.
            Assert.Single(Scan(offline, "txtSerial", CTe));
            Get<System.Windows.Forms.TextBox>(offline, "txtGrupo").Text = "1";
            Assert.Single(Scan(offline, "txtND", ND));
            Get<System.Windows.Forms.TextBox>(offline, "txtSerial").Text = "987654321";
            Assert.Single(Click(offline, "btnSalvar"));
            Assert.Equal("987654321", Text(offline, "txtSerial"));
            Assert.Equal(ND, Text(offline, "txtND"));
        }

        [Fact]
        public void WithoutSettingsTheDefaultServerIsCalled()
        {
            // Without ipconfig.xml the screen falls back to its built-in address. The proxy sends
            // that absolute URL to the test server so the request can be recorded.
            File.Delete("ipconfig.xml");
            System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy(server.Url);
            Scan(new VolCTe(), "txtSerial", "123456789");
            Assert.NotNull(server.Line("GET http://www.volumes.example/ctrl/cadastros/Volume.aspx?", "ac=vol&sn=123456789"));
        }
    }
}
