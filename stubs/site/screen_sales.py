"""Part of the site stand-in (see core.py): the lead-search screen's pages.

On the network site: the lead search (/sales/search/people) with its filter sections, result
cards and paging; the lead pages (/sales/lead/..., /sales/people/...) with the connect menu and
the interests dialog; the contact import page (a group's pages are screen_groups.py's). On the
enrichment service's host: login, the upload form and the results table. And a small SMTP server
(port SMTP_PORT) that records every e-mail it receives. All of it is computed from data.json and
the requests; every action is recorded.
"""
import email
import email.policy
import base64
import hashlib
import json
import os
import re
import socketserver
import threading
import urllib.parse

import core
from core import AEROLEADS, DATA, LINKEDIN, MEMBERS, esc, page, record, redirect, route

SMTP_PORT = int(os.environ.get("SMTP_PORT", "8025"))
PAGE_SIZE = DATA.get("sales_page_size", 25)
HEADCOUNT = {c["name"]: c["headcount"] for c in DATA.get("companies", [])}
HEADCOUNTS = ["Self-employed", "1-10", "11-50", "51-200", "201-500", "501-1000", "1001-5000", "5001-10,000", "10,000+"]
YEARS = ["Less than 1 year", "1 to 2 years", "3 to 5 years", "6 to 10 years", "More than 10 years"]
SENIORITY = ["Owner", "Partner", "CXO", "VP", "Director", "Manager", "Senior", "Entry", "Training", "Unpaid"]
FUNCTIONS = ["Accounting", "Administrative", "Arts and Design", "Business Development", "Community and Social Services",
             "Consulting", "Education", "Engineering", "Entrepreneurship", "Finance", "Healthcare Services",
             "Human Resources", "Information Technology", "Legal", "Marketing", "Media and Communication",
             "Military and Protective Services", "Operations", "Product Management", "Program and Project Management",
             "Purchasing", "Quality Assurance", "Real Estate", "Research", "Sales", "Support"]
# Words of a job title -> function and seniority (first hit wins).
TITLE_FUNCTION = [("business development", "Business Development"), ("sales", "Sales"), ("engineer", "Engineering"),
                  ("marketing", "Marketing"), ("account", "Accounting"), ("recruit", "Human Resources"),
                  ("product", "Product Management")]
TITLE_SENIORITY = [("owner", "Owner"), ("partner", "Partner"), ("chief", "CXO"), ("vp", "VP"), ("vice president", "VP"),
                   ("director", "Director"), ("head of", "Director"), ("manager", "Manager"), ("senior", "Senior")]
VIEWED = {a: set(ids) for a, ids in DATA.get("sales_viewed", {}).items()}
AL_ACCOUNTS = {a["email"]: a for a in DATA.get("aeroleads_accounts", [])}
AL_LISTS = {a: {name: [] for name in acc.get("lists", [])} for a, acc in AL_ACCOUNTS.items()}

for _m in MEMBERS.values():
    _m.setdefault("sales_id", "ACwAA" + hashlib.md5(_m["id"].encode()).hexdigest()[:14].upper())


def sales_url(m):
    return "https://www.linkedin.com/sales/lead/%s,NAME_SEARCH,%s" % (m["sales_id"], m["sales_id"][-4:].lower())


def lead(key):
    return next((m for m in MEMBERS.values() if m["sales_id"] == key.split(",")[0]), None)


def function(m):
    return m.get("function") or next((f for w, f in TITLE_FUNCTION if w in m.get("title", "").lower()), "")


def seniority(m):
    return m.get("seniority") or next((s for w, s in TITLE_SENIORITY if w in m.get("title", "").lower()), "Entry")


def years(m):
    current = [x for x in m.get("experience", []) if "end" not in x]
    if not current:
        return ""
    n = core.TODAY.year - current[0]["start"]
    return YEARS[0] if n < 1 else YEARS[1] if n <= 2 else YEARS[2] if n <= 5 else YEARS[3] if n <= 10 else YEARS[4]


def shares_group(account, mid):
    return any(account in g.get("accounts", []) and mid in g["members"] for g in DATA.get("groups", []))


def matches(account, m, keywords, f):
    text = " ".join(m.get(k, "") for k in ("name", "headline", "title", "company", "about", "location")).lower()
    if any(w not in text for w in keywords.lower().split()):
        return False
    deg = core.degree(account, m["id"])
    relations = {"1": deg == "1st", "2": deg == "2nd", "3": deg == "3rd", "G": shares_group(account, m["id"])}
    tests = [
        ("title", lambda v: v.lower() in m.get("title", "").lower()),
        ("company", lambda v: v.lower() == m.get("company", "").lower()),
        ("region", lambda v: m.get("location", "").lower().endswith(v.lower())),
        ("years", lambda v: v == years(m)),
        ("function", lambda v: v == function(m)),
        ("seniority", lambda v: v == seniority(m)),
        ("headcount", lambda v: v == HEADCOUNT.get(m.get("company"))),
        ("industry", lambda v: v == m.get("industry")),
        ("relation", lambda v: relations.get(v)),
        ("groups", lambda v: any(g["name"] == v and m["id"] in g["members"] for g in DATA.get("groups", []))),
    ]
    if any(f.get(k) and not any(t(v) for v in f[k]) for k, t in tests):
        return False
    return not f.get("shared") or shares_group(account, m["id"])


def card(account, m):
    viewed = "<div>Viewed</div>" if m["id"] in VIEWED.get(account, set()) else ""
    badge = "<li-icon type=\"linkedin-premium-gold-icon\"></li-icon>" if m.get("premium") else ""
    return ("<li class=\"artdeco-list__item\"><div class=\"flex flex-column\"><div><a data-control-name=\"view_lead_panel_via_search_lead_name\" href=\"%s\">%s</a> %s</div>"
            "<div><span class=\"a11y-text\">%s degree connection</span></div><div class=\"artdeco-entity-lockup__caption ember-view\">%s</div>"
            "<div>%s</div>%s</div></li>") % (sales_url(m), esc(m["name"]), badge, core.degree(account, m["id"]), esc(m.get("location", "")),
                                               esc(m.get("headline", "")), viewed)


def results(account, keywords, f, number):
    found = [m for m in MEMBERS.values() if matches(account, m, keywords, f)]
    shown = found[(number - 1) * PAGE_SIZE:number * PAGE_SIZE]
    pages = ("<button aria-label=\"Previous\" onclick=\"go(%d)\">Previous</button>" % (number - 1) if number > 1 else "") + (
        "<button aria-label=\"Next\" onclick=\"go(%d)\">Next</button>" % (number + 1) if number * PAGE_SIZE < len(found) else "")
    body = ("<p>%d results</p><div id=\"search-results-container\" style=\"max-height:600px;overflow:auto\"><ol>%s</ol></div>"
            "<div class=\"search-results__pagination\">Page %d %s</div>") % (len(found), "".join(card(account, m) for m in shown), number, pages)
    return body, [m["id"] for m in shown]


def suggestions(account, facet, text):
    t = text.lower().strip()
    if facet == "title":
        values = [text.strip()] + sorted({m["title"] for m in MEMBERS.values() if t in m.get("title", "").lower()} - {text.strip()})
    elif facet == "company":
        values = sorted({m["company"] for m in MEMBERS.values() if t in m.get("company", "").lower()})
    elif facet == "region":
        parts = {", ".join(p[i:]) for m in MEMBERS.values() for p in [m.get("location", "").split(", ")] for i in range(len(p))}
        values = sorted((v for v in parts if t in v.lower()), key=lambda v: (len(v), v))
    elif facet == "function":
        values = [v for v in FUNCTIONS if t in v.lower()]
    elif facet == "industry":
        values = sorted({m["industry"] for m in MEMBERS.values() if t in m.get("industry", "").lower()})
    else:
        norm = lambda s: " ".join(s.replace("&", "").lower().split())
        values = [g["name"] for g in DATA.get("groups", []) if account in g.get("accounts", []) and norm(text) in norm(g["name"])]
    return [v for v in values if v] if t else []


SECTIONS = [("title", "Current job title", "typeahead"), ("company", "Current company", "typeahead"),
            ("region", "Geography", "typeahead"), ("years", "Years in current company", YEARS),
            ("function", "Function", "typeahead"), ("seniority", "Seniority level", SENIORITY),
            ("headcount", "Company headcount", HEADCOUNTS), ("industry", "Industry", "typeahead"),
            ("relation", "Connection", None), ("groups", "Groups", "typeahead"),
            ("shared", "Activities and shared experiences", None)]
PLACEHOLDER = {"title": "Add titles", "company": "Add current companies and account lists", "region": "Add locations",
               "function": "Add functions", "industry": "Add industries", "groups": "Add groups"}
ARIA = {"region": "Region", "function": "Function", "industry": "Industry", "groups": "Groups", "title": "Current job title",
        "company": "Current company"}


def section(key, label, kind):
    if kind == "typeahead":
        cls = "artdeco-typeahead__input search-filter__focus-target--input" if key == "title" else "artdeco-typeahead__input"
        inner = "<input class=\"%s\" placeholder=\"%s\" oninput=\"suggest('%s', this)\"><ul class=\"suggestions\"></ul>" % (cls, PLACEHOLDER[key], key)
    elif key == "relation":
        inner = "".join("<div class=\"option\" data-value=\"%s\" onclick=\"pick('relation','%s',this)\">%s</div>" % (v, v, t) for v, t in
                        [("1", "1st degree connections"), ("2", "2nd degree connections"), ("3", "3rd+ degree connections"), ("G", "Group members")])
    elif key == "shared":
        inner = "<button onclick=\"state.shared=!state.shared;this.className=state.shared?'selected':'';refresh()\">Have shared experiences with you</button>"
    else:
        aria = " aria-label=\"Years in current company filter suggestions\"" if key == "years" else ""
        inner = "<ul%s>%s</ul>" % (aria, "".join("<li aria-label=\"Include %s in %s filter\" data-value=\"%s\" onclick=\"pick('%s','%s',this)\">%s</li>" % (
            esc(v), label, esc(v), key, esc(v), esc(v)) for v in kind))
    return ("<section class=\"search-filter\" data-key=\"%s\"><div class=\"search-filter__header\" onclick=\"toggle(this)\"><button type=\"button\">"
            "<span>Expand %s filter</span></button></div><div class=\"search-filter__body\" hidden><div class=\"pills\"></div>%s</div></section>") % (key, label, inner)


SEARCH_JS = r"""
var ARIA=%s;
function toggle(h){var b=h.nextSibling,s=h.querySelector('span');b.hidden=!b.hidden;
 s.textContent=s.textContent.replace(/^(Expand|Collapse)/,b.hidden?'Expand':'Collapse');}
function refresh(){document.getElementById('results').innerHTML=post('/sales/api/results',{keywords:KEYWORDS,f:JSON.stringify(state)});pills();}
function pills(){document.querySelectorAll('.search-filter').forEach(function(s){var k=s.getAttribute('data-key');
 var v=state[k];s.querySelector('.pills').textContent=(v&&v.length&&v.join)?v.join('; '):'';
 s.querySelectorAll('[data-value]').forEach(function(o){o.className=(v&&v.indexOf&&v.indexOf(o.getAttribute('data-value'))>=0)?'selected':'';});});}
function pick(k,v){state[k]=state[k]||[];var i=state[k].indexOf(v);if(i>=0)state[k].splice(i,1);else state[k].push(v);refresh();}
function suggest(k,input){var list=JSON.parse(post('/sales/api/typeahead',{facet:k,text:input.value}));var ul=input.nextSibling;ul.innerHTML='';
 list.forEach(function(v){var li=document.createElement('li');li.textContent=v;li.setAttribute('aria-label','Include '+v+' in '+ARIA[k]+' filter');
 li.onclick=function(){if((state[k]=state[k]||[]).indexOf(v)<0)state[k].push(v);input.value='';ul.innerHTML='';refresh();};ul.appendChild(li);});}
function go(n){location.href='/sales/search/people?keywords='+encodeURIComponent(KEYWORDS)+'&page='+n+'&f='+encodeURIComponent(JSON.stringify(state));}
pills();
"""


@route(LINKEDIN, r"/sales/search/people")
def search(req):
    a = req.account
    if not core.ACCOUNTS[a].get("sales_navigator"):
        return page("Sales Navigator", "<h1>Sales Navigator</h1><p>Start your free trial to search leads.</p><button class=\"button-primary-large\">Upgrade</button>")
    keywords, number = req.arg("keywords"), int(req.arg("page", "1") or 1)
    f = json.loads(req.arg("f") or "{}")
    body, ids = results(a, keywords, f, number)
    record("lead_search", account=a, keywords=keywords, filters=f, page=number, results=ids)
    filters = "".join(section(*s) for s in SECTIONS)
    html = ("<h1>Lead search</h1><p>Keywords: %s</p><button data-control-name=\"view_all_lead_filters\" onclick=\"document.getElementById('filters').hidden=false\">All filters</button>"
            "<div id=\"filters\" hidden><button onclick=\"document.getElementById('filters').hidden=true\">Collapse</button>%s</div><div id=\"results\">%s</div>") % (
        esc(keywords), filters, body)
    script = "var KEYWORDS=%s, state=%s;" % (json.dumps(keywords), json.dumps(f)) + SEARCH_JS % json.dumps(ARIA)
    return page("Lead search", html, script)


@route(LINKEDIN, r"/sales/api/results", methods=("POST",))
def api_results(req):
    f = json.loads(req.arg("f") or "{}")
    body, ids = results(req.account, req.arg("keywords"), f, 1)
    record("lead_filter", account=req.account, keywords=req.arg("keywords"), filters=f, results=ids)
    return (200, {"Content-Type": "text/html"}, body.encode("utf-8"), None)


@route(LINKEDIN, r"/sales/api/typeahead", methods=("POST",))
def api_typeahead(req):
    return core.json_response(suggestions(req.account, req.arg("facet"), req.arg("text")))


# ---- the lead page -----------------------------------------------------------------------------

LEAD_JS = r"""
function menu(){document.getElementById('leadmenu').hidden=false;}
function openConnect(){document.getElementById('connect-form').hidden=false;}
function sendConnect(){post('/api/invite',{id:'%(id)s',note:document.getElementById('connect-cta-form__invitation').value});
 document.getElementById('connect-form').hidden=true;document.getElementById('connect-item').outerHTML='<li>Pending</li>';}
function tab(k){document.querySelectorAll('[role=tabpanel]').forEach(function(p){
 p.className=p.id=='panel-'+k?'artdeco-tabpanel active ember-view':'artdeco-tabpanel ember-view';p.hidden=p.id!='panel-'+k;});}
"""


@route(LINKEDIN, r"/sales/(?:lead|people)/([^/]+)/?")
def lead_page(req, key):
    a, m = req.account, lead(urllib.parse.unquote(key))
    if not m:
        return page("Not found", "<h1>This lead is not available</h1>")
    if not core.ACCOUNTS[a].get("sales_navigator"):
        return page(m["name"], "<h1>%s</h1><p>Upgrade to Sales Navigator to see this lead.</p><button class=\"button-primary-large\">Upgrade</button>" % esc(m["name"]))
    with core.LOCK:
        VIEWED.setdefault(a, set()).add(m["id"])
    record("lead_view", account=a, to=m["id"], name=m["name"])
    deg = core.degree(a, m["id"])
    item = ("<li>Message</li>" if deg == "1st" else "<li>Pending</li>" if m["id"] in core.INVITATIONS.get(a, {})
            else "<li id=\"connect-item\" onclick=\"openConnect()\">Connect</li>")
    contact = "".join("<p>%s: %s</p>" % (k, esc(v)) for k, v in (("Email", m.get("email") or m.get("work_email")), ("Phone", m.get("phone"))) if v)
    groups = [g for g in DATA.get("groups", []) if m["id"] in g["members"]]
    group_items = "".join("<li><h4>%s</h4><p class=\"profile-interest-entity__follower-count\">%d members</p><a class=\"profile-interests-entity__link\" href=\"https://www.linkedin.com/groups/%s/\">View group</a></li>"
                          % (esc(g["name"]), len(g["members"]), g["id"]) for g in groups)
    body = ("<div class=\"info-container\"><div><div><h1>%s</h1> <abbr>%s</abbr></div><p>%s</p><p>%s</p></div></div><section><h2>Contact</h2>%s</section>"
            "<button id=\"hue-menu-trigger-ember48\" aria-label=\"More actions\" onclick=\"menu()\">More</button><div id=\"leadmenu\" hidden><ul>%s<li>Save lead</li></ul></div>"
            "<div id=\"connect-form\" hidden><label>Add a note</label><textarea id=\"connect-cta-form__invitation\"></textarea>"
            "<button class=\"button-primary-medium connect-cta-form__send\" onclick=\"sendConnect()\">Send invitation</button></div>"
            "<button aria-label=\"Show all interests\" onclick=\"document.getElementById('interests').hidden=false\">Interests</button>"
            "<div id=\"interests\" hidden><div role=\"tablist\"><button onclick=\"tab('companies')\">Companies</button><button onclick=\"tab('groups')\">Groups</button></div>"
            "<div role=\"tabpanel\" id=\"panel-companies\" class=\"artdeco-tabpanel active ember-view\"><p>%s</p></div>"
            "<div role=\"tabpanel\" id=\"panel-groups\" class=\"artdeco-tabpanel ember-view\" hidden><div class=\"infinite-scroller\" style=\"max-height:300px;overflow:auto\"><ul>%s</ul></div></div></div>") % (
        esc(m["name"]), deg, esc(m.get("headline", "")), esc(m.get("location", "")), contact or "<p>No contact info</p>", item,
        esc(m.get("company", "")), group_items)
    return page(m["name"], body, LEAD_JS % {"id": m["id"]})


# ---- invitations by e-mail ---------------------------------------------------------------------

@route(LINKEDIN, r"/mynetwork/import-contacts/iwe/?")
def import_contacts(req):
    return page("Invite by email", "<h1>Invite by email</h1><form method=\"post\" action=\"/mynetwork/import-contacts/iwe/\">"
                "<textarea name=\"message\" placeholder=\"Enter email addresses, separated by commas\"></textarea>"
                "<button id=\"send-iwe\" type=\"submit\">Send invitations</button></form>")


@route(LINKEDIN, r"/mynetwork/import-contacts/iwe/?", methods=("POST",))
def import_contacts_send(req):
    a = req.account
    addresses = [x for x in re.split(r"[,;\s]+", req.arg("message")) if x]
    for address in addresses:
        m = next((m for m in MEMBERS.values() if address.lower() in (m.get("email", "").lower(), m.get("work_email", "").lower())), None)
        if m and core.degree(a, m["id"]) != "1st":
            with core.LOCK:
                core.INVITATIONS.setdefault(a, {})[m["id"]] = {"date": core.TODAY, "note": ""}
        record("email_invitation", account=a, email=address, to=m["id"] if m else "")
    return page("Invitations sent", "<h1>Invitations sent</h1><p>%d invitations sent.</p>" % len(addresses))


# ---- the enrichment service --------------------------------------------------------------------

def al_login_page(error=""):
    return page("Log in", "<h1>Log in</h1>%s<form method=\"post\" action=\"/users/login\" novalidate><input type=\"email\" name=\"email\"><br>"
                "<input type=\"password\" name=\"password\"><br><input type=\"submit\" value=\"Log in\"></form>" % ("<p>%s</p>" % esc(error) if error else ""))


@route(AEROLEADS, r"/users/login", public=True)
def al_login(req):
    return al_login_page()


@route(AEROLEADS, r"/users/login", methods=("POST",), public=True)
def al_login_submit(req):
    user = req.arg("email")
    ok = user in AL_ACCOUNTS and AL_ACCOUNTS[user]["password"] == req.arg("password")
    record("enrichment_login", account=user, ok=ok)
    if not ok:
        return al_login_page("Invalid email or password.")
    token = os.urandom(16).hex()
    core.SESSIONS[token] = user
    return redirect("https://aeroleads.com/upload-linkedin-profiles", "al_session=%s; Path=/; Secure; HttpOnly" % token)


@route(AEROLEADS, r"/upload-linkedin-profiles")
def al_upload(req):
    options = "".join("<option>%s</option>" % esc(n) for n in AL_LISTS.get(req.account, {}))
    return page("Upload", "<h1>Upload LinkedIn profiles</h1><form method=\"post\" action=\"/upload-linkedin-profiles\"><textarea name=\"linkedin_urls\"></textarea>"
                "<select name=\"upload-to-list\"><option value=\"\">Select a list</option>%s</select><input type=\"submit\" name=\"commit\" value=\"Upload\"></form>" % options)


def profile_of(url):
    match = re.search(r"linkedin\.com/in/([^/?#,\s]+)", url)
    return core.find_member(urllib.parse.unquote(match.group(1))) if match else None


@route(AEROLEADS, r"/upload-linkedin-profiles", methods=("POST",))
def al_upload_send(req):
    lists = AL_LISTS.setdefault(req.account, {})
    name = req.arg("upload-to-list")
    urls = [u for u in re.split(r"[\s,]+", req.arg("linkedin_urls")) if u]
    found = [m["id"] for m in (profile_of(u) for u in urls) if m]
    record("enrichment_upload", account=req.account, list=name, urls=urls, found=found)
    if name not in lists:
        return page("Upload", "<h1>Upload LinkedIn profiles</h1><p class=\"alert\">Choose a list.</p>")
    with core.LOCK:
        lists[name] = [i for i in lists[name] if i not in found] + found
    return redirect("https://aeroleads.com/linkedin-results?list=" + urllib.parse.quote(name))


@route(AEROLEADS, r"/linkedin-results")
def al_results(req):
    name, q = req.arg("list"), req.arg("q").strip().lower()
    ids = [i for i in reversed(AL_LISTS.get(req.account, {}).get(name, [])) if q in MEMBERS[i]["name"].lower()]
    rows = "".join("<tr class=\"summary_data\"><td>%s</td><td><span class=\"email-address mx-1\">%s</span></td><td><span><i class=\"fa fa-phone mx-2\"></i>%s</span></td></tr>"
                   % (esc(m["name"]), esc(m.get("work_email") or m.get("email")), esc(m.get("phone"))) for m in (MEMBERS[i] for i in ids))
    return page("Results", "<div class=\"linkedin-result\"><h1>List %s</h1><div class=\"alert\">Found %d profiles</div>"
                "<form method=\"get\" action=\"/linkedin-results\"><input type=\"hidden\" name=\"list\" value=\"%s\"><input type=\"search\" name=\"q\" value=\"%s\" placeholder=\"Search\"></form>"
                "<table><tr><th>Name</th><th>Email</th><th>Phone</th></tr>%s</table></div>" % (esc(name), len(ids), esc(name), esc(req.arg("q")), rows))


# ---- the SMTP stand-in ---------------------------------------------------------------------------

class SmtpHandler(socketserver.StreamRequestHandler):
    """Plain SMTP with AUTH PLAIN/LOGIN (any password): records each message it is given."""

    def say(self, text):
        self.wfile.write((text + "\r\n").encode())

    def read(self):
        return self.rfile.readline().decode("utf-8", "replace").rstrip("\r\n")

    def handle(self):
        self.say("220 127.0.0.1 ESMTP stand-in")
        sender, recipients, user = "", [], ""
        while True:
            line = self.read()
            verb = line.split(" ")[0].upper()
            if not line and not verb:
                return
            if verb == "EHLO":
                self.say("250-127.0.0.1\r\n250-AUTH PLAIN LOGIN\r\n250 8BITMIME")
            elif verb == "HELO":
                self.say("250 127.0.0.1")
            elif verb == "AUTH":
                parts = line.split(" ")
                if parts[1].upper() == "PLAIN":
                    user = base64.b64decode(parts[2] if len(parts) > 2 else (self.say("334 ") or self.read())).split(b"\0")[1].decode()
                else:
                    self.say("334 VXNlcm5hbWU6")
                    user = base64.b64decode(self.read()).decode()
                    self.say("334 UGFzc3dvcmQ6")
                    self.read()
                self.say("235 Authentication successful")
            elif verb == "MAIL":
                sender, recipients = line.split(":", 1)[1].strip().strip("<>"), []
                self.say("250 OK")
            elif verb == "RCPT":
                recipients.append(line.split(":", 1)[1].strip().strip("<>"))
                self.say("250 OK")
            elif verb == "DATA":
                self.say("354 End data with <CR><LF>.<CR><LF>")
                data = []
                while True:
                    l = self.rfile.readline()
                    if not l or l.rstrip(b"\r\n") == b".":
                        break
                    data.append(l[1:] if l.startswith(b"..") else l)
                msg = email.message_from_bytes(b"".join(data), policy=email.policy.default)
                part = msg.get_body(("plain",)) if msg.is_multipart() else msg
                record("email", user=user, sender=sender, recipients=recipients, subject=str(msg["subject"] or ""),
                       body=core.clean(part.get_content() if part else ""))
                self.say("250 OK queued")
            elif verb in ("RSET", "NOOP"):
                self.say("250 OK")
            elif verb == "QUIT":
                self.say("221 Bye")
                return
            else:
                self.say("502 Command not implemented")


def start_smtp():
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    server = socketserver.ThreadingTCPServer(("127.0.0.1", SMTP_PORT), SmtpHandler)
    server.daemon_threads = True
    threading.Thread(target=server.serve_forever, daemon=True).start()


core.STARTERS.append(start_smtp)
