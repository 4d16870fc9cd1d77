#!/usr/bin/env python3
"""Stand-in for the vendor SOAP server (DrariLinService.asmx) that the program reaches through
Global.Client (DrariLinServiceSoapClient, basicHttpBinding, SOAP 1.1, namespace
http://tempuri.org/).

It answers the operations that the program calls:
- GetDeviceServerState2, DeviceWriteResults, ApplyActiveDevice, VerifyActiveCode: always refused.
  The result is a short refusal text (never "1"), which the program shows.
- ReqAlgServer: the error reply of an unauthorized device. ReqAlgServerResult "1" (the request
  was handled), out_param [1] (the reply is an error code), out_data the single byte 3, which
  FrmHexBox.ErrCode shows as "unauthorized" (Unauthorized_Tip).
- GetDateTime: this server's clock.
- LoadFiles(type, ref ver): when the client's ver differs from the version of the images folder
  (a hash of its file names and contents), the folder's files and the folder's version, result
  "1"; otherwise no files, result "0".
- OperationLog: accepted (result "1"), kept in memory.
Any other operation gets a SOAP fault.

The images folder (images/ next to this file) holds blank placeholder bitmaps; missing ones are
written at start.

Usage: server.py [port]  (default 18080, or VENDOR_PORT), listening on 127.0.0.1.
"""
import base64
import datetime
import hashlib
import os
import struct
import sys
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.sax.saxutils import escape

NS = "http://tempuri.org/"
SOAP = "http://schemas.xmlsoap.org/soap/envelope/"
IMAGES = os.path.join(os.path.dirname(os.path.abspath(__file__)), "images")
PLACEHOLDERS = ["bg1.bmp", "bg2.bmp", "bg3.bmp"]

operation_log = []


def blank_bmp(width=8, height=8):
    """A white 24-bit bitmap."""
    row = (width * 3 + 3) & ~3
    pixels = b"\xff" * (row * height)
    header = struct.pack("<2sIHHI", b"BM", 54 + len(pixels), 0, 0, 54)
    info = struct.pack("<IiiHHIIiiII", 40, width, height, 1, 24, 0, len(pixels), 2835, 2835, 0, 0)
    return header + info + pixels


def make_placeholders():
    os.makedirs(IMAGES, exist_ok=True)
    for name in PLACEHOLDERS:
        path = os.path.join(IMAGES, name)
        if not os.path.exists(path):
            with open(path, "wb") as f:
                f.write(blank_bmp())


def image_files():
    names = sorted(n for n in os.listdir(IMAGES) if os.path.isfile(os.path.join(IMAGES, n)))
    files = []
    for name in names:
        with open(os.path.join(IMAGES, name), "rb") as f:
            files.append((name, f.read()))
    return files


def folder_version(files):
    h = hashlib.sha1()
    for name, data in files:
        h.update(name.encode("utf-8") + b"\0" + data)
    return h.hexdigest()[:8]


def arg(body, name):
    node = body.find("{%s}%s" % (NS, name))
    return (node.text or "") if node is not None else ""


def el(name, value):
    return "<%s>%s</%s>" % (name, escape(value), name)


REFUSALS = {
    "GetDeviceServerState2": "设备未授权 / Device %s is not licensed",
    "DeviceWriteResults": "设备未授权 / Device %s is not licensed",
    "ApplyActiveDevice": "不受理激活申请 / Activation of device %s is refused",
    "VerifyActiveCode": "激活码无效 / Invalid activation code for device %s",
}


def refusal(op, body):
    reply = el(op + "Result", REFUSALS[op] % (arg(body, "dev_id") or arg(body, "devId")))
    if op == "GetDeviceServerState2":
        reply += el("open_all", "false") + el("status", "NoExist")
    return reply


def req_alg_server(body):
    return (el("ReqAlgServerResult", "1")
            + '<out_param><anyType xsi:type="xsd:int">1</anyType></out_param>'
            + el("out_data", base64.b64encode(bytes([3])).decode()))


def get_date_time(body):
    return el("GetDateTimeResult", datetime.datetime.now().replace(microsecond=0).isoformat())


def load_files(body):
    files = image_files()
    ver = folder_version(files)
    if arg(body, "ver") == ver:
        return el("LoadFilesResult", "0") + el("ver", ver) + "<files_name /><files_data />"
    names = "".join(el("string", n) for n, _ in files)
    data = "".join('<anyType xsi:type="xsd:base64Binary">%s</anyType>' % base64.b64encode(d).decode()
                   for _, d in files)
    return (el("LoadFilesResult", "1") + el("ver", ver)
            + "<files_name>%s</files_name><files_data>%s</files_data>" % (names, data))


def operation_log_op(body):
    operation_log.append((arg(body, "dev_id"), arg(body, "opera")))
    return el("OperationLogResult", "1")


OPERATIONS = {
    "ReqAlgServer": req_alg_server,
    "GetDateTime": get_date_time,
    "LoadFiles": load_files,
    "OperationLog": operation_log_op,
}
OPERATIONS.update({op: (lambda b, op=op: refusal(op, b)) for op in REFUSALS})


def envelope(body):
    return ('<?xml version="1.0" encoding="utf-8"?>'
            '<soap:Envelope xmlns:soap="%s" xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance"'
            ' xmlns:xsd="http://www.w3.org/2001/XMLSchema"><soap:Body>%s</soap:Body></soap:Envelope>'
            % (SOAP, body)).encode("utf-8")


def fault(text):
    return envelope("<soap:Fault><faultcode>soap:Client</faultcode>%s</soap:Fault>" % el("faultstring", text))


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def do_POST(self):
        op = self.headers.get("SOAPAction", "").strip('"').rsplit("/", 1)[-1]
        try:
            length = int(self.headers.get("Content-Length", 0))
            root = ET.fromstring(self.rfile.read(length))
            body = root.find("{%s}Body/{%s}%s" % (SOAP, NS, op))
            if op not in OPERATIONS or body is None:
                self.reply(500, fault("Unknown operation " + op))
                return
            self.reply(200, envelope('<%sResponse xmlns="%s">%s</%sResponse>' % (op, NS, OPERATIONS[op](body), op)))
        except ET.ParseError as ex:
            self.reply(500, fault("Bad request: %s" % ex))

    def do_GET(self):
        self.reply(200, b"DrariLinService stand-in", "text/plain")

    def reply(self, code, data, ctype="text/xml; charset=utf-8"):
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(data)))
        # One request a connection: Mono's client stalls less often than on a kept-alive one.
        self.send_header("Connection", "close")
        self.close_connection = True
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, fmt, *args):
        sys.stderr.write("vendor: %s\n" % (fmt % args))


if __name__ == "__main__":
    port = int(sys.argv[1] if len(sys.argv) > 1 else os.environ.get("VENDOR_PORT", "18080"))
    make_placeholders()
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
