"""Part of the site stand-in: the pages the people-search screen (UC_Linkedin) reads.

The people search (/search/results/people/) with its network facet, the Locations filter (a
typeahead whose choice ends in the URL as geoUrn) and paging by the page number in the URL, in
two result layouts: the list-item cards most accounts get and the older <li> list that accounts
named in data.json's people_search.classic_layout still get. The groups search with the group
page and its members/admins list (and the older members page with its message form), and the content (posts) search with the post authors. All
results are computed from data.json, the account and the query; every search is recorded.
"""
import json
import re
import zlib

import core
from core import LINKEDIN, esc, route

SETTINGS = core.DATA.get("people_search", {})
PAGE_SIZE = SETTINGS.get("page_size", 10)
GROUP_PAGE_SIZE = 10
GHOST = "http://127.0.0.1:%d/pictures/ghost.png" % core.PICTURE_PORT
NEXT_CLASS = ("artdeco-pagination__button artdeco-pagination__button--next artdeco-button artdeco-button--muted "
              "artdeco-button--icon-right artdeco-button--1 artdeco-button--tertiary ember-view")


def places():
    """Every place a member lives in, at each level: 'Austin, Texas, United States',
    'Texas, United States', 'United States'; keyed by a stable number as the site's geoUrn."""
    found = {}
    for m in core.MEMBERS.values():
        parts = [p.strip() for p in m.get("location", "").split(",") if p.strip()]
        for i in range(len(parts)):
            name = ", ".join(parts[i:])
            found[str(zlib.crc32(name.encode("utf-8")))] = name
    return found


def lives_in(m, place):
    loc = m.get("location", "")
    return loc == place or loc.endswith(", " + place)


def words_match(keywords, *texts):
    text = " ".join(t or "" for t in texts).lower()
    return all(w in text for w in keywords.lower().split())


def last(req, name, default=""):
    """The last non-empty value of a query parameter: a page number appended to a URL that
    already holds one wins."""
    values = [v for v in req.query.get(name, []) if v.strip()]
    return values[-1] if values else default


def page_number(req):
    try:
        return max(1, int(last(req, "page", "1")))
    except ValueError:
        return 1


def json_list(text):
    try:
        value = json.loads(text) if text else []
        return [str(v) for v in value] if isinstance(value, list) else []
    except ValueError:
        return []


DEGREES = {"F": "1st", "S": "2nd", "O": "3rd"}


def people(req):
    """Members matching the keywords, the network facet and the chosen locations, in data order."""
    account, keywords = req.account, req.arg("keywords")
    network = [DEGREES[n] for n in json_list(last(req, "facetNetwork")) if n in DEGREES]
    known = places()
    locations = [known[g] for g in json_list(last(req, "geoUrn")) if g in known]
    found = []
    for m in core.DATA["members"]:
        if not keywords.strip() or not words_match(keywords, m["name"], m.get("headline"), m.get("title"), m.get("company"), m.get("industry")):
            continue
        if network and core.degree(account, m["id"]) not in network:
            continue
        if locations and not any(lives_in(m, p) for p in locations):
            continue
        found.append(m)
    return found, network, locations


def status(account, m):
    if core.degree(account, m["id"]) == "1st":
        return "Message"
    return "Pending" if m["id"] in core.INVITATIONS.get(account, {}) else "Connect"


def card_new(account, m):
    pic = core.picture_url(m)
    img = "<img src=\"%s\" alt=\"%s\" width=\"48\">" % (pic, esc(m["name"])) if pic else ""
    return ("<div role=\"listitem\"><div class=\"linked-area\"><a href=\"%s\"><span>%s</span></a>"
            "<p>%s</p><p>%s</p><p>%s</p></div>%s<button aria-label=\"%s %s\"><span>%s</span></button></div>") % (
        core.profile_url(m), esc(m["name"]), core.degree(account, m["id"]), esc(m.get("headline", "")), esc(m.get("location", "")),
        img, status(account, m), esc(m["name"]), status(account, m))


def card_classic(account, m):
    pic = core.picture_url(m)
    img = "<img src=\"%s\" alt=\"%s\" width=\"48\">" % (pic, esc(m["name"])) if pic else ""
    return ("<li class=\"reusable-search__result-container\">%s<div class=\"display-flex\"><a href=\"%s\"><span dir=\"ltr\">"
            "<span aria-hidden=\"true\">%s</span></span></a><span> • %s</span></div><div>%s</div><div>%s</div>"
            "<button class=\"artdeco-button\"><span class=\"artdeco-button__text\">%s</span></button></li>") % (
        img, core.profile_url(m), esc(m["name"]), core.degree(account, m["id"]), esc(m.get("headline", "")),
        esc(m.get("location", "")), status(account, m))


SEARCH_JS = r"""
var chosen=[];
function toggleLocations(){var p=document.getElementById('locations');p.hidden=!p.hidden;}
function suggest(text){var box=document.getElementById('suggestions');box.innerHTML='';if(!text.trim())return;
 var x=new XMLHttpRequest();x.open('GET','/search/api/locations?q='+encodeURIComponent(text),false);x.send();
 JSON.parse(x.responseText).forEach(function(p){var d=document.createElement('div');d.setAttribute('role','option');
  d.textContent=p.name;d.onclick=function(){choose(p);};box.appendChild(d);});}
function choose(p){if(chosen.indexOf(p.id)<0)chosen.push(p.id);var s=document.createElement('p');s.textContent=p.name;
 document.getElementById('chosen').appendChild(s);document.getElementById('suggestions').innerHTML='';
 document.querySelector('input[placeholder="Add a location"]').value='';}
function go(changes){var u=new URL(location.href);for(var k in changes)u.searchParams.set(k,changes[k]);location.href=u.toString();}
function showResults(){var u=new URL(location.href);var ids=[];try{ids=JSON.parse(u.searchParams.get('geoUrn')||'[]');}catch(e){}
 chosen.forEach(function(id){if(ids.indexOf(id)<0)ids.push(id);});go({geoUrn:JSON.stringify(ids),page:'1'});}
"""


@route(LINKEDIN, r"/search/results/people/")
def people_search(req):
    account = req.account
    found, network, locations = people(req)
    number = page_number(req)
    shown = found[(number - 1) * PAGE_SIZE:number * PAGE_SIZE]
    more = number * PAGE_SIZE < len(found)
    classic = account in SETTINGS.get("classic_layout", [])
    core.record("search", account=account, kind="people", keywords=req.arg("keywords"), network=network,
                locations=locations, page=number, shown=[m["id"] for m in shown])
    chosen = "".join("<p>%s</p>" % esc(p) for p in locations)
    filters = ("<div class=\"filters\"><button onclick=\"toggleLocations()\">Locations</button>"
               "<div id=\"locations\" hidden><div id=\"chosen\">%s</div><input placeholder=\"Add a location\" oninput=\"suggest(this.value)\">"
               "<div id=\"suggestions\"></div><button onclick=\"showResults()\"><span>Show results</span></button></div></div>") % chosen
    if classic:
        results = "<ul class=\"reusable-search__entity-result-list\">%s</ul>" % "".join(card_classic(account, m) for m in shown)
    else:
        results = "<div role=\"list\">%s</div>" % "".join(card_new(account, m) for m in shown)
    nav = ("<button class=\"artdeco-pagination__button--next\" onclick=\"go({page:'%d'})\"><span>Next</span></button>" % (number + 1)) if more else ""
    body = "%s<h2>About %d results</h2>%s<p>Page %d</p>%s" % (filters, len(found), results or "<p>No results found</p>", number, nav)
    return core.page("Search people", body, SEARCH_JS)


@route(LINKEDIN, r"/search/api/locations")
def location_suggestions(req):
    """Places containing the typed text, the best match first: exact, then starting with it,
    then the shortest."""
    text = req.arg("q").strip().lower()
    if not text:
        return core.json_response([])
    hits = [(gid, name) for gid, name in places().items() if text in name.lower()]
    hits.sort(key=lambda h: (h[1].lower() != text, not h[1].lower().startswith(text), len(h[1]), h[1]))
    return core.json_response([{"id": gid, "name": name} for gid, name in hits[:8]])


# ---- groups ---------------------------------------------------------------------------------

def group_url(g):
    return "https://www.linkedin.com/groups/%s/" % g["id"]


@route(LINKEDIN, r"/search/results/groups/")
def groups_search(req):
    keywords = req.arg("keywords")
    found = [g for g in core.DATA.get("groups", []) if keywords.strip() and words_match(keywords, g["name"], g.get("about"))]
    number = page_number(req)
    shown = found[(number - 1) * GROUP_PAGE_SIZE:number * GROUP_PAGE_SIZE]
    core.record("search", account=req.account, kind="groups", keywords=keywords, page=number, shown=[g["id"] for g in shown])
    items = "".join("<li><a class=\"search-result__result-link ember-view\" href=\"%s\"><h3>%s</h3></a><p>%d members</p></li>"
                    % (group_url(g), esc(g["name"]), len(g["members"])) for g in shown)
    nav = ("<button class=\"%s\" onclick=\"go({page:'%d'})\"><span>Next</span></button>" % (NEXT_CLASS, number + 1)
           if number * GROUP_PAGE_SIZE < len(found) else "")
    body = "<h2>%d groups</h2><ul>%s</ul>%s" % (len(found), items, nav)
    return core.page("Search groups", body, SEARCH_JS)


def find_group(gid):
    return next((g for g in core.DATA.get("groups", []) if g["id"] == gid), None)


def group_id(req):
    match = re.match(r"/groups/(\d+)", req.path)
    return match.group(1) if match else ""


def group_title(req):
    g = find_group(group_id(req))
    return "<h1 class=\"groups-entity__name t-24 t-black t-bold inline-block mb1\">%s</h1>" % esc(g["name"]) if g else None


def group_member_list(req):
    """The admins, then the other members, as typeahead results; only for the group's own accounts."""
    g = find_group(group_id(req))
    if not g:
        return None
    if req.account not in g.get("accounts", []):
        return "<p>Join this group to see its members.</p>"
    admins = g.get("admins", [])
    items = []
    for mid in admins + [x for x in g["members"] if x not in admins]:
        m = core.MEMBERS[mid]
        items.append("<artdeco-typeahead-result><a href=\"%s\"><div class=\" presence-entity__image EntityPhoto-circle-4 ember-view\" "
                     "style='background-image: url(\"%s\")'></div><artdeco-entity-lockup-title>%s</artdeco-entity-lockup-title></a>"
                     "<p>%s</p></artdeco-typeahead-result>" % (core.profile_url(m), core.picture_url(m) or GHOST, esc(m["name"]),
                                                               "Admin" if mid in admins else esc(m.get("headline", ""))))
    return "<section class=\"groups-members-list\">%s</section>" % "".join(items)


def add_part(pattern, sample, title, part):
    """Serves a group page, or adds this screen's part to the page another screen module already
    serves for the same path (modules load in name order), just before the page's script."""
    for i, (host, regex, methods, public, fn, query) in enumerate(core.ROUTES):
        if host == LINKEDIN and "GET" in methods and not query and regex.match(sample):
            def wrapped(req, *groups, _fn=fn):
                result = _fn(req, *groups)
                extra = part(req)
                if extra and result[0] == 200 and b"<script>" in result[2]:
                    data = result[2].replace(b"<script>", extra.encode("utf-8") + b"<script>", 1)
                    result = (result[0], result[1], data, result[3])
                return result
            core.ROUTES[i] = (host, regex, methods, public, wrapped, query)
            return

    @route(LINKEDIN, pattern)
    def own(req, *groups):
        extra = part(req)
        return core.page(title, extra) if extra else core.page("Not found", "<h1>This page doesn't exist</h1>")


add_part(r"/groups/(\d+)/?", "/groups/1001/", "Group", group_title)
add_part(r"/groups/(\d+)/+members/?", "/groups/1001/members", "Group members", group_member_list)


@route(LINKEDIN, r"/groups/(\d+)//members/?")
def classic_members(req, gid):
    """The older members page the group message reaches (the group link + "/members"): a search box
    that narrows the list as one types, a Message link for each member and a message form."""
    g = find_group(gid)
    if not g or req.account not in g.get("accounts", []):
        return core.page("Not found", "<h1>This page doesn't exist</h1>")
    items = "".join("<li data-name=\"%s\">%s <a class=\"js-message-member message-member\" href=\"#\" onclick=\"to='%s';"
                    "document.getElementById('msg').hidden=false\">Message</a></li>" % (esc(m["name"].lower()), esc(m["name"]), m["id"])
                    for m in (core.MEMBERS[x] for x in g["members"]))
    body = ("<input name=\"member-search\" oninput=\"narrow(this.value)\"><ul>%s</ul><div id=\"msg\" hidden><textarea name=\"message\"></textarea>"
            "<button class=\"msg-form__send-button button-primary-small\" onclick=\"post('/api/message',{id:to,body:"
            "document.querySelector('textarea').value,subject:''})\">Send</button></div>") % items
    script = ("var to='';function narrow(q){document.querySelectorAll('li[data-name]').forEach(function(l){"
              "if(l.getAttribute('data-name').indexOf(q.toLowerCase())<0)l.remove();});}")
    return core.page(g["name"] + ": members", body, script)


# ---- posts ----------------------------------------------------------------------------------

@route(LINKEDIN, r"/search/results/content/")
def content_search(req):
    keywords = req.arg("keywords")
    found = [p for p in core.DATA.get("posts", []) if keywords.strip() and words_match(keywords, p["text"])]
    core.record("search", account=req.account, kind="content", keywords=keywords, shown=[p["id"] for p in found])
    items = []
    for p in found:
        m = core.MEMBERS[p["author"]]
        items.append("<div class=\"feed-shared-update-v2\"><a data-control-name=\"actor_picture\" href=\"%s\"><img alt=\"%s\" src=\"%s\" width=\"48\"></a>"
                     "<span>%s</span><span>%s</span><p>%s</p></div>" % (core.profile_url(m), esc(m["name"]), core.picture_url(m) or GHOST,
                                                                         esc(m["name"]), core.degree(req.account, m["id"]), esc(p["text"])))
    body = "<h2>Posts</h2>%s" % ("".join(items) or "<p>No results found</p>")
    return core.page("Search posts", body)
