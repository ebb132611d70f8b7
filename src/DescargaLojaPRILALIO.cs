#region

using System;
using System.Data;
using System.IO;
using System.Net;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Xml;
using Ionic.Zip;
using DeviceApi;
using telrebex.coletor.cehoneywell.Util;
using System.Collections.Generic;
using telrebex.coletor.cehoneywell.WSDescargaLojaPRILALIO;
using telrebex.coletor.intermec;

#endregion

namespace telrebex.coletor.cehoneywell
{
    /// <summary>
    /// Everything runs on the UI thread: file scans, the web service download and the HTTP posts
    /// all block the form until they finish, which is why PnCarregar is shown and Refresh is called
    /// around them.
    /// </summary>
    public class DescargaLojaPRILALIO : Form
    {
        /// <summary>
        /// 0 selects the offline scan-and-validate flow in executa and 1 the online download flow.
        /// The field starts at 0 even though the designer starts chkOnline checked, and setModo
        /// brings the two into line.
        /// </summary>
        private int ModoConexao = 0;
        /// <summary>
        /// Created on first use by getLED and reused for every later vibration.
        /// </summary>
        private LED utilLED = null;
        TextBox control = null;

        /// <summary>
        /// Search keys for the current ROL and CTE. They stay set across scans until a scan of
        /// another length overwrites or clears them, and the branch conditions in executa test
        /// which of them are empty.
        /// </summary>
        private string cod_grprol = "";
        private string Rol = "";
        private string numero_Cte = "";
        
        /// <summary>
        /// Per-record match flags set by ReadXML. They are cleared each time an ID_SEQ value is
        /// read, so they describe the record being scanned when the loop stops, or the last record
        /// read.
        /// </summary>
        private bool encontrouGrpRol = false;
        private bool encontrouRol = false;
        private bool encontrouPack = false;
        private bool encontrouND = false;
        private bool encontrouGrpNd = false;
        private bool encontrouCte = false;
        private bool encontrouCodGrpRol = false;
        private bool encontrouConteudo = false;

        private bool encontrouIDPack = false;

        /// <summary>
        /// Values copied out of the most recent matching fields ReadXML read. numero_nd and
        /// Cod_Grupoempresa are also set directly from ND scans in executa, and CdPack from pack
        /// scans.
        /// </summary>
        private String ds_loja = "";
        private String ds_conteudo = "";
        private String tipo_conteudo = "";
        private String Cod_Grupoempresa = "";
        private String numero_nd = "";
        private String CdPack = "";
        private String tipoconteudo = "";
        private int TotalLeituraPack = 0;
        private string volume = "";
        private string IdPack = "";
        private string qt_vol = "";
        
        /// <summary>
        /// Sum of QTDE over the Leituras.xml entries whose ND and GRUPO match the current ND.
        /// ReadXML recomputes it on every call and shows it as "Qt.Conf." in MsgRetorno.
        /// </summary>
        private int qtdeTotalLido = 0;
        
        private string qt_pecas = "";
        
        /// <summary>
        /// Unlike the encontrou* flags, these are reset only at the start of ReadXML. They end true
        /// if any record in the file matched the ROL or its group, even if the two matches come
        /// from different records.
        /// </summary>
        private bool encontradoRol = false;
        private bool encontradoGrpRol = false;
        /// <summary>
        /// Status text built at the end of ReadXML. executa prepends it to the next prompt in
        /// lblMsg.
        /// </summary>
        private string MsgRetorno = "";
        /// <summary>
        /// Set from any 6-character scan. Offline, scans of other lengths are refused while it is
        /// still empty.
        /// </summary>
        private string cd_matricula = "";
        /// <summary>
        /// In-memory keys of packs already logged during this form's lifetime, built as group(3) +
        /// ND(7) + "-" + IdPack + "Q" + quantity(4). The log write in ReadXML happens only while
        /// this list is non-empty.
        /// </summary>
        List<string> listLeituraPack = null;
        /// <summary>
        /// Flags and quantity used by the second and third Leituras.xml scans inside ReadXML. They
        /// are kept separate from the list-file flags so the log scans don't disturb the ND and
        /// pack results.
        /// </summary>
        private bool encontrouND2 = false;
        private bool encontrouPack2 = false;
        private bool encontrouGrpNd2 = false;
        private bool encontrouGrpNd3 = false;
        private bool encontrouND3 = false;
        private string qt_vol3 = "";
        private MainMenu mainMenu1;
        private TextBox txtCodBar;
        private Label lblMsg;
        private CheckBox chkOnline;
        private Panel PnCarregar;
        private Label label1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The form ends up with an empty barcode field and an empty pack list. It shows a warning,
        /// but makes no upload, when a Leituras.xml left from an earlier session is still present.
        /// </summary>
        public DescargaLojaPRILALIO()
        {

            InitializeComponent();
            listLeituraPack = new List<string>();
            txtCodBar.Text = "";
            string dir = GetCurrentDirectory();
            //verifica se existe alguma leitura não descarregada INICIO------------
            if (System.IO.File.Exists(GetCurrentDirectory() + "\\Leituras.xml"))
            {
                // The file is left in place. It gets uploaded when online mode is entered through
                // chkOnline, or on the next online ROL scan.
                System.Windows.Forms.MessageBox.Show("Existem Leituras não descarregadas!");
                
            }
            //verifica se existe alguma leitura não descarregada FIM------------
        }
        /// <summary>
        /// Gives a 300 ms pulse through the LED helper and then through the device API. Any
        /// exception from either is swallowed, so a device lacking one of them still carries on
        /// with the scan flow.
        /// </summary>
        public void Vibrate()
        {
            try
            {
                getLED().Vibrate(300);
                VibraCompex();
            }
            catch { }
        }
        /// <summary>
        /// Lazy accessor so the LED object is built once, on the first vibration, and not when the
        /// form opens.
        /// </summary>
        private LED getLED()
        {
            if (utilLED == null)
            {
                utilLED = new LED();
            }

            return utilLED;
        }
        // Envia um comando à DLL para acionar o vibrador do Dolphin
        public void VibraCompex()
        {
            // Cria uma instância da classe que faz a chamada a dll
            CDeviceApi deviceApi = new CDeviceApi();

            if (deviceApi == null)
            {
                // Sai se não foi possível instanciar a classe
                return;
            }

            // Chama a função principal que aciona o vibrador do compex
            bool result = deviceApi.aVibratorOn(1);

            // Aguarda e chama uma função para parar o vibrador
            System.Threading.Thread.Sleep(300);

            // Switches the vibrator off after the 300 ms sleep above; that sleep holds the calling
            // thread for the whole pulse. Neither return value is checked.
            result = deviceApi.aVibratorOn(0);
        }

        /// <summary>
        /// Keeps chkOnline in step with the mode and sets the first prompt. It changes Checked only
        /// when it differs, so calling it from chkOnline_CheckStateChanged does not raise the event
        /// again. Values other than 0 or 1 change only ModoConexao.
        /// </summary>
        public void setModo(int Online)
        {
            ModoConexao = Online;
            if (ModoConexao == 1 && chkOnline.Checked != true) chkOnline.Checked = true;
            if (ModoConexao == 0 && chkOnline.Checked != false) chkOnline.Checked = false;
            if (ModoConexao == 1) lblMsg.Text = "Leia o ROL";
            if (ModoConexao == 0) lblMsg.Text = "Leia a matricula";
        }
        /// <summary>
        /// Directory of the first module of the executing assembly. All three XML files (the list,
        /// Leituras.xml and renamed uploads) are read and written there.
        /// </summary>
        private String GetCurrentDirectory()
        {
            return System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);




        }
        /// <summary>
        /// Character 13 is the carriage return a scanner or Enter key sends at the end of a read,
        /// so each complete barcode triggers executa once.
        /// </summary>
        private void checkKeycode(KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                executa();
            }
        }

        /// <summary>
        /// Selecting all text means the next scan replaces the previous contents and is not
        /// appended to them.
        /// </summary>
        private void afocus(TextBox c)
        {
            control = c;

            c.SelectAll();

        }

        private void valida(TextBox c)
        {

            String resultado = c.Text.ToUpper();

            resultado = resultado.Trim();
            resultado = resultado.Replace("]A0", "");
            resultado = resultado.Replace("]C0", "");

            c.Text = resultado;


        }
        /// <summary>
        /// Handles one submitted barcode. Offline it first updates the search keys by barcode
        /// length: 12 is a ROL, 21–23 an ND, 6 a matricula, 14 a pack, 44 a CTE. Then it runs
        /// whichever ReadXML branch matches the filled keys. Online it accepts only a 12-character
        /// ROL and downloads its list. Every exception, including ones rethrown by ReadXML, ends in
        /// the catch at the bottom.
        /// </summary>
        private void executa()
        {


            try
            {
                // An empty submit, such as a bare Enter, is ignored without changing the message.
                if (txtCodBar.Text == "")
                    return;
                

                // Upper-casing here makes the later pack comparison in ReadXML and the CdPack key
                // case-consistent.
                txtCodBar.Text = txtCodBar.Text.ToUpper();
                
                //#### MODO DESCARREGA OFF-LINE INICIO -----------------------------------------
                if (ModoConexao == 0)
                {
                    //#### VERIFICA SE EXISTE ARQUIVO XML E-VALIDA LEITURA DO ROL INICIO -----------
                    //se o arquivo xml não existe não libera a leitura
                    if (System.IO.File.Exists(GetCurrentDirectory() + "\\DescarregaLojaPRILALIO.xml") == false)
                    {
                        // Offline validation needs the list downloaded earlier in online mode, so
                        // without it the scan is discarded.
                        txtCodBar.Text = "";
                        lblMsg.Text = "Arquivo XML não encontrado";
                        return;
                    }
                    //se a matricula ainda não foi lida
                    if (txtCodBar.Text.Length != 6 && cd_matricula == "")
                    {
                        // A matricula has to be captured before anything else. Once cd_matricula
                        // is set, scans of any length go through.
                        txtCodBar.Text = "";
                        lblMsg.Text = "Leia a matricula";
                        return;
                    }
                    //#### VERIFICA SE EXISTE ARQUIVO XML E-VALIDA LEITURA DO ROL FIM -----------


                    //#### VALIDA LEITURA ROL INICIO --- tabela importaçao Descarrega Loja -------
                    //se o codigo de barras do rol for igual a 12 é Rol
                    if (txtCodBar.Text.Length == 12)
                    {
                        // Example: "001200000345" gives Gr = 12 and Rl = 345, so cod_grprol "12"
                        // and Rol "345" lose their leading zeros. These must equal the XML text
                        // exactly. Non-digit input throws, and the catch reports it. A new ROL
                        // clears the ND, CTE and pack keys.
                        int Gr = 0, Rl = 0;
                        Gr = Convert.ToInt16(txtCodBar.Text.Substring(0, 4));
                        Rl = Convert.ToInt32(txtCodBar.Text.Substring(4, 8));
                        cod_grprol = Gr.ToString();
                        Rol = Rl.ToString();
                        numero_Cte = "";
                        numero_nd = "";
                        Cod_Grupoempresa = "";
                        CdPack = "";
                    }
                    //#### VALIDA LEITURA ROL FIM --- tabela importaçao Descarrega Loja -------

                    //#### VALIDA LEITURA ND INICIO --------------------------------------------
                    //se o codigo de barras do ND tiver 21, 22 ou 23 caracteres é ND
                    if (txtCodBar.Text.Length == 21 || txtCodBar.Text.Length == 22 || txtCodBar.Text.Length == 23)
                    {
                        // Example: "0012X1234567…" gives Cod_Grupoempresa "0012" and numero_nd
                        // "1234567". The character at index 4 is skipped, and anything past index
                        // 11 is ignored. CTE and pack keys are cleared so the ND branch below is
                        // selected.
                        numero_nd = "";
                        numero_Cte = "";
                        Cod_Grupoempresa = "";
                        CdPack = "";
                        Cod_Grupoempresa = txtCodBar.Text.Substring(0, 4);
                        numero_nd = txtCodBar.Text.Substring(5, 7);
                    }
                    //#### VALIDA LEITURA ND FIM -------------------- --------------------------

                    //#### VALIDA LEITURA MATRICULA ENTREGADOR INICIO ------ tabela matricula -----------------
                    //se o codigo de barras for igual a 6 é Matricula
                    if (txtCodBar.Text.Length == 6)
                    {
                        // Returns before any ReadXML branch, so a matricula scan never touches the
                        // ROL, ND or pack keys.
                        cd_matricula = "";
                        cd_matricula = txtCodBar.Text;
                        MsgRetorno = "Leia o ROL";
                        txtCodBar.Text = "";
                        lblMsg.Text = MsgRetorno;
                        return;
                    }
                    //#### VALIDA LEITURA MATRICULA ENTREGADOR FIM -------------------------------------------
                    //#### VALIDA LEITURA PACK --------------------------------------------
                    //se o codigo de barras do Pack for igual a 14
                    if (txtCodBar.Text.Length == 14)
                    {

                        // Only CdPack changes. The ROL and ND keys from earlier scans remain,
                        // which lets the combined ROL/ND/pack branch below run.
                        CdPack = txtCodBar.Text.Substring(0, 14).ToUpper();


                    }
                    //#### VALIDA LEITURA PACK FIM ----------------------------------------

                    //#### VALIDA LEITURA ND/CTE INICIO --------------------------------------------
                    //se o codigo de barras do ND for igual a 44 é CTE
                    if (txtCodBar.Text.Length == 44)
                    {
                        // A 44-character key clears the ND group and number. The CTE branch below
                        // then refills them from the matching XML record, and later pack scans use
                        // those values.
                        numero_Cte = txtCodBar.Text.Trim();
                        numero_Cte = numero_Cte.Substring(0, 44);
                        numero_nd = "";
                        Cod_Grupoempresa = "";
                        CdPack = "";
                    }
                    //#### VALIDA LEITURA ND/CTE FIM -----------------------------------------------


                    //da inicio ao processo de leituras do XML com confereme tela.
                    //#### LEITURA ROL INICIO - CARREGA XML E VALIDA TELA -----------------------------------
                    //verifica se a tela esta preenchida com ROL correto e lido so ROL e da ok no rol
                    if (cod_grprol != "" & Rol != "" && Cod_Grupoempresa == "" && numero_nd == "" && numero_Cte == "")
                    {
                        // Runs only after a ROL-only state, meaning no ND or CTE keys yet. Success
                        // is judged by the encontrado* flags, so any record anywhere with this ROL
                        // and group accepts it.
                        ReadXML(GetCurrentDirectory() + "\\DescarregaLojaPRILALIO.xml", cod_grprol, Rol, "", "", "", "");
                        if (encontradoGrpRol == true && encontradoRol == true)
                        {
                            txtCodBar.Text = "";
                            lblMsg.Text = "Leia ND/CTE!";

                        }
                        else
                        {
                            txtCodBar.Text = "";
                            lblMsg.Text = "Rol não localizado!" + cod_grprol + "-" + Rol;
                        }
                    }
                    //#### LEITURA ROL FIM - CARREGA XML E VALIDA TELA -----------------------------------------

                    //#### LEITURA ND INICIO - CARREGA XML E VALIDA TELA -----------------------------------
                    //verifica se a tela esta preenchida com ROL correto e lido so ND 
                    if (cod_grprol != "" & Rol != "" && Cod_Grupoempresa != "" && numero_nd != "" && CdPack == "")
                    {
                        // An ND is checked only once a ROL is set. Without one, no branch runs and
                        // the message stays unchanged. All four per-record flags must hold for the
                        // same record.
                        ReadXML(GetCurrentDirectory() + "\\DescarregaLojaPRILALIO.xml", cod_grprol, Rol, numero_nd, Cod_Grupoempresa, "", "");
                        if (encontrouGrpRol == true && encontrouRol == true && encontrouND == true && encontrouGrpNd == true)
                        {
                            lblMsg.Text = MsgRetorno + "\nLeia o Pack!";
                            txtCodBar.Text = "";
                            this.Refresh();

                        }
                        else
                        {
                            txtCodBar.Text = "";
                            lblMsg.Text = MsgRetorno + "\nNd/Cte não encontrado!";
                            this.Refresh();
                        }
                    }
                    //#### LEITURA ND FIM - CARREGA XML E VALIDA TELA -----------------------------------------

                    //#### LEITURA ND/CTE INICIO - CARREGA XML E VALIDA TELA -----------------------------------
                    //verifica se a tela esta preenchida com ROL correto e lido so ND/CTE
                    if (cod_grprol != "" && Rol != "" && CdPack == "" && numero_Cte != "")
                    {
                        // BuscaCte makes ReadXML copy NUMERO_ND and COD_GRUPOEMPRESA_ND into
                        // numero_nd and Cod_Grupoempresa, and a CD_CTE match sets the ND flags
                        // too. So a CTE scan stands in for an ND scan.
                        ReadXML(GetCurrentDirectory() + "\\DescarregaLojaPRILALIO.xml", cod_grprol, Rol, numero_nd, Cod_Grupoempresa, "", numero_Cte);
                        if (encontrouGrpRol == true && encontrouRol == true && encontrouND == true && encontrouGrpNd == true)
                        {
                            lblMsg.Text = MsgRetorno + "\nLeia o Pack!";
                            txtCodBar.Text = "";
                            this.Refresh();
                        }
                        else
                        {
                            txtCodBar.Text = "";
                            lblMsg.Text = "Nd/Cte não encontrado!";
                            this.Refresh();
                        }
                    }
                    //#### LEITURA ND/CTE FIM - CARREGA XML E VALIDA TELA -----------------------------------------


                
                //#### LEITURA ROL/ND/PACK INICIO - CARREGA XML E VALIDA TELA -----------------------------------
                //verifica se a tela esta preenchida com ROL correto e lido so CARGA/VOLUME
                if (cod_grprol != "" & Rol != "" & Cod_Grupoempresa != "" & numero_nd != "" && CdPack != "")
                {
                    // Branches are tested in order in the same call. After a 14-character scan
                    // only this one qualifies, because the ND and CTE branches require CdPack to
                    // be empty. A successful match here is what writes the pack into Leituras.xml,
                    // inside ReadXML.
                    ReadXML(GetCurrentDirectory() + "\\DescarregaLojaPRILALIO.xml", cod_grprol, Rol, numero_nd, Cod_Grupoempresa, CdPack, "");
                    if (encontrouGrpRol == true && encontrouRol == true && encontrouND == true && encontrouGrpNd == true && encontrouPack == true)
                    {
                        lblMsg.Text = MsgRetorno + "\nLeia o Pack!";
                        txtCodBar.Text = "";
                        this.Refresh();
                    }
                    else
                    {
                        txtCodBar.Text = "";
                        // CdPack stays set, so the next pack scan comes back to this branch. The
                        // vibration gives feedback without the operator looking at the screen.
                        lblMsg.Text = MsgRetorno + "\nPack não encontrado!\nLeia o Pack!";
                        Vibrate();
                        this.Refresh();
                    }
                }
                //#### LEITURA ROL/ND/PACK FIM - CARREGA XML E VALIDA TELA -----------------------------------------
                    this.Refresh();
            }
                //#### MODO DESCARREGA OFF-LINE FIM ---------------------------------------------
                //#### MODO DESCARREGADOR VIA WIFI INICIO --------------------------------------
            
            if (ModoConexao == 1)
                {
                    //#### VALIDA LEITURA ROL INICIO ---------------------------------
                    //verifica se campo esta preenchido
                    if (txtCodBar.Text == "")
                    {
                        lblMsg.Text = "Leia o ROL";
                        return;
                    }
                    //verifica se o rol é diferente de 12 fora...
                    if (txtCodBar.Text.Length < 12 || txtCodBar.Text.Length > 12)
                    {
                        // Any length other than 12 is refused online. ROL is the only code this
                        // mode takes.
                        lblMsg.Text = "Leitura de ROL inválida";
                        txtCodBar.Text = "";
                        return;
                    }
                    //#### VALIDA LEITURA ROL FIM ---------------------------------

                    //#### VALIDA E CARREGA ARLEITURA XML INICIO -------------------------------
                    PnCarregar.Visible = true;
                    this.Refresh();
                    lblMsg.Text = "Aguarde";
                    this.Refresh();
                    // Online keeps the substrings as scanned, zeros included. Example:
                    // "001200000345" gives "0012" and "00000345", unlike the integer conversion
                    // used offline.
                    cod_grprol = txtCodBar.Text.Substring(0, 4);
                    Rol = txtCodBar.Text.Substring(4, 8);
                    //verifica se existe arquivo de leituras não descarregado e envia
                    if (System.IO.File.Exists(GetCurrentDirectory() + "\\Leituras.xml"))
                    {

                        // Pending offline reads are uploaded before a new list replaces the
                        // current one.
                        MessageBox.Show("Existe arquivo não descarregados,será enviado agora!!");
                        PnCarregar.Visible = true;
                        this.Refresh();

                        // On failure the form is closed and nothing is downloaded. On success the
                        // mode is set to online and Close is requested.
                        if (!PreparaEnvioId())
                        {
                            MessageBox.Show("Não foi possivel enviar o arquivo Off-line");
                            this.Close();
                            PnCarregar.Visible = false;
                            this.Refresh();
                            return;
                        }
                        PnCarregar.Visible = false;
                        this.Refresh();
                        MessageBox.Show("Leituras descarregadas com sucesso!");
                        setModo(1);
                        this.Close();

                    }
                    // The service gets "grp-rol|" (for example "0012-00000345|"). The returned
                    // DataSet is written over DescarregaLojaPRILALIO.xml, replacing the previous
                    // ROL's list.
                    XmlDocument xmldocument = new XmlDocument();
                    WSDescargaLojaPRILALIO.DescargaLojaPRILALIO wsPRILALIO = new WSDescargaLojaPRILALIO.DescargaLojaPRILALIO();
                    DataSet xmldataset = wsPRILALIO.GetDescargaLojaCEAXML(cod_grprol + "-" + Rol +"|");
                    // WriteXml writes the DataSet as XML whose record fields appear as elements,
                    // which is the element-and-text layout ReadXML walks.
                    xmldataset.WriteXml(GetCurrentDirectory() + "\\DescarregaLojaPRILALIO.xml");
                    PnCarregar.Visible = false;
                    this.Refresh();
                    lblMsg.Text = "Arquivo descarregado com sucesso";
                    txtCodBar.Text = "";
                    this.Refresh();
                    //#### VALIDA E CARREGA ARLEITURA XML FIM -------------------------------
                }
            }            //#### MODO DESCARREGADOR VIA WIFI FIM -------------------------------------------
            catch (Exception ex)
            {
                // Reports any failure from parsing, the web service, file access or ReadXML. The
                // keys set before the failure stay in place.
                PnCarregar.Visible = false;
                lblMsg.Text = "Não foi possível Descarregar o XML!" + ex.Message;

            }

        }


        /// <summary>
        /// Wired in InitializeComponent, so each time the barcode box gains focus its text is
        /// selected.
        /// </summary>
        private void txtCodBar_GotFocus(object sender, EventArgs e)
        {
            afocus((TextBox)sender);
        }

        private void txtCodBar_KeyPress(object sender, KeyPressEventArgs e)
        {
            checkKeycode(e);
        }

        private void txtCodBar_LostFocus(object sender, EventArgs e)
        {
        }
        #region
        //#### METODO PRA LER XML VIA ONLINE VALIDANDO CODIGOS INICIO ----------------------
        public void ReadXML(string FileName, string BuscaGrpRol, string BuscaRol, string BuscaNd, string BuscaGrpND, string BuscaPack, string BuscaCte)
        {
            try
            {
                // Searches the list file in a single forward pass, with empty strings meaning
                // "don't match this key". Then it logs a matched pack to Leituras.xml, totals the
                // logged quantity for the ND and rebuilds MsgRetorno. All results go to fields,
                // and any exception is rethrown to the caller.
                XmlTextReader reader = new XmlTextReader(FileName);
                // With no resolver, external DTDs and entities referenced by the file are not
                // fetched.
                reader.XmlResolver = null;

                string path = null;
                bool isOpen = false;
                string name = null;
                string value = null;
                //inicializar a variavel depois de validar campo pra entrar em loop no lop
                encontradoRol = false;
                // Only the flags that must not survive from the previous call are reset here. The
                // other per-record flags wait for the first ID_SEQ value.
                encontradoGrpRol = false;
                encontrouConteudo = false;
                encontrouIDPack = false;
                // The reader is forward-only, so each text value is matched against the element
                // name seen just before it. Records are separated only by ID_SEQ values, not by
                // element boundaries.
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        if (isOpen)
                        {
                            if (!String.IsNullOrEmpty(path))
                                path += " > ";
                            path += name;
                        }
                        isOpen = true;
                        // Remembers the element whose text comes next. Nested element names only
                        // go into path, which does not take part in any match.
                        name = reader.Name;
                    }
                    else if (reader.NodeType == XmlNodeType.Text || reader.NodeType == XmlNodeType.CDATA)
                    {
                        // Text and CDATA are handled alike, so a field in either form can match.
                        isOpen = false;
                        path = "<P>" + path;
                        
                        value = reader.Value;
                        // Starting a new record clears every per-record flag. Matches can
                        // therefore combine only fields read after the same ID_SEQ value.
                        if (name == "ID_SEQ")
                        {
                            encontrouND = false; encontrouPack = false; encontrouGrpRol = false; encontrouRol = false; encontrouGrpNd = false; encontrouCte = false; encontrouConteudo = false; encontrouIDPack = false;
                        }
                        //caso encontre o numero do rol no xml
                        if (name == "NUMERO_ROL" && value == BuscaRol)
                        {
                            encontrouRol = true;
                            encontradoRol = true;
                        }
                        if (name == "COD_GRUPOEMPRESA_ROL" && value == BuscaGrpRol)
                        {
                            encontrouGrpRol = true;
                            encontradoGrpRol = true;
                        }
                        // Pack codes are compared case-insensitively, unlike the other keys, which
                        // must match exactly.
                        if (name == "CD_PACK" && value.ToUpper() == BuscaPack.ToUpper())
                        {
                            encontrouPack = true;
                        }
                        // QTDE_VOL, ID_PACK and QUANT_PECAS are copied from every record read, not
                        // only matching ones. The values kept are from the record where the loop
                        // stops.
                        if (name == "QTDE_VOL")
                        {
                            qt_vol = value;
                        }
                        if (name == "ID_PACK")
                        {
                            IdPack = value;
                            encontrouIDPack = true;
                        }
                        if (name == "QUANT_PECAS")
                        {
                            qt_pecas = value;
                        }
                        // When searching by CTE, every record overwrites the ND keys. If the loop
                        // breaks on the matching record, they belong to that record, provided its
                        // ND fields come before the break.
                        if (name == "NUMERO_ND" && BuscaCte != "")
                        {
                            numero_nd = value;
                        }
                        if (name == "COD_GRUPOEMPRESA_ND" && BuscaCte != "")
                        {
                            Cod_Grupoempresa = value;
                        }

                        //caso encontre o codigo da nd no xml atraves do codigo de barras
                        if (name == "NUMERO_ND" && value == BuscaNd)
                        {
                            // This match also writes numero_nd, which is harmless because the
                            // value equals the search key.
                            encontrouND = true;
                            numero_nd = value;
                        }
                        if (name == "COD_GRUPOEMPRESA_ND" && value == BuscaGrpND)
                        {
                            encontrouGrpNd = true;
                            Cod_Grupoempresa = value;
                        }
                        // A CTE match sets the ND and group flags itself, so the ND checks in
                        // executa pass for a CTE scan.
                        if (name == "CD_CTE" && value == BuscaCte)
                        {
                            encontrouCte = true;
                            encontrouND = true;
                            encontrouGrpNd = true;

                            numero_Cte = value;
                        }
                        // Empty values are skipped, so the last non-empty store and content values
                        // seen persist.
                        if (name == "DS_LOJA" && value != "")
                        {
                            ds_loja = value;
                        }
                        if (name == "DS_CONTEUDO" && value != "")
                        {
                            ds_conteudo = value;
                            encontrouConteudo = true;
                        }
                        // Clearing name stops a later text node that has no new element from
                        // matching this field again.
                        path = "";
                        name = "";
                        path = "";
                        //agora que loop sai da leitura e começa a rodar nos registros que dao os correspondes a leitura
                        //inicio da leitura correspondente
                        if (encontrouND == true && encontrouPack == false && BuscaPack == "" && encontrouGrpRol == true && encontrouRol == true && encontrouGrpNd == true && encontrouConteudo == true)
                        {
                            // Stops at the first record that matches ROL, group, ND, ND group and
                            // content when no pack was asked for. Without a break, later records
                            // would overwrite the copied fields.
                            break;
                        }
                        if (encontrouND == true && encontrouPack == true && encontrouIDPack == true && encontrouGrpRol == true && encontrouRol == true && encontrouGrpNd == true && encontrouConteudo == true)
                        {
                            // Same stop for pack searches, once ID_PACK and the pack code have
                            // both been seen in the matching record.
                            break;
                        }


                    }
                    
                }
                // Logging happens only when one record matched every key including the pack.
                // ROL-only and ND-only searches skip straight to the totals.
                reader.Close();
                //inicio gerencia dos arquivos no XML LEITURAS com validacao de reentrega INICIO------------
                if (encontrouND == true && encontrouPack == true && encontrouGrpRol == true && encontrouRol == true && encontrouGrpNd == true)
                {
                    //#### INICIO VALIDAÇÃO SE RESTRINGE OU NÃO LER PACK DUPLICADO
                    if (!listLeituraPack.Contains(Cod_Grupoempresa.PadLeft(3, '0') + numero_nd.PadLeft(7, '0') + "-" + IdPack))
                    {
                        // Example: group "0012", ND "1234567", IdPack "9", qt_vol "3" with content
                        // other than "DD" adds "00121234567-9Q0003". "DD" packs always use
                        // quantity "0001". PadLeft does not shorten a 4-character group.
                        if (ds_conteudo == "DD" && listLeituraPack.Contains(Cod_Grupoempresa.PadLeft(3, '0') + numero_nd.PadLeft(7, '0') + "-" + IdPack + "Q" + "0001") == false)
                        {
                            listLeituraPack.Add(Cod_Grupoempresa.PadLeft(3, '0') + numero_nd.PadLeft(7, '0') + "-" + IdPack + "Q" + "0001");
                        }
                        if (ds_conteudo != "DD" && listLeituraPack.Contains(Cod_Grupoempresa.PadLeft(3, '0') + numero_nd.PadLeft(7, '0') + "-" + IdPack + "Q" + qt_vol.PadLeft(4, '0')) == false)
                        {
                            listLeituraPack.Add(Cod_Grupoempresa.PadLeft(3, '0') + numero_nd.PadLeft(7, '0') + "-" + IdPack + "Q" + qt_vol.PadLeft(4, '0'));
                        }
                    }
                    //#### FIM VALIDAÇÃO SE RESTRINGE OU NÃO LER PACK DUPLICADO
                    FileName = GetCurrentDirectory() + "\\Leituras.xml";
                    // When the log already exists, the pack is appended only if its IdPack isn't
                    // logged yet.
                    if (System.IO.File.Exists(FileName) && listLeituraPack.Count > 0)
                    {

                        // The ND, GRUPO and IDPACK flags are not reset per entry. Only the IDPACK
                        // match decides whether to append; the other two just allow an early stop.
                        XmlTextReader reader2 = new XmlTextReader(FileName);

                        string path2 = null;
                        bool isOpen2 = false;
                        string name2 = null;
                        string value2 = null;

                        // These flags are fields, so they have to be cleared before each scan of
                        // the log.
                        encontrouND2 = false;
                        encontrouPack2 = false;
                        encontrouGrpNd2 = false;
                        while (reader2.Read())
                        {
                            if (reader2.NodeType == XmlNodeType.Element)
                            {
                                if (isOpen2)
                                {
                                    if (!String.IsNullOrEmpty(path2))
                                        path2 += " > ";
                                    path2 += name2;
                                }
                                isOpen2 = true;
                                name2 = reader2.Name;
                            }
                            else if (reader2.NodeType == XmlNodeType.Text || reader2.NodeType == XmlNodeType.CDATA)
                            {
                                isOpen2 = false;
                                path2 = "<P>" + path2;

                                value2 = reader2.Value;
                                // Compared against IdPack as copied from the list, with no
                                // padding, matching how it is written below.
                                if (name2 == "IDPACK" && value2 == IdPack)
                                {
                                    encontrouPack2 = true;
                                }
                                if (name2 == "ND" && value2 == numero_nd.PadLeft(7, '0'))
                                {
                                    encontrouND2 = true;
                                }

                                if (name2 == "GRUPO" && value2 == Cod_Grupoempresa.PadLeft(3, '0'))
                                {
                                    encontrouGrpNd2 = true;
                                }
                                path2 = "";
                                name2 = "";
                                path2 = "";
                                //agora que loop sai da leitura e começa a rodar nos registros que dao os correspondes a leitura
                                //inicio da leitura correspondente
                                if (encontrouND2 == true && encontrouPack2 == true && encontrouGrpNd2 == true)
                                {
                                    break;

                                }


                            }
                        }
                        reader2.Close();
                        // The same IdPack is never written twice to one log. Scanning an already
                        // logged pack again changes only the displayed totals.
                        if (encontrouPack2 == false)

                        {


                            // Appending loads the whole log into memory and saves it back. Its
                            // cost grows with the number of reads logged.
                            XmlDocument doc = new XmlDocument();
                            string filename = FileName;
                            doc.Load(filename);
                            //Creating a new node.

                            XmlElement newEl = doc.CreateElement("LEITURA");
                            XmlElement newel_nd = doc.CreateElement("ND");
                            XmlElement newel_group = doc.CreateElement("GRUPO");
                            XmlElement newel_Idpack = doc.CreateElement("IDPACK");
                            XmlElement newel_qt = doc.CreateElement("QTDE");
                            XmlElement newel_hr = doc.CreateElement("HORA");
                            //add new node to document.
                            newEl.AppendChild(newel_nd);
                            newEl.AppendChild(newel_group);
                            newEl.AppendChild(newel_Idpack);
                            newEl.AppendChild(newel_qt);
                            newEl.AppendChild(newel_hr);
                            //aply text to atributtes node.
                            newel_nd.InnerText = numero_nd.PadLeft(7, '0');
                            newel_group.InnerText = Cod_Grupoempresa.PadLeft(3, '0');
                            newel_Idpack.InnerText = IdPack;
                            // Timestamp uses the device clock in a fixed day/month/year 24-hour
                            // layout. PreparaEnvioId sends this text as it is.
                            newel_hr.InnerText = string.Format("{0:dd/MM/yyyy HH:mm:ss}", DateTime.Now);
                            if (ds_conteudo == "DD")
                                newel_qt.InnerText = "0001";
                            else
                                newel_qt.InnerText = qt_vol.PadLeft(4, '0');

                            //add node elements on a existent element
                            doc.DocumentElement.AppendChild(newEl);
                            // The file is rewritten in place. A later File.Exists check in the
                            // constructor or in online mode sees it as pending.
                            doc.Save(filename);
                        }

                    }
                    // The append check above runs first. So a call that creates the file here does
                    // not also append, and the first pack is written just once.
                    if (System.IO.File.Exists(FileName) == false && listLeituraPack.Count > 0)
                    {
                        //grava arquivo Leituras.xml

                        XmlTextWriter xw = new XmlTextWriter(FileName, System.Text.Encoding.UTF8);
                        xw.WriteStartDocument(true);
                        xw.Formatting = Formatting.Indented;
                        xw.Indentation = 2;
                        xw.WriteStartElement("LEITURAS");
                        // QTDE comes after HORA here but before it in appended entries.
                        // PreparaEnvioId and the total scan find fields by name, so either order
                        // is read correctly.
                        xw.WriteStartElement("LEITURA");
                        xw.WriteStartElement("ND");
                        xw.WriteString(numero_nd.PadLeft(7, '0'));
                        xw.WriteEndElement();
                        xw.WriteStartElement("GRUPO");
                        xw.WriteString(Cod_Grupoempresa.PadLeft(3, '0'));
                        xw.WriteEndElement();
                        xw.WriteStartElement("IDPACK");
                        xw.WriteString(IdPack);
                        xw.WriteEndElement();
                        xw.WriteStartElement("HORA");
                        xw.WriteString(string.Format("{0:dd/MM/yyyy HH:mm:ss}", DateTime.Now));
                        xw.WriteEndElement();
                        // Same quantity rule as the in-memory key: "DD" packs count as 0001,
                        // others take qt_vol padded to four digits.
                        xw.WriteStartElement("QTDE");
                        if (ds_conteudo == "DD")
                            xw.WriteString("0001");
                        else
                            xw.WriteString(qt_vol.PadLeft(4, '0'));
                        xw.WriteEndElement();
                        xw.WriteEndElement();
                        xw.WriteEndDocument();
                        xw.Close();
                    }
                    //fim gerecia leitura xml leituras

                }
                if (ds_conteudo == "CC" & qtdeTotalLido == 0)
                {
                    tipo_conteudo = " Qt.Pcs: ";
                    qtdeTotalLido = 0;
                }
                if (ds_conteudo == "DD" & qtdeTotalLido == 0)
                {
                    tipo_conteudo = " Qt.Vol: ";
                    qtdeTotalLido = 0;
                }
                // The total is rebuilt from scratch on every call, not carried over. If the log is
                // missing, it shows 0.
                qtdeTotalLido = 0;
                int tamanhoArray = 0;
                int count = 0;


                string FileName3 = GetCurrentDirectory() + "\\Leituras.xml";
                // Needs both ND keys, because entries are matched on padded ND and GRUPO.
                if (System.IO.File.Exists(FileName3) && numero_nd != "" && Cod_Grupoempresa != "")
                {
                    XmlTextReader reader3 = new XmlTextReader(FileName3);

                    string path3 = null;
                    bool isOpen3 = false;
                    string name3 = null;
                    string value3 = null;
                    qt_vol3 = ""; encontrouND3 = false; encontrouGrpNd3 = false;
                    qtdeTotalLido = 0;
                    while (reader3.Read())
                    {
                        if (reader3.NodeType == XmlNodeType.Element)
                        {
                            if (isOpen3)
                            {
                                if (!String.IsNullOrEmpty(path3))
                                    path3 += " > ";
                                path3 += name3;
                            }
                            isOpen3 = true;
                            name3 = reader3.Name;
                        }
                        else if (reader3.NodeType == XmlNodeType.Text || reader3.NodeType == XmlNodeType.CDATA)
                        {
                            isOpen3 = false;
                            path3 = "<P>" + path3;

                            value3 = reader3.Value;
                            // A QTDE counts only when both ND and GRUPO of the current ND were
                            // seen before it. In both write orders, ND and GRUPO come first within
                            // an entry.
                            if (name3 == "QTDE" && encontrouND3 == true && encontrouGrpNd3 == true)
                            {
                                qt_vol3 = value3;
                            }

                            if (name3 == "ND" && value3 == numero_nd.PadLeft(7, '0'))
                            {
                                encontrouND3 = true;
                            }

                            if (name3 == "GRUPO" && value3 == Cod_Grupoempresa.PadLeft(3, '0'))
                            {
                                encontrouGrpNd3 = true;
                            }
                            path3 = "";
                            name3 = "";
                            path3 = "";
                            //agora que loop sai da leitura e começa a rodar nos registros que dao os correspondes a leitura
                            //inicio da leitura correspondente
                            if (encontrouND3 == true && encontrouGrpNd3 == true && qt_vol3 != "")
                            {
                                // Example: two logged entries for this ND with QTDE "0001" and
                                // "0003" add to 4. Clearing the flags right away keeps a QTDE from
                                // being counted for the wrong entry.
                                qtdeTotalLido = qtdeTotalLido + Convert.ToInt32(qt_vol3);
                                qt_vol3 = ""; encontrouND3 = false; encontrouGrpNd3 = false;
                            }


                        }
                    }


                    reader3.Close();
                    
                }

                // tipoconteudo changes only when the same record matched ROL, ND and content.
                // Otherwise MsgRetorno keeps the quantity text from the previous call.
                if (encontrouND == true && encontrouGrpRol == true && encontrouRol == true && encontrouGrpNd == true && encontrouConteudo == true)
                {
                    if (encontrouPack == true)
                    {
                        tipoconteudo = "";
                        if (ds_conteudo == "CC")
                            tipoconteudo = " Qt.Pcs: " + qt_pecas.ToString() + " Qt.Conf.: " + qtdeTotalLido.ToString();
                        else
                            tipoconteudo = " Qt.Vol: " + qt_vol.ToString() + " Qt.Conf.: " + qtdeTotalLido.ToString();
                    }
                    else
                    {
                        if (ds_conteudo == "CC")
                            tipoconteudo = " Qt.Pcs: " + qt_pecas.ToString() + " Qt.Conf.: " + qtdeTotalLido.ToString();
                        else
                            tipoconteudo = " Qt.Vol: " + qt_vol.ToString() + " Qt.Conf.: " + qtdeTotalLido.ToString();
                    }

                }
                // Example: "ROL:12-345 ND:0012-1234567 Loja.:<DS_LOJA> Qt.Vol: 3 Qt.Conf.: 4",
                // with line breaks and a prompt added by executa.
                this.MsgRetorno = "ROL:" + cod_grprol + "-" + Rol + " ND:" + Cod_Grupoempresa + "-" + numero_nd + " Loja.:" + ds_loja + tipoconteudo;
                


                reader.Close();



            }
            catch (Exception ex)
            {
                // The exception reaches executa's catch, which shows its message in lblMsg.
                throw;
            }


        }
        #endregion
        //#### METODO PRA LER XML VIA ONLINE VALIDANDO CODIGOS FIM ------------------

        private void chkOnline_CheckStateChanged(object sender, EventArgs e)
        {
            // Checking the box requires a connection and uploads any pending log before switching
            // to online. Unchecking switches to offline with no further checks.
            Boolean ok = false;
            try
            {
                //se modo online for true
                if (chkOnline.Checked == true)
                {
                    //valida se existe conexão com a internet
                    if (telrebex.coletor.intermec.FTelnet.TcpSocketTest() == false)
                    {
                        MessageBox.Show("Sem internet,Não é possivel entrar em modo ON-LINE");
                        // Clearing Checked raises CheckStateChanged again, and that nested call's
                        // else branch runs setModo(0).
                        chkOnline.Checked = false;
                        return;
                    }
                    //faz a validação no xml leitura antes de ir pro modo online
                    string FileName = GetCurrentDirectory() + "\\Leituras.xml";
                    // With a pending log, the form is closed after the upload attempt whether or
                    // not it succeeded. Only the success message depends on the result.
                    if (System.IO.File.Exists(FileName))
                    {
                        PnCarregar.Visible = true;
                        this.Refresh();
                        if (!PreparaEnvioId())
                        {
                            MessageBox.Show("Não foi possivel enviar o arquivo Off-line");
                            PnCarregar.Visible = false;
                            this.Refresh();
                        }
                        else
                        {
                            ok = true;
                        }
                        PnCarregar.Visible = false;
                        this.Refresh();
                        if (ok == true) MessageBox.Show("Leituras descarregadas com sucesso!");
                        // Online mode is set even when the upload failed, and Leituras.xml then
                        // keeps its name.
                        setModo(1);
                        this.Close();
                    }
                    else setModo(1);


                }
                else setModo(0);
            }
            catch (Exception ex)
            {
                PnCarregar.Visible = false;
                this.Refresh();
                MessageBox.Show("Não foi possivel enviar o arquivo Offline" + ex.Message);
            }
        }

        /// <summary>
        /// Uploads Leituras.xml in batches. Each entry becomes group(3) + ND(7) + "-" + IdPack
        /// padded to 10 + HORA, joined by "|". Returns true only when the final post answers
        /// exactly "OK", and then renames the file so it stops counting as pending.
        /// </summary>
        private bool PreparaEnvioId()
        {
            String idlist = "";
            String ok = "";
            int tamanhoArray = 0;
            int count = 0;
            XmlTextReader reader = null;
            try
            {
                // The reader is declared outside the try so the catch can close it and the file
                // isn't left open.
                reader = new XmlTextReader(GetCurrentDirectory() + "\\Leituras.xml");
                string path = null;
                bool isOpen = false;
                string name = null;
                string value = null;
                string qt_conf = "";
                bool encontraqt = false;
                bool encontranm = false;
                bool encontragr = false;
                string nm = "";
                string gr = "";
                string idpacote = "";
                string hora = "";
                bool encontraIDPack = false;
                bool encontrahora = false;
                count = 0;
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        if (isOpen)
                        {
                            if (!String.IsNullOrEmpty(path))
                                path += " > ";
                            path += name;
                        }
                        isOpen = true;
                        name = reader.Name;
                    }
                    else if (reader.NodeType == XmlNodeType.Text || reader.NodeType == XmlNodeType.CDATA)
                    {
                        isOpen = false;
                        path = "<P>" + path;

                        value = reader.Value;
                        // Fields are collected by name in any order. An entry is complete once all
                        // five have been seen since the last completion.
                        if (name == "HORA")
                        {
                            hora = value;
                            encontrahora = true;
                        }
                        if (name == "QTDE")
                        {
                            qt_conf = value;
                            encontraqt = true;
                        }
                        if (name == "ND")
                        {
                            nm = value.PadLeft(7, '0');
                            encontranm = true;
                        }
                        if (name == "GRUPO")
                        {
                            gr = value.PadLeft(3, '0');
                            encontragr = true;
                        }
                        if (name == "IDPACK")
                        {
                            idpacote = value;
                            encontraIDPack = true;
                        }

                        name = "";
                        name = "";
                        path = "";
                        if (encontranm == true && encontragr == true && encontraIDPack == true && encontraqt == true && encontrahora == true)
                        {
                            // Once more than 10 entries are queued, the list is posted before the
                            // new entry is added. Example: entries 1–11 build up, and the 12th
                            // triggers a post of those 11 and starts a new list. If the answer
                            // isn't "OK", the list keeps growing.
                            if (count > 10)
                            {
                                ok = HttpPost("http://www.cargas.example/homologacao/InfoEntregaLoja.aspx?ListaID=" + idlist, idlist);

                                if (ok == "OK")
                                {
                                    count = 0;
                                    idlist = "";
                                }
                            }
                            encontranm = false; encontragr = false; encontraqt = false; encontrahora = false;
                            // Example: GRUPO "012", ND "1234567", IDPACK "9" give
                            // "0121234567-0000000009" followed by the HORA text.
                            if (count == 0) { idlist = gr + nm + "-" + idpacote.PadLeft(10, '0') + hora; }
                            else { idlist = idlist + "|" + gr + nm + "-" + idpacote.PadLeft(10, '0') + hora; }
                            count = count + 1;
                        }
                    }
                }
                reader.Close();
                // The remaining entries are posted both in the query string and as the body. Only
                // this last response decides success, even if an earlier batch was refused.
                ok = HttpPost("http://www.cargas.example/homologacao/InfoEntregaLoja.aspx?ListaID=" + idlist, idlist);

                
                if (ok == "OK")
                {
                    // '/' and ':' runs are stripped from the current date-time text, so the
                    // renamed file gets a distinct, valid name. The original name is freed for the
                    // next session.
                    System.IO.File.Move(GetCurrentDirectory() + "\\Leituras.xml", GetCurrentDirectory() + "\\Leituras" + Regex.Replace(DateTime.Now.ToString(), "[/:]+", "").Trim() + ".xml");
                    return true;
                }
                return false;

            }
            catch (Exception ex)
            {
                // Any failure is shown to the user and returns false, so callers see the same
                // result as a refused post.
                if (reader != null) reader.Close();
                MessageBox.Show("Não foi possivel enviar o arquivo Offline" + ex.Message);
                return false;

            }
        }

        /// <summary>
        /// Sends Parameters as an ASCII form-encoded POST body and returns the whole response text.
        /// Network errors from GetRequestStream or GetResponse propagate to the caller.
        /// </summary>
        public static string HttpPost(string URI, string Parameters)
        {
            System.Net.WebRequest req = System.Net.WebRequest.Create(URI);

            // Add these, as we're doing a POST
            req.ContentType = "application/x-www-form-urlencoded";
            req.Method = "POST";

            // We need to count how many bytes we're sending.
            // Post'ed Faked Forms should be name=value&
            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(Parameters);
            // The length must be set before GetRequestStream, because the body size has to be
            // declared before any bytes are written.
            req.ContentLength = bytes.Length;
            System.IO.Stream os = req.GetRequestStream();
            os.Write(bytes, 0, bytes.Length); //Push it out there
            os.Close();

            // The response is read to the end before anything closes it. Callers compare the text
            // exactly, with no trimming.
            System.Net.WebResponse resp = req.GetResponse();
            if (resp == null) return null;
            System.IO.StreamReader sr = new System.IO.StreamReader(resp.GetResponseStream());
            String retorno = sr.ReadToEnd();
            resp.Close();
            resp.GetResponseStream().Close();
            req = null;
            os = null;
            resp = null;
            bytes = null;

            return retorno;
        }

        /// <summary>
        /// Same exchange as HttpPost, but with the extra request settings from
        /// SetRequestProperties.
        /// </summary>
        public static string DoPost(string url, string Parameters)
        {
            String result = string.Empty;

            byte[] bytes;
            StreamReader sr;
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            bytes = encoding.GetBytes(Parameters);


            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            // Has to run before the request stream is opened, because method and headers are fixed
            // once writing starts.
            SetRequestProperties(request, "POST");

            request.GetRequestStream().Write(bytes, 0, bytes.Length);
            request.GetRequestStream().Close();

            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            sr = new StreamReader(response.GetResponseStream());
            result = sr.ReadToEnd();

            response.Close();
            response.GetResponseStream().Close();
            sr.Close();
            sr = null;
            response = null;
            request = null;
            encoding = null;
            return result;
        }

        /// <summary>
        /// Configures a buffered, non-chunked, form-encoded request with no keep-alive, default
        /// credentials and HTTP 1.1. s becomes the HTTP method.
        /// </summary>
        private static void SetRequestProperties(HttpWebRequest request, String s)
        {
            request.Method = s;
            request.AllowWriteStreamBuffering = true;
            request.KeepAlive = false;
            request.ContentType = "application/x-www-form-urlencoded";
            request.SendChunked = false;
            request.Credentials = CredentialCache.DefaultCredentials;
            request.UserAgent = "my mobile user agent";
            // Timeout is in milliseconds, so 60000 allows one minute.
            request.Timeout = 60000;
            request.ProtocolVersion = new System.Version("1.1");
        }

        /// <summary>
        /// Releases designer components, then lets Form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the 240×268 screen: barcode box on top, black status label, online checkbox at
        /// the bottom, and a hidden red "Aguarde..." panel shown during uploads and downloads.
        /// Event handlers are attached after chkOnline is set checked, so the initial state raises
        /// no CheckStateChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.txtCodBar = new System.Windows.Forms.TextBox();
            this.lblMsg = new System.Windows.Forms.Label();
            this.chkOnline = new System.Windows.Forms.CheckBox();
            this.PnCarregar = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.PnCarregar.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtCodBar
            // 
            this.txtCodBar.Location = new System.Drawing.Point(3, 32);
            this.txtCodBar.Name = "txtCodBar";
            this.txtCodBar.Size = new System.Drawing.Size(232, 21);
            this.txtCodBar.TabIndex = 96;
            this.txtCodBar.GotFocus += new System.EventHandler(this.txtCodBar_GotFocus);
            this.txtCodBar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCodBar_KeyPress);
            // 
            // lblMsg
            // 
            this.lblMsg.BackColor = System.Drawing.Color.Black;
            this.lblMsg.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblMsg.ForeColor = System.Drawing.Color.Lime;
            this.lblMsg.Location = new System.Drawing.Point(3, 76);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(235, 151);
            this.lblMsg.Text = "Leia código de barras ou preencha os campos";
            // 
            // chkOnline
            // 
            this.chkOnline.Checked = true;
            this.chkOnline.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOnline.Location = new System.Drawing.Point(81, 245);
            this.chkOnline.Name = "chkOnline";
            this.chkOnline.Size = new System.Drawing.Size(100, 20);
            this.chkOnline.TabIndex = 100;
            this.chkOnline.Text = "Online";
            this.chkOnline.CheckStateChanged += new System.EventHandler(this.chkOnline_CheckStateChanged);
            // 
            // PnCarregar
            // 
            this.PnCarregar.BackColor = System.Drawing.Color.Red;
            this.PnCarregar.Controls.Add(this.label1);
            this.PnCarregar.Location = new System.Drawing.Point(45, 134);
            this.PnCarregar.Name = "PnCarregar";
            this.PnCarregar.Size = new System.Drawing.Size(157, 42);
            this.PnCarregar.Visible = false;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(37, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.Text = "Aguarde...";
            // 
            // DescargaLojaPRILALIO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.PnCarregar);
            this.Controls.Add(this.chkOnline);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.txtCodBar);
            this.Menu = this.mainMenu1;
            this.Name = "DescargaLojaPRILALIO";
            this.Text = "Descarrega Cliente";
            this.PnCarregar.ResumeLayout(false);
            this.ResumeLayout(false);

        }


    }
}
