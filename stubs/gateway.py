#!/usr/bin/env python3
"""Stand-in for the SMS gateway and the Android and iOS push services, started by start.sh on 127.0.0.1:9090.

GET /api/sendhttp.php?authkey=..&mobiles=..&message=..&sender=..  (what App.send and AdminPanel.send ask for)
records one line of JSON per message in <folder>/sms.jsonl and answers a message id.
POST /fcm/send (Authorization: key=..) and POST /3/device/<token> (Authorization: bearer ..), the JSON that
AdminPanel's push senders post, record the device token, title, message, message type and booking id in
<folder>/push.jsonl. A wrong or missing key is refused with 401, as the services do.
Usage: gateway.py <folder> <key>
"""
import json, os, sys, uuid
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlparse, parse_qs

folder, authkey = sys.argv[1], sys.argv[2]


def record(kind, entry):
    with open(os.path.join(folder, kind + '.jsonl'), 'a') as f:
        f.write(json.dumps(entry) + '\n')


class Gateway(BaseHTTPRequestHandler):
    def answer(self, code, text):
        body = text.encode()
        self.send_response(code)
        self.send_header('Content-Type', 'text/plain')
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        url = urlparse(self.path)
        query = {k: v[0] for k, v in parse_qs(url.query).items()}
        if url.path != '/api/sendhttp.php':
            return self.answer(404, 'unknown path')
        if query.get('authkey') != authkey:
            return self.answer(401, 'invalid authkey')
        if not query.get('mobiles') or not query.get('message'):
            return self.answer(400, 'mobiles and message are required')
        message_id = uuid.uuid4().hex
        for mobile in query['mobiles'].split(','):
            record('sms', {'id': message_id, 'mobile': mobile, 'message': query['message'], 'sender': query.get('sender', '')})
        self.answer(200, message_id)

    def do_POST(self):
        payload = json.loads(self.rfile.read(int(self.headers.get('Content-Length', 0))) or b'{}')
        _, _, key = self.headers.get('Authorization', '').partition('=' if self.path == '/fcm/send' else ' ')
        if key != authkey:
            return self.answer(401, 'invalid key')
        if self.path == '/fcm/send':
            entry = {'platform': 'android', 'token': payload.get('to'), **payload.get('notification', {}), **payload.get('data', {})}
        elif self.path.startswith('/3/device/'):
            alert = payload.get('aps', {}).get('alert', {})
            entry = {'platform': 'ios', 'token': self.path[len('/3/device/'):], **alert,
                     'MessageType': payload.get('MessageType'), 'BookingID': payload.get('BookingID')}
        else:
            return self.answer(404, 'unknown path')
        if not entry['token']:
            return self.answer(400, 'device token is required')
        entry['id'] = uuid.uuid4().hex
        record('push', entry)
        self.answer(200, entry['id'])

    def log_message(self, *args):
        pass


ThreadingHTTPServer(('127.0.0.1', 9090), Gateway).serve_forever()
