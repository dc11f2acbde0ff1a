"""Part of the site stand-in: the account's connections list and its sent invitations.

Read by the connection-management screen (UC_Manage: scan, search by name, withdraw) and the
recent-connections screen (UC_Recently: newest first, "Connected on" dates). Both lists are
computed from the account's state in core (CONNECTIONS, INVITATIONS), so a removed connection or
a withdrawn invitation is gone on the next look, and every removal or withdrawal is recorded.
"""
import datetime

import core
from core import LINKEDIN, esc, route

PER_LOAD = 3    # connection cards a load adds; a scroll to the bottom loads the next ones
PER_PAGE = 10   # sent invitations a page shows; a Next button leads to the rest
MONTHS = ["January", "February", "March", "April", "May", "June", "July", "August", "September",
          "October", "November", "December"]
WITHDRAW_CLASS = ("_77e94488 da1df102 _71784eac ad8b4162 _7a0226be _4e94c2a0 a9dcf508 a7d2c90e _6e2735f9 "
                  "a7608fd7 _7f03751d _20bcaae3 _378a8b31")


def connections(account, query=""):
    """The account's connections matching the typed name, newest first."""
    words = query.lower().split()
    found = [(d, core.MEMBERS[mid]) for mid, d in core.CONNECTIONS.get(account, {}).items()]
    found = [(d, m) for d, m in found if all(w in m["name"].lower() for w in words)]
    return sorted(found, key=lambda x: (-x[0].toordinal(), x[1]["name"]))


def card(date, m):
    """One card: the profile link (name, then the occupation), the date, the remove menu."""
    return ("<div data-view-name=\"connections-list-item\" class=\"mn-connection-card\" id=\"card-%(id)s\">"
            "<a data-view-name=\"connections-profile\" href=\"%(url)s\"><p>%(name)s</p>"
            "<p><span class=\"mn-connection-card__occupation\">%(headline)s</span></p></a>"
            "<p>Connected on %(date)s</p>"
            "<button aria-label=\"Show more actions for %(name)s\" onclick=\"menu('%(id)s')\">More</button>"
            "<div id=\"menu-%(id)s\" hidden><span onclick=\"askRemove('%(id)s')\">Remove connection</span></div></div>") % dict(
        id=esc(m["id"]), url=core.profile_url(m), name=esc(m["name"]), headline=esc(m.get("headline", "")),
        date="%s %d, %d" % (MONTHS[date.month - 1], date.day, date.year))


def cards(account, query, start):
    found = connections(account, query)
    part = found[start:start + PER_LOAD]
    return {"html": "".join(card(d, m) for d, m in part), "more": start + len(part) < len(found)}


@route(LINKEDIN, r"/mynetwork/invite-connect/connections/")
def connections_page(req):
    first = cards(req.account, "", 0)
    body = ("<h1>%d Connections</h1><input id=\"mn-connections-search-input\" type=\"search\" placeholder=\"Search by name\">"
            "<div id=\"cards\">%s</div><div id=\"more\" style=\"height:110vh\"%s>Loading more connections</div>") % (
        len(connections(req.account)), first["html"], "" if first["more"] else " hidden")
    return core.page("Connections", body, CONNECTIONS_JS)


CONNECTIONS_JS = r"""
var query='', busy=false;
function count(){return document.querySelectorAll('#cards > div').length;}
function fill(start){var r=JSON.parse(post('/api/connections',{q:query,start:start}));
 if(start==0)document.getElementById('cards').innerHTML=r.html;else document.getElementById('cards').insertAdjacentHTML('beforeend',r.html);
 document.getElementById('more').hidden=!r.more;}
document.getElementById('mn-connections-search-input').addEventListener('input',function(e){query=e.target.value.trim();fill(0);});
window.addEventListener('scroll',function(){
 if(busy||document.getElementById('more').hidden||window.innerHeight+window.scrollY<document.documentElement.scrollHeight-5)return;
 busy=true;fill(count());busy=false;});
function menu(id){document.getElementById('menu-'+id).hidden=false;}
function askRemove(id){var n=document.querySelector('#card-'+id+' p').textContent;document.getElementById('menu-'+id).hidden=true;
 document.body.appendChild(el('<div id="confirm" class="overlay"><div role="alertdialog" class="modal"><h2>Remove connection</h2>'+
 '<p>Are you sure you want to remove '+n+' as a connection?</p><button onclick="document.getElementById(\'confirm\').remove()">Cancel</button>'+
 '<button onclick="removeConnection(\''+id+'\')">Remove</button></div></div>'));}
function removeConnection(id){post('/api/remove',{id:id});document.getElementById('confirm').remove();document.getElementById('card-'+id).remove();}
"""


@route(LINKEDIN, r"/api/connections", methods=("POST",))
def api_connections(req):
    return core.json_response(cards(req.account, req.arg("q"), int(req.arg("start", "0") or 0)))


def sent_age(date):
    """The age of an invitation as the site words it: Sent today, Sent 3 days ago, Sent 2 weeks ago..."""
    days = (datetime.date.today() - date).days
    for unit, size in (("year", 365), ("month", 30), ("week", 7), ("day", 1)):
        if days >= size:
            n = days // size
            return "Sent %d %s%s ago" % (n, unit, "" if n == 1 else "s")
    return "Sent today"


@route(LINKEDIN, r"/mynetwork/invitation-manager/sent/")
def sent_page(req):
    sent = sorted(core.INVITATIONS.get(req.account, {}).items(), key=lambda x: (-x[1]["date"].toordinal(), x[0]))
    page_no = max(int(req.arg("page", "1") or 1), 1)
    part = sent[(page_no - 1) * PER_PAGE:page_no * PER_PAGE]
    items = "".join(("<div role=\"listitem\" id=\"inv-%(id)s\"><a href=\"%(url)s\"><p>%(name)s</p></a><p>%(headline)s</p><p>%(age)s</p>"
                     "<button data-view-name=\"sent-invitations-withdraw-single\" onclick=\"askWithdraw('%(id)s')\">Withdraw</button></div>") % dict(
        id=esc(mid), url=core.profile_url(core.MEMBERS[mid]), name=esc(core.MEMBERS[mid]["name"]),
        headline=esc(core.MEMBERS[mid].get("headline", "")), age=sent_age(inv["date"])) for mid, inv in part)
    nav = "<button aria-label=\"Next\" onclick=\"location.href='?page=%d'\">Next</button>" % (page_no + 1) if page_no * PER_PAGE < len(sent) else ""
    body = "<h1>Sent (%d)</h1><div role=\"list\">%s</div>%s" % (len(sent), items or "<p>No pending invitations</p>", nav)
    return core.page("Sent invitations", body, SENT_JS % WITHDRAW_CLASS)


SENT_JS = r"""
function askWithdraw(id){var n=document.querySelector('#inv-'+id+' p').textContent;
 document.body.appendChild(el('<div id="confirm" class="overlay"><div role="dialog" class="modal"><h2>Withdraw invitation</h2>'+
 '<p>If you withdraw now, you won\'t be able to resend to '+n+' for up to 3 weeks.</p><button onclick="document.getElementById(\'confirm\').remove()">Cancel</button>'+
 '<button class="%s" onclick="withdraw(\''+id+'\')">Withdraw</button></div></div>'));}
function withdraw(id){post('/api/withdraw',{id:id});document.getElementById('confirm').remove();document.getElementById('inv-'+id).remove();}
"""


@route(LINKEDIN, r"/api/withdraw", methods=("POST",))
def api_withdraw(req):
    m = core.MEMBERS[req.arg("id")]
    with core.LOCK:
        found = core.INVITATIONS.get(req.account, {}).pop(m["id"], None)
    record_fields = dict(account=req.account, to=m["id"], name=m["name"])
    if found:
        record_fields["sent"] = found["date"].isoformat()
    core.record("withdraw_invitation", **record_fields)
    return core.json_response({"ok": bool(found)})
