#!/usr/bin/env python3
"""Stand-in for the telrebex web servers that the Coletor talks to (not the real ones): Volume.aspx
(VolCTe), InfoEntregaLoja.aspx and the DescargaLojaPRILALIO.asmx web service (DescargaLojaPRILALIO).
One HTTP server on 127.0.0.1 that also takes the absolute addresses a client sends to a proxy, so the
program's fixed addresses reach it through http_proxy. Its data comes from server-data.json beside it;
what it is sent changes that data in memory. It prints one line per request with its answer.
Usage: server.py [port]   (8080 by default)"""
import json
import os
import sys
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit
from xml.sax.saxutils import escape

with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "server-data.json"), encoding="utf-8") as f:
    DATA = json.load(f)

COLUMNS = [("ID_SEQ", "int"), ("COD_GRUPOEMPRESA_ROL", "int"), ("NUMERO_ROL", "int"),
           ("COD_GRUPOEMPRESA_ND", "string"), ("NUMERO_ND", "string"), ("CD_CTE", "string"),
           ("CD_PACK", "string"), ("ID_PACK", "int"), ("QTDE_VOL", "int"), ("QUANT_PECAS", "int"),
           ("DS_LOJA", "string"), ("DS_CONTEUDO", "string")]


def fields(values):
    return "|".join(str(v) for v in values)


def volume(q):
    """Volume.aspx?...&ac=: OK|... or ERRO|<message>."""
    ac = q.get("ac", "")
    if ac == "infoCTe":
        inf = DATA["ctes"].get(q.get("ca") or q.get("cte", ""))
        return "OK|" + inf if inf is not None else "ERRO|CT-e não encontrado"
    if ac == "infoND":
        nd = DATA["nds"].get(q.get("nd", ""))
        return "OK|" + nd["oc"] if nd and nd["grp"] == q.get("grp") else "ERRO|ND não encontrada no grupo"
    if ac == "emb":
        emb = DATA["embalagens"].get(q.get("cd", ""))
        return "OK|" + fields(emb) if emb else "ERRO|Embalagem não encontrada"
    if ac == "vol":
        vol = DATA["volumes"].get(q.get("sn", ""))
        return "OK|" + fields(vol) if vol else "ERRO|Serial não encontrado"
    if ac == "salvarExt":
        sn = q.get("sn", "")
        DATA["volumes"][sn] = [q.get(k, "") for k in ("alt", "comp", "larg", "vol", "kg")]
        return "OK|Salvo serial %s CT-e %s: %s vol. %s kg" % (sn, q.get("cte", ""), q.get("vol", ""), q.get("kg", ""))
    return "ERRO|Ação desconhecida: " + ac


def descarga(lista):
    """GetDescargaLojaCEAXML: the rows of the ROLs GGGG-RRRRRRRR|... as an ASMX service writes a DataSet."""
    rols = set()
    for item in filter(None, lista.split("|")):
        grp, rol = item.split("-")
        rols.add((int(grp), int(rol)))
    rows = [r for r in DATA["rol"] if (r["COD_GRUPOEMPRESA_ROL"], r["NUMERO_ROL"]) in rols]
    schema = "".join('<xs:element name="%s" type="xs:%s" minOccurs="0" />' % c for c in COLUMNS)
    table = "".join('<Table diffgr:id="Table%d" msdata:rowOrder="%d">%s</Table>' % (
        i + 1, i, "".join("<%s>%s</%s>" % (c, escape(str(r[c])), c) for c, _ in COLUMNS)) for i, r in enumerate(rows))
    body = ('<?xml version="1.0" encoding="utf-8"?>'
            '<soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/"'
            ' xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:xsd="http://www.w3.org/2001/XMLSchema"><soap:Body>'
            '<GetDescargaLojaCEAXMLResponse xmlns="http://tempuri.org/"><GetDescargaLojaCEAXMLResult>'
            '<xs:schema id="NewDataSet" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema"'
            ' xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">'
            '<xs:element name="NewDataSet" msdata:IsDataSet="true" msdata:UseCurrentLocale="true"><xs:complexType>'
            '<xs:choice minOccurs="0" maxOccurs="unbounded"><xs:element name="Table"><xs:complexType><xs:sequence>'
            + schema + '</xs:sequence></xs:complexType></xs:element></xs:choice></xs:complexType></xs:element>'
            '</xs:schema><diffgr:diffgram xmlns:msdata="urn:schemas-microsoft-com:xml-msdata"'
            ' xmlns:diffgr="urn:schemas-microsoft-com:xml-diffgram-v1"><NewDataSet xmlns="">'
            + table + '</NewDataSet></diffgr:diffgram>'
            '</GetDescargaLojaCEAXMLResult></GetDescargaLojaCEAXMLResponse></soap:Body></soap:Envelope>')
    return body, "text/xml; charset=utf-8", "DataSet de %d linhas" % len(rows)


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def answer(self, text, content_type="text/plain; charset=utf-8", summary=None):
        data = text.encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)
        print("%s %s -> %s" % (self.command, self.path, summary or text), flush=True)

    def do_GET(self):
        url = urlsplit(self.path)
        q = {k: v[0] for k, v in parse_qs(url.query, keep_blank_values=True).items()}
        if url.path.endswith("/Volume.aspx"):
            self.answer(volume(q))
        else:
            self.not_found()

    def do_POST(self):
        url = urlsplit(self.path)
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0)).decode("utf-8")
        if url.path.endswith("/InfoEntregaLoja.aspx"):
            lista = parse_qs(url.query).get("ListaID", [body])[0]
            DATA["entregas"].extend(filter(None, lista.split("|")))
            self.answer("OK")
        elif url.path.endswith("/DescargaLojaPRILALIO.asmx"):
            call = next(e for e in ET.fromstring(body).iter() if e.tag.endswith("}GetDescargaLojaCEAXML"))
            self.answer(*descarga("".join(e.text or "" for e in call)))
        else:
            self.not_found()

    def not_found(self):
        self.send_error(404)
        print("%s %s -> 404" % (self.command, self.path), flush=True)

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8080
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
