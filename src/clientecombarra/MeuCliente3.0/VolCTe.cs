/*
 * Drives a handheld data-entry form that collects one package record from scanned barcodes or
 * typed values and sends it to a web server. Each text box records itself in control when it gets
 * focus. Pressing Enter, or leaving one of four boxes, runs executa: valida first sorts a scanned
 * value into the right box by its length and prefix, then focus moves along a fixed field order.
 * Lookups and the final save all go through getURL as GET requests that carry the user code and an
 * ac command. Replies are split on '|', and "OK" in the first part means success. Pressing Enter
 * on a non-empty weight triggers salvar, which clears the form when the server answers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.IO;

namespace telrebex.coletor.cehoneywell {
	public class VolCTe : System.Windows.Forms.Form {
        private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox txtCTe;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblMsg;
		private System.Windows.Forms.Button btnSalvar;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox txtPeso;
		private System.Windows.Forms.TextBox txtVolume;
		private System.Windows.Forms.TextBox txtLargura;
		private System.Windows.Forms.TextBox txtComprimento;
		private System.Windows.Forms.TextBox txtAltura;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtServico;
		private System.Windows.Forms.TextBox txtEmbalagem;
		private System.Windows.Forms.TextBox txtSerial;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtND;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtGrupo;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtNF;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtColeta;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtChaveAcesso;
		private System.Windows.Forms.Button btnFechar;
		/// <summary>
		/// Box that last got focus; executa and valida act on it. It stays null until some box gets
		/// focus.
		/// </summary>
		private System.Windows.Forms.TextBox control=null;
		/// <summary>
		/// Set through setCdUsuario and sent as plogin on every request; it stays empty if never
		/// set.
		/// </summary>
		private string cdUsuario="";
		private Util.LED utilLED=null;
	    Random random = new Random();

        /// <summary>
        /// Base address read from ipconfig.xml in the constructor; getURL puts it in front of every
        /// request.
        /// </summary>
        string urlServer = "";

		private System.ComponentModel.IContainer components = null;

		public VolCTe() {
            try {
                // Takes the text between the first <server> and </server> tags. If the file cannot
                // be read or the cut fails, the catch falls back to the fixed address.
                StreamReader oFile = File.OpenText("ipconfig.xml");
                string data = oFile.ReadToEnd();
                oFile.Close();
                int ip = data.IndexOf("<server>");
                int ip2 = data.IndexOf("</server>");
                data = data.Substring(ip + 8, ip2 - ip - 8);
                urlServer = data;
            } catch {
                urlServer = "http://www.volumes.example";
            }
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Scanning starts at the CT-e box.
            txtCTe.Focus();
		}	

		public void setCdUsuario(string cdUsuario){
			this.cdUsuario=cdUsuario;
		}

		private void txtChaveAcesso_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
            checkKeycode(e);
        }

		/// <summary>
		/// Only Enter acts; other keys are left for normal typing.
		/// </summary>
		private void checkKeycode(System.Windows.Forms.KeyPressEventArgs e){
            if (e.KeyChar == (char)Keys.Enter) {
                executa();
            }
        }

		/// <summary>
		/// Runs after Enter or LostFocus on the box held in control. valida first normalises and
		/// may reroute the value, then the branch for control moves focus on or asks the server.
		/// </summary>
		private void executa() {
			valida(control);
			if(control==txtColeta){
				if(!txtColeta.Text.Equals("")){
					txtND.Text="";
					txtGrupo.Text="";
				}
			}else if(control==txtND){
				// Looks up the ND together with the group. An "OK|value" reply fills the OC box,
				// and any other split reply shows its second part as the message. A null reply, or
				// one without '|', changes neither box.
				string retorno=getURL("infoND&nd="+enc(txtND.Text)+"&grp="+enc(txtGrupo.Text));
				if(retorno!=null && retorno.IndexOf('|')!=-1){
					string[] retorno2=retorno.Split('|');
					this.txtColeta.Text="";
					this.lblMsg.Text="";
					if(retorno2[0].Equals("OK")){
						this.txtColeta.Text=retorno2[1];
					}else{
						this.lblMsg.Text=retorno2[1];
					}
				}
				this.txtColeta.Focus();
				this.txtColeta.SelectAll();
			}else if(control==txtCTe){
				// Only a full 44-character key is looked up; shorter text leaves focus where it
				// is. Whatever the reply, focus goes to the group box.
				if(txtCTe.Text.Length==44){
					string retorno=getURL("infoCTe&ca="+enc(txtCTe.Text));
					if(retorno!=null && retorno.IndexOf('|')!=-1){
						string[] retorno2=retorno.Split('|');
						this.lblMsg.Text="";
						if(retorno2[0].Equals("OK")){
							txtGrupo.Focus();
						}else{
							txtGrupo.Focus();
							this.lblMsg.Text=retorno2[1];
						}
					}else{
						txtGrupo.Focus();
					}
				}
			}else if(control==txtEmbalagem || control==txtSerial){
				txtServico.Focus();
			}else if(control==txtChaveAcesso){
				txtAltura.Focus();
            } else if (control == txtAltura) {
                if (!txtAltura.Text.Equals("")) {
                    txtComprimento.Focus();
                }
			}else if(control==txtComprimento){
				txtLargura.Focus();
            } else if (control == txtLargura) {
                txtVolume.Focus();
            } else if (control == txtVolume) {
				txtPeso.Focus();
			}else if(control==txtPeso){
				if(!txtPeso.Text.Equals("")){
					try {
						string peso=txtPeso.Text;
						// A weight typed without a separator gets its last two digits as decimals,
						// so "1250" becomes "12,50". With fewer than two characters, as in "5",
						// Substring throws and the invalid-weight message shows instead of a save.
						if(peso.IndexOfAny(new char[]{'.', ',' })==-1){
							peso=peso.Substring(0, peso.Length-2)+","+peso.Substring(peso.Length-2, 2);
                        }
						// A dot is turned into a comma before the value is shown and saved, so
						// salvar always parses a comma form.
						peso=peso.Replace(".", ",");
						txtPeso.Text=peso;
						salvar();
					} catch {
						this.lblMsg.Text="Peso inválido!";
					}
				} else {
					// An empty weight sends the user back to the first dimension box.
					txtAltura.Focus();
                }
            }
        }

		/// <summary>
		/// Percent-escapes a value for the query string; null is sent as empty.
		/// </summary>
		private static string enc(string s) {
			return System.Uri.EscapeDataString(s == null ? "" : s);
		}

		/// <summary>
		/// Appends ac unescaped to the fixed query, so callers escape their own values with enc.
		/// Returns the whole response body, or null after any failure, and callers treat null as no
		/// answer. A failure also vibrates the device and shows the exception message.
		/// </summary>
		private string getURL(string ac) {
            string url = urlServer + "/ctrl/cadastros/Volume.aspx?app=1&plogin="+enc(cdUsuario)+"&ac=" + ac;
            System.Net.HttpWebResponse httpResponse = null;
            System.IO.StreamReader readerResponse = null;
            try
            {
                System.Uri uri = new System.Uri(url);
                System.Net.HttpWebRequest httpRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(uri);
                // 60-second timeout and no kept connection, so each call makes one fresh request.
                httpRequest.Timeout = 60000;
                httpRequest.KeepAlive = false;
                httpRequest.Method = "GET";
                httpResponse = (System.Net.HttpWebResponse)httpRequest.GetResponse();
                System.IO.Stream dataResponse = httpResponse.GetResponseStream();
                readerResponse = new System.IO.StreamReader(dataResponse);
                string ustring = readerResponse.ReadToEnd();

                readerResponse.Close();
                dataResponse.Close();
                httpResponse.Close();
                return ustring;
            } catch (Exception e)  {
				// Closes whatever was opened, including an error response carried by a
				// WebException, before reporting.
				if (readerResponse != null) readerResponse.Close();
				if (httpResponse != null) httpResponse.Close();
				System.Net.WebException we = e as System.Net.WebException;
				if (we != null && we.Response != null) we.Response.Close();
				Vibrate();
				MessageBox.Show(e.Message);
				return null;
            }
		}
		
		/// <summary>
		/// Creates the LED helper on first use and reuses it after that.
		/// </summary>
		private Util.LED getLED() {
			if(utilLED==null){
				utilLED=new Util.LED();
			}
			return utilLED;
		}
		
		private void Vibrate(){
			getLED().Vibrate(300);
		}

		/// <summary>
		/// Clears every input except the CT-e box. infAdic is kept too, so both carry over into the
		/// next save.
		/// </summary>
		private void limpaCampos(){
			txtChaveAcesso.Text="";
			txtNF.Text="";
			txtSerial.Text="";
			txtEmbalagem.Text="";
			txtServico.Text="";
			txtAltura.Text="";
			txtComprimento.Text="";
			txtLargura.Text="";
			txtVolume.Text="";
			txtPeso.Text="";
			txtND.Text="";
			txtGrupo.Text="";
			txtColeta.Text="";
        }

		/// <summary>
		/// Cleans the text of c and sorts it by length: 23 or 24 characters go to ND, and 11
		/// starting with "C" go to OC. 44 go to the access-key or CT-e box depending on the
		/// characters at index 20. 9 go to the serial box after a volume lookup. Moving a value
		/// clears c and sets focus, and most cases return early so later rules do not run.
		/// </summary>
		private void valida(TextBox c) {
			string t=c.Text;
			t=t.Trim();
			// Drops every ]A0 and ]C0 in the text and writes the cleaned text back.
			t=t.Replace("]A0","");
			t=t.Replace("]C0","");
			c.Text=t;
			if(t.Length==23 || t.Length==24){
				if(c!=txtND){
					txtND.Text=t;
					c.Text="";
					// Rebinds only the local c, so the embalagem test below no longer matches; the
					// field control is untouched.
					c=txtND;
					txtND.Focus();
				}
			}
			if(c==txtEmbalagem){
				try {
					// An "OK" reply carries height, length, width and volume in parts 1 to 4 and
					// blanks the weight. A reply with too few parts throws, and its message is
					// shown.
					string ret=getURL("emb&cd="+enc(t));
					if(ret!=null && !ret.Equals("")){
						string[] ret2=ret.Split('|');
						if(ret2[0].Equals("OK")){
							txtAltura.Text=ret2[1];
							txtComprimento.Text=ret2[2];
							txtLargura.Text=ret2[3];
                            txtVolume.Text = ret2[4];
                            txtPeso.Text = "";
                        } else {
							lblMsg.Text=ret2[1];
						}
					}
				}catch(Exception e){
					lblMsg.Text=e.Message;
					return;
				}
			}
			if(t.Length==11){
				if(t.Substring(0,1).Equals("C")){
					if(c!=txtColeta){
						txtColeta.Text=t;
						c.Text="";
                        txtAltura.Focus();
						return;
					}
				}
			}else if(t.Length==44){
				// "55" at index 20 and 21 sends the key to the access-key box; anything else is
				// treated as a CT-e key.
				if(t.Substring(20, 2).Equals("55")){
					if(c!=txtChaveAcesso){
						txtChaveAcesso.Text=t;
						c.Text="";
						txtAltura.Focus();
						return;
					}
				}else{
					if(c!=txtCTe){
						// Setting a non-empty CT-e fires txtCTe_TextChanged, which runs
						// limpaCampos and clears the other boxes before the lookup.
						txtCTe.Text=t;
						c.Text="";
						string retorno=getURL("infoCTe&cte="+enc(t));
						lblMsg.Text="";
						if(retorno!=null && retorno.IndexOf('|')!=-1){
							string[] retorno2=retorno.Split('|');
							if(retorno2[0].Equals("OK")){
								// An "OK" reply opens a prompt showing part 1 as its question. The
								// typed answer is kept in infAdic for the next salvar.
								infAdic=Microsoft.VisualBasic.Interaction.InputBox(retorno2[1], "Informações Adicionais", null, 100, 0);
							}else{
								lblMsg.Text=retorno2[1];
							}
						}
						txtND.Focus();
						txtND.SelectAll();
						return;
					}
				}
            }
            if (t.Length == 9) {
                try {
                    // Looks the value up as a volume serial; an "OK" reply fills all five size and
                    // weight boxes from parts 1 to 5.
                    string ret = getURL("vol&sn=" + enc(t));
                    lblMsg.Text = "";
                    if (ret != null && !ret.Equals("")) {
                        string[] ret2 = ret.Split('|');
                        if (ret2[0].Equals("OK")) {
                            txtAltura.Text = ret2[1];
                            txtComprimento.Text = ret2[2];
                            txtLargura.Text = ret2[3];
                            txtVolume.Text = ret2[4];
                            txtPeso.Text = ret2[5];
                        } else {
                            lblMsg.Text = ret2[1];
                        }
                    }
                } catch (Exception e) {
                    lblMsg.Text = e.Message;
                    return;
                }
                // Runs after a finished lookup, even a failed one. An exception returns before
                // this point, so the serial is not moved then.
                if (c != txtSerial) {
                    txtSerial.Text = t;
                    c.Text = "";
                    txtVolume.Focus();
                }
            }
		}

		private void afocus(TextBox c) {
			// Records the box for executa and selects its text, so the next scan or typing
			// replaces it.
			control=c;
			c.SelectAll();
		}

		private void btnSalvar_Click(object sender, System.EventArgs e) {
			salvar();
		}
		
		private string infAdic="";

		private void salvar(){
			try{
				// Any size box that fails Convert.ToInt32, an empty one included, is sent as 0;
				// for example, a width of "abc" gives larg=0.
				int? larg=0;
				int? comp=0;
				int? alt=0;
				int? vol=0;
                decimal? peso = 0;
				try {
					larg=Convert.ToInt32(txtLargura.Text);
				}catch {
					larg=0;
				}
				try {
					comp=Convert.ToInt32(txtComprimento.Text);
				}catch {
					comp=0;
				}
				try {
					alt=Convert.ToInt32(txtAltura.Text);
				} catch {
					alt=0;
				}
				try {
					vol=Convert.ToInt32(txtVolume.Text);
				} catch {
					vol=0;
				}
				try {
					// Parsed with the current culture, so "12,50" reads as twelve and a half only
					// where comma is the decimal separator. Otherwise it may read as another
					// number or fall to 0.
					peso=Convert.ToDecimal(txtPeso.Text);
				}catch {
					peso=0;
				}
				// Numbers go in as Convert.ToString gives them, and text fields go through enc.
				// The CT-e key and infAdic come along from earlier steps.
				string cmd="salvarExt&rev=1"+
					"&larg="+Convert.ToString(larg)+
					"&comp="+Convert.ToString(comp)+
					"&alt="+Convert.ToString(alt)+
					"&vol="+Convert.ToString(vol)+
					"&kg="+Convert.ToString(peso)+
					"&nfe="+enc(txtChaveAcesso.Text)+
					"&col="+enc(txtColeta.Text)+
					"&nf="+enc(txtNF.Text)+
					"&grp="+enc(txtGrupo.Text)+
					"&nd="+enc(txtND.Text)+
					"&sn="+enc(txtSerial.Text)+
					"&emb="+enc(txtEmbalagem.Text)+
                    "&serv=" + enc(txtServico.Text)+
                    "&cte="+enc(txtCTe.Text) +
                    "&inf=" + enc(infAdic);
				string retorno=getURL(cmd);
				if(retorno!=null && !retorno.Equals("")){
					string[] retorno2=retorno.Split('|');
					if(retorno2.Length>1)
						lblMsg.Text=retorno2[1];
				}
				// Any answer, even an error message, clears the form. A null from getURL keeps the
				// values for another try.
				if(retorno!=null) limpaCampos();
			} catch(Exception e){
				lblMsg.Text=e.Message;
			}
		}

		private void txtChaveAcesso_GotFocus(object sender, System.EventArgs e) {
			afocus((TextBox)sender);
        }

        /// <summary>
        /// Wired to LostFocus of the CT-e, weight, ND and OC boxes, so leaving them runs the same
        /// step as Enter.
        /// </summary>
        private void txtEmbalagem_LostFocus(object sender, System.EventArgs e) {
            executa();
        }

        private void label2_ParentChanged(object sender, EventArgs e) {
        }

        /// <summary>
        /// Any non-empty change, each typed character included, wipes all the other boxes.
        /// </summary>
        private void txtCTe_TextChanged(object sender, EventArgs e) {
            if(!txtCTe.Text.Equals(""))
                limpaCampos();
        }

        private void txtColeta_TextChanged(object sender, EventArgs e) {
        }

        private void VolCTe_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == System.Windows.Forms.Keys.Up) {
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Down) {
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Left) {
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Right) {
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Return) {
            }
        }

        private void btnFechar_Click(object sender, EventArgs e) {
            this.Close();
        }

		protected override void Dispose(bool disposing) {
			if(disposing && (components!=null)){
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Every text box shares the GotFocus and KeyPress handlers; only the CT-e, weight, ND and
		/// OC boxes also react to LostFocus. KeyPreview lets the form see keys before its controls
		/// do.
		/// </summary>
		private void InitializeComponent() {
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.label14 = new System.Windows.Forms.Label();
			this.txtCTe = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lblMsg = new System.Windows.Forms.Label();
			this.btnSalvar = new System.Windows.Forms.Button();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.txtPeso = new System.Windows.Forms.TextBox();
			this.txtVolume = new System.Windows.Forms.TextBox();
			this.txtLargura = new System.Windows.Forms.TextBox();
			this.txtComprimento = new System.Windows.Forms.TextBox();
			this.txtAltura = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.txtServico = new System.Windows.Forms.TextBox();
			this.txtEmbalagem = new System.Windows.Forms.TextBox();
			this.txtSerial = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtND = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtGrupo = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtNF = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtColeta = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtChaveAcesso = new System.Windows.Forms.TextBox();
			this.btnFechar = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label14
			// 
			this.label14.ForeColor = System.Drawing.SystemColors.InfoText;
			this.label14.Location = new System.Drawing.Point(3, 0);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(234, 14);
			this.label14.Text = "CT-e";
			// 
			// txtCTe
			// 
			this.txtCTe.Location = new System.Drawing.Point(5, 16);
			this.txtCTe.Name = "txtCTe";
			this.txtCTe.Size = new System.Drawing.Size(232, 21);
			this.txtCTe.TabIndex = 88;
			this.txtCTe.TextChanged += new System.EventHandler(this.txtCTe_TextChanged);
			this.txtCTe.GotFocus += new System.EventHandler(this.txtChaveAcesso_GotFocus);
			this.txtCTe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChaveAcesso_KeyPress);
			this.txtCTe.LostFocus += new System.EventHandler(this.txtEmbalagem_LostFocus);
			// 
			// label1
			// 
			this.label1.ForeColor = System.Drawing.SystemColors.InfoText;
			this.label1.Location = new System.Drawing.Point(3, 96);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(234, 14);
			this.label1.Text = "NF-e";
			// 
			// lblMsg
			// 
			this.lblMsg.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lblMsg.ForeColor = System.Drawing.Color.Red;
			this.lblMsg.Location = new System.Drawing.Point(3, 249);
			this.lblMsg.Name = "lblMsg";
			this.lblMsg.Size = new System.Drawing.Size(235, 19);
			this.lblMsg.Text = "Leia código de barras ou preencha os campos";
			// 
			// btnSalvar
			// 
			this.btnSalvar.Location = new System.Drawing.Point(76, 224);
			this.btnSalvar.Name = "btnSalvar";
			this.btnSalvar.Size = new System.Drawing.Size(72, 19);
			this.btnSalvar.TabIndex = 85;
			this.btnSalvar.Text = "Salvar";
			this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
			// 
			// label13
			// 
			this.label13.ForeColor = System.Drawing.SystemColors.InfoText;
			this.label13.Location = new System.Drawing.Point(179, 180);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(33, 15);
			this.label13.Text = "Peso";
			// 
			// label12
			// 
			this.label12.ForeColor = System.Drawing.SystemColors.InfoText;
			this.label12.Location = new System.Drawing.Point(131, 180);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(33, 15);
			this.label12.Text = "Vols.";
			// 
			// label11
			// 
			this.label11.ForeColor = System.Drawing.SystemColors.InfoText;
			this.label11.Location = new System.Drawing.Point(92, 180);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(33, 14);
			this.label11.Text = "Larg.";
			// 
			// label10
			// 
			this.label10.ForeColor = System.Drawing.SystemColors.InfoText;
			this.label10.Location = new System.Drawing.Point(45, 180);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(40, 14);
			this.label10.Text = "Comp.";
			// 
			// label9
			// 
			this.label9.ForeColor = System.Drawing.SystemColors.InfoText;
			this.label9.Location = new System.Drawing.Point(4, 180);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(32, 14);
			this.label9.Text = "Alt.";
			// 
			// txtPeso
			// 
			this.txtPeso.Location = new System.Drawing.Point(179, 195);
			this.txtPeso.Name = "txtPeso";
			this.txtPeso.Size = new System.Drawing.Size(57, 21);
			this.txtPeso.TabIndex = 83;
			this.txtPeso.GotFocus += new System.EventHandler(this.txtChaveAcesso_GotFocus);
			this.txtPeso.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChaveAcesso_KeyPress);
			this.txtPeso.LostFocus += new System.EventHandler(this.txtEmbalagem_LostFocus);
			// 
			// txtVolume
			// 
			this.txtVolume.Location = new System.Drawing.Point(129, 195);
			this.txtVolume.Name = "txtVolume";
			this.txtVolume.Size = new System.Drawing.Size(46, 21);
			this.txtVolume.TabIndex = 82;
			this.txtVolume.GotFocus += new System.EventHandler(this.txtChaveAcesso_GotFocus);
			this.txtVolume.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChaveAcesso_KeyPress);
			// 
			// txtLargura
			// 
			this.txtLargura.Location = new System.Drawing.Point(88, 195);
			this.txtLargura.Name = "txtLargura";
			this.txtLargura.Size = new System.Drawing.Size(37, 21);
			this.txtLargura.TabIndex = 81;
			this.txtLargura.GotFocus += new System.EventHandler(this.txtChaveAcesso_GotFocus);
			this.txtLargura.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChaveAcesso_KeyPress);
			// 
			// txtComprimento
			// 
			this.txtComprimento.Location = new System.Drawing.Point(47, 195);
			this.txtComprimento.Name = "txtComprimento";
			this.txtComprimento.Size = new System.Drawing.Size(37, 21);
			this.txtComprimento.TabIndex = 80;
			this.txtComprimento.GotFocus += new System.EventHandler(this.txtChaveAcesso_GotFocus);
			this.txtComprimento.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChaveAcesso_KeyPress);
			// 
			// txtAltura
			// 
			this.txtAltura.Location = new System.Drawing.Point(5, 195);
			this.txtAltura.Name = "txtAltura";
			this.txtAltura.Size = new System.Drawing.Size(37, 21);
			this.txtAltura.TabIndex = 79;
			this.txtAltura.GotFocus += new System.EventHandler(this.txtChaveAcesso_GotFocus);
			this.txtAltura.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChaveAcesso_KeyPress);
			// 
			// label8
			// 
			this.label8.ForeColor = System.Drawing.SystemColors.InfoText;
			this.label8.Location = new System.Drawing.Point(178, 137);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(56, 15);
			this.label8.Text = "Serviço";
			// 
			// label7
			// 
			this.label7.ForeColor = System.Drawing.SystemColors.InfoText;
			this.label7.Location = new System.Drawing.Point(106, 137);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(65, 15);
			this.label7.Text = "Emb/Cub";
			// 
			// txtServico
			// 
			this.txtServico.Location = new System.Drawing.Point(178, 155);
			this.txtServico.Name = "txtServico";
			this.txtServico.Size = new System.Drawing.Size(56, 21);
			this.txtServico.TabIndex = 78;
			this.txtServico.GotFocus += new System.EventHandler(this.txtChaveAcesso_GotFocus);
			this.txtServico.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChaveAcesso_KeyPress);
			// 
			// txtEmbalagem
			// 
			this.txtEmbalagem.Location = new System.Drawing.Point(106, 155);
			this.txtEmbalagem.Name = "txtEmbalagem";
			this.txtEmbalagem.Size = new System.Drawing.Size(65, 21);
			this.txtEmbalagem.TabIndex = 77;
			this.txtEmbalagem.GotFocus += new System.EventHandler(this.txtChaveAcesso_GotFocus);
			this.txtEmbalagem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChaveAcesso_KeyPress);
			// 
			// txtSerial
			// 
			this.txtSerial.Location = new System.Drawing.Point(5, 155);
			this.txtSerial.Name = "txtSerial";
			this.txtSerial.Size = new System.Drawing.Size(95, 21);
			this.txtSerial.TabIndex = 76;
			this.txtSerial.GotFocus += new System.EventHandler(this.txtChaveAcesso_GotFocus);
			this.txtSerial.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChaveAcesso_KeyPress);
			// 
			// label6
			// 
			this.label6.ForeColor = System.Drawing.SystemColors.InfoText;
			this.label6.Location = new System.Drawing.Point(3, 137);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(63, 15);
			this.label6.Text = "Serial";
			// 
			// txtND
			// 
			this.txtND.Location = new System.Drawing.Point(133, 43);
			this.txtND.Name = "txtND";
			this.txtND.Size = new System.Drawing.Size(102, 21);
			this.txtND.TabIndex = 75;
			this.txtND.GotFocus += new System.EventHandler(this.txtChaveAcesso_GotFocus);
			this.txtND.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChaveAcesso_KeyPress);
			this.txtND.LostFocus += new System.EventHandler(this.txtEmbalagem_LostFocus);
			// 
			// label5
			// 
			this.label5.ForeColor = System.Drawing.SystemColors.InfoText;
			this.label5.Location = new System.Drawing.Point(107, 46);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(33, 20);
			this.label5.Text = "ND";
			// 
			// txtGrupo
			// 
			this.txtGrupo.Location = new System.Drawing.Point(25, 43);
			this.txtGrupo.Name = "txtGrupo";
			this.txtGrupo.Size = new System.Drawing.Size(79, 21);
			this.txtGrupo.TabIndex = 74;
			this.txtGrupo.GotFocus += new System.EventHandler(this.txtChaveAcesso_GotFocus);
			this.txtGrupo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChaveAcesso_KeyPress);
			// 
			// label4
			// 
			this.label4.ForeColor = System.Drawing.SystemColors.InfoText;
			this.label4.Location = new System.Drawing.Point(0, 46);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(27, 20);
			this.label4.Text = "Grp";
			// 
			// txtNF
			// 
			this.txtNF.Location = new System.Drawing.Point(157, 69);
			this.txtNF.Name = "txtNF";
			this.txtNF.Size = new System.Drawing.Size(78, 21);
			this.txtNF.TabIndex = 73;
			this.txtNF.GotFocus += new System.EventHandler(this.txtChaveAcesso_GotFocus);
			this.txtNF.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChaveAcesso_KeyPress);
			// 
			// label3
			// 
			this.label3.ForeColor = System.Drawing.SystemColors.InfoText;
			this.label3.Location = new System.Drawing.Point(130, 72);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(27, 20);
			this.label3.Text = "NF";
			// 
			// txtColeta
			// 
			this.txtColeta.Location = new System.Drawing.Point(25, 69);
			this.txtColeta.Name = "txtColeta";
			this.txtColeta.Size = new System.Drawing.Size(102, 21);
			this.txtColeta.TabIndex = 72;
			this.txtColeta.TextChanged += new System.EventHandler(this.txtColeta_TextChanged);
			this.txtColeta.GotFocus += new System.EventHandler(this.txtChaveAcesso_GotFocus);
			this.txtColeta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChaveAcesso_KeyPress);
			this.txtColeta.LostFocus += new System.EventHandler(this.txtEmbalagem_LostFocus);
			// 
			// label2
			// 
			this.label2.ForeColor = System.Drawing.SystemColors.InfoText;
			this.label2.Location = new System.Drawing.Point(1, 72);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(33, 20);
			this.label2.Text = "OC";
			// 
			// txtChaveAcesso
			// 
			this.txtChaveAcesso.Location = new System.Drawing.Point(5, 113);
			this.txtChaveAcesso.Name = "txtChaveAcesso";
			this.txtChaveAcesso.Size = new System.Drawing.Size(232, 21);
			this.txtChaveAcesso.TabIndex = 71;
			this.txtChaveAcesso.GotFocus += new System.EventHandler(this.txtChaveAcesso_GotFocus);
			this.txtChaveAcesso.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChaveAcesso_KeyPress);
			// 
			// btnFechar
			// 
			this.btnFechar.Location = new System.Drawing.Point(157, 224);
			this.btnFechar.Name = "btnFechar";
			this.btnFechar.Size = new System.Drawing.Size(72, 19);
			this.btnFechar.TabIndex = 120;
			this.btnFechar.Text = "Fechar";
			this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
			// 
			// VolCTe
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.btnFechar);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.txtCTe);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblMsg);
			this.Controls.Add(this.btnSalvar);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.txtPeso);
			this.Controls.Add(this.txtVolume);
			this.Controls.Add(this.txtLargura);
			this.Controls.Add(this.txtComprimento);
			this.Controls.Add(this.txtAltura);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.txtServico);
			this.Controls.Add(this.txtEmbalagem);
			this.Controls.Add(this.txtSerial);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.txtND);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.txtGrupo);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txtNF);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtColeta);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtChaveAcesso);
			this.KeyPreview = true;
			this.Menu = this.mainMenu1;
			this.Name = "VolCTe";
			this.Text = "VolCTe";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VolCTe_KeyDown);
			this.ResumeLayout(false);
		}
	}
}
