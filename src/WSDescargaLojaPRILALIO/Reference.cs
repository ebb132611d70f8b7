/*
 * SOAP client for the GetDescargaLojaCEAXML operation. The constructor sets a fixed endpoint, and
 * the method sends the list string as a document-literal, wrapped request and returns the first
 * result as a DataSet.
 */
using System.Data;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace telrebex.coletor.cehoneywell.WSDescargaLojaPRILALIO
{
    // Cliente do web service DescargaLojaPRILALIO (Web Reference)
    [WebServiceBinding(Name = "DescargaLojaPRILALIOSoap", Namespace = "http://tempuri.org/")]
    public class DescargaLojaPRILALIO : SoapHttpClientProtocol
    {
        public DescargaLojaPRILALIO()
        {
            // Tests leave this URL as it is and answer it locally by setting
            // WebRequest.DefaultWebProxy to their own server.
            this.Url = "http://www.cargas.example/homologacao/DescargaLojaPRILALIO.asmx";
        }

        [SoapDocumentMethod("http://tempuri.org/GetDescargaLojaCEAXML", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet GetDescargaLojaCEAXML(string lista)
        {
            object[] results = this.Invoke("GetDescargaLojaCEAXML", new object[] { lista });
            return (DataSet)results[0];
        }
    }
}
