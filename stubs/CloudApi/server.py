#!/usr/bin/env python3
# Stand-in for the POS cloud back end (the server behind APIHelper in 007_WELVOLINPOS).
# A small working server on 127.0.0.1: it keeps its data in a JSON file a person can edit
# (default data.json beside this script), reads it on every request and writes it back after
# every change. Sign-in is a plain stand-in (user/password checked against the data file, QR
# login confirmed through /_stub/qrcode/confirm); payment is a billing stand-in that answers
# unpaid until /_stub/pay/mark is called for that payment.
#
#   python3 server.py [--port 18080] [--data data.json] [--copy-to FILE]
#
# --copy-to copies the data file to FILE first and then works on FILE (tests use a temp file).
# --port 0 picks a free port. The first line printed is "listening on http://127.0.0.1:PORT/".
import argparse, datetime, hashlib, json, os, shutil, sys, threading, uuid
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit, parse_qsl

LOCK = threading.Lock()
DATA_FILE = None
FILES = os.path.join(os.path.dirname(os.path.abspath(__file__)), "files")  # advert images
# Success codes as the program's own checks read them (overridden by "codes" in the data file).
DEFAULT_CODES = {"default": "1", "goods/list": "00000", "member/query": "", "stallOrder/state": "0000"}
# stallOrder/list ?status= -> stored numeric status (APIWOrderStatusResponse)
LIST_STATUS = {"confirm": [1], "confirmed": [10], "delivering": [2], "done": [3], "cancel": [-1, -2, -3]}
# stallOrder/state status -> (allowed current statuses, new status)
MOVES = {"confirm": ([1], 10), "deliver": ([10], 2), "done": ([10, 2], 3), "cancel": ([0, 1, 10, 2], -1)}
FAIL = "0"


def now():
    return datetime.datetime.now().strftime("%Y-%m-%d %H:%M:%S")


def load():
    with open(DATA_FILE, encoding="utf-8") as f:
        return json.load(f)


def save(db):
    tmp = DATA_FILE + ".tmp"
    with open(tmp, "w", encoding="utf-8") as f:
        json.dump(db, f, ensure_ascii=False, indent=1)
    os.replace(tmp, DATA_FILE)


def ok(db, path, **kw):
    codes = dict(DEFAULT_CODES, **db.get("codes", {}))
    return dict({"code": codes.get(path, codes["default"]), "msg": "ok"}, **kw)


def fail(msg, **kw):
    return dict({"code": FAIL, "msg": msg}, **kw)


def by(lst, **kw):
    return next((x for x in lst if all(str(x.get(k)) == str(v) for k, v in kw.items())), None)


def user_out(u):
    # API_User fields plus the users_* names FrmLogin reads
    return {"id": u["id"], "ownerId": u["ownerId"], "name": u["name"], "phone": u["phone"],
            "password": hashlib.md5(u["password"].encode()).hexdigest(),
            "createTime": u.get("createTime", ""), "status": u.get("status", 1),
            "users_name": u["phone"], "users_real_name": u["name"], "users_nick": u["name"],
            "users_join_date": u.get("createTime", ""), "users_idx": u["id"], "users_iqstatus": str(u.get("status", 1))}


def login_reply(db, path, user, device_id, token=None):
    owner = by(db["owners"], ownerId=user["ownerId"])
    if token is None:
        token = uuid.uuid4().hex
        db.setdefault("tokens", {})[token] = {"ownerId": user["ownerId"], "userId": user["id"],
                                              "deviceId": device_id, "time": now()}
    owners = [by(db["owners"], ownerId=u["ownerId"]) for u in db["users"] if u["phone"] == user["phone"]]
    return ok(db, path, owner=user["ownerId"], token=token, deviceId=device_id, name=owner["name"],
              user_name=user["phone"], users=[user_out(u) for u in db["users"] if u["ownerId"] == user["ownerId"]],
              listOwner=[o for o in owners if o], payload={"signature": "", "appkey": "", "random_str": "",
                                                           "timestamp": str(int(datetime.datetime.now().timestamp()))},
              im_username="", im_password="", app_name=owner["name"], app_qr="",
              qfStatus=owner.get("qfStatus", 1), qfMsg=owner.get("qfMsg", ""), server_time=now())


def device_of(db, computer, mac):
    devs = db.setdefault("devices", [])
    d = by(devs, computerName=computer, mac=mac)
    if d is None:
        d = {"deviceId": "dev%04d" % (len(devs) + 1), "computerName": computer, "mac": mac, "createTime": now()}
        devs.append(d)
    return d["deviceId"]


def cate_tree(cats, parent):
    out = []
    for c in cats:
        if str(c.get("parentId") or "") == parent:
            kids = cate_tree(cats, str(c["id"]))
            out.append({"id": str(c["id"]), "name": c["name"], "status": c.get("status", 1),
                        "isDelete": c.get("isDelete", 0), "children": ",".join(k["id"] for k in kids),
                        "childCategory": kids})
    return out


def goods_out(db, g):
    cat = by(db["categories"], id=g.get("categoryId"))
    out = {"code": g["code"], "isPromotion": 0, "description": "", "source": 0, "storage": 0, "topTime": "",
           "specName": "", "promotionId": "", "price": 0, "unitId": "", "startTime": "", "sells": 0,
           "isDelete": 0, "promotionMoney": None, "promotionEndTime": None, "unitName": "", "createTime": "",
           "creater": "", "pics": "", "status": 1, "categoryId": ""}
    out.update({k: v for k, v in g.items() if k not in ("ownerId", "updateTime", "priceType", "barcode")})
    # the names Common.DownGoods reads besides the entity's own
    out.update(goodsId=g["id"], goodsCode=g["code"], goodsName=g["name"], categoryName=cat["name"] if cat else "",
               barcode=g.get("barcode", g["code"]), Unit=g.get("unitName", ""), priceType=g.get("priceType", 1),
               priceUnit=g.get("price", 0), isShelf=1 if g.get("status", 1) == 1 else 0,
               GoodsImgNoSuffixName=g["id"])
    return out


def worder_out(o):
    out = dict(o)
    goods = []
    for i, g in enumerate(o.get("goods", [])):
        g = dict(g)
        g.setdefault("id", "%s-%d" % (o["id"], i + 1))
        g.update(goodsGuid=g["id"], quantity=g.get("goodsNum", 0))
        goods.append(g)
    # names the other callers read for the same values
    out.update(goods=goods, orderSn=o["orderNo"], submitTime=o.get("createTime", ""), expectedPickUpTime=o.get("pickupTime") or None,
               receiveInfo={"receiveName": o.get("name", ""), "phone": o.get("phone", "")},
               receiveType=str(o.get("type", 0)), total=o.get("orderMoney", 0))
    return out


def unline_out(db, o, with_refunds=True):
    lst = [{"code": g.get("goodsId", ""), "goodsIndex": g.get("goodsIndex", i + 1), "goodsPic1": g.get("goodsPic", ""),
            "goodsUnitId": "", "orderId": o["no"], "totalPrice": g.get("goodsTotalPrice", 0),
            "goodsId": g.get("goodsId", ""), "goodsOldPrice": g.get("goodsOldPrice", 0), "goodsSpec": g.get("goodsSpec", ""),
            "goodsPrice": g.get("goodsPrice", 0), "goodsUnit": g.get("goodsUnit", ""), "id": "%s-%d" % (o["no"], i + 1),
            "goodsPromotionId": "", "goodsName": g.get("goodsName", ""), "goodsNum": g.get("goodsNum", 0)}
           for i, g in enumerate(o.get("goodsId") or [])]
    out = {k: o.get(k) or "" for k in ("no", "payTime", "channelPay", "ownerId", "moneyChannel", "settlementer")}
    out.update({k: o.get(k) or 0 for k in ("money", "moneyChange", "moneyPay", "moneyRealIncome", "status")})
    out.update(orderNo=o["no"], all_order_code=o["no"], id=o["no"], remark="", createTime=o.get("uploadTime", ""),
               listGoods=lst, parentOrder=None, refundOrder=None)
    if with_refunds:
        out["refundOrder"] = [unline_out(db, r, False) for r in db["orders"] if r.get("original") == o["no"] and r["ownerId"] == o["ownerId"]]
        parent = by(db["orders"], no=o.get("original") or "-", ownerId=o["ownerId"])
        out["parentOrder"] = unline_out(db, parent, False) if parent else None
    return out


def member_find(db, owner, key):
    return next((m for m in db["members"] if m["ownerId"] == owner and key and key in (m.get("phone"), m.get("card"), m.get("id"))), None)


def member_out(m):
    keys = ("create_time", "level", "sex", "phone", "integral", "totalIntegral", "name", "creater", "id", "card", "status", "birthday")
    return dict({k: m.get(k) for k in keys}, balance=m.get("balance", 0))


def payment(db, req):
    return by(db.setdefault("payments", []), out_trade_no=req.get("out_trade_no"), sn=req.get("sn"))


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def log_message(self, fmt, *args):
        sys.stderr.write("cloudapi: " + (fmt % args) + "\n")

    def do_GET(self):
        self.handle_any("GET")

    def do_POST(self):
        self.handle_any("POST")

    def reply(self, status, body, ctype="application/json;charset=UTF-8"):
        data = body if isinstance(body, bytes) else (body if isinstance(body, str) else json.dumps(body, ensure_ascii=False)).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def handle_any(self, method):
        parts = urlsplit(self.path)
        path = parts.path.strip("/")
        q = dict(parse_qsl(parts.query, keep_blank_values=True))
        raw = self.rfile.read(int(self.headers.get("Content-Length") or 0)).decode("utf-8")
        body = {}
        if raw.strip():
            try:
                body = json.loads(raw) if raw.lstrip()[:1] in "{[" else dict(parse_qsl(raw, keep_blank_values=True))
            except ValueError:
                return self.reply(400, fail("bad request body"))
        if method == "GET" and path.startswith("files/"):
            f = os.path.join(FILES, os.path.basename(path))
            if not os.path.isfile(f):
                return self.reply(404, fail("no such file"))
            with open(f, "rb") as fh:
                return self.reply(200, fh.read(), "image/png" if f.endswith(".png") else "application/octet-stream")
        fn = ROUTES.get((method, path))
        if fn is None:
            return self.reply(404, fail("no such endpoint: %s %s" % (method, path)))
        with LOCK:
            db = load()
            auth = (self.headers.get("Authorization") or "")
            token = auth[7:].strip() if auth.startswith("Bearer ") else ""
            sess = db.get("tokens", {}).get(token)
            if getattr(fn, "needs_auth", False) and sess is None:
                return self.reply(401, fail("not signed in"))
            try:
                res = fn(db, path, q, body, sess, token)
            except (KeyError, TypeError, ValueError) as e:
                return self.reply(400, fail("bad request: %s" % e))
            if getattr(fn, "writes", False):
                save(db)
        if isinstance(res, str):
            return self.reply(200, res, "text/xml;charset=UTF-8")
        self.reply(200, res)


ROUTES = {}


def route(method, path, auth=True, writes=False):
    def deco(fn):
        fn.needs_auth, fn.writes = auth, writes
        ROUTES[(method, path)] = fn
        return fn
    return deco


# ---- sign-in ------------------------------------------------------------------------------
@route("POST", "login", auth=False, writes=True)
def login(db, path, q, b, sess, token):
    name, pwd, owner = b.get("username", ""), b.get("password", ""), b.get("ownerId", "")
    cands = [u for u in db["users"] if name in (u["phone"], u["name"]) and (not owner or u["ownerId"] == owner)
             and u.get("status", 1) == 1]
    # re-login with the token of a signed-in session and no password (FrmMain's online-pay loop)
    user = next((u for u in cands if sess and not pwd and sess["userId"] == u["id"]), None) if sess else None
    user = user or next((u for u in cands if pwd and u["password"] == pwd), None)
    if user is None:
        return fail("wrong user name or password")
    return login_reply(db, path, user, device_of(db, b.get("computerName", ""), b.get("mac", "")))


@route("GET", "deviceAuth/ping", auth=False)
def ping(db, path, q, b, sess, token):
    return ok(db, path, data=q.get("data", ""))


@route("GET", "operator/auth/qrcode", auth=False, writes=True)
def qrcode(db, path, q, b, sess, token):
    key = uuid.uuid4().hex
    db.setdefault("qrcodes", {})[key] = {"state": "WaitScan", "created": now(), "ttl": 120,
                                         "deviceId": device_of(db, q.get("computerName", ""), q.get("mac", ""))}
    return ok(db, path, authkey="http://127.0.0.1:%d/qrlogin?key=%s" % (PORT, key), time=120)


@route("GET", "operator/auth/state", auth=False, writes=True)
def auth_state(db, path, q, b, sess, token):
    qr = db.get("qrcodes", {}).get(q.get("authkey", ""))
    if qr is None:
        return fail("unknown authkey", state="Expired")
    age = datetime.datetime.now() - datetime.datetime.strptime(qr["created"], "%Y-%m-%d %H:%M:%S")
    if qr["state"] == "WaitScan" and age.total_seconds() > qr["ttl"]:
        qr["state"] = "Expired"
    if qr["state"] != "WaitConfirem":
        return fail("not confirmed", state=qr["state"])
    user = by(db["users"], id=qr["userId"])
    return dict(login_reply(db, "operator/auth/state", user, qr["deviceId"]), state="WaitConfirem")


@route("POST", "_stub/qrcode/confirm", auth=False, writes=True)
def qr_confirm(db, path, q, b, sess, token):
    """A person (or test) confirms a shown QR code for a user: {"key": ..., "username": ...}."""
    qr = db.get("qrcodes", {}).get(b.get("key", ""))
    user = by(db["users"], phone=b.get("username", "")) or by(db["users"], name=b.get("username", ""))
    if qr is None or user is None or qr["state"] != "WaitScan":
        return fail("unknown key or user, or code not waiting")
    qr.update(state="WaitConfirem", userId=user["id"])
    return {"code": "1", "msg": "confirmed"}


@route("POST", "_stub/qrcode/cancel", auth=False, writes=True)
def qr_cancel(db, path, q, b, sess, token):
    qr = db.get("qrcodes", {}).get(b.get("key", ""))
    if qr is None:
        return fail("unknown key")
    qr["state"] = "Canceled"
    return {"code": "1", "msg": "canceled"}


# ---- goods --------------------------------------------------------------------------------
@route("GET", "goods/cate/list")
def cate_list(db, path, q, b, sess, token):
    cats = [c for c in db["categories"] if c["ownerId"] == sess["ownerId"]]
    return ok(db, path, currentTime=now(), data=cate_tree(cats, ""))


@route("POST", "goods/list")
def goods_list(db, path, q, b, sess, token):
    page, size = max(int(b.get("page", 1)), 1), max(int(b.get("pageSize", 1000)), 1)
    since = b.get("updateTime", "")
    goods = sorted((g for g in db["goods"] if g["ownerId"] == sess["ownerId"] and g.get("updateTime", "") > since),
                   key=lambda g: (g.get("updateTime", ""), g["id"]))
    data = [goods_out(db, g) for g in goods[(page - 1) * size: page * size]]
    return ok(db, path, currentTime=now(), count=len(goods), data=data, pageAfter=goods[-1].get("updateTime", "") if goods else "")


def import_goods(db, path, b, sess, replace):
    succ, failed = [], []
    for it in b.get("goodsList") or []:
        code, name = str(it.get("code") or "").strip(), str(it.get("name") or "").strip()
        try:
            price = float(it.get("price"))
        except (TypeError, ValueError):
            price = None
        old = by(db["goods"], ownerId=sess["ownerId"], code=code)
        if not code or not name or price is None or (old and not replace):
            failed.append(code)
            continue
        g = old or {"id": "g" + uuid.uuid4().hex[:12], "ownerId": sess["ownerId"], "code": code, "createTime": now(),
                    "categoryId": "", "status": 1, "isDelete": 0}
        g.update(name=name, price=price, specName=it.get("specName") or "", unitName=it.get("unitName") or "",
                 priceType=5 if it.get("isWeigh") == 1 else 1, updateTime=now())
        if old is None:
            db["goods"].append(g)
        succ.append(code)
    return ok(db, path, succList=succ, failList=failed)


@route("POST", "goods/upload", writes=True)
def goods_upload(db, path, q, b, sess, token):
    return import_goods(db, path, b, sess, False)


@route("POST", "goods/upload/replace", writes=True)
def goods_upload_replace(db, path, q, b, sess, token):
    return import_goods(db, path, b, sess, True)


@route("GET", "update/configs")
def configs(db, path, q, b, sess, token):
    from xml.sax.saxutils import escape
    cfg = db.get("importConfigs", {})
    heads = "".join("<configsPath><head>%s</head></configsPath>" % escape(h) for h in cfg.get("heads", []))
    return "<?xml version=\"1.0\" encoding=\"utf-8\"?><root>%s<desc>%s</desc></root>" % (heads, escape(cfg.get("desc", "")))


@route("GET", "adv", auth=False)
def adv(db, path, q, b, sess, token):
    base = "http://127.0.0.1:%d/" % PORT
    return ok(db, path, banners=[(a["url"] if "://" in a["url"] else base + a["url"])
                                 for a in db.get("adverts", []) if a.get("status", 1) == 1])


# ---- orders, shifts, logs -----------------------------------------------------------------
@route("POST", "order/upload", writes=True)
def order_upload(db, path, q, b, sess, token):
    if not b.get("no"):
        return fail("order number missing")
    b.update(ownerId=sess["ownerId"], uploadTime=now(), deviceId=sess["deviceId"])
    db["orders"] = [o for o in db["orders"] if not (o["no"] == b["no"] and o["ownerId"] == b["ownerId"])] + [b]
    return ok(db, path)


@route("POST", "order/pull")
def order_pull(db, path, q, b, sess, token):
    no, size = str(b.get("orderNo") or ""), int(b.get("size") or 20)
    found = [o for o in db["orders"] if o["ownerId"] == sess["ownerId"] and no in o["no"] and o.get("status", 0) != 1]
    found.sort(key=lambda o: o.get("uploadTime", ""), reverse=True)
    return ok(db, path, orders=[unline_out(db, o) for o in found[:size]])


@route("POST", "stallShift/upload", writes=True)
def shift_upload(db, path, q, b, sess, token):
    if not b.get("id"):
        return fail("shift id missing")
    b.update(ownerId=sess["ownerId"], deviceId=b.get("deviceId") or sess["deviceId"], uploadTime=now())
    db["shifts"] = [s for s in db["shifts"] if not (s["id"] == b["id"] and s["ownerId"] == b["ownerId"])] + [b]
    return ok(db, path)


@route("POST", "operator/log", writes=True)
def log_upload(db, path, q, b, sess, token):
    dev = b.get("deviceId") or sess["deviceId"]
    have = {(l["deviceId"], l["id"]) for l in db["logs"]}
    for l in b.get("logList") or []:
        if (dev, l.get("id")) not in have:
            db["logs"].append(dict(l, deviceId=dev, ownerId=sess["ownerId"], deviceType=b.get("deviceType", 1)))
    return ok(db, path)


@route("POST", "feedback", writes=True)
def feedback(db, path, q, b, sess, token):
    db.setdefault("feedback", []).append(dict(b, ownerId=sess["ownerId"], time=now()))
    return ok(db, path)


# ---- members ------------------------------------------------------------------------------
@route("GET", "member/query")
def member_query(db, path, q, b, sess, token):
    m = member_find(db, sess["ownerId"], q.get("phoneNumber", ""))
    return ok(db, path, member=member_out(m) if m else None)


@route("POST", "member/update", writes=True)
def member_update(db, path, q, b, sess, token):
    m = member_find(db, sess["ownerId"], b.get("id") or "") or member_find(db, sess["ownerId"], b.get("phone") or "")
    if not b.get("phone"):
        return fail("phone missing")
    other = member_find(db, sess["ownerId"], b["phone"])
    if other is not None and other is not m:
        return fail("phone already used by another member")
    if m is None:
        m = {"id": "m" + uuid.uuid4().hex[:12], "ownerId": sess["ownerId"], "create_time": now(), "integral": 0,
             "totalIntegral": 0, "balance": 0, "status": 1, "level": 1}
        db["members"].append(m)
    m.update({k: v for k, v in b.items() if k in ("level", "sex", "phone", "name", "card", "status", "birthday", "creater") and v is not None})
    m["card"] = m.get("card") or m["phone"]
    return ok(db, path)


@route("POST", "memberRecharge/recharge", writes=True)
def recharge(db, path, q, b, sess, token):
    m = member_find(db, sess["ownerId"], str(b.get("username") or ""))
    num = int(b.get("num") or 0)
    if m is None or num <= 0:
        return fail("unknown member or amount not positive")
    m["balance"] = m.get("balance", 0) + num
    db.setdefault("recharges", []).append({"memberId": m["id"], "num": num, "remarks": b.get("remarks", ""), "time": now(),
                                           "userId": sess["userId"], "balance": m["balance"]})
    return ok(db, path)


@route("GET", "integral/query")
def integral_query(db, path, q, b, sess, token):
    start, end = q.get("start", ""), q.get("end", "9999") + " 99"
    lst = [i for i in db.get("integrals", []) if i.get("memberId") == q.get("memberId") and start <= i.get("createTime", "") <= end]
    return ok(db, path, list=lst[: int(q.get("pageSize") or len(lst) or 1)])


# ---- online orders ------------------------------------------------------------------------
@route("GET", "stallOrder/list")
def worder_list(db, path, q, b, sess, token):
    mine = [o for o in db["onlineOrders"] if o["ownerId"] == sess["ownerId"]]
    if q.get("orderNo"):
        return ok(db, path, orders=[worder_out(o) for o in mine if o["orderNo"] == q["orderNo"]])
    want = LIST_STATUS.get(q.get("status", ""))
    if want is None:
        return fail("unknown status")
    page, size = max(int(q.get("page", 1)), 1), max(int(q.get("pageSize", 10)), 1)
    sel = sorted((o for o in mine if o["status"] in want), key=lambda o: o.get("createTime", ""), reverse=True)
    return ok(db, path, orders=[worder_out(o) for o in sel[(page - 1) * size: page * size]], count=len(sel))


@route("POST", "stallOrder/state", writes=True)
def worder_state(db, path, q, b, sess, token):
    o = by(db["onlineOrders"], ownerId=sess["ownerId"], orderNo=b.get("orderNo"))
    move = MOVES.get(b.get("status"))
    if o is None or move is None:
        return fail("unknown order or status")
    if o["status"] not in move[0]:
        return fail("order is in state %s" % o["status"])
    o["status"], o["version"] = move[1], o.get("version", 0) + 1
    user = by(db["users"], id=sess["userId"])
    if move[1] == -1:
        o.update(canceler=user["name"], cancelTime=now())
    o["settlementer"] = user["name"]
    return ok(db, path)


@route("POST", "stallOrder/settleAmount", writes=True)
def worder_diff(db, path, q, b, sess, token):
    o = by(db["onlineOrders"], ownerId=sess["ownerId"], orderNo=b.get("orderNo"))
    if o is None:
        return fail("unknown order")
    o.update(diffMoney=float(b.get("diffAmount") or 0), diffStatus=0, diffNo="d" + uuid.uuid4().hex[:12])
    return ok(db, path)


# ---- payment (billing stand-in: unpaid until /_stub/pay/mark) -------------------------------
@route("POST", "pay", writes=True)
def pay(db, path, q, b, sess, token):
    p = payment(db, b)
    if p is None:
        p = {"out_trade_no": b["out_trade_no"], "sn": b["sn"], "ownerId": sess["ownerId"], "time": now()}
        db["payments"].append(p)
    if p.get("state") in ("SUCCESS", "REFUND"):
        return {"code": "ORDERPAID", "msg": "already paid"}
    p.update(total_amount=b.get("total_amount"), auth_code=b.get("auth_code"), state="USERPAYING")
    return {"code": "USERPAYING", "msg": "waiting for the payer"}


@route("POST", "check")
def check(db, path, q, b, sess, token):
    p = payment(db, b)
    return {"code": p["state"], "msg": p["state"]} if p else {"code": "ORDERNOTEXIST", "msg": "no such payment"}


@route("POST", "closeOrder", writes=True)
def close_order(db, path, q, b, sess, token):
    p = payment(db, b)
    if p is None or p["state"] != "USERPAYING":
        return {"code": "FAIL", "msg": "payment not open"}
    p["state"] = "CLOSED"
    return {"code": "SUCCESS", "msg": "closed"}


@route("POST", "refund/micropay", writes=True)
def refund(db, path, q, b, sess, token):
    p = payment(db, b)
    if p is None or p["state"] != "SUCCESS":
        return {"code": "FAIL", "msg": "payment not paid"}
    p.update(state="REFUND", out_refund_no=b.get("out_refund_no"))
    return {"code": "SUCCESS", "msg": "refunded"}


@route("POST", "_stub/pay/mark", auth=False, writes=True)
def pay_mark(db, path, q, b, sess, token):
    """A test's own call: {"out_trade_no": ..., "sn": ...} marks that open payment paid."""
    p = payment(db, b)
    if p is None or p["state"] != "USERPAYING":
        return fail("no open payment")
    p["state"] = "SUCCESS"
    return {"code": "1", "msg": "marked paid"}


PORT = 0


def main():
    global DATA_FILE, PORT
    ap = argparse.ArgumentParser(description="cloud API stand-in")
    ap.add_argument("--port", type=int, default=18080)
    ap.add_argument("--data", default=os.path.join(os.path.dirname(os.path.abspath(__file__)), "data.json"))
    ap.add_argument("--copy-to", help="copy the data file here and work on the copy")
    a = ap.parse_args()
    DATA_FILE = a.data
    if a.copy_to:
        shutil.copyfile(a.data, a.copy_to)
        DATA_FILE = a.copy_to
    load()
    srv = ThreadingHTTPServer(("127.0.0.1", a.port), Handler)
    PORT = srv.server_address[1]
    print("listening on http://127.0.0.1:%d/ data %s" % (PORT, DATA_FILE), flush=True)
    try:
        srv.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
