// Stand-in for a MongoDB server (catalog, CRUD, cursors, aggregation, indexes, JavaScript), for the program's jobs and tests.
'use strict';
const vm = require('vm');
const crypto = require('crypto');
const { Long, Int32, Double, ObjectId, Code, EJSON } = require('bson');
const mingo = require('mingo');
const S = require('./store');
const { fail, num, shadow, unshadow, clone, ckey, getColl, viewDef, isPlain, bsonSize } = S;

const C = {};           // command name -> handler(cmd, ctx)
const GENERIC = new Set(['lsid', '$db', '$clusterTime', 'txnNumber', 'readConcern', 'writeConcern', '$readPreference',
  'autocommit', 'startTransaction', 'comment', 'maxTimeMS', 'apiVersion', 'apiStrict', 'apiDeprecationErrors', '$queryOptions']);
const opts = (cmd, skip) => { const o = {}; for (const k of Object.keys(cmd).slice(1)) if (!GENERIC.has(k) && !(skip || []).includes(k)) o[k] = cmd[k]; return o; };
const i32 = n => new Int32(n);

// ---- cursors
const cursors = new Map(); let nextCursor = 1;
const MAX_BATCH_BYTES = 15 * 1024 * 1024;
function takeBatch(cur, n) {
  const out = []; let bytes = 0;
  while (cur.pos < cur.docs.length && (n <= 0 || out.length < n)) {
    const d = cur.docs[cur.pos], sz = bsonSize(d);
    if (out.length && bytes + sz > MAX_BATCH_BYTES) break;
    bytes += sz; out.push(d); cur.pos++;
  }
  return out;
}
function cursorReply(ns, docs, batchSize, single) {
  const cur = { ns, docs, pos: 0 };
  const first = takeBatch(cur, batchSize == null ? 101 : batchSize);
  let id = Long.ZERO;
  if (!single && cur.pos < docs.length) { const n = nextCursor++; id = Long.fromNumber(n); cursors.set(n, cur); }
  return { cursor: { firstBatch: first, id, ns } };
}
C.getMore = (cmd, ctx) => {
  ctx.count('getmore');
  const id = num(cmd.getMore), cur = cursors.get(id);
  if (!cur) fail(43, 'CursorNotFound', `cursor id ${id} not found`);
  const batch = takeBatch(cur, num(cmd.batchSize) || 0);
  const done = cur.pos >= cur.docs.length;
  if (done) cursors.delete(id);
  return { cursor: { nextBatch: batch, id: done ? Long.ZERO : Long.fromNumber(id), ns: cur.ns } };
};
C.killCursors = cmd => {
  const killed = [], notFound = [];
  for (const c of cmd.cursors || []) (cursors.delete(num(c)) ? killed : notFound).push(c);
  return { cursorsKilled: killed, cursorsNotFound: notFound, cursorsAlive: [], cursorsUnknown: [] };
};

// ---- sources (collections and views)
function source(db, name, depth = 0) {
  const v = viewDef(db, name);
  if (v) {
    if (depth > 20) fail(166, 'ViewDepthLimitExceeded', 'View depth too deep or view cycle detected');
    const base = source(db, v.viewOn, depth + 1);
    return { docs: base.docs, pipeline: base.pipeline.concat(v.pipeline || []), view: true };
  }
  const c = getColl(db, name);
  return { docs: c ? c.docs : [], pipeline: [], coll: c };
}
function runPipeline(db, docs, pipeline) {
  const options = { collectionResolver: n => { const s = source(db, n); return runPipeline(db, s.docs, s.pipeline).map(shadow); } };
  if (!pipeline.length) return docs.slice();
  return mingo.aggregate(docs.map(shadow), shadow(pipeline), options).map(unshadow);
}
// Documents of a find on a collection or view.
function findDocs(db, name, cmd) {
  const src = source(db, name);
  const skip = num(cmd.skip) || 0, limit = Math.abs(num(cmd.limit) || 0);
  let docs;
  if (src.pipeline.length) {
    const p = src.pipeline.concat(cmd.filter && Object.keys(cmd.filter).length ? [{ $match: cmd.filter }] : []);
    docs = S.matchDocs(runPipeline(db, src.docs, p), {}, cmd.sort);
  } else docs = S.matchDocs(src.docs, cmd.filter, cmd.sort);
  if (skip || limit) docs = docs.slice(skip, limit ? skip + limit : undefined);
  return S.project(docs, cmd.projection);
}
C.find = (cmd, ctx) => {
  ctx.count('query');
  const docs = findDocs(ctx.db, cmd.find, cmd);
  const limit = num(cmd.limit) || 0;
  let bs = cmd.batchSize != null ? num(cmd.batchSize) : 101;
  if (limit > 0 && (bs === 0 || bs > limit)) bs = limit;
  return cursorReply(`${ctx.db}.${cmd.find}`, docs, bs === 0 && limit <= 0 ? 101 : bs, cmd.singleBatch || limit < 0);
};
C.count = (cmd, ctx) => {
  const src = source(ctx.db, cmd.count);
  let n;
  if (!src.pipeline.length && (!cmd.query || !Object.keys(cmd.query).length)) n = src.docs.length;
  else n = findDocs(ctx.db, cmd.count, { filter: cmd.query }).length;
  n = Math.max(0, n - (num(cmd.skip) || 0));
  if (num(cmd.limit)) n = Math.min(n, Math.abs(num(cmd.limit)));
  return { n: i32(n) };
};
C.distinct = (cmd, ctx) => {
  const docs = findDocs(ctx.db, cmd.distinct, { filter: cmd.query });
  const seen = new Map();
  for (const d of docs) {
    const v = S.getPath(d, cmd.key), vals = v === undefined ? [] : Array.isArray(v) ? v : [v];
    for (const v of vals) if (!seen.has(ckey(v))) seen.set(ckey(v), v);
  }
  return { values: [...seen.values()] };
};

// ---- writes
function notView(db, name) { if (viewDef(db, name)) fail(166, 'CommandNotSupportedOnView', `Namespace ${db}.${name} is a view, not a collection`); }
C.insert = (cmd, ctx) => {
  notView(ctx.db, cmd.insert);
  const docs = cmd.documents || [];
  const r = S.insertDocs(ctx.db, cmd.insert, docs, cmd.ordered !== false);
  ctx.count('insert', r.n);
  return r.writeErrors.length ? { n: i32(r.n), writeErrors: r.writeErrors } : { n: i32(r.n) };
};
// Equality fields of a filter, as the base of an upserted document.
function upsertBase(q) {
  const d = {};
  const take = f => {
    for (const [k, v] of Object.entries(f || {})) {
      if (k === '$and') v.forEach(take);
      else if (!k.startsWith('$') && !(isPlain(v) && Object.keys(v).some(x => x.startsWith('$')))) S.setPath(d, k, clone(v));
      else if (isPlain(v) && '$eq' in v) S.setPath(d, k, clone(v.$eq));
    }
  };
  take(q);
  return d;
}
function makeReplacement(old, u) {
  if (Object.keys(u).some(k => k.startsWith('$'))) fail(2, 'BadValue', 'replacement document contains operators');
  if (old && u._id !== undefined && ckey(u._id) !== ckey(old._id))
    fail(66, 'ImmutableField', "After applying the update, the (immutable) field '_id' was found to have been altered");
  const d = { _id: old ? old._id : u._id };
  for (const [k, v] of Object.entries(u)) if (k !== '_id') d[k] = v;
  if (d._id === undefined) delete d._id;
  return d;
}
function newVersion(old, u, st) {
  if (Array.isArray(u)) return S.pipelineUpdate(old, u);
  if (S.isOpUpdate(u)) return S.applyOps(clone(old), u, { filter: st.q, arrayFilters: st.arrayFilters });
  return makeReplacement(old, u);
}
// One update statement: {n, nModified, upserted?, docs: [before, after] of the last}.
function updateStmt(db, name, st) {
  notView(db, name);
  const c = getColl(db, name);
  let matches = c ? S.matchDocs(c.docs, st.q, st.sort) : [];
  if (!st.multi) matches = matches.slice(0, 1);
  if (!matches.length) {
    if (!st.upsert) return { n: 0, nModified: 0 };
    const u = st.u;
    let d;
    if (Array.isArray(u)) d = S.pipelineUpdate(upsertBase(st.q), u);
    else if (S.isOpUpdate(u)) d = S.applyOps(upsertBase(st.q), u, { isInsert: true, filter: st.q, arrayFilters: st.arrayFilters });
    else { d = makeReplacement(null, u); const b = upsertBase(st.q); if (d._id === undefined && b._id !== undefined) d = { _id: b._id, ...d }; }
    if (d._id === undefined) d = { _id: new ObjectId(), ...d };
    else if (Object.keys(d)[0] !== '_id') { const { _id, ...rest } = d; d = { _id, ...rest }; }
    const r = S.insertDocs(db, name, [d]);
    if (r.writeErrors.length) fail(r.writeErrors[0].code.value, r.writeErrors[0].code.value === 11000 ? 'DuplicateKey' : 'DocumentValidationFailure', r.writeErrors[0].errmsg);
    return { n: 1, nModified: 0, upserted: d._id, after: d };
  }
  let nModified = 0, before, after, sets, pos;
  if (matches.length > 1) { sets = S.keySets(c); pos = new Map(); c.docs.forEach((d, i) => pos.set(d, i)); }
  for (const old of matches) {
    const nw = newVersion(old, st.u, st);
    if (ckey(nw) !== ckey(old) || Object.keys(nw).join() !== Object.keys(old).join()) { S.replaceDoc(db, c, old, nw, sets, pos && pos.get(old)); nModified++; }
    before = old; after = nw;
  }
  return { n: matches.length, nModified, before, after };
}
function writeError(e, i) {
  if (!(e instanceof S.CmdError)) throw e;
  return { index: i32(i), code: i32(e.code), errmsg: e.message };
}
C.update = (cmd, ctx) => {
  let n = 0, nModified = 0; const upserted = [], writeErrors = [];
  (cmd.updates || []).every((st, i) => {
    ctx.count('update');
    try {
      const r = updateStmt(ctx.db, cmd.update, st);
      n += r.n; nModified += r.nModified;
      if (r.upserted !== undefined) upserted.push({ index: i32(i), _id: r.upserted });
      return true;
    } catch (e) { writeErrors.push(writeError(e, i)); return cmd.ordered === false; }
  });
  const rep = { n: i32(n), nModified: i32(nModified) };
  if (upserted.length) rep.upserted = upserted;
  if (writeErrors.length) rep.writeErrors = writeErrors;
  return rep;
};
C.delete = (cmd, ctx) => {
  let n = 0; const writeErrors = [];
  (cmd.deletes || []).every((st, i) => {
    ctx.count('delete');
    try {
      notView(ctx.db, cmd.delete);
      const c = getColl(ctx.db, cmd.delete);
      if (!c) return true;
      let m = S.matchDocs(c.docs, st.q);
      if (num(st.limit) === 1) m = m.slice(0, 1);
      const gone = new Set(m);
      c.docs = c.docs.filter(d => !gone.has(d));
      n += m.length;
      return true;
    } catch (e) { writeErrors.push(writeError(e, i)); return cmd.ordered === false; }
  });
  return writeErrors.length ? { n: i32(n), writeErrors } : { n: i32(n) };
};
C.findAndModify = (cmd, ctx) => {
  const name = cmd.findAndModify ?? cmd.findandmodify;
  notView(ctx.db, name);
  const c = getColl(ctx.db, name);
  const proj = d => d == null ? null : S.project([d], cmd.fields)[0];
  if (cmd.remove) {
    ctx.count('delete');
    const d = c ? S.matchDocs(c.docs, cmd.query, cmd.sort)[0] : undefined;
    if (d) c.docs.splice(c.docs.indexOf(d), 1);
    return { lastErrorObject: { n: i32(d ? 1 : 0) }, value: proj(d) };
  }
  if (cmd.update === undefined) fail(9, 'FailedToParse', 'Either an update or remove=true must be specified');
  ctx.count('update');
  const r = updateStmt(ctx.db, name, { q: cmd.query || {}, u: cmd.update, upsert: cmd.upsert, sort: cmd.sort, arrayFilters: cmd.arrayFilters });
  const leo = { n: i32(r.n), updatedExisting: r.n > 0 && r.upserted === undefined };
  if (r.upserted !== undefined) leo.upserted = r.upserted;
  return { lastErrorObject: leo, value: proj(cmd.new ? r.after : r.before) };
};
C.findandmodify = C.findAndModify;

// ---- aggregation
function writeOut(db, name, docs, mode) {
  const existing = getColl(db, name);
  if (mode === 'replace' || !existing) {
    const indexes = existing ? existing.indexes : undefined;
    S.dropColl(db, name);
    const c = getColl(db, name, true, existing ? existing.options : {});
    if (indexes) c.indexes = indexes;
  }
  return S.insertDocs(db, name, docs);
}
function mergeInto(db, spec, docs) {
  const into = typeof spec.into === 'string' ? { db, coll: spec.into } : spec.into;
  const on = [].concat(spec.on || '_id');
  const wm = spec.whenMatched || 'merge', wn = spec.whenNotMatched || 'insert';
  const c = getColl(into.db, into.coll, true);
  for (let d of docs) {
    if (d._id === undefined) d = { _id: new ObjectId(), ...d };
    const q = {}; for (const k of on) q[k] = S.getPath(d, k);
    const old = S.matchDocs(c.docs, q)[0];
    if (!old) {
      if (wn === 'fail') fail(13113, 'MergeStageNoMatchingDocument', '$merge could not find a matching document in the target collection');
      if (wn === 'insert') S.insertDocs(into.db, into.coll, [d]);
    } else if (wm === 'fail') fail(11000, 'DuplicateKey', 'E11000 duplicate key error');
    else if (wm === 'replace') S.replaceDoc(into.db, c, old, { ...d, _id: old._id });
    else if (wm === 'merge') S.replaceDoc(into.db, c, old, { ...old, ...d, _id: old._id });
    else if (Array.isArray(wm)) S.replaceDoc(into.db, c, old, S.pipelineUpdate(old, wm));
  }
}
function aggregateDocs(db, cmd) {
  let pipeline = (cmd.pipeline || []).slice();
  const last = pipeline[pipeline.length - 1];
  const out = last && (last.$out || last.$merge) ? pipeline.pop() : null;
  let docs;
  if (cmd.aggregate === 1 || num(cmd.aggregate) === 1) {
    const first = pipeline[0] || {};
    docs = first.$documents ? (pipeline.shift(), first.$documents.map(clone)) : [];
  } else {
    const src = source(db, cmd.aggregate);
    docs = src.docs; pipeline = src.pipeline.concat(pipeline);
  }
  docs = runPipeline(db, docs, pipeline);
  if (out && out.$out) {
    const t = typeof out.$out === 'string' ? { db, coll: out.$out } : out.$out;
    const r = writeOut(t.db || db, t.coll, docs.map(d => clone(d)), 'replace');
    if (r.writeErrors.length) fail(r.writeErrors[0].code.value, 'DuplicateKey', r.writeErrors[0].errmsg);
    return [];
  }
  if (out && out.$merge) { mergeInto(db, typeof out.$merge === 'string' ? { into: out.$merge } : out.$merge, docs); return []; }
  return docs;
}
C.aggregate = (cmd, ctx) => {
  if (cmd.explain) return explainReply(ctx, { aggregate: cmd.aggregate, pipeline: cmd.pipeline }, aggregateDocs(ctx.db, cmd).length);
  const docs = aggregateDocs(ctx.db, cmd);
  const ns = `${ctx.db}.${typeof cmd.aggregate === 'string' ? cmd.aggregate : '$cmd.aggregate'}`;
  const bs = cmd.cursor && cmd.cursor.batchSize != null ? num(cmd.cursor.batchSize) : 101;
  return cursorReply(ns, docs, bs);
};

// ---- explain
function explainReply(ctx, inner, nReturned, examined) {
  const name = Object.keys(inner)[0], coll = inner[name];
  const c = typeof coll === 'string' ? getColl(ctx.db, coll) : null;
  const total = examined ?? (c ? c.docs.length : 0);
  const filter = inner.filter || inner.query || (inner.q) || {};
  const idOnly = Object.keys(filter).length === 1 && '_id' in filter && !isPlain(filter._id);
  const stage = idOnly ? { stage: 'IDHACK' } : { stage: 'COLLSCAN', filter, direction: 'forward' };
  const qp = { namespace: `${ctx.db}.${coll}`, indexFilterSet: false, parsedQuery: filter, rejectedPlans: [], winningPlan: stage };
  const es = { executionSuccess: true, nReturned: i32(nReturned), executionTimeMillis: i32(0), totalKeysExamined: i32(idOnly ? nReturned : 0),
    totalDocsExamined: i32(idOnly ? nReturned : total), executionStages: { ...stage, nReturned: i32(nReturned), docsExamined: i32(idOnly ? nReturned : total) } };
  const rep = { explainVersion: '1', queryPlanner: qp, executionStats: es, command: inner, serverInfo: ctx.serverInfo() };
  if (name === 'aggregate') return { explainVersion: '1', stages: [{ $cursor: { queryPlanner: qp, executionStats: es } }].concat((inner.pipeline || []).slice(0)), command: inner, serverInfo: ctx.serverInfo() };
  return rep;
}
C.explain = (cmd, ctx) => {
  const inner = cmd.explain, name = Object.keys(inner)[0];
  const d = { ...inner, $db: ctx.db };
  if (name === 'find') return explainReply(ctx, inner, findDocs(ctx.db, inner.find, inner).length);
  if (name === 'count') return explainReply(ctx, inner, num(C.count(d, ctx).n));
  if (name === 'aggregate') return explainReply(ctx, inner, aggregateDocs(ctx.db, inner).length);
  if (name === 'distinct') return explainReply(ctx, inner, C.distinct(d, ctx).values.length);
  if (name === 'update' || name === 'delete' || name === 'findAndModify') {
    const st = name === 'update' ? inner.updates[0] : name === 'delete' ? inner.deletes[0] : { q: inner.query };
    const c = getColl(ctx.db, inner[name]);
    return explainReply(ctx, { [name]: inner[name], filter: st.q }, c ? S.matchDocs(c.docs, st.q).length : 0);
  }
  fail(2, 'BadValue', `Explain failed due to unknown command: ${name}`);
};

// ---- catalog
C.create = (cmd, ctx) => {
  const db = ctx.db, name = cmd.create;
  S.validName(db, name);
  if (getColl(db, name) || viewDef(db, name)) fail(48, 'NamespaceExists', `Collection ${db}.${name} already exists.`);
  if (cmd.viewOn !== undefined) {
    const v = { _id: `${db}.${name}`, viewOn: cmd.viewOn, pipeline: cmd.pipeline || [] };
    if (cmd.collation) v.collation = cmd.collation;
    S.insertDocs(db, 'system.views', [v]);
    return {};
  }
  if (cmd.capped && cmd.size == null) fail(72, 'InvalidOptions', "the 'size' field is required when 'capped' is true");
  getColl(db, name, true, opts(cmd));
  return {};
};
C.drop = (cmd, ctx) => {
  const db = ctx.db, name = cmd.drop, v = viewDef(db, name);
  if (v) { const sv = getColl(db, 'system.views'); sv.docs = sv.docs.filter(d => d !== v); return { ns: `${db}.${name}` }; }
  const c = getColl(db, name);
  if (!c) fail(26, 'NamespaceNotFound', 'ns not found');
  S.dropColl(db, name);
  return { nIndexesWas: i32(c.indexes.length), ns: `${db}.${name}` };
};
C.renameCollection = cmd => {
  const split = ns => { const i = String(ns).indexOf('.'); return [ns.slice(0, i), ns.slice(i + 1)]; };
  const [sdb, sname] = split(cmd.renameCollection), [tdb, tname] = split(cmd.to);
  const c = getColl(sdb, sname);
  if (!c) fail(26, 'NamespaceNotFound', `Source collection ${cmd.renameCollection} does not exist`);
  S.validName(tdb, tname);
  if (getColl(tdb, tname) || viewDef(tdb, tname)) {
    if (!cmd.dropTarget) fail(48, 'NamespaceExists', 'target namespace exists');
    S.dropColl(tdb, tname);
  }
  S.dropColl(sdb, sname);
  c.name = tname;
  S.dbMap(tdb, true).set(tname, c);
  return {};
};
// copydb (servers before 4.2, run on admin): copies every collection of fromdb, with its options,
// indexes and documents, into todb on this server. Copying from another host is not supported here.
C.copydb = cmd => {
  if (cmd.fromhost) fail(2, 'BadValue', 'copydb from another host is not supported by this stand-in');
  const from = S.dbMap(String(cmd.fromdb)), to = String(cmd.todb);
  if (!from) fail(26, 'NamespaceNotFound', `database ${cmd.fromdb} does not exist`);
  for (const c of from.values()) {
    if (getColl(to, c.name)) fail(48, 'NamespaceExists', `collection already exists: ${to}.${c.name}`);
    const copy = getColl(to, c.name, true, clone(c.options));
    copy.indexes = clone(c.indexes);
    copy.docs = clone(c.docs);
  }
  return {};
};
C.collMod = (cmd, ctx) => {
  const db = ctx.db, name = cmd.collMod, v = viewDef(db, name);
  if (v) {
    const nv = { ...v }; if (cmd.viewOn) nv.viewOn = cmd.viewOn; if (cmd.pipeline) nv.pipeline = cmd.pipeline;
    const sv = getColl(db, 'system.views'); sv.docs[sv.docs.indexOf(v)] = nv;
    return {};
  }
  const c = getColl(db, name);
  if (!c) fail(26, 'NamespaceNotFound', `ns does not exist: ${db}.${name}`);
  const rep = {};
  for (const [k, val] of Object.entries(opts(cmd))) {
    if (k === 'index') {
      const ix = c.indexes.find(i => val.name ? i.name === val.name : ckey(i.key) === ckey(val.keyPattern));
      if (!ix) fail(27, 'IndexNotFound', `cannot find index ${JSON.stringify(shadow(val.keyPattern || val.name))} for ns ${db}.${name}`);
      for (const [f, x] of Object.entries(val)) if (f !== 'name' && f !== 'keyPattern') { if (f === 'expireAfterSeconds') { rep.expireAfterSeconds_old = ix[f]; rep.expireAfterSeconds_new = x; } ix[f] = x; }
    } else c.options[k] = val;
  }
  return rep;
};
C.listCollections = (cmd, ctx) => {
  const db = ctx.db, out = [];
  const m = S.dbMap(db);
  for (const c of m ? m.values() : []) {
    out.push({ name: c.name, type: 'collection', options: c.options, info: { readOnly: false, uuid: c.uuid }, idIndex: c.indexes[0] });
  }
  const sv = getColl(db, 'system.views');
  for (const v of sv ? sv.docs : []) {
    const o = { viewOn: v.viewOn, pipeline: v.pipeline }; if (v.collation) o.collation = v.collation;
    out.push({ name: String(v._id).slice(db.length + 1), type: 'view', options: o, info: { readOnly: true } });
  }
  let res = cmd.filter && Object.keys(cmd.filter).length ? S.matchDocs(out, cmd.filter) : out;
  if (cmd.nameOnly) res = res.map(e => ({ name: e.name, type: e.type }));
  return cursorReply(`${db}.$cmd.listCollections`, res, cmd.cursor && cmd.cursor.batchSize != null ? num(cmd.cursor.batchSize) : 0);
};

// ---- indexes
const indexName = key => Object.entries(key).map(([k, v]) => `${k}_${typeof v === 'string' ? v : num(v)}`).join('_');
C.createIndexes = (cmd, ctx) => {
  const db = ctx.db, name = cmd.createIndexes;
  notView(db, name);
  const created = !getColl(db, name);
  const c = getColl(db, name, true);
  const before = c.indexes.length;
  for (const spec of cmd.indexes || []) {
    if (!isPlain(spec.key) || !Object.keys(spec.key).length) fail(67, 'CannotCreateIndex', 'Index keys cannot be empty.');
    const ix = { v: i32(2), ...spec, name: spec.name || indexName(spec.key) };
    if (ix.v && !ix.v._bsontype) ix.v = i32(ix.v);
    const same = c.indexes.find(i => i.name === ix.name);
    const sameKey = c.indexes.find(i => ckey(i.key) === ckey(ix.key));
    if (same) { if (ckey(same.key) !== ckey(ix.key)) fail(86, 'IndexKeySpecsConflict', `An existing index has the same name as the requested index but different key: ${ix.name}`); continue; }
    if (sameKey && !!sameKey.unique === !!ix.unique) fail(85, 'IndexOptionsConflict', `Index already exists with a different name: ${sameKey.name}`);
    if (ix.unique) {
      const seen = new Set();
      for (const d of c.docs) { const k = S.indexKey(ix, d); if (k === null) continue; if (seen.has(k)) throw S.dupError(c, db, ix, d); seen.add(k); }
    }
    c.indexes.push(ix);
  }
  const rep = { numIndexesBefore: i32(before), numIndexesAfter: i32(c.indexes.length), createdCollectionAutomatically: created };
  if (before === c.indexes.length) rep.note = 'all indexes already exist';
  return rep;
};
C.listIndexes = (cmd, ctx) => {
  const c = getColl(ctx.db, cmd.listIndexes);
  if (!c) fail(26, 'NamespaceNotFound', `ns does not exist: ${ctx.db}.${cmd.listIndexes}`);
  return cursorReply(`${ctx.db}.${cmd.listIndexes}`, c.indexes.slice(), 0);
};
C.dropIndexes = (cmd, ctx) => {
  const name = cmd.dropIndexes ?? cmd.deleteIndexes;
  const c = getColl(ctx.db, name);
  if (!c) fail(26, 'NamespaceNotFound', `ns not found ${ctx.db}.${name}`);
  const was = c.indexes.length, ix = cmd.index;
  if (ix === '*') { c.indexes = c.indexes.slice(0, 1); return { nIndexesWas: i32(was), msg: 'non-_id indexes dropped for collection' }; }
  for (const one of [].concat(ix)) {
    const found = c.indexes.find(i => typeof one === 'string' ? i.name === one : ckey(i.key) === ckey(one));
    if (!found) fail(27, 'IndexNotFound', typeof one === 'string' ? `index not found with name [${one}]` : `can't find index with key: ${JSON.stringify(shadow(one))}`);
    if (found.name === '_id_') fail(72, 'InvalidOptions', 'cannot drop _id index');
    c.indexes = c.indexes.filter(i => i !== found);
  }
  return { nIndexesWas: i32(was) };
};
C.deleteIndexes = C.dropIndexes;
C.reIndex = (cmd, ctx) => {
  const c = getColl(ctx.db, cmd.reIndex);
  if (!c) fail(26, 'NamespaceNotFound', `collection ${ctx.db}.${cmd.reIndex} does not exist`);
  return { nIndexesWas: i32(c.indexes.length), nIndexes: i32(c.indexes.length), indexes: c.indexes.slice() };
};
C.setFeatureCompatibilityVersion = (cmd, ctx) => {
  if (ctx.db !== 'admin') fail(13, 'Unauthorized', 'setFeatureCompatibilityVersion may only be run against the admin database.');
  const v = String(cmd.setFeatureCompatibilityVersion);
  if (!['5.0', '6.0'].includes(v)) fail(2, 'BadValue', `Invalid feature compatibility version value '${v}'; expected '5.0' or '6.0'`);
  const sv = getColl('admin', 'system.version', true), old = sv.docs.find(d => d._id === 'featureCompatibilityVersion');
  if (old) S.replaceDoc('admin', sv, old, { ...old, version: v });
  return {};
};

// ---- statistics
function collSizes(c) {
  const size = c.docs.reduce((a, d) => a + bsonSize(d), 0);
  const indexSizes = {};
  for (const ix of c.indexes) {
    let n = 0; for (const d of c.docs) if (S.indexKey(ix, d) !== null) n++;
    indexSizes[ix.name] = 4096 + n * 16;
  }
  const totalIndexSize = Object.values(indexSizes).reduce((a, b) => a + b, 0);
  return { size, count: c.docs.length, storageSize: 4096 * Math.ceil((size + 1) / 4096), indexSizes, totalIndexSize };
}
C.collStats = (cmd, ctx) => {
  const name = cmd.collStats ?? cmd.collstats, db = ctx.db, scale = num(cmd.scale) || 1;
  if (viewDef(db, name)) fail(166, 'CommandNotSupportedOnView', `Namespace ${db}.${name} is a view, not a collection`);
  const c = getColl(db, name);
  if (!c) fail(26, 'NamespaceNotFound', `Collection [${db}.${name}] not found.`);
  const s = collSizes(c), sc = n => i32(Math.floor(n / scale));
  const rep = { ns: `${db}.${name}`, size: sc(s.size), count: i32(s.count), avgObjSize: i32(s.count ? Math.floor(s.size / s.count) : 0),
    numOrphanDocs: i32(0), storageSize: sc(s.storageSize), freeStorageSize: i32(0), capped: !!c.options.capped };
  if (c.options.capped) { rep.max = Long.fromNumber(num(c.options.max) || 0); rep.maxSize = sc(num(c.options.size) || 0); }
  rep.nindexes = i32(c.indexes.length);
  rep.indexBuilds = [];
  rep.totalIndexSize = sc(s.totalIndexSize);
  rep.totalSize = sc(s.storageSize + s.totalIndexSize);
  rep.indexSizes = {}; for (const [k, v] of Object.entries(s.indexSizes)) rep.indexSizes[k] = sc(v);
  if (cmd.indexDetails) {
    rep.indexDetails = {};
    for (const ix of c.indexes) rep.indexDetails[ix.name] = { metadata: { formatVersion: i32(12), infoObj: EJSON.stringify(ix, { relaxed: true }) }, type: 'file', uri: `statistics:table:index-${ix.name}` };
  }
  rep.scaleFactor = i32(scale);
  return rep;
};
C.collstats = C.collStats;
C.validate = (cmd, ctx) => {
  const c = getColl(ctx.db, cmd.validate);
  if (!c) fail(26, 'NamespaceNotFound', `Collection '${ctx.db}.${cmd.validate}' does not exist to validate.`);
  const errors = [], keysPerIndex = {}, indexDetails = {};
  let bad = 0;
  for (const d of c.docs) if (d._id === undefined || bsonSize(d) > 16777216) bad++;
  for (const ix of c.indexes) {
    let n = 0; for (const d of c.docs) if (S.indexKey(ix, d) !== null) n++;
    keysPerIndex[ix.name] = i32(n); indexDetails[ix.name] = { valid: true };
  }
  if (bad) errors.push(`${bad} invalid documents`);
  return { ns: `${ctx.db}.${cmd.validate}`, uuid: c.uuid, nInvalidDocuments: i32(bad), nNonCompliantDocuments: i32(0), nrecords: i32(c.docs.length),
    nIndexes: i32(c.indexes.length), keysPerIndex, indexDetails, valid: bad === 0, repaired: false, warnings: [], errors,
    extraIndexEntries: [], missingIndexEntries: [], corruptRecords: [] };
};
function dbSizes(db) {
  const m = S.dbMap(db); let objects = 0, dataSize = 0, storageSize = 0, indexes = 0, indexSize = 0, colls = 0;
  for (const c of m ? m.values() : []) {
    const s = collSizes(c); colls++;
    objects += s.count; dataSize += s.size; storageSize += s.storageSize; indexes += c.indexes.length; indexSize += s.totalIndexSize;
  }
  return { colls, objects, dataSize, storageSize, indexes, indexSize };
}
C.dbStats = (cmd, ctx) => {
  const s = dbSizes(ctx.db), scale = num(cmd.scale) || 1, sv = getColl(ctx.db, 'system.views');
  const d = n => new Double(n / scale);
  return { db: ctx.db, collections: i32(s.colls), views: i32(sv ? sv.docs.length : 0), objects: i32(s.objects),
    avgObjSize: new Double(s.objects ? s.dataSize / s.objects : 0), dataSize: d(s.dataSize), storageSize: d(s.storageSize),
    indexes: i32(s.indexes), indexSize: d(s.indexSize), totalSize: d(s.storageSize + s.indexSize), scaleFactor: i32(scale),
    fsUsedSize: d(0), fsTotalSize: d(0) };
};
C.listDatabases = cmd => {
  let list = [...S.dbs.keys()].sort().map(name => { const s = dbSizes(name); return { name, sizeOnDisk: new Double(s.storageSize + s.indexSize), empty: s.objects === 0 }; });
  if (cmd.filter && Object.keys(cmd.filter).length) list = S.matchDocs(list, cmd.filter);
  if (cmd.nameOnly) return { databases: list.map(d => ({ name: d.name })) };
  return { databases: list, totalSize: new Double(list.reduce((a, d) => a + d.sizeOnDisk.value, 0)), totalSizeMb: Long.fromNumber(Math.floor(list.reduce((a, d) => a + d.sizeOnDisk.value, 0) / 1048576)) };
};
C.dropDatabase = (cmd, ctx) => { S.dbs.delete(ctx.db); return { dropped: ctx.db }; };

// ---- JavaScript: mapReduce, eval; GridFS md5
const codeOf = f => f == null ? null : typeof f === 'string' ? f : f.code;
function jsContext(scope) {
  const ctx = vm.createContext({ ObjectId, Date, NumberLong: n => Number(n), NumberInt: n => Number(n), ISODate: s => new Date(s), print() {}, printjson() {} });
  vm.runInContext('Array.sum = a => a.reduce((x, y) => x + y, 0); Array.avg = a => a.length ? Array.sum(a) / a.length : 0;' +
    'Array.contains = (a, x) => a.indexOf(x) >= 0; Array.unique = a => [...new Set(a)]; tojson = x => JSON.stringify(x); isNumber = x => typeof x === "number";', ctx);
  for (const [k, v] of Object.entries(scope || {})) ctx[k] = shadow(v);
  return ctx;
}
const jsFn = (ctx, f) => vm.runInContext('(' + codeOf(f) + ')', ctx, { timeout: 10000 });
C.mapReduce = (cmd, ctx) => {
  try { return mapReduce(cmd, ctx); } catch (e) { if (e instanceof S.CmdError) throw e; fail(139, 'JSInterpreterFailure', String(e && e.message)); }
};
function mapReduce(cmd, ctx) {
  const db = ctx.db;
  const js = jsContext(cmd.scope);
  const groups = new Map();
  js.emit = (k, v) => { const key = ckey(unshadow(k)); if (!groups.has(key)) groups.set(key, [k, []]); groups.get(key)[1].push(v); };
  const map = jsFn(js, cmd.map), reduce = jsFn(js, cmd.reduce), finalize = cmd.finalize ? jsFn(js, cmd.finalize) : null;
  let docs = findDocs(db, cmd.mapReduce ?? cmd.mapreduce, { filter: cmd.query, sort: cmd.sort, limit: cmd.limit });
  for (const d of docs) map.call(clone(shadow(d)));
  let results = [...groups.values()].map(([k, vs]) => {
    let v = vs.length > 1 ? reduce(k, vs) : vs[0];
    if (finalize) v = finalize(k, v);
    return { _id: unshadow(k), value: unshadow(v) };
  });
  results.sort((a, b) => S.cmp(a._id, b._id));
  const out = cmd.out;
  if (out === undefined || (isPlain(out) && out.inline)) return { results };
  const spec = typeof out === 'string' ? { replace: out } : out;
  const mode = spec.replace ? 'replace' : spec.merge ? 'merge' : 'reduce';
  const tdb = spec.db || db, tname = spec[mode];
  if (mode === 'replace') writeOut(tdb, tname, results, 'replace');
  else {
    const c = getColl(tdb, tname, true);
    for (const r of results) {
      const old = c.docs.find(d => ckey(d._id) === ckey(r._id));
      if (!old) S.insertDocs(tdb, tname, [r]);
      else if (mode === 'merge') S.replaceDoc(tdb, c, old, r);
      else {
        let v = reduce(shadow(r._id), [shadow(old.value), shadow(r.value)]);
        if (finalize) v = finalize(shadow(r._id), v);
        S.replaceDoc(tdb, c, old, { _id: r._id, value: unshadow(v) });
      }
    }
  }
  return { result: spec.db ? { db: tdb, collection: tname } : tname };
}
C.mapreduce = C.mapReduce;
// Only the shell's copyTo helper: db.getCollection("a").copyTo("b") or db.a.copyTo("b").
C.eval = (cmd, ctx) => {
  const code = codeOf(cmd.eval ?? cmd.$eval) || '';
  const m = /db\s*(?:\.getCollection\(\s*(["'])((?:\\.|(?!\1).)*)\1\s*\)|\.([A-Za-z_$][\w$.]*?))\s*\.copyTo\(\s*(["'])((?:\\.|(?!\4).)*)\4\s*\)/.exec(code);
  if (!m) fail(2, 'BadValue', 'eval supports only db.<collection>.copyTo(<target>) here');
  const unq = s => s.replace(/\\(.)/g, '$1');
  const from = m[2] !== undefined ? unq(m[2]) : m[3], to = unq(m[5]);
  const src = getColl(ctx.db, from);
  if (!src) fail(26, 'NamespaceNotFound', `collection ${from} does not exist`);
  let n = 0;
  const t = getColl(ctx.db, to, true);
  for (const d of src.docs) {
    const old = t.docs.find(x => ckey(x._id) === ckey(d._id));
    if (old) S.replaceDoc(ctx.db, t, old, d); else S.insertDocs(ctx.db, to, [d]);
    n++;
  }
  return { retval: new Double(n) };
};
C.filemd5 = (cmd, ctx) => {
  const root = cmd.root || 'fs';
  const c = getColl(ctx.db, `${root}.chunks`);
  const chunks = c ? c.docs.filter(d => ckey(d.files_id) === ckey(cmd.filemd5)).sort((a, b) => num(a.n) - num(b.n)) : [];
  const h = crypto.createHash('md5');
  for (const ch of chunks) h.update(ch.data && ch.data.buffer ? Buffer.from(ch.data.buffer.subarray(0, ch.data.position)) : Buffer.alloc(0));
  return { numChunks: i32(chunks.length), md5: h.digest('hex') };
};

module.exports = { C, opts, cursorReply, findDocs, collSizes };
