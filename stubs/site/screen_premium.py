"""Part of the site stand-in: the services and people search of the services/people search screen
(UC_Premium), the service pages, and the profile's action bar that screen messages and invites
through.

/search/results/services/ and, for the requests that carry this screen's origin
(origin=SWITCH_SEARCH_VERTICAL), /search/results/people/: results computed from data.json by the
keywords and the filters kept in the query (serviceCategory, industry, network, geoUrn, page), with
the All filters panel (service and industry typeaheads, degree chips, Show results), the Locations
dropdown, result cards and a Next button that only pages with more results have.
"""
import json
import urllib.parse

import core
from core import LINKEDIN, esc

PAGE_SIZE = 3  # small pages, so that the few members of data.json span pages
ORIGIN = "SWITCH_SEARCH_VERTICAL"
NETWORK = {"1st": "F", "2nd": "S"}  # any other degree is "O" (3rd+)
PRIMARY = "artdeco-button artdeco-button--2 artdeco-button--primary ember-view pvs-profile-actions__action"
SECONDARY = "artdeco-button artdeco-button--2 artdeco-button--secondary ember-view pvs-profile-actions__action"
SERVICE_MAIN = "mt3 mr2 artdeco-button artdeco-button--2 artdeco-button--secondary ember-view"
HEADING = "text-heading-xlarge inline t-24 v-align-middle break-words"
ENTRY = "entry-point display-flex align-items-center"


def service_url(m):
    return "https://www.linkedin.com/services/page/%s/" % m["id"]


def options(key):
    """The typeahead entries: every service or industry, and every location with its regions."""
    seen = []
    for m in core.DATA["members"]:
        values = m.get("services", []) if key == "services" else [m.get(key, "")]
        if key == "location":
            parts = m.get("location", "").split(", ")
            values = [", ".join(parts[i:]) for i in range(len(parts))]
        seen += [v for v in values if v and v not in seen]
    return seen


def matches(req, m, kind):
    a = req.account
    if kind == "services" and not m.get("services"):
        return False
    text = " ".join([m["name"], m.get("headline", ""), m.get("company", ""), m.get("title", ""), m.get("industry", "")]
                    + m.get("services", [])).lower()
    if not all(w in text for w in req.arg("keywords").lower().split()):
        return False
    service, industry, geo = req.arg("serviceCategory"), req.arg("industry"), req.arg("geoUrn")
    network = [n for n in req.arg("network").split(",") if n]
    location = m.get("location", "")
    return ((not service or service in m.get("services", [])) and (not industry or m.get("industry") == industry)
            and (not network or NETWORK.get(core.degree(a, m["id"]), "O") in network)
            and (not geo or location == geo or location.endswith(", " + geo)))


def action(a, m, kind):
    """The card's button: services open to requests take messages; otherwise by the degree."""
    if kind == "services" and m.get("open_to_requests", True):
        return "Message"
    if core.degree(a, m["id"]) == "1st":
        return "Message"
    return "Pending" if m["id"] in core.INVITATIONS.get(a, {}) else "Connect"


def card(req, m, kind):
    link = service_url(m) if kind == "services" else core.profile_url(m)
    pic = core.picture_url(m)
    badge = "<li-icon type=\"premium\" aria-label=\"Premium member\" class=\"entity-result__premium\">&#9733;</li-icon>" if m.get("premium") else ""
    lines = [m.get("headline", "")] + ([" · ".join(m["services"])] if kind == "services" else []) + [m.get("location", "")]
    return ("<li class=\"reusable-search__result-container\"><div class=\"entity-result\">%s<div class=\"entity-result__content\">"
            "<span class=\"entity-result__title-text t-16\"><a class=\"app-aware-link \" href=\"%s\"><span dir=\"ltr\"><span aria-hidden=\"true\">%s</span>"
            "<span class=\"visually-hidden\">View %s's profile</span></span></a></span> %s<span class=\"entity-result__badge\">· %s</span>"
            "<div class=\"entity-result__primary-subtitle entity-result__divider\">%s</div></div>"
            "<div class=\"entity-result__actions\"><button class=\"artdeco-button artdeco-button--2 artdeco-button--secondary\" onclick=\"location.href='%s'\">"
            "<span class=\"artdeco-button__text\">%s</span></button></div></div></li>") % (
        "<img class=\"presence-entity__image\" src=\"%s\" alt=\"%s\">" % (pic, esc(m["name"])) if pic else "<div class=\"ghost-person\"></div>",
        link, esc(m["name"]), esc(m["name"]), badge, core.degree(req.account, m["id"]),
        "".join("<div>%s</div>" % esc(l) for l in lines), link, action(req.account, m, kind))


def url_with(req, kind, **changes):
    q = {k: v[0] for k, v in req.query.items()}
    q.update(changes)
    return "/search/results/%s/?%s" % (kind, urllib.parse.urlencode({k: v for k, v in q.items() if v != ""}))


@core.route(LINKEDIN, r"/search/results/(services)/")
@core.route(LINKEDIN, r"/search/results/(people)/", query=r"(^|&)origin=" + ORIGIN + r"(&|$)")
def search(req, kind):
    found = [m for m in core.DATA["members"] if matches(req, m, kind)]
    page = max(1, int(req.arg("page", "1")) if req.arg("page", "1").isdigit() else 1)
    shown = found[(page - 1) * PAGE_SIZE:page * PAGE_SIZE]
    pager = ""
    if page > 1:
        pager += "<button aria-label=\"Previous\" onclick=\"location.href='%s'\">Previous</button>" % esc(url_with(req, kind, page=str(page - 1)))
    pager += " Page %d " % page
    if page * PAGE_SIZE < len(found):
        pager += "<button aria-label=\"Next\" onclick=\"location.href='%s'\">Next</button>" % esc(url_with(req, kind, page=str(page + 1)))
    core.record("search", account=req.account, type=kind, keywords=req.arg("keywords"), service=req.arg("serviceCategory"),
                industry=req.arg("industry"), network=req.arg("network"), geo=req.arg("geoUrn"), page=page,
                results=[m["id"] for m in shown])
    body = ("<style>.visually-hidden{position:absolute;width:1px;height:1px;overflow:hidden;clip:rect(0 0 0 0)}"
            "[aria-pressed=true]{background:#0a66c2;color:#fff}</style><div class=\"search-reusables__filter-bar\"><button onclick=\"openFilters()\">All filters</button> "
            "<button onclick=\"var d=document.getElementById('loc');d.hidden=!d.hidden\">Locations%s</button>"
            "<div id=\"loc\" hidden><input placeholder=\"Add a location\" oninput=\"hits('loc',this.value)\"><div id=\"hits-loc\"></div>"
            "<div id=\"pill-loc\"></div><button onclick=\"applyLocation()\"><span>Show results</span></button></div></div>"
            "<h2>%s</h2><p>About %d results</p><ul class=\"reusable-search__entity-result-list\">%s</ul><div class=\"artdeco-pagination\">%s</div>"
            "<template id=\"tpl-filters\">%s</template>") % (
        " (1)" if req.arg("geoUrn") else "", "Services" if kind == "services" else "People", len(found),
        "".join(card(req, m, kind) for m in shown), pager, FILTERS)
    script = SEARCH_JS % json.dumps({"services": options("services"), "industry": options("industry"), "loc": options("location")})
    return core.page("Search", body, script)


FILTERS = ("<div id=\"filters\" class=\"overlay\"><div role=\"dialog\" aria-label=\"All filters\" class=\"modal\"><h2>All filters</h2>"
           "<fieldset><legend>Connections</legend><button data-net=\"F\" onclick=\"chip(this)\"><span>1st</span></button> "
           "<button data-net=\"S\" onclick=\"chip(this)\"><span>2nd</span></button> <button data-net=\"O\" onclick=\"chip(this)\"><span>3rd+</span></button></fieldset>"
           + "".join("<fieldset><legend>%s</legend><div id=\"pill-%s\"></div><button onclick=\"openHits('%s')\"><span>%s</span></button>"
                     "<div id=\"ta-%s\" hidden><input placeholder=\"%s\" oninput=\"hits('%s',this.value)\"><div id=\"hits-%s\"></div></div></fieldset>"
                     % (legend, k, k, label, k, label, k, k) for legend, k, label in
                     (("Service categories", "services", "Add a service"), ("Industry", "industry", "Add an industry")))
           + "<div><button onclick=\"document.getElementById('filters').remove()\">Cancel</button> "
           "<button onclick=\"applyFilters()\"><span>Show results</span></button></div></div></div>")

SEARCH_JS = r"""
var OPTIONS=%s, PICKED={};
var Q=new URLSearchParams(location.search);
PICKED.services=Q.get('serviceCategory')||'';PICKED.industry=Q.get('industry')||'';PICKED.loc=Q.get('geoUrn')||'';
function pill(k){var p=document.getElementById('pill-'+k);if(p)p.textContent=PICKED[k]?'Selected: '+PICKED[k]:'';}
function openFilters(){if(document.getElementById('filters'))return;
 document.body.insertBefore(document.getElementById('tpl-filters').content.cloneNode(true),document.body.firstChild);
 var net=(Q.get('network')||'').split(',');
 document.querySelectorAll('#filters [data-net]').forEach(function(b){b.setAttribute('aria-pressed',net.indexOf(b.getAttribute('data-net'))>=0);});
 pill('services');pill('industry');}
function chip(b){b.setAttribute('aria-pressed',b.getAttribute('aria-pressed')!='true');}
function openHits(k){document.getElementById('ta-'+k).hidden=false;}
function hits(k,v){var box=document.getElementById('hits-'+k);box.innerHTML='';v=v.trim().toLowerCase();if(!v)return;
 var found=OPTIONS[k].filter(function(o){return o.toLowerCase().indexOf(v)>=0;});
 found.sort(function(a,b){return (b.toLowerCase().indexOf(v)==0)-(a.toLowerCase().indexOf(v)==0)||a.length-b.length;});
 found.forEach(function(o){var d=document.createElement('div');
  if(k=='loc'){d.setAttribute('role','option');d.textContent=o;}
  else{var s=document.createElement('span');s.className='search-typeahead-v2__hit-text t-14';s.textContent=o;d.appendChild(s);}
  d.onclick=function(){PICKED[k]=o;box.innerHTML='';var t=document.getElementById('ta-'+k);if(t)t.hidden=true;
   box.parentNode.querySelector('input').value='';pill(k);};
  box.appendChild(d);});}
function go(set){Object.keys(set).forEach(function(k){if(set[k])Q.set(k,set[k]);else Q.delete(k);});Q.delete('page');
 location.href=location.pathname+'?'+Q.toString();}
function applyFilters(){var net=[];document.querySelectorAll('#filters [data-net]').forEach(function(b){
 if(b.getAttribute('aria-pressed')=='true')net.push(b.getAttribute('data-net'));});
 go({serviceCategory:PICKED.services,industry:PICKED.industry,network:net.join(',')});}
function applyLocation(){go({geoUrn:PICKED.loc});}
"""


# ---- where the screen sends messages and invitations ----------------------------------------

def may_message(a, m):
    return core.degree(a, m["id"]) == "1st" or bool(core.may_inmail(a, m["id"]))


COMPOSER_JS = r"""
function openComposer(allowed){var c=document.getElementById('composer');if(c)c.remove();
 var head='<div id="composer" class="msg-overlay-conversation-bubble"><h2>'+NAME+'</h2>'+
  '<button data-control-name="overlay.close_conversation_window" onclick="document.getElementById(\'composer\').remove()">Close</button>';
 document.body.appendChild(el(head+(allowed?'<input name="subject" placeholder="Subject (optional)">'+
  '<div contenteditable="true" aria-label="Write a message…" class="msg-form__contenteditable"></div>'+
  '<button class="msg-form__send-button artdeco-button artdeco-button--1" onclick="composerSend()">Send</button>':
  '<p>Upgrade to Premium to message '+NAME+'.</p>')+'</div>'));}
function lines(box){var out=[],cur=null;box.childNodes.forEach(function(n){
 if(n.nodeName=='DIV'||n.nodeName=='P'){if(cur!==null)out.push(cur);cur=null;out.push(n.innerText.replace(/\n$/,''));}
 else if(n.nodeName=='BR'){out.push(cur||'');cur=null;}else cur=(cur||'')+n.textContent;});
 if(cur!==null)out.push(cur);return out.join('\n');}
function composerSend(){var c=document.getElementById('composer');var body=lines(c.querySelector('[contenteditable]'));
 if(!body.trim())return;post('/api/message',{id:MID,body:body,subject:c.querySelector('input[name=subject]').value});c.remove();}
function openConnect(){if(document.getElementById('connect'))return;
 document.body.appendChild(el('<div id="connect" class="overlay"><div role="dialog" class="modal">'+
  '<button aria-label="Dismiss" onclick="document.getElementById(\'connect\').remove()">Dismiss</button>'+
  '<p>You can add a note to personalize your invitation to '+NAME+'.</p><div id="connectnote"></div>'+
  '<button aria-label="Add a note" onclick="document.getElementById(\'connectnote\').innerHTML=\'<textarea id=&quot;custom-message&quot; name=&quot;message&quot; maxlength=&quot;300&quot;></textarea>\'">Add a note</button> '+
  '<button aria-label="Send now" onclick="sendNow()">Send</button></div></div>'));}
function sendNow(){var t=document.getElementById('custom-message');post('/api/invite',{id:MID,note:t?t.value:''});location.reload();}
function toggleMenu(){var d=document.getElementById('more-menu');d.hidden=!d.hidden;}
"""


def composer_script(m):
    return "var MID=%s, NAME=%s;" % (json.dumps(m["id"]), json.dumps(esc(m["name"]))) + COMPOSER_JS


def action_bar(req, m):
    """The profile's action bar: Connect (or Pending, or Message for a connection) as the primary
    button, Message as the secondary one for others, and a More menu whose second entry messages."""
    a = req.account
    allowed = "true" if may_message(a, m) else "false"
    if core.degree(a, m["id"]) == "1st":
        buttons = "<button class=\"%s\" onclick=\"openComposer(true)\">Message</button>" % PRIMARY
    elif m["id"] in core.INVITATIONS.get(a, {}):
        buttons = "<button class=\"%s\" disabled>Pending</button><button class=\"%s\" onclick=\"openComposer(%s)\">Message</button>" % (PRIMARY, SECONDARY, allowed)
    else:
        buttons = "<button class=\"%s\" onclick=\"openConnect()\">Connect</button><button class=\"%s\" onclick=\"openComposer(%s)\">Message</button>" % (PRIMARY, SECONDARY, allowed)
    menu = "".join("<div class=\"%s\" onclick=\"%s\">%s</div>" % (ENTRY, js, label) for label, js in (
        ("Send profile in a message", "toggleMenu()"), ("Message", "toggleMenu();openComposer(%s)" % allowed), ("Save to PDF", "toggleMenu()")))
    return ("<section class=\"pvs-sticky-header\"><h1 class=\"%s\">%s</h1><div class=\"pvs-profile-actions-bar\">%s"
            "<button aria-label=\"More actions\" class=\"%s\" onclick=\"toggleMenu()\">More</button><div id=\"more-menu\" hidden>%s</div></div>"
            "</section><script>%s</script>") % (HEADING, esc(m["name"]), buttons, SECONDARY, menu, composer_script(m))


_previous_extra = core.PROFILE_EXTRA.get("html")
core.PROFILE_EXTRA["html"] = lambda req, m: (_previous_extra(req, m) if _previous_extra else "") + action_bar(req, m)


@core.route(LINKEDIN, r"/services/page/([^/]+)/?")
def service_page(req, key):
    m = core.MEMBERS.get(key)
    if not m or not m.get("services"):
        return core.page("Not found", "<h1>This page doesn't exist</h1>")
    a = req.account
    open_ = m.get("open_to_requests", True)
    first = m["name"].split(" ")[0]
    more = "<button aria-label=\"More actions\" onclick=\"toggleMenu()\">More</button>"
    body = ("<main><section class=\"top-card\"><h1 class=\"%s\">%s</h1><div>%s</div><div>%s</div><strong>Providing services</strong>"
            "<ul>%s</ul><p>%s</p><button class=\"%s\" onclick=\"%s\">%s</button> %s</section>"
            "<section class=\"sticky\">%s<div id=\"more-menu\" hidden><button aria-label=\"Message %s\" onclick=\"toggleMenu();openComposer(%s)\">Message %s</button>"
            "<a href=\"%s\">View profile</a></div></section></main>") % (
        HEADING, esc(m["name"]), esc(m.get("headline", "")), esc(m.get("location", "")),
        "".join("<li>%s</li>" % esc(s) for s in m["services"]), esc(m.get("about", "")),
        SERVICE_MAIN, "openComposer(true)" if open_ else "", "Message" if open_ else "Follow", more, more, esc(first),
        "true" if open_ or may_message(a, m) else "false", esc(first), core.profile_url(m))
    return core.page(m["name"] + " | Services", body, composer_script(m))
