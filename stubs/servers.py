#!/usr/bin/python3
# Stand-in for the FTP and SMTP servers Upload Run ID sends to (ZALDARIO.UploadID): Debian's pyftpdlib and aiosmtpd on this machine.
# Usage: /usr/bin/python3 stubs/servers.py FOLDER FTP_PORT SMTP_PORT  (prints "ready" once both listen on 127.0.0.1)
# FTP: user FTP_USER / FTP_PASSWORD, files land in FOLDER/ftp. SMTP: STARTTLS, then AUTH SMTP_USER / SMTP_PASSWORD; each mail is saved as FOLDER/mail/<n>.eml.
# The TLS certificate (127.0.0.1, localhost; Mono checks the address as a DNS name) is made once in ~/.cache/fenvetra and trusted by this machine and by Mono (cert-sync).
import os, ssl, subprocess, sys, threading
from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer
from aiosmtpd.controller import Controller
from aiosmtpd.smtp import AuthResult

folder, ftp_port, smtp_port = sys.argv[1], int(sys.argv[2]), int(sys.argv[3])
cert = os.path.expanduser("~/.cache/fenvetra/localhost.pem")
if not os.path.exists(cert):
    os.makedirs(os.path.dirname(cert), exist_ok=True)
    subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "3650", "-subj", "/CN=localhost",
                    "-addext", "subjectAltName=IP:127.0.0.1,DNS:127.0.0.1,DNS:localhost", "-keyout", cert, "-out", cert], check=True, capture_output=True)
    if os.getuid() == 0:
        subprocess.run("openssl x509 -in %s > /usr/local/share/ca-certificates/fenvetra-localhost.crt && update-ca-certificates && cert-sync /etc/ssl/certs/ca-certificates.crt" % cert, shell=True, check=True, capture_output=True)
    else:
        subprocess.run(["cert-sync", "--user", cert], check=True, capture_output=True)

for sub in ("ftp", "mail"):
    os.makedirs(os.path.join(folder, sub), exist_ok=True)
authorizer = DummyAuthorizer()
authorizer.add_user("FTP_USER", "FTP_PASSWORD", os.path.join(folder, "ftp"), perm="elradfmw")
FTPHandler.authorizer = authorizer
ftp = FTPServer(("127.0.0.1", ftp_port), FTPHandler)


class Saver:
    async def handle_DATA(self, server, session, envelope):
        mails = os.path.join(folder, "mail")
        with open(os.path.join(mails, "%d.eml" % len(os.listdir(mails))), "wb") as f:
            f.write(envelope.original_content)
        return "250 OK"


def login(server, session, envelope, mechanism, data):
    return AuthResult(success=(data.login, data.password) == (b"SMTP_USER", b"SMTP_PASSWORD"))


tls = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
tls.load_cert_chain(cert)
tls.minimum_version = ssl.TLSVersion.TLSv1  # Mono's SmtpClient offers TLS 1.0 only
tls.set_ciphers("DEFAULT:@SECLEVEL=0")
smtp = Controller(Saver(), hostname="127.0.0.1", port=smtp_port, tls_context=tls, require_starttls=True,
                  authenticator=login, auth_required=True)
smtp.start()
print("ready", flush=True)
ftp.serve_forever()
