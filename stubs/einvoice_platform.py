#!/usr/bin/env python3
# Stand-in for the e-invoice platform (an outside HTTP server that can't be had here), for the
# SdkTest example. It listens on 127.0.0.1 at the port of POS_INTERFACE's sample row and answers
# a POST with an R_Innner_Resp-shaped reply worked out from the request: ReturnCode "00" with
# InterfaceId, Jlbh and TradeType echoed in Data for a JSON envelope with an InterfaceId, else
# ReturnCode "04" (parameter error).
import json
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        try:
            request = json.loads(body.decode("utf-8"))
        except ValueError:
            request = None
        if isinstance(request, dict) and request.get("InterfaceId"):
            reply = {"ReturnCode": "00", "ReturnMsg": "操作成功", "Status": "1",
                     "Data": {key: request.get(key) for key in ("InterfaceId", "Jlbh", "TradeType")}}
        else:
            reply = {"ReturnCode": "04", "ReturnMsg": "参数错误", "Status": "0", "Data": None}
        data = json.dumps(reply, ensure_ascii=False).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    HTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 18765), Handler).serve_forever()
