#!/usr/bin/env python3
# Stand-in for the licence server (SecuritySystem.asmx), which can't be had here: a small SOAP 1.1 server
# on localhost that the library's web-reference proxy (Registration.WebSecuritySystem.SecuritySystem) talks to.
# Being a licence server's stand-in, it always refuses: no trial (0 days), account not active, BadSerial.
# A method it doesn't know gets a SOAP fault.
# Usage: python3 stubs/licence_server.py [port]   (default 8731, the port that example/App.config names)
import sys
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, HTTPServer

SOAP = "http://schemas.xmlsoap.org/soap/envelope/"
SERVICE = "http://tempuri.org/"

REFUSALS = {
    "CanStartTrialPeriod": [("CanStartTrialPeriodResult", "NoTrial"), ("days", "0")],
    "CheckActiveStatus": [("CheckActiveStatusResult", "false")],
    "ReRegister": [("ReRegisterResult", "BadSerial")],
}


def envelope(body):
    return ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="%s"><soap:Body>%s</soap:Body></soap:Envelope>'
            % (SOAP, body))


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        request = ET.fromstring(self.rfile.read(int(self.headers["Content-Length"])))
        method = request.find("{%s}Body" % SOAP)[0].tag.split("}")[-1]
        if method in REFUSALS:
            fields = "".join("<%s>%s</%s>" % (name, value, name) for name, value in REFUSALS[method])
            self.answer(200, envelope('<%sResponse xmlns="%s">%s</%sResponse>' % (method, SERVICE, fields, method)))
        else:
            self.answer(500, envelope("<soap:Fault><faultcode>soap:Client</faultcode>"
                                      "<faultstring>Unknown method: %s</faultstring></soap:Fault>" % method))

    def answer(self, status, text):
        data = text.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


HTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8731), Handler).serve_forever()
