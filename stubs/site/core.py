"""Stand-in of the professional-network web site and the enrichment service: the shared part.

The real sites can't be reached here. This small server renders, from data.json and what the
program does, the pages the program drives: state lives in memory, every action is appended as
one JSON line to the records file, and lists, searches and filters are computed from the data.
Pages are complete at load; in-page reactions (dialogs, menus, the chat window) are immediate.
Screen-specific pages live in the screen_*.py modules beside this one.
"""
import datetime
import html
import json
import os
import re
import threading
import urllib.parse

HERE = os.path.dirname(os.path.abspath(__file__))
SITE_PORT = int(os.environ.get("SITE_PORT", "8443"))
PICTURE_PORT = int(os.environ.get("PICTURE_PORT", "8480"))
RECORDS = os.environ.get("SITE_RECORDS", os.path.join(HERE, "records.jsonl"))
LINKEDIN = "www.linkedin.com"
AEROLEADS = "aeroleads.com"
TODAY = datetime.date.today()

with open(os.path.join(HERE, "data.json"), encoding="utf-8") as f:
    DATA = json.load(f)
MEMBERS = {m["id"]: m for m in DATA["members"]}
ACCOUNTS = {a["username"]: a for a in DATA["accounts"]}
# Per account: member id -> date connected; member id -> date invited.
CONNECTIONS = {a: {c["id"]: TODAY - datetime.timedelta(days=c["days_ago"]) for c in cs}
               for a, cs in DATA.get("connections", {}).items()}
INVITATIONS = {a: {i["id"]: {"date": TODAY - datetime.timedelta(days=i["days_ago"]), "note": i.get("note", "")} for i in inv}
               for a, inv in DATA.get("invitations", {}).items()}
# (account, member id) -> list of {"from", "body", "subject"}; "from" is a display name.
CONVERSATIONS = {}
for c in DATA.get("conversations", []):
    CONVERSATIONS[(c["account"], c["id"])] = list(c["messages"])
SESSIONS = {}
SETTINGS = {}  # account -> {"send_mode": "enter"|"click", "instant_messaging": "on"|"off"}
LOCK = threading.RLock()
ROUTES = []
STARTERS = []  # extra servers a screen module starts (e.g. SMTP)


def record(event, **fields):
    """Appends one line to the records file, so that a run can be checked afterwards."""
    line = dict(time=datetime.datetime.now().isoformat(timespec="seconds"), event=event, **fields)
    with LOCK, open(RECORDS, "a", encoding="utf-8") as f:
        f.write(json.dumps(line) + "\n")


def clean(text):
    """Typed text: CR/LF normalised, trailing blank lines and spaces dropped."""
    return "\n".join(l.rstrip() for l in (text or "").replace("\r\n", "\n").replace("\r", "\n").split("\n")).strip("\n")


def route(host, pattern, methods=("GET",), public=False, query=None):
    """Registers a page: fn(req, *groups) returns the response (see Request). A page with a query
    regex serves only the requests whose raw query string it finds, ahead of the plain ones."""
    def add(fn):
        entry = (host, re.compile(pattern + r"\Z"), methods, public, fn, query and re.compile(query))
        ROUTES.insert(0, entry) if query else ROUTES.append(entry)
        return fn
    return add


class Request:
    def __init__(self, host, method, path, query, form, cookies):
        self.host, self.method, self.path, self.query, self.form, self.cookies = host, method, path, query, form, cookies
        self.account = SESSIONS.get(cookies.get("li_at")) if host == LINKEDIN else SESSIONS.get(cookies.get("al_session"))

    def arg(self, name, default=""):
        return (self.query.get(name) or self.form.get(name) or [default])[0]


def esc(text):
    return html.escape(str(text if text is not None else ""), quote=True)


def redirect(url, cookie=None):
    return (302, {"Location": url}, b"", cookie)


def page(title, body, script=""):
    text = ("<!DOCTYPE html><html><head><meta charset='utf-8'><title>%s</title><style>%s</style></head>"
            "<body>%s<script>%s%s</script></body></html>") % (esc(title), CSS, body, COMMON_JS, script)
    return (200, {"Content-Type": "text/html; charset=utf-8"}, text.encode("utf-8"), None)


def json_response(obj):
    return (200, {"Content-Type": "application/json"}, json.dumps(obj).encode("utf-8"), None)


CSS = """
body{font-family:sans-serif;margin:0;padding:10px}
.overlay{position:fixed;left:0;top:0;width:100%;height:100%;background:rgba(0,0,0,.4);z-index:10}
.modal{background:#fff;margin:60px auto;width:520px;padding:16px}
#chat{position:fixed;right:10px;bottom:0;width:360px;background:#fff;border:1px solid #888;z-index:5;padding:6px}
#chat [role=textbox]{border:1px solid #aaa;min-height:60px;padding:4px}
li{list-style:none}
"""

COMMON_JS = r"""
function post(url, data){var x=new XMLHttpRequest();x.open('POST',url,false);
 x.setRequestHeader('Content-Type','application/x-www-form-urlencoded');
 x.send(Object.keys(data).map(function(k){return encodeURIComponent(k)+'='+encodeURIComponent(data[k]);}).join('&'));
 return x.responseText;}
function el(h){var d=document.createElement('div');d.innerHTML=h.trim();return d.firstChild;}
"""


def member_name(account):
    a = ACCOUNTS.get(account) or {}
    return a.get("name", account)


def degree(account, mid):
    """'1st' for a connection of the account, else the member's own degree (2nd or 3rd)."""
    if mid in CONNECTIONS.get(account, {}):
        return "1st"
    return MEMBERS[mid].get("degree", "2nd")


def picture_url(m):
    return "http://127.0.0.1:%d/pictures/%s.png" % (PICTURE_PORT, m["id"]) if m.get("picture") else ""


def profile_url(m):
    return "https://www.linkedin.com/in/%s/" % m["id"]


def may_inmail(account, mid):
    return ACCOUNTS[account].get("premium") or MEMBERS[mid].get("open_profile")


def chat_html(account, m, inmail):
    """The chat window with the member: title, events, composer and send button."""
    messages = CONVERSATIONS.get((account, m["id"]), [])
    events = "".join("<li class=\"msg-s-message-list__event clearfix\"><span class=\"msg-s-message-group__name\">%s</span><p>%s</p></li>"
                     % (esc(x["from"]), esc(x["body"]).replace("\n", "<br>")) for x in messages)
    mode = SETTINGS.get(account, {}).get("send_mode", "enter")
    hint = "Press Enter to Send" if mode == "enter" else "Press Enter to add a new line"
    subject = "<input name=\"subject\" placeholder=\"Subject (required)\">" if inmail else ""
    return ("<aside id=\"chat\" data-member=\"%s\" data-mode=\"%s\"><header class=\"msg-overlay-bubble-header msg-overlay-bubble-header--open\">"
            "<h2 class=\"msg-overlay-bubble-header__title\">%s</h2><h4 class=\"msg-overlay-bubble-header__title\">%s</h4>"
            "<button data-control-name=\"overlay.close_conversation_window\" onclick=\"closeChat()\">Close</button></header>"
            "<ul id=\"events\">%s</ul>%s<div role=\"textbox\" contenteditable=\"true\" class=\"msg-form__contenteditable\" onkeydown=\"chatKey(event)\"></div>"
            "<div class=\"msg-form__hint-text t-12 t-black--light t-normal\">%s</div>"
            "<div class=\"msg-form__hovercard-container ml2 relative\"><button onclick=\"document.getElementById('sendopts').hidden=false\">Options</button>"
            "<div id=\"sendopts\" hidden><p onclick=\"sendMode('click')\">Click Send</p><p onclick=\"sendMode('enter')\">Enter Send</p></div></div>"
            "<button type=\"submit\" data-control-name=\"send\" onclick=\"chatSend()\">Send</button></aside>") % (
        esc(m["id"]), mode, esc(m["name"]), esc(m["name"]), events, subject, hint)


CHAT_JS = r"""
function openChat(mid){var c=document.getElementById('chat');
 if(c&&c.getAttribute('data-member')==mid)return;if(c)c.remove();
 var h=post('/api/chat',{id:mid});if(h)document.body.appendChild(el(h));}
function closeChat(){var c=document.getElementById('chat');if(c)c.remove();}
function chatText(){var t=document.querySelector('#chat [role=textbox]');return t.innerText;}
function chatSend(){var c=document.getElementById('chat');var t=c.querySelector('[role=textbox]');
 var s=c.querySelector('input[name=subject]');var body=t.innerText;if(!body.trim())return;
 var h=post('/api/message',{id:c.getAttribute('data-member'),body:body,subject:s?s.value:''});
 t.innerHTML='';document.getElementById('events').innerHTML=h;}
function chatKey(e){if(e.key=='Enter'&&!e.shiftKey&&document.getElementById('chat').getAttribute('data-mode')=='enter'){e.preventDefault();chatSend();}}
function sendMode(m){post('/api/send-mode',{mode:m});var c=document.getElementById('chat');c.setAttribute('data-mode',m);
 c.querySelector('.msg-form__hint-text').textContent=m=='enter'?'Press Enter to Send':'Press Enter to add a new line';
 document.getElementById('sendopts').hidden=true;}
"""


@route(LINKEDIN, r"/api/chat", methods=("POST",))
def api_chat(req):
    """The chat window for a member: a connection, a fellow group member, or InMail where allowed;
    otherwise an upsell without any composer."""
    m = MEMBERS.get(req.arg("id"))
    if not m:
        return page("", "")
    a = req.account
    connected = m["id"] in CONNECTIONS.get(a, {})
    group = req.arg("group") and any(m["id"] in g["members"] for g in DATA.get("groups", []) if g["id"] == req.arg("group"))
    if connected or group:
        body = chat_html(a, m, False)
    elif may_inmail(a, m["id"]):
        body = chat_html(a, m, True)
    else:
        body = ("<aside id=\"chat\" data-member=\"%s\"><p>Upgrade to Premium to message %s.</p>"
                "<button data-control-name=\"overlay.close_conversation_window\" onclick=\"closeChat()\">Close</button></aside>") % (esc(m["id"]), esc(m["name"]))
    return (200, {"Content-Type": "text/html"}, body.encode("utf-8"), None)


@route(LINKEDIN, r"/api/message", methods=("POST",))
def api_message(req):
    m = MEMBERS[req.arg("id")]
    msg = {"from": member_name(req.account), "body": clean(req.arg("body")), "subject": req.arg("subject")}
    with LOCK:
        CONVERSATIONS.setdefault((req.account, m["id"]), []).append(msg)
    record("message", account=req.account, to=m["id"], name=m["name"], subject=msg["subject"], body=msg["body"])
    events = "".join("<li class=\"msg-s-message-list__event clearfix\"><span class=\"msg-s-message-group__name\">%s</span><p>%s</p></li>"
                     % (esc(x["from"]), esc(x["body"])) for x in CONVERSATIONS[(req.account, m["id"])])
    return (200, {"Content-Type": "text/html"}, events.encode("utf-8"), None)


@route(LINKEDIN, r"/api/send-mode", methods=("POST",))
def api_send_mode(req):
    SETTINGS.setdefault(req.account, {})["send_mode"] = req.arg("mode")
    record("send_mode", account=req.account, mode=req.arg("mode"))
    return json_response({"ok": True})


# ---- log in and the feed --------------------------------------------------------------------

def login_page(error=""):
    return page("Sign In", "<h1>Sign in</h1>%s<form method=\"post\" action=\"/checkpoint/lg/login-submit\">"
                "<input id=\"username\" name=\"session_key\" type=\"text\"><br><input id=\"password\" name=\"session_password\" type=\"password\"><br>"
                "<button type=\"submit\">Sign in</button></form>" % ("<p>%s</p>" % esc(error) if error else ""))


@route(LINKEDIN, r"/uas/login", public=True)
def login(req):
    return login_page()


@route(LINKEDIN, r"/checkpoint/lg/login-submit", methods=("POST",), public=True)
def login_submit(req):
    user, password = req.arg("session_key"), req.arg("session_password")
    ok = user in ACCOUNTS and ACCOUNTS[user]["password"] == password
    record("login", account=user, ok=ok)
    if not ok:
        return login_page("Wrong email or password. Try again.")
    token = os.urandom(16).hex()
    SESSIONS[token] = user
    return redirect("https://www.linkedin.com/feed/", "li_at=%s; Path=/; Secure; HttpOnly" % token)


@route(LINKEDIN, r"/feed/")
def feed(req):
    return page("Feed", "<h1>Feed</h1><p>Welcome, %s</p>"
                "<button data-control-name=\"overlay.connection_list_settings\" onclick=\"document.getElementById('imset').hidden=false\">Messaging settings</button>"
                "<div id=\"imset\" hidden><label onclick=\"post('/api/instant-messaging',{value:'off'});this.parentNode.hidden=true\">"
                "<input type=\"radio\" data-control-name=\"overlay.instant_messaging_setting_off\"> Turn off instant messaging</label></div>" % esc(member_name(req.account)))


@route(LINKEDIN, r"/api/instant-messaging", methods=("POST",))
def api_instant_messaging(req):
    SETTINGS.setdefault(req.account, {})["instant_messaging"] = req.arg("value")
    record("instant_messaging", account=req.account, value=req.arg("value"))
    return json_response({"ok": True})


# ---- the profile --------------------------------------------------------------------------

def find_member(key):
    return MEMBERS.get(key) or next((m for m in MEMBERS.values() if key in (m.get("sales_id"), m.get("member_id"))), None)


@route(LINKEDIN, r"/in/([^/]+)")
def profile_redirect(req, key):
    m = find_member(key)
    return redirect(profile_url(m)) if m else page("Not found", "<h1>This page doesn't exist</h1>")


@route(LINKEDIN, r"/in/([^/]+)/")
def profile(req, key):
    m = find_member(key)
    if not m:
        return page("Not found", "<h1>This page doesn't exist</h1>")
    if m["id"] != key:
        return redirect(profile_url(m))
    return profile_page(req, m, "")


@route(LINKEDIN, r"/in/([^/]+)/overlay/contact-info/")
def contact_info(req, key):
    m = MEMBERS.get(key)
    if not m:
        return page("Not found", "<h1>This page doesn't exist</h1>")
    items = "<section><h3>Your Profile</h3><a href=\"%s\">%s</a></section>" % (profile_url(m), "linkedin.com/in/" + m["id"])
    if m.get("email"):
        items += "<section><h3>Email</h3><a href=\"mailto:%s\">%s</a></section>" % (esc(m["email"]), esc(m["email"]))
    if m.get("phone"):
        items += "<section><h3>Phone</h3><span>%s</span></section>" % esc(m["phone"])
    if m.get("website"):
        url = "http://127.0.0.1:%d/site/%s" % (PICTURE_PORT, m["id"])
        items += "<section><h3>Website</h3><a href=\"%s\">%s</a></section>" % (url, esc(m["website"]))
    modal = ("<div class=\"overlay\"><div role=\"dialog\" class=\"modal\"><button aria-label=\"Dismiss\" onclick=\"location.href='%s'\">Dismiss</button>"
             "<div class=\"artdeco-modal__content ember-view\"><h2>Contact Info</h2><div class=\"pv-profile-section__section-info section-info\">%s</div></div></div></div>"
             % (profile_url(m), items))
    return profile_page(req, m, modal)


def profile_page(req, m, modal):
    a = req.account
    deg = degree(a, m["id"])
    pending = m["id"] in INVITATIONS.get(a, {})
    pic = picture_url(m)
    photo = "<div aria-label=\"Profile photo\"><img class=\"pv-top-card-profile-picture__image\" src=\"%s\" alt=\"%s\"></div>" % (pic, esc(m["name"])) if pic else ""
    actions = ""
    if deg != "1st" and not pending:
        actions += "<button aria-label=\"Invite %s to connect\" onclick=\"openInvite()\"><span>Connect</span></button>" % esc(m["name"])
    elif pending:
        actions += "<button disabled><span>Pending</span></button>"
    actions += "<button onclick=\"openChat('%s')\"><span>Message</span></button>" % m["id"]
    menu = "<span class=\"pv-s-profile-actions__label\" onclick=\"%s\">%s</span>" % (
        ("removeConnection()", "Remove connection") if deg == "1st" else ("openInvite()", "Connect") if not pending else ("", "Report"))
    actions += ("<button aria-label=\"More actions\" class=\"pv-s-profile-actions__overflow-toggle  button-secondary-large-muted mt2\" "
                "onclick=\"document.getElementById('moremenu').hidden=false\"><span>More</span></button><div id=\"moremenu\" hidden>%s</div>" % menu)
    edu = m.get("education") or []
    education = "".join("<li><div>%s</div><p><time>%d</time> – <time>%d</time></p></li>" % (esc(e["school"]), e["start"], e["end"]) for e in edu)
    experience = "".join("<li><span>%s at %s</span><span>%s – %s</span></li>" % (esc(x["title"]), esc(x["company"]), x["start"], x.get("end", "Present"))
                         for x in m.get("experience", []))
    body = ("%s<div id=\"main\" role=\"main\"><div id=\"profile-content\"><section id=\"profile-card-section\">%s"
            "<div class=\"mt2 relative\"><ul><li class=\"inline t-24 t-black t-normal break-words\">%s</li></ul>"
            "<div>%s</div><div>%s</div><div>· %s</div><a href=\"/in/%s/overlay/contact-info/\">Contact info</a>"
            "<div>%s connections</div></div><div class=\"actions\">%s</div></section>"
            "<section id=\"about\"><h2>About</h2><p>%s</p></section>"
            "<section id=\"experience-section\"><h2>Experience</h2><ul>%s</ul></section>"
            "<section id=\"education-section\"><h2>Education</h2><ul>%s</ul></section>%s</div></div>") % (
        modal, photo, esc(m["name"]), esc(m.get("headline", "")), esc(m.get("location", "")), deg, m["id"],
        m.get("connections", "500+"), actions, esc(m.get("about", "")), experience, education, PROFILE_EXTRA.get("html", lambda r, m: "")(req, m))
    script = CHAT_JS + INVITE_JS % {"id": m["id"], "name": esc(m["name"])}
    return page(m["name"], body, script)


# Screen modules may add a part to the profile page (e.g. the groups a member follows).
PROFILE_EXTRA = {}

INVITE_JS = r"""
function openInvite(){if(document.getElementById('invite'))return;
 document.body.appendChild(el('<div id="invite" class="overlay"><div role="dialog" class="modal"><button aria-label="Dismiss" onclick="document.getElementById(\'invite\').remove()">Dismiss</button>'+
 '<p>You can add a note to personalize your invitation to %(name)s.</p><div id="inviteactions"><button aria-label="Add a note" onclick="addNote()">Add a note</button>'+
 '<button aria-label="Send without a note" onclick="sendInvite(\'\')">Send without a note</button></div></div></div>'));}
function addNote(){document.getElementById('inviteactions').innerHTML='<textarea name="message" maxlength="300"></textarea>'+
 '<button aria-label="Send invitation" onclick="sendInvite(document.querySelector(\'textarea[name=message]\').value)"><span>Send</span></button>';}
function sendInvite(note){post('/api/invite',{id:'%(id)s',note:note});location.reload();}
function removeConnection(){post('/api/remove',{id:'%(id)s'});location.reload();}
"""


@route(LINKEDIN, r"/api/invite", methods=("POST",))
def api_invite(req):
    m = MEMBERS[req.arg("id")]
    note = clean(req.arg("note"))
    with LOCK:
        INVITATIONS.setdefault(req.account, {})[m["id"]] = {"date": TODAY, "note": note}
    record("invitation", account=req.account, to=m["id"], name=m["name"], note=note)
    return json_response({"ok": True})


@route(LINKEDIN, r"/api/remove", methods=("POST",))
def api_remove(req):
    m = MEMBERS[req.arg("id")]
    with LOCK:
        CONNECTIONS.get(req.account, {}).pop(m["id"], None)
    record("remove_connection", account=req.account, to=m["id"], name=m["name"])
    return json_response({"ok": True})


def parse_form(body):
    return urllib.parse.parse_qs(body.decode("utf-8"), keep_blank_values=True)
