// Stand-in for a MongoDB server (in-memory storage, typed values, update operators), for the program's jobs and tests.
'use strict';
const { ObjectId, Long, Int32, Double, Timestamp } = require('bson');
const mingo = require('mingo');
const { compare } = require('mingo/util');

class CmdError extends Error {
  constructor(code, codeName, msg) { super(msg); this.code = code; this.codeName = codeName; }
}
const fail = (code, codeName, msg) => { throw new CmdError(code, codeName, msg); };

// Numbers of any BSON type as a JS number.
const NUMT = new Set(['Int32', 'Double', 'Long', 'Decimal128']);
const isNum = v => typeof v === 'number' || (v != null && NUMT.has(v._bsontype));
function num(v) {
  if (v == null || typeof v === 'number') return v;
  if (typeof v === 'boolean') return v ? 1 : 0;
  switch (v._bsontype) {
    case 'Int32': case 'Double': return v.value;
    case 'Long': return v.toNumber();
    case 'Decimal128': return parseFloat(v.toString());
  }
  return v;
}
const isPlain = v => v != null && typeof v === 'object' && !Array.isArray(v) && !v._bsontype &&
  !(v instanceof Date) && !(v instanceof RegExp) && !Buffer.isBuffer(v) && !ArrayBuffer.isView(v);

// A plain copy for mingo: numbers become JS numbers; the typed original is remembered for mapping back.
const S2T = new WeakMap(), T2S = new WeakMap();
function shadow(v) {
  if (v == null || typeof v !== 'object' || v instanceof Date || v instanceof RegExp) return v;
  if (T2S.has(v)) return T2S.get(v);
  let s;
  if (Array.isArray(v)) s = v.map(shadow);
  else if (v._bsontype) {
    switch (v._bsontype) {
      case 'Int32': case 'Double': case 'Long': case 'Decimal128': return num(v);
      case 'BSONSymbol': return v.value;
      case 'BSONRegExp': try { return new RegExp(v.pattern, v.options.replace(/[^imsu]/g, '')); } catch (e) { return v; }
      default: return v;
    }
  } else if (isPlain(v)) { s = {}; for (const k of Object.keys(v)) s[k] = shadow(v[k]); }
  else return v;
  S2T.set(s, v); T2S.set(v, s);
  return s;
}
// Back from mingo output: remembered objects return typed, the rest as built.
function unshadow(v) {
  if (typeof v === 'number' && Number.isInteger(v) && (v > 2147483647 || v < -2147483648)) return Long.fromNumber(v);
  if (v == null || typeof v !== 'object' || v instanceof Date || v instanceof RegExp || v._bsontype) return v;
  if (S2T.has(v)) return S2T.get(v);
  if (Array.isArray(v)) return v.map(unshadow);
  if (!isPlain(v)) return v;
  const o = {}; for (const k of Object.keys(v)) if (v[k] !== undefined) o[k] = unshadow(v[k]);
  return o;
}
// Deep copy of plain structure; BSON values are shared (immutable).
function clone(v) {
  if (Array.isArray(v)) return v.map(clone);
  if (isPlain(v)) { const o = {}; for (const k of Object.keys(v)) o[k] = clone(v[k]); return o; }
  return v;
}
// Canonical key of a value (equal values, any numeric type, give the same key).
function ckey(v) {
  if (v === undefined || v === null) return 'null';
  if (isNum(v)) return 'n' + num(v);
  if (typeof v === 'string') return 's' + JSON.stringify(v);
  if (typeof v === 'boolean') return 'b' + v;
  if (v instanceof Date) return 'd' + v.getTime();
  if (v instanceof RegExp) return 'r' + v;
  if (Array.isArray(v)) return '[' + v.map(ckey).join(',') + ']';
  const t = v._bsontype;
  if (t === 'ObjectId') return 'o' + v.toHexString();
  if (t === 'Binary') return 'x' + v.sub_type + Buffer.from(v.buffer.subarray(0, v.position)).toString('hex');
  if (t) return t + ':' + JSON.stringify(v);
  return '{' + Object.keys(v).map(k => JSON.stringify(k) + ':' + ckey(v[k])).join(',') + '}';
}
const cmp = (a, b) => compare(shadow(a), shadow(b));

// Dotted paths on typed documents (no array traversal except numeric parts).
function getPath(doc, path) {
  let cur = doc;
  for (const p of path.split('.')) {
    if (cur == null || typeof cur !== 'object') return undefined;
    cur = Array.isArray(cur) && /^\d+$/.test(p) ? cur[+p] : Array.isArray(cur) ? undefined : cur[p];
  }
  return cur;
}
function setPath(doc, path, val) {
  const parts = path.split('.');
  let cur = doc;
  for (let i = 0; i < parts.length - 1; i++) {
    const p = parts[i];
    let nxt = cur[p];
    if (nxt == null) { nxt = {}; if (Array.isArray(cur)) while (cur.length < +p) cur.push(null); cur[p] = nxt; }
    else if (typeof nxt !== 'object' || nxt._bsontype || nxt instanceof Date)
      fail(28, 'PathNotViable', `Cannot create field '${parts[i + 1]}' in element {${p}: ${JSON.stringify(shadow(nxt))}}`);
    cur = nxt;
  }
  const last = parts[parts.length - 1];
  if (Array.isArray(cur)) { if (!/^\d+$/.test(last)) fail(28, 'PathNotViable', `Cannot create field '${last}' in array`); while (cur.length < +last) cur.push(null); }
  cur[last] = val;
}
function unsetPath(doc, path) {
  const parts = path.split('.'), last = parts.pop();
  const parent = parts.length ? getPath(doc, parts.join('.')) : doc;
  if (parent == null || typeof parent !== 'object') return false;
  if (Array.isArray(parent)) { if (/^\d+$/.test(last) && +last < parent.length) { parent[+last] = null; return true; } return false; }
  if (!(last in parent)) return false;
  delete parent[last]; return true;
}

// Expand positional parts ($, $[], $[id]) of an update path into concrete paths.
function expandPath(doc, path, filter, arrayFilters) {
  const parts = path.split('.');
  const out = [];
  const walk = (cur, i, prefix) => {
    if (i === parts.length) { out.push(prefix.join('.')); return; }
    const p = parts[i];
    if (p === '$' || p.startsWith('$[')) {
      const arr = getPath(doc, prefix.join('.'));
      if (!Array.isArray(arr)) fail(2, 'BadValue', `The positional operator did not find the match needed from the query.`);
      let idx = [];
      if (p === '$') {
        const base = prefix.join('.'), conds = [];
        for (const [k, c] of Object.entries(shadow(filter || {}))) {
          if (k === base) conds.push(x => (isPlain(c) && c.$elemMatch) ? new mingo.Query(c.$elemMatch).test(x) : new mingo.Query({ v: c }).test({ v: x }));
          else if (k.startsWith(base + '.')) conds.push(x => new mingo.Query({ [k.slice(base.length + 1)]: c }).test(x));
        }
        const j = arr.findIndex(e => conds.length && conds.every(f => f(shadow(e))));
        if (j < 0) fail(2, 'BadValue', 'The positional operator did not find the match needed from the query.');
        idx = [j];
      } else if (p === '$[]') idx = arr.map((_, j) => j);
      else {
        const id = p.slice(2, -1);
        const af = (arrayFilters || []).find(f => Object.keys(f).some(k => k === id || k.startsWith(id + '.')));
        if (!af) fail(2, 'BadValue', `No array filter found for identifier '${id}' in path '${path}'`);
        const q = {}; for (const [k, c] of Object.entries(af)) q[k === id ? 'v' : 'v' + k.slice(id.length)] = c;
        const mq = new mingo.Query(shadow(q));
        idx = arr.map((e, j) => mq.test({ v: shadow(e) }) ? j : -1).filter(j => j >= 0);
      }
      for (const j of idx) walk(arr[j], i + 1, prefix.concat(String(j)));
    } else walk(null, i + 1, prefix.concat(p));
  };
  walk(doc, 0, []);
  return out;
}

// Typed arithmetic: Int32 stays Int32 unless it overflows, Long beats Int32, Double beats both.
function arith(a, b, op) {
  const ta = a == null ? 'Int32' : (typeof a === 'number' ? (Number.isInteger(a) ? 'Int32' : 'Double') : a._bsontype);
  const tb = typeof b === 'number' ? (Number.isInteger(b) ? 'Int32' : 'Double') : b._bsontype;
  const r = op(num(a) || 0, num(b));
  if (ta === 'Double' || tb === 'Double' || ta === 'Decimal128' || tb === 'Decimal128') return new Double(r);
  if (ta === 'Long' || tb === 'Long' || r > 2147483647 || r < -2147483648) return Long.fromNumber(r);
  return new Int32(r);
}
const ADD = (x, y) => x + y, MUL = (x, y) => x * y;

const UPDATE_OPS = new Set(['$set', '$unset', '$inc', '$mul', '$push', '$pull', '$pullAll', '$addToSet', '$rename',
  '$setOnInsert', '$min', '$max', '$currentDate', '$pop', '$bit']);
const isOpUpdate = u => isPlain(u) && Object.keys(u).length > 0 && Object.keys(u)[0].startsWith('$');

function pullMatcher(cond) {
  if (isPlain(cond)) {
    const ops = Object.keys(cond).length && Object.keys(cond).every(k => k.startsWith('$'));
    const q = new mingo.Query(shadow(ops ? { v: cond } : cond));
    return ops ? e => q.test({ v: shadow(e) }) : e => isPlain(e) && q.test(shadow(e));
  }
  const k = ckey(cond);
  return e => ckey(e) === k;
}

// Apply an operator update to a typed document in place.
function applyOps(doc, update, { isInsert, filter, arrayFilters } = {}) {
  for (const [op, fields] of Object.entries(update)) {
    if (!UPDATE_OPS.has(op)) fail(9, 'FailedToParse', `Unknown modifier: ${op}. Expected a valid update modifier or pipeline-style update specified as an array`);
    if (op === '$setOnInsert' && !isInsert) continue;
    for (const [rawPath, arg] of Object.entries(fields || {})) {
      if (op !== '$rename' && rawPath === '_id' && !isInsert && op !== '$setOnInsert' && !(op === '$set' && ckey(arg) === ckey(doc._id)))
        fail(66, 'ImmutableField', "Performing an update on the path '_id' would modify the immutable field '_id'");
      for (const path of expandPath(doc, rawPath, filter, arrayFilters)) {
        const cur = getPath(doc, path);
        switch (op) {
          case '$set': case '$setOnInsert': setPath(doc, path, clone(arg)); break;
          case '$unset': unsetPath(doc, path); break;
          case '$inc': case '$mul':
            if (!isNum(arg)) fail(14, 'TypeMismatch', `Cannot ${op === '$inc' ? 'increment' : 'multiply'} with non-numeric argument: {${path}: ${JSON.stringify(shadow(arg))}}`);
            if (cur !== undefined && !isNum(cur)) fail(14, 'TypeMismatch', `Cannot apply ${op} to a value of non-numeric type. {_id: ${JSON.stringify(shadow(doc._id))}} has the field '${path}' of non-numeric type ${typeof shadow(cur)}`);
            setPath(doc, path, arith(cur, arg, op === '$inc' ? ADD : MUL)); break;
          case '$min': case '$max':
            if (cur === undefined || (op === '$min' ? cmp(arg, cur) < 0 : cmp(arg, cur) > 0)) setPath(doc, path, clone(arg)); break;
          case '$rename': {
            if (cur === undefined) break;
            unsetPath(doc, path); setPath(doc, String(arg), cur); break;
          }
          case '$currentDate': {
            const ts = isPlain(arg) && arg.$type === 'timestamp';
            setPath(doc, path, ts ? new Timestamp({ t: Math.floor(Date.now() / 1000), i: 1 }) : new Date()); break;
          }
          case '$push': case '$addToSet': {
            if (cur !== undefined && !Array.isArray(cur)) fail(2, 'BadValue', `The field '${path}' must be an array but is of type ${typeof shadow(cur)} in document {_id: ${JSON.stringify(shadow(doc._id))}}`);
            const arr = cur ? cur : [];
            const each = isPlain(arg) && '$each' in arg;
            const vals = each ? arg.$each.map(clone) : [clone(arg)];
            if (op === '$addToSet') { for (const v of vals) if (!arr.some(e => ckey(e) === ckey(v))) arr.push(v); }
            else {
              const pos = each && arg.$position != null ? num(arg.$position) : arr.length;
              arr.splice(pos < 0 ? Math.max(0, arr.length + pos) : pos, 0, ...vals);
              if (each && arg.$sort != null) {
                const s = shadow(arg.$sort);
                if (isPlain(s)) arr.sort((x, y) => { for (const [k, d] of Object.entries(s)) { const c = compare(shadow(getPath(x, k)), shadow(getPath(y, k))); if (c) return c * d; } return 0; });
                else arr.sort((x, y) => cmp(x, y) * s);
              }
              if (each && arg.$slice != null) { const n = num(arg.$slice); const kept = n >= 0 ? arr.slice(0, n) : arr.slice(n); arr.length = 0; arr.push(...kept); }
            }
            if (!cur) setPath(doc, path, arr);
            break;
          }
          case '$pull': case '$pullAll': {
            if (!Array.isArray(cur)) break;
            const ms = op === '$pull' ? [pullMatcher(arg)] : arg.map(pullMatcher);
            setPath(doc, path, cur.filter(e => !ms.some(m => m(e)))); break;
          }
          case '$pop': if (Array.isArray(cur)) { if (num(arg) === -1) cur.shift(); else cur.pop(); } break;
          case '$bit': {
            let v = num(cur) || 0;
            for (const [b, x] of Object.entries(arg)) v = b === 'and' ? v & num(x) : b === 'or' ? v | num(x) : v ^ num(x);
            setPath(doc, path, cur && cur._bsontype === 'Long' ? Long.fromNumber(v) : new Int32(v)); break;
          }
        }
      }
    }
  }
  return doc;
}

// Catalog: databases -> collections {name, options, indexes, docs}.
const dbs = new Map();
function dbMap(db, create) {
  let m = dbs.get(db);
  if (!m && create) { m = new Map(); dbs.set(db, m); }
  return m;
}
function validName(db, name) {
  if (!name || typeof name !== 'string' || name.includes('$') || name.startsWith('.') || name.includes('\0'))
    fail(73, 'InvalidNamespace', `Invalid collection name: ${name}`);
  if (!db || /[\/\\. "$]/.test(db)) fail(73, 'InvalidNamespace', `Invalid database name: '${db}'`);
}
function getColl(db, name, create, options) {
  const m = dbMap(db, create);
  let c = m && m.get(name);
  if (!c && create) {
    validName(db, name);
    c = { name, options: options || {}, indexes: [{ v: new Int32(2), key: { _id: new Int32(1) }, name: '_id_' }], docs: [], uuid: uuid() };
    m.set(name, c);
  }
  return c;
}
function dropColl(db, name) {
  const m = dbMap(db);
  if (!m || !m.delete(name)) return false;
  if (m.size === 0) dbs.delete(db);
  return true;
}
const { randomBytes } = require('crypto');
const { Binary } = require('bson');
function uuid() { const b = randomBytes(16); b[6] = (b[6] & 0x0f) | 0x40; b[8] = (b[8] & 0x3f) | 0x80; return new Binary(b, 4); }

function viewDef(db, name) {
  const sv = getColl(db, 'system.views');
  return sv && sv.docs.find(d => d._id === `${db}.${name}`);
}

// Index key of a document for an index spec, or null when a sparse/partial index leaves it out.
function indexKey(ix, doc) {
  const s = shadow(doc);
  if (ix.partialFilterExpression && !new mingo.Query(shadow(ix.partialFilterExpression)).test(s)) return null;
  const keys = Object.keys(ix.key);
  const vals = keys.map(k => getPath(doc, k));
  if (ix.sparse && vals.every(v => v === undefined)) return null;
  return vals.map(ckey).join('|');
}
const uniqueIndexes = c => c.indexes.filter(ix => ix.name === '_id_' || ix.unique === true);
function dupError(c, db, ix, doc) {
  const k = Object.keys(ix.key).map(k => `${k}: ${JSON.stringify(shadow(getPath(doc, k)) ?? null)}`).join(', ');
  return new CmdError(11000, 'DuplicateKey', `E11000 duplicate key error collection: ${db}.${c.name} index: ${ix.name} dup key: { ${k} }`);
}
// Counts of existing keys per unique index, optionally leaving one document out.
function keySets(c, except) {
  return uniqueIndexes(c).map(ix => {
    const m = new Map();
    for (const d of c.docs) if (d !== except) { const k = indexKey(ix, d); if (k !== null) m.set(k, (m.get(k) || 0) + 1); }
    return [ix, m];
  });
}
function checkUnique(c, db, sets, doc) {
  for (const [ix, m] of sets) { const k = indexKey(ix, doc); if (k !== null && m.get(k) > 0) throw dupError(c, db, ix, doc); }
}
function addKeys(sets, doc, by = 1) { for (const [ix, m] of sets) { const k = indexKey(ix, doc); if (k !== null) m.set(k, (m.get(k) || 0) + by); } }

function validate(c, doc) {
  const o = c.options;
  if (!o.validator || o.validationLevel === 'off' || o.validationAction === 'warn') return;
  let ok = true;
  try { ok = new mingo.Query(shadow(o.validator)).test(shadow(doc)); } catch (e) { ok = true; }
  if (!ok) fail(121, 'DocumentValidationFailure', 'Document failed validation');
}

const bsonSize = require('bson').BSON.calculateObjectSize;
function capTrim(c) {
  const o = c.options;
  if (!o.capped) return;
  const max = num(o.max) || 0, size = num(o.size) || 0;
  while (max > 0 && c.docs.length > max) c.docs.shift();
  if (size > 0) { let total = c.docs.reduce((a, d) => a + bsonSize(d), 0); while (total > size && c.docs.length > 1) total -= bsonSize(c.docs.shift()); }
}

// Insert typed documents; returns {n, writeErrors}.
function insertDocs(db, name, docs, ordered = true) {
  if (viewDef(db, name)) fail(166, 'CommandNotSupportedOnView', `Namespace ${db}.${name} is a view, not a collection`);
  const c = getColl(db, name, true);
  const sets = keySets(c);
  let n = 0; const writeErrors = [];
  for (let i = 0; i < docs.length; i++) {
    let d = docs[i];
    try {
      if (!isPlain(d)) fail(2, 'BadValue', 'document to insert must be an object');
      if (d._id === undefined) d = { _id: new ObjectId(), ...d };
      else if (Array.isArray(d._id)) fail(2, 'BadValue', "can't use an array for _id");
      validate(c, d);
      checkUnique(c, db, sets, d);
      c.docs.push(d); addKeys(sets, d); n++;
    } catch (e) {
      if (!(e instanceof CmdError)) throw e;
      writeErrors.push({ index: new Int32(i), code: new Int32(e.code), errmsg: e.message });
      if (ordered) break;
    }
  }
  capTrim(c);
  return { n, writeErrors };
}

// Replace a document by its updated copy, checking unique indexes and validation.
// sets (from keySets) and idx (position of old) may be given when many documents change.
function replaceDoc(db, c, old, nw, sets, idx) {
  validate(c, nw);
  if (sets) addKeys(sets, old, -1); else sets = keySets(c, old);
  try { checkUnique(c, db, sets, nw); } catch (e) { addKeys(sets, old); throw e; }
  addKeys(sets, nw);
  c.docs[idx ?? c.docs.indexOf(old)] = nw;
}

// Matching documents of a collection: [typed docs] after filter and sort.
function whereFn(f) {
  const code = typeof f === 'string' ? f : f.code;
  const vm = require('vm'), ctx = vm.createContext({ Date, ObjectId });
  const fn = vm.runInContext(/^\s*function\b/.test(code) ? '(' + code + ')' : '(function() { return (' + code + '); })', ctx, { timeout: 10000 });
  return function () { return !!fn.call(this); };
}
function matchDocs(docs, filter, sort) {
  filter = shadow(filter || {});
  if (filter.$where && typeof filter.$where !== 'function') filter = { ...filter, $where: whereFn(filter.$where) };
  const q = new mingo.Query(filter);
  let rows = docs.filter(d => q.test(shadow(d)));
  sort = sort ? shadow(sort) : null;
  if (sort && Object.keys(sort).length) {
    if ('$natural' in sort) { if (sort.$natural < 0) rows = rows.slice().reverse(); }
    else rows = mingo.find(rows.map(shadow), {}).sort(sort).all().map(s => S2T.get(s) || s);
  }
  return rows;
}
function project(docs, projection) {
  if (!projection || !Object.keys(projection).length) return docs;
  const p = shadow(projection);
  return docs.map(d => mingo.find([d], {}, p).next());
}

// Build an update result from a pipeline-style update (runs through mingo).
function pipelineUpdate(doc, pipeline) {
  const out = mingo.aggregate([shadow(doc)], shadow(pipeline))[0];
  return unshadow(out);
}

module.exports = {
  CmdError, fail, num, isNum, isPlain, shadow, unshadow, clone, ckey, cmp, getPath, setPath,
  applyOps, isOpUpdate, dbs, dbMap, getColl, dropColl, viewDef, validName, uuid, indexKey, keySets, checkUnique,
  insertDocs, replaceDoc, matchDocs, project, pipelineUpdate, validate, bsonSize, capTrim, dupError,
};
