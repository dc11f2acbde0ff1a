"""Part of the site stand-in: the groups pages (the groups screen's part).

/groups/ lists the signed-in account's groups; /groups/<id>/ is a group's page and
/groups/<id>/members its members page: a search box that filters as one types, the members a
page at a time (the next page loads when the window is scrolled to the bottom), and per member a
button that opens the chat, which a fellow group member may use without a connection.
Everything is computed from data.json and the request; messages go through core's /api/chat and
/api/message, so they are recorded there.
"""
import core
from core import LINKEDIN, esc

PAGE_SIZE = 10  # members shown at first, and added by each scroll to the bottom

CSS = """
.members li{border-bottom:1px solid #ddd;padding:8px 0;min-height:64px}
.members a{display:block;color:#000;text-decoration:none}
.members img{width:48px;height:48px;float:left;margin-right:8px}
footer{min-height:700px;color:#666;border-top:1px solid #ccc;margin-top:20px}
"""


def groups_of(account):
    return [g for g in core.DATA.get("groups", []) if account in g.get("accounts", [])]


def find_group(gid):
    return next((g for g in core.DATA.get("groups", []) if g["id"] == gid), None)


def group_url(g):
    return "https://www.linkedin.com/groups/%s/" % g["id"]


def count_text(g):
    n = len(g["members"])
    return "{:,} member{}".format(n, "" if n == 1 else "s")


def not_member(g):
    return core.page(g["name"], "<h1>%s</h1><p>%s</p><p>Only members of this group can see its members.</p>"
                     "<button>Request to join</button>" % (esc(g["name"]), count_text(g)))


@core.route(LINKEDIN, r"/groups/?")
def groups_list(req):
    items = "".join(
        "<li class=\"artdeco-list__item\"><div class=\"artdeco-entity-lockup\">"
        "<a class=\"ember-view link-without-visited-state t-bold\" href=\"/groups/%s/\">%s</a>"
        "<div class=\"artdeco-entity-lockup__metadata ember-view\">%s</div></div></li>"
        % (g["id"], esc(g["name"]), count_text(g)) for g in groups_of(req.account))
    body = "<h1>Groups</h1><section><h2>Your groups</h2>%s</section>" % (
        "<ul>%s</ul>" % items if items else "<p>You have not joined any groups yet.</p>")
    return core.page("Groups", body)


@core.route(LINKEDIN, r"/groups/(\d+)/?")
def group_page(req, gid):
    g = find_group(gid)
    if not g:
        return core.page("Not found", "<h1>This page doesn't exist</h1>")
    return core.page(g["name"], "<div class=\"relative p2 ph4 pb4 pt6 mv4\"><h1>%s</h1><p>%s</p></div><a href=\"/groups/%s/members\">Show all members</a>"
                     % (esc(g["name"]), count_text(g), g["id"]))


def matching(g, q):
    """The group's members whose name or headline holds the search words, in the group's order."""
    words = q.lower().split()
    found = []
    for mid in g["members"]:
        m = core.MEMBERS[mid]
        text = (m["name"] + " " + m.get("headline", "")).lower()
        if all(w in text for w in words):
            found.append(m)
    return found


def member_items(account, members):
    items = []
    for m in members:
        online = "<div class=\"presence\">Status is online</div>" if m.get("online") else ""
        pic = core.picture_url(m)
        img = "<img src=\"%s\" alt=\"%s\">" % (pic, esc(m["name"])) if pic else ""
        items.append("<li><a href=\"%s\">%s%s<div class=\"name\">%s</div><div>· %s</div><div class=\"headline\">%s</div></a>"
                     "<button aria-label=\"Send message to %s\" onclick=\"openGroupChat('%s')\">Message</button></li>"
                     % (core.profile_url(m), online, img, esc(m["name"]), core.degree(account, m["id"]),
                        esc(m.get("headline", "")), esc(m["name"]), m["id"]))
    return "".join(items)


@core.route(LINKEDIN, r"/groups/(\d+)/members/?")
def members_page(req, gid):
    g = find_group(gid)
    if not g:
        return core.page("Not found", "<h1>This page doesn't exist</h1>")
    if req.account not in g.get("accounts", []):
        return not_member(g)
    found = matching(g, "")
    body = ("<style>%s</style><h1><a href=\"/groups/%s/\">%s</a></h1><h2>%s</h2>"
            "<input type=\"text\" placeholder=\"Search members\" aria-label=\"Search members\" oninput=\"search(this.value)\">"
            "<ul class=\"members\" aria-label=\"Members\" data-shown=\"%d\" data-total=\"%d\">%s</ul>"
            "<footer>About · Accessibility · Help Center · Privacy &amp; Terms</footer>") % (
        CSS, g["id"], esc(g["name"]), count_text(g), min(PAGE_SIZE, len(found)), len(found),
        member_items(req.account, found[:PAGE_SIZE]))
    script = core.CHAT_JS + MEMBERS_JS % {"gid": g["id"]}
    return core.page(g["name"] + ": members", body, script)


MEMBERS_JS = r"""
var GID='%(gid)s', query='';
function list(){return document.querySelector('ul[aria-label=Members]');}
function fetchMembers(start){return JSON.parse(post('/groups/'+GID+'/members/list',{q:query,start:start}));}
function search(q){query=q;var r=fetchMembers(0);var u=list();u.innerHTML=r.html;u.setAttribute('data-shown',r.shown);u.setAttribute('data-total',r.total);}
function more(){var u=list();var shown=+u.getAttribute('data-shown');if(shown>=+u.getAttribute('data-total'))return;
 var r=fetchMembers(shown);u.insertAdjacentHTML('beforeend',r.html);u.setAttribute('data-shown',shown+r.shown);}
window.addEventListener('scroll',function(){if(window.innerHeight+window.scrollY>=document.body.scrollHeight-2)more();});
function openGroupChat(mid){var c=document.getElementById('chat');
 if(c&&c.getAttribute('data-member')==mid)return;if(c)c.remove();
 var h=post('/api/chat',{id:mid,group:GID});if(h)document.body.appendChild(el(h));}
"""


@core.route(LINKEDIN, r"/groups/(\d+)/members/list", methods=("POST",))
def members_list(req, gid):
    """A page of the members matching the search, as list items (the members page's script)."""
    g = find_group(gid)
    if not g or req.account not in g.get("accounts", []):
        return core.json_response({"html": "", "shown": 0, "total": 0})
    found = matching(g, req.arg("q"))
    start = int(req.arg("start", "0") or 0)
    part = found[start:start + PAGE_SIZE]
    return core.json_response({"html": member_items(req.account, part), "shown": len(part), "total": len(found)})
