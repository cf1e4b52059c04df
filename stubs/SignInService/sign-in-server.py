#!/usr/bin/env python3
# Stand-in for the Microsoft identity platform's sign-in service (login.microsoftonline.com), which cannot be
# reached here: the two OAuth 2.0 endpoints that MSAL's device code sign-in and its refresh call, served over
# HTTPS. Its one user counts as signed in as soon as a device code is issued; the id token is unsigned.
# Started and stopped by sign-in-server.sh:  sign-in-server.py <dir with cert.pem and key.pem> <port> <user>
import base64, json, secrets, ssl, sys, time, uuid, urllib.parse
from http.server import HTTPServer, BaseHTTPRequestHandler

folder, port, user = sys.argv[1], int(sys.argv[2]), sys.argv[3]
issued = set()  # "device_code:<code>" and "refresh_token:<token>" that this server handed out


def b64url(data):
    return base64.urlsafe_b64encode(json.dumps(data).encode()).rstrip(b"=").decode()


class SignIn(BaseHTTPRequestHandler):
    def reply(self, status, body):
        data = json.dumps(body).encode()
        self.send_response(status)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_POST(self):
        path = urllib.parse.urlsplit(self.path).path.strip("/").split("/")
        form = dict(urllib.parse.parse_qsl(self.rfile.read(int(self.headers.get("Content-Length", 0))).decode()))
        if len(path) != 4 or path[1:3] != ["oauth2", "v2.0"] or path[3] not in ("devicecode", "token"):
            return self.reply(404, {"error": "invalid_request", "error_description": "no such endpoint: " + self.path})
        tenant, client_id = path[0], form.get("client_id", "")
        if path[3] == "devicecode":
            code, user_code = secrets.token_urlsafe(24), secrets.token_hex(4).upper()
            issued.add("device_code:" + code)
            return self.reply(200, {"user_code": user_code, "device_code": code, "expires_in": 900, "interval": 1,
                                    "verification_uri": "https://localhost:%d/devicelogin" % port,
                                    "message": "Sign-in stand-in on this machine: %s is signed in with the code %s."
                                               % (user, user_code)})
        grant = form.get("grant_type", "").rsplit(":", 1)[-1]
        if grant not in ("device_code", "refresh_token") or grant + ":" + form.get(grant, "") not in issued:
            return self.reply(400, {"error": "invalid_grant",
                                    "error_description": "The code or token was not issued by this sign-in service."})
        refresh = secrets.token_urlsafe(32)
        issued.add("refresh_token:" + refresh)
        now, oid, tid = int(time.time()), str(uuid.uuid5(uuid.NAMESPACE_DNS, user)), str(uuid.uuid5(uuid.NAMESPACE_DNS, tenant))
        claims = {"aud": client_id, "iss": "https://localhost:%d/%s/v2.0" % (port, tid), "iat": now, "nbf": now,
                  "exp": now + 3600, "oid": oid, "tid": tid, "sub": oid, "preferred_username": user, "name": user, "ver": "2.0"}
        self.reply(200, {"token_type": "Bearer", "scope": form.get("scope", ""), "expires_in": 3600, "ext_expires_in": 3600,
                         "access_token": secrets.token_urlsafe(32), "refresh_token": refresh,
                         "id_token": b64url({"alg": "none", "typ": "JWT"}) + "." + b64url(claims) + ".",
                         "client_info": b64url({"uid": oid, "utid": tid})})


server = HTTPServer(("127.0.0.1", port), SignIn)
context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
context.load_cert_chain(folder + "/cert.pem", folder + "/key.pem")
server.socket = context.wrap_socket(server.socket, server_side=True)
server.serve_forever()
