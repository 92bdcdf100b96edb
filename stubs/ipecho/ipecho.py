# Stand-in for http://checkip.dyndns.org: as the HTTP proxy that http_proxy names, answers each request with the caller's address in that page's form.
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer


class IpEcho(BaseHTTPRequestHandler):
    def do_GET(self):
        body = ("<html><head><title>Current IP Check</title></head><body>Current IP Address: %s</body></html>" % self.client_address[0]).encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/html")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *args):
        pass


ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), IpEcho).serve_forever()
