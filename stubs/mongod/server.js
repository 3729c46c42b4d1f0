// Stand-in for a MongoDB server (mongod 6.0 wire protocol, documents kept in memory), for the program's jobs and tests.
// Usage: node server.js [--port 27017] [--bind_ip 127.0.0.1] [--replset NAME | --mongos]
'use strict';
const net = require('net');
const os = require('os');
const { BSON, Long, Int32, Double, ObjectId, Timestamp } = require('bson');
const S = require('./store');
const { C, opts, cursorReply } = require('./crud');
const { fail, num, getColl, ckey, isPlain } = S;

// ---- arguments
const args = process.argv.slice(2);
const arg = (name, def) => { const i = args.findIndex(a => a.toLowerCase() === name.toLowerCase()); return i < 0 ? def : (args[i + 1] && !args[i + 1].startsWith('--') ? args[i + 1] : true); };
const PORT = Number(arg('--port', 27017));
const BIND = arg('--bind_ip', '127.0.0.1');
const REPLSET = arg('--replSet', null);
const MONGOS = !!arg('--mongos', false);
const ME = `127.0.0.1:${PORT}`;
const VERSION = '6.0.14';
const started = Date.now();
const i32 = n => new Int32(n);
const dbl = n => new Double(n);

// ---- counters
const opcounters = { insert: 0, query: 0, update: 0, delete: 0, getmore: 0, command: 0 };
const network = { bytesIn: 0, bytesOut: 0, numRequests: 0 };
let connCurrent = 0, connTotal = 0, nextOpId = 1;
const inprog = new Map();     // opid -> in-flight operation
const killed = new Set();

// ---- handshake and server information
const electionId = new ObjectId('7fffffff0000000000000001');
function replConfig() { const c = getColl('local', 'system.replset'); return c && c.docs[0]; }
function hello(cmd, ctx) {
  const r = { helloOk: true, ismaster: true };
  if (cmd.hello !== undefined) { delete r.ismaster; r.isWritablePrimary = true; }
  if (REPLSET) {
    const cfg = replConfig() || {}, ms = cfg.members || [];
    const host = m => String(m.host);
    r.setName = String(cfg._id || REPLSET); r.setVersion = cfg.version || i32(1);
    r.hosts = ms.filter(m => !m.arbiterOnly && !m.hidden && (m.priority == null || num(m.priority) > 0)).map(host);
    const passives = ms.filter(m => !m.arbiterOnly && !m.hidden && m.priority != null && num(m.priority) === 0).map(host);
    const arbiters = ms.filter(m => m.arbiterOnly).map(host);
    if (passives.length) r.passives = passives;
    if (arbiters.length) r.arbiters = arbiters;
    Object.assign(r, { secondary: false, primary: ME, me: ME, electionId,
      lastWrite: { opTime: { ts: new Timestamp({ t: Math.floor(Date.now() / 1000), i: 1 }), t: Long.ONE }, lastWriteDate: new Date() } });
  }
  if (MONGOS) r.msg = 'isdbgrid';
  Object.assign(r, { maxBsonObjectSize: i32(16777216), maxMessageSizeBytes: i32(48000000), maxWriteBatchSize: i32(100000),
    localTime: new Date(), logicalSessionTimeoutMinutes: i32(30), connectionId: i32(ctx.conn.id),
    minWireVersion: i32(0), maxWireVersion: i32(17), readOnly: false });
  if (cmd.saslSupportedMechs) r.saslSupportedMechs = ['SCRAM-SHA-1', 'SCRAM-SHA-256'];
  return r;
}
C.hello = C.isMaster = C.ismaster = hello;
C.buildInfo = C.buildinfo = () => ({ version: VERSION, gitVersion: '0000000000000000000000000000000000000000', modules: [],
  allocator: 'system', javascriptEngine: 'none', sysInfo: 'deprecated', versionArray: [i32(6), i32(0), i32(14), i32(0)],
  openssl: { running: 'disabled' }, buildEnvironment: { target_os: os.platform(), target_arch: os.arch() },
  bits: i32(64), debug: false, maxBsonObjectSize: i32(16777216), storageEngines: ['inMemory'] });
C.ping = () => ({});
C.endSessions = C.killSessions = C.refreshSessions = C.startSession = () => ({});
C.getLastError = C.getlasterror = () => ({ n: i32(0), err: null, connectionId: i32(0) });
C.whatsmyuri = (cmd, ctx) => ({ you: ctx.conn.remote });
C.getLog = cmd => (cmd.getLog === '*' ? { names: ['global', 'startupWarnings'] } : { totalLinesWritten: i32(0), log: [] });
C.getCmdLineOpts = () => {
  const parsed = { net: { port: i32(PORT), bindIp: BIND } };
  if (REPLSET) parsed.replication = { replSet: REPLSET };
  return { argv: ['mongod'].concat(args), parsed };
};
const PARAMS = { featureCompatibilityVersion: { version: '6.0' }, authenticationMechanisms: ['SCRAM-SHA-1', 'SCRAM-SHA-256'],
  logLevel: i32(0), quiet: false, maxBSONDepth: i32(200), internalQueryMaxBlockingSortMemoryUsageBytes: i32(104857600),
  javascriptProtection: false, notablescan: false, ttlMonitorEnabled: true };
C.getParameter = cmd => {
  const r = {}, fcv = getColl('admin', 'system.version');
  const v = fcv && fcv.docs.find(d => d._id === 'featureCompatibilityVersion');
  if (v) PARAMS.featureCompatibilityVersion = { version: v.version };
  for (const k of Object.keys(PARAMS)) if (cmd.getParameter === '*' || (isPlain(cmd.getParameter) && cmd.getParameter.allParameters) || cmd[k] !== undefined) r[k] = PARAMS[k];
  if (!Object.keys(r).length) fail(72, 'InvalidOptions', 'no option found to get');
  return r;
};
C.setParameter = cmd => { const r = {}; for (const k of Object.keys(opts(cmd))) { r.was = PARAMS[k]; PARAMS[k] = cmd[k]; } return r; };
C.hostInfo = () => ({
  system: { currentTime: new Date(), hostname: os.hostname(), cpuAddrSize: i32(64), memSizeMB: Long.fromNumber(Math.round(os.totalmem() / 1048576)),
    numCores: i32(os.cpus().length), cpuArch: os.arch(), numaEnabled: false },
  os: { type: os.type(), name: os.type(), version: os.release() },
  extra: { versionString: os.version ? os.version() : os.release(), cpuFrequencyMHz: String(os.cpus()[0] ? os.cpus()[0].speed : 0) } });
C.serverStatus = (cmd, ctx) => {
  const mem = process.memoryUsage(), L = n => Long.fromNumber(n);
  const oc = {}; for (const [k, v] of Object.entries(opcounters)) oc[k] = L(v);
  const r = { host: os.hostname() + ':' + PORT, version: VERSION, process: MONGOS ? 'mongos' : 'mongod', pid: L(process.pid),
    uptime: dbl(Math.floor((Date.now() - started) / 1000)), uptimeMillis: L(Date.now() - started),
    uptimeEstimate: L(Math.floor((Date.now() - started) / 1000)), localTime: new Date(),
    asserts: { regular: i32(0), warning: i32(0), msg: i32(0), user: i32(0), rollovers: i32(0) },
    connections: { current: i32(connCurrent), available: i32(838860 - connCurrent), totalCreated: i32(connTotal), active: i32(inprog.size) },
    globalLock: { totalTime: L((Date.now() - started) * 1000), currentQueue: { total: i32(0), readers: i32(0), writers: i32(0) },
      activeClients: { total: i32(inprog.size), readers: i32(0), writers: i32(0) } },
    mem: { bits: i32(64), resident: i32(Math.round(mem.rss / 1048576)), virtual: i32(Math.round((mem.rss + mem.external) / 1048576)), supported: true },
    network: { bytesIn: L(network.bytesIn), bytesOut: L(network.bytesOut), numRequests: L(network.numRequests) },
    opcounters: oc, opcountersRepl: { insert: L(0), query: L(0), update: L(0), delete: L(0), getmore: L(0), command: L(0) },
    storageEngine: { name: 'inMemory', supportsCommittedReads: true, persistent: false } };
  if (REPLSET) { const cfg = replConfig() || {}; r.repl = { setName: REPLSET, setVersion: cfg.version, isWritablePrimary: true, secondary: false, hosts: (cfg.members || []).map(m => m.host), primary: ME, me: ME }; }
  return r;
};
C.currentOp = (cmd, ctx) => {
  const ops = [...inprog.values()].map(o => ({ ...o, secs_running: Long.fromNumber(Math.floor((Date.now() - o.start) / 1000)),
    microsecs_running: Long.fromNumber((Date.now() - o.start) * 1000), currentOpTime: new Date().toISOString() }));
  for (const o of ops) delete o.start;
  const filter = {}; for (const [k, v] of Object.entries(opts(cmd))) if (k !== '$all' && k !== '$ownOps') filter[k] = v;
  return { inprog: S.matchDocs(ops, filter) };
};
C.killOp = cmd => {
  const op = num(cmd.op);
  if (inprog.has(op)) killed.add(op);
  return { info: 'attempting to kill op' };
};
C.listCommands = () => { const commands = {}; for (const k of Object.keys(C).sort()) commands[k] = { help: '', requiresAuth: false, adminOnly: false }; return { commands }; };
C.connectionStatus = () => ({ authInfo: { authenticatedUsers: [], authenticatedUserRoles: [] } });
C.logout = () => ({});
C.fsync = () => ({ numFiles: i32(1) });
C.features = () => ({ oidMachine: i32(0) });
C.isdbgrid = () => { if (!MONGOS) fail(59, 'CommandNotFound', "no such command: 'isdbgrid'"); return { isdbgrid: i32(1), hostname: os.hostname() }; };

// ---- replica set (--replset NAME)
C.replSetGetStatus = () => {
  if (MONGOS) fail(59, 'CommandNotFound', "no such command: 'replSetGetStatus'");
  if (!REPLSET) fail(76, 'NoReplicationEnabled', 'not running with --replSet');
  const cfg = replConfig();
  const up = Math.floor((Date.now() - started) / 1000);
  const members = (cfg.members || []).map(m => {
    const self = String(m.host) === ME;
    const st = self ? 1 : 8;
    const o = { _id: m._id, name: m.host, health: dbl(self ? 1 : 0), state: i32(st), stateStr: self ? 'PRIMARY' : '(not reachable/healthy)', uptime: i32(self ? up : 0) };
    if (self) Object.assign(o, { optime: { ts: new Timestamp({ t: Math.floor(Date.now() / 1000), i: 1 }), t: Long.ONE }, optimeDate: new Date(), self: true, electionDate: new Date(started) });
    else o.lastHeartbeatMessage = `Error connecting to ${m.host}`;
    return o;
  });
  return { set: String(cfg._id), date: new Date(), myState: i32(1), term: Long.ONE, heartbeatIntervalMillis: Long.fromNumber(2000), members };
};
C.replSetGetConfig = () => {
  if (!REPLSET) fail(76, 'NoReplicationEnabled', 'not running with --replSet');
  return { config: replConfig() };
};
C.replSetReconfig = cmd => {
  if (MONGOS) fail(59, 'CommandNotFound', "no such command: 'replSetReconfig'");
  if (!REPLSET) fail(76, 'NoReplicationEnabled', 'not running with --replSet');
  const nc = cmd.replSetReconfig, cur = replConfig();
  if (!isPlain(nc)) fail(14, 'TypeMismatch', "BSON field 'replSetReconfig' is the wrong type, expected type 'object'");
  if (String(nc._id) !== REPLSET) fail(93, 'InvalidReplicaSetConfig', `New and old configurations differ in replica set name; old was ${REPLSET}, and new is ${nc._id}`);
  if (!Array.isArray(nc.members) || !nc.members.length) fail(93, 'InvalidReplicaSetConfig', 'Replica set configuration must contain at least one member');
  const ids = new Set(), hosts = new Set();
  for (const m of nc.members) {
    if (!m.host) fail(93, 'InvalidReplicaSetConfig', 'replica set member is missing its host field');
    if (ids.has(num(m._id)) || hosts.has(String(m.host))) fail(93, 'InvalidReplicaSetConfig', `Found two member configurations with same _id or host field: ${m.host}`);
    ids.add(num(m._id)); hosts.add(String(m.host));
  }
  if (!hosts.has(ME)) fail(74, 'NodeNotFound', `No host described in new configuration with {version: ${num(nc.version)}} for replica set ${REPLSET} maps to this node`);
  let version = num(nc.version) || 0;
  if (cmd.force) version = Math.max(version, num(cur.version) + 10000 + Math.floor(Math.random() * 100000));
  else if (version <= num(cur.version)) fail(103, 'NewReplicaSetConfigurationIncompatible', `New replica set configuration version must be greater than old, but ${version} is not greater than ${num(cur.version)} for replica set ${REPLSET}`);
  const doc = { ...nc, version: i32(version) };
  const c = getColl('local', 'system.replset');
  c.docs = [doc];
  return {};
};
C.replSetInitiate = () => fail(23, 'AlreadyInitialized', 'already initialized');
C.replSetStepDown = () => fail(20, 'IllegalOperation', 'not supported by this server: it is the only electable member');

// ---- sharding router (--mongos)
const mongosOnly = name => { if (!MONGOS) fail(59, 'CommandNotFound', `no such command: '${name}'`); };
C.addShard = cmd => {
  mongosOnly('addShard');
  const host = String(cmd.addShard);
  const c = getColl('config', 'shards', true);
  if (c.docs.some(d => String(d.host) === host)) fail(96, 'OperationFailed', `host ${host} is already a member of the cluster`);
  let name = cmd.name;
  if (!name) { let i = 0; do name = 'shard' + String(i++).padStart(4, '0'); while (c.docs.some(d => d._id === name)); }
  if (c.docs.some(d => d._id === name)) fail(96, 'OperationFailed', `shard name ${name} already exists`);
  const d = { _id: name, host, state: i32(1) };
  if (cmd.maxSize != null) d.maxSize = Long.fromNumber(num(cmd.maxSize));
  S.insertDocs('config', 'shards', [d]);
  return { shardAdded: name };
};
C.removeShard = cmd => {
  mongosOnly('removeShard');
  const c = getColl('config', 'shards');
  const d = c && c.docs.find(x => x._id === String(cmd.removeShard));
  if (!d) fail(70, 'ShardNotFound', `Shard ${cmd.removeShard} not found`);
  if (c.docs.length === 1) fail(20, 'IllegalOperation', 'Operation not allowed because it would remove the last shard');
  if (!d.draining) {
    S.replaceDoc('config', c, d, { ...d, draining: true });
    return { msg: 'draining started successfully', state: 'started', shard: d._id, note: 'you need to call removeShard again to check on progress', dbsToMove: [] };
  }
  c.docs = c.docs.filter(x => x._id !== d._id);
  return { msg: 'removeshard completed successfully', state: 'completed', shard: d._id };
};
C.listShards = () => { mongosOnly('listShards'); const c = getColl('config', 'shards'); return { shards: c ? c.docs.slice() : [] }; };

// ---- users and roles (kept in admin.system.users / admin.system.roles; no authentication)
const ADMIN_ONLY = ['clusterAdmin', 'clusterManager', 'clusterMonitor', 'hostManager', 'backup', 'restore', 'readAnyDatabase',
  'readWriteAnyDatabase', 'userAdminAnyDatabase', 'dbAdminAnyDatabase', 'root', '__system'];
const A = {
  read: ['changeStream', 'collStats', 'dbHash', 'dbStats', 'find', 'killCursors', 'listCollections', 'listIndexes'],
  readWrite: ['changeStream', 'collStats', 'convertToCapped', 'createCollection', 'createIndex', 'dbHash', 'dbStats', 'dropCollection',
    'dropIndex', 'find', 'insert', 'killCursors', 'listCollections', 'listIndexes', 'remove', 'renameCollectionSameDB', 'update'],
  dbAdmin: ['bypassDocumentValidation', 'collMod', 'collStats', 'compact', 'convertToCapped', 'createCollection', 'createIndex', 'dbStats',
    'dropCollection', 'dropDatabase', 'dropIndex', 'enableProfiler', 'listCollections', 'listIndexes', 'planCacheIndexFilter',
    'planCacheRead', 'planCacheWrite', 'reIndex', 'renameCollectionSameDB', 'storageDetails', 'validate'],
  userAdmin: ['changeCustomData', 'changePassword', 'createRole', 'createUser', 'dropRole', 'dropUser', 'grantRole', 'revokeRole',
    'setAuthenticationRestriction', 'viewRole', 'viewUser'],
  clusterMonitor: ['connPoolStats', 'getCmdLineOpts', 'getLog', 'getParameter', 'hostInfo', 'inprog', 'listDatabases', 'listShards',
    'netstat', 'replSetGetConfig', 'replSetGetStatus', 'serverStatus', 'shardingState', 'top'],
  hostManager: ['applicationMessage', 'closeAllDatabases', 'connPoolSync', 'flushRouterConfig', 'fsync', 'invalidateUserCache',
    'killAnyCursor', 'killAnySession', 'killop', 'logRotate', 'resync', 'setParameter', 'shutdown', 'touch', 'unlock'],
  clusterManager: ['addShard', 'appendOplogNote', 'applicationMessage', 'cleanupOrphaned', 'flushRouterConfig', 'listSessions',
    'listShards', 'removeShard', 'replSetConfigure', 'replSetGetConfig', 'replSetGetStatus', 'replSetStateChange', 'resync'],
  backup: ['listDatabases', 'listCollections', 'listIndexes', 'find', 'collStats', 'dbStats', 'dbHash', 'getParameter', 'serverStatus', 'setFeatureCompatibilityVersion'],
  restore: ['bypassDocumentValidation', 'changeCustomData', 'changePassword', 'collMod', 'convertToCapped', 'createCollection', 'createIndex',
    'createRole', 'createUser', 'dropCollection', 'dropRole', 'dropUser', 'grantRole', 'insert', 'revokeRole', 'viewRole', 'viewUser'],
};
const anyDb = { db: '', collection: '' }, cluster = { cluster: true };
function builtinRole(role, db) {
  const P = (resource, acts) => ({ resource, actions: A[acts] });
  const R = r => ({ role: r, db: 'admin' });
  switch (role) {
    case 'read': case 'readWrite': case 'dbAdmin': case 'userAdmin': return { privileges: [P({ db, collection: '' }, role)], roles: [] };
    case 'dbOwner': return { privileges: [], roles: ['readWrite', 'dbAdmin', 'userAdmin'].map(r => ({ role: r, db })) };
    case 'enableSharding': return { privileges: [{ resource: { db: '', collection: '' }, actions: ['enableSharding', 'refineCollectionShardKey', 'reshardCollection'] }], roles: [] };
  }
  if (db !== 'admin') return null;
  switch (role) {
    case 'readAnyDatabase': return { privileges: [P(anyDb, 'read'), { resource: cluster, actions: ['listDatabases'] }], roles: [] };
    case 'readWriteAnyDatabase': return { privileges: [P(anyDb, 'readWrite'), { resource: cluster, actions: ['listDatabases'] }], roles: [] };
    case 'dbAdminAnyDatabase': return { privileges: [P(anyDb, 'dbAdmin'), { resource: cluster, actions: ['listDatabases'] }], roles: [] };
    case 'userAdminAnyDatabase': return { privileges: [P(anyDb, 'userAdmin'), { resource: cluster, actions: ['listDatabases', 'invalidateUserCache'] }], roles: [] };
    case 'clusterMonitor': case 'hostManager': case 'clusterManager': return { privileges: [P(cluster, role)], roles: [] };
    case 'clusterAdmin': return { privileges: [{ resource: cluster, actions: ['dropConnections', 'killAnyCursor'] }], roles: ['clusterManager', 'clusterMonitor', 'hostManager'].map(R) };
    case 'backup': case 'restore': return { privileges: [P(anyDb, role)], roles: [] };
    case 'root': return { privileges: [], roles: ['readWriteAnyDatabase', 'dbAdminAnyDatabase', 'userAdminAnyDatabase', 'clusterAdmin', 'restore', 'backup'].map(R) };
    case '__system': return { privileges: [{ resource: { anyResource: true }, actions: ['anyAction'] }], roles: [] };
  }
  return null;
}
const BUILTIN = ['read', 'readWrite', 'dbAdmin', 'dbOwner', 'userAdmin', 'enableSharding'].concat(ADMIN_ONLY);
const normRoles = (roles, db) => (roles || []).map(r => typeof r === 'string' ? { role: r, db } : { role: String(r.role), db: String(r.db || db) });
function lookupRole(role, db) {
  const b = builtinRole(role, db);
  if (b) return { role, db, isBuiltin: true, ...b };
  const c = getColl('admin', 'system.roles');
  const d = c && c.docs.find(x => x._id === `${db}.${role}`);
  return d ? { role: d.role, db: d.db, isBuiltin: false, privileges: d.privileges || [], roles: d.roles || [] } : null;
}
function checkRolesExist(roles) {
  for (const r of roles) if (!lookupRole(r.role, r.db)) fail(31, 'RoleNotFound', `Could not find role: ${r.role}@${r.db}`);
}
// Role closure: inherited roles and privileges.
function inherited(roles) {
  const seen = new Map(), privs = [];
  const visit = r => {
    const k = `${r.db}.${r.role}`; if (seen.has(k)) return;
    const d = lookupRole(r.role, r.db); if (!d) return;
    seen.set(k, { role: d.role, db: d.db }); privs.push(...d.privileges);
    d.roles.forEach(visit);
  };
  roles.forEach(visit);
  return { roles: [...seen.values()], privileges: privs };
}
const userColl = () => getColl('admin', 'system.users', true);
function findUser(user, db) { const c = getColl('admin', 'system.users'); return c && c.docs.find(d => d._id === `${db}.${user}`); }
C.createUser = (cmd, ctx) => {
  const user = String(cmd.createUser), db = ctx.db;
  if (findUser(user, db)) fail(51003, 'Location51003', `User "${user}@${db}" already exists`);
  if (!Array.isArray(cmd.roles)) fail(2, 'BadValue', '"createUser" command requires a "roles" array');
  const roles = normRoles(cmd.roles, db); checkRolesExist(roles);
  const mechs = cmd.mechanisms || ['SCRAM-SHA-1', 'SCRAM-SHA-256'];
  const d = { _id: `${db}.${user}`, userId: S.uuid(), user, db, credentials: credentials(user, cmd.pwd, mechs), roles };
  if (cmd.customData) d.customData = cmd.customData;
  if (cmd.authenticationRestrictions) d.authenticationRestrictions = cmd.authenticationRestrictions;
  S.insertDocs('admin', 'system.users', [d]);
  return {};
};
// SCRAM credentials as mongod stores them (salted, iterated).
function credentials(user, pwd, mechs) {
  const crypto = require('crypto'), cr = {};
  if (pwd == null) return cr;
  for (const m of mechs) {
    const sha1 = m === 'SCRAM-SHA-1', hash = sha1 ? 'sha1' : 'sha256', iter = sha1 ? 10000 : 15000;
    const salt = crypto.randomBytes(sha1 ? 16 : 28);
    const pass = sha1 ? crypto.createHash('md5').update(`${user}:mongo:${pwd}`).digest('hex') : String(pwd);
    const salted = crypto.pbkdf2Sync(pass, salt, iter, sha1 ? 20 : 32, hash);
    const hm = k => crypto.createHmac(hash, salted).update(k).digest();
    cr[m] = { iterationCount: i32(iter), salt: salt.toString('base64'),
      storedKey: crypto.createHash(hash).update(hm('Client Key')).digest('base64'), serverKey: hm('Server Key').toString('base64') };
  }
  return cr;
}
C.updateUser = (cmd, ctx) => {
  const user = String(cmd.updateUser), db = ctx.db, old = findUser(user, db);
  if (!old) fail(11, 'UserNotFound', `Could not find user "${user}@${db}"`);
  const d = { ...old };
  const had = Object.keys(old.credentials || {});
  if (cmd.pwd != null) d.credentials = credentials(user, cmd.pwd, cmd.mechanisms || (had.length ? had : ['SCRAM-SHA-1', 'SCRAM-SHA-256']));
  if (cmd.roles) { d.roles = normRoles(cmd.roles, db); checkRolesExist(d.roles); }
  if (cmd.customData) d.customData = cmd.customData;
  if (cmd.authenticationRestrictions) d.authenticationRestrictions = cmd.authenticationRestrictions;
  S.replaceDoc('admin', userColl(), old, d);
  return {};
};
C.dropUser = (cmd, ctx) => {
  const user = String(cmd.dropUser), old = findUser(user, ctx.db);
  if (!old) fail(11, 'UserNotFound', `Could not find user "${user}@${ctx.db}"`);
  const c = userColl(); c.docs = c.docs.filter(d => d !== old);
  return {};
};
C.dropAllUsersFromDatabase = (cmd, ctx) => {
  const c = userColl(), before = c.docs.length; c.docs = c.docs.filter(d => d.db !== ctx.db);
  return { n: i32(before - c.docs.length) };
};
function grantRevoke(kind, coll, find, notFound) {
  return (cmd, ctx) => {
    const name = String(cmd[Object.keys(cmd)[0]]), old = find(name, ctx.db);
    if (!old) fail(notFound[0], notFound[1], `Could not find ${notFound[2]} "${name}@${ctx.db}"`);
    const roles = normRoles(cmd.roles, ctx.db);
    if (kind === 'grant') checkRolesExist(roles);
    const keep = (old.roles || []).filter(r => !roles.some(x => x.role === r.role && x.db === r.db));
    S.replaceDoc('admin', coll(), old, { ...old, roles: kind === 'grant' ? keep.concat(roles) : keep });
    return {};
  };
}
C.grantRolesToUser = grantRevoke('grant', userColl, findUser, [11, 'UserNotFound', 'user']);
C.revokeRolesFromUser = grantRevoke('revoke', userColl, findUser, [11, 'UserNotFound', 'user']);
function userTargets(spec, db) {
  if (spec === 1 || num(spec) === 1) return d => d.db === db;
  if (isPlain(spec) && spec.forAllDBs) return () => true;
  const list = [].concat(spec).map(u => typeof u === 'string' ? { user: u, db } : { user: u.user, db: u.db || db });
  return d => list.some(u => u.user === d.user && u.db === d.db);
}
C.usersInfo = (cmd, ctx) => {
  const c = getColl('admin', 'system.users');
  let users = c ? c.docs.filter(userTargets(cmd.usersInfo, ctx.db)) : [];
  if (cmd.filter) users = S.matchDocs(users, cmd.filter);
  users = users.map(u => {
    const o = { _id: u._id, userId: u.userId, user: u.user, db: u.db, roles: u.roles || [], mechanisms: Object.keys(u.credentials || {}) };
    if (u.customData) o.customData = u.customData;
    if (cmd.showCredentials) o.credentials = u.credentials;
    if (cmd.showPrivileges) { const inh = inherited(o.roles); o.inheritedRoles = inh.roles; o.inheritedPrivileges = inh.privileges; }
    return o;
  });
  return { users };
};
const roleColl = () => getColl('admin', 'system.roles', true);
const findRole = (role, db) => { const c = getColl('admin', 'system.roles'); return c && c.docs.find(d => d._id === `${db}.${role}`); };
C.createRole = (cmd, ctx) => {
  const role = String(cmd.createRole), db = ctx.db;
  if (findRole(role, db) || builtinRole(role, db)) fail(51002, 'Location51002', `Role "${role}@${db}" already exists`);
  if (!Array.isArray(cmd.privileges)) fail(2, 'BadValue', '"createRole" command requires a "privileges" array');
  const roles = normRoles(cmd.roles, db); checkRolesExist(roles);
  const d = { _id: `${db}.${role}`, role, db, privileges: cmd.privileges, roles };
  if (cmd.authenticationRestrictions) d.authenticationRestrictions = cmd.authenticationRestrictions;
  S.insertDocs('admin', 'system.roles', [d]);
  return {};
};
C.updateRole = (cmd, ctx) => {
  const role = String(cmd.updateRole), old = findRole(role, ctx.db);
  if (!old) fail(31, 'RoleNotFound', `Role ${role}@${ctx.db} not found`);
  const d = { ...old };
  if (cmd.privileges) d.privileges = cmd.privileges;
  if (cmd.roles) { d.roles = normRoles(cmd.roles, ctx.db); checkRolesExist(d.roles); }
  S.replaceDoc('admin', roleColl(), old, d);
  return {};
};
C.dropRole = (cmd, ctx) => {
  const role = String(cmd.dropRole), old = findRole(role, ctx.db);
  if (!old) fail(31, 'RoleNotFound', `Role ${role}@${ctx.db} not found`);
  const c = roleColl(); c.docs = c.docs.filter(d => d !== old);
  const uc = getColl('admin', 'system.users');
  for (const u of uc ? uc.docs.slice() : []) if ((u.roles || []).some(r => r.role === role && r.db === ctx.db))
    S.replaceDoc('admin', uc, u, { ...u, roles: u.roles.filter(r => !(r.role === role && r.db === ctx.db)) });
  return {};
};
C.grantRolesToRole = grantRevoke('grant', roleColl, findRole, [31, 'RoleNotFound', 'role']);
C.revokeRolesFromRole = grantRevoke('revoke', roleColl, findRole, [31, 'RoleNotFound', 'role']);
C.rolesInfo = (cmd, ctx) => {
  const db = ctx.db, spec = cmd.rolesInfo;
  let list;
  if (spec === 1 || num(spec) === 1 || (isPlain(spec) && spec.forAllDBs)) {
    const c = getColl('admin', 'system.roles');
    list = (c ? c.docs : []).filter(d => (isPlain(spec) && spec.forAllDBs) || d.db === db).map(d => lookupRole(d.role, d.db));
    if (cmd.showBuiltinRoles) list = BUILTIN.map(r => lookupRole(r, db)).filter(Boolean).concat(list);
  } else list = [].concat(spec).map(r => typeof r === 'string' ? lookupRole(r, db) : lookupRole(r.role, r.db || db)).filter(Boolean);
  const roles = list.map(r => {
    const inh = inherited(r.roles);
    const o = { _id: `${r.db}.${r.role}`, role: r.role, db: r.db, isBuiltin: r.isBuiltin, roles: r.roles, inheritedRoles: inh.roles };
    if (cmd.showPrivileges) { o.privileges = r.privileges; o.inheritedPrivileges = r.privileges.concat(inh.privileges); }
    return o;
  });
  return { roles };
};

// ---- dispatch
const ALIASES = { collstats: 'collStats', deleteIndexes: 'dropIndexes', mapreduce: 'mapReduce', ismaster: 'isMaster', findandmodify: 'findAndModify' };
const NO_COUNT = new Set(['find', 'getMore', 'insert', 'update', 'delete']);
const ADMIN_DB_ONLY = new Set(['currentOp', 'killOp', 'getCmdLineOpts', 'addShard', 'removeShard', 'listShards', 'copydb',
  'renameCollection', 'listDatabases', 'replSetGetStatus', 'replSetGetConfig', 'replSetReconfig']);
function execute(cmd, db, conn) {
  const name = Object.keys(cmd)[0];
  const fn = name && Object.prototype.hasOwnProperty.call(C, name) ? C[name] : null;
  const opid = nextOpId++;
  const ctx = {
    db, conn, count: (k, n = 1) => { opcounters[k] += n; },
    serverInfo: () => ({ host: os.hostname(), port: i32(PORT), version: VERSION, gitVersion: '0000000000000000000000000000000000000000' }),
  };
  if (!NO_COUNT.has(ALIASES[name] || name)) opcounters.command++;
  const shown = {}; for (const k of Object.keys(cmd)) if (k !== 'lsid' && k !== '$clusterTime' && k !== 'documents' && k !== 'updates') shown[k] = cmd[k];
  inprog.set(opid, { type: 'op', host: os.hostname() + ':' + PORT, desc: 'conn' + conn.id, connectionId: i32(conn.id), client: conn.remote,
    active: true, currentOpTime: '', opid: i32(opid), op: name === 'insert' || name === 'update' || name === 'getMore' ? name : name === 'find' ? 'query' : name === 'delete' ? 'remove' : 'command',
    ns: `${db}.${typeof cmd[name] === 'string' ? cmd[name] : '$cmd'}`, command: shown, numYields: i32(0), locks: {}, waitingForLock: false, start: Date.now() });
  try {
    if (!fn) fail(59, 'CommandNotFound', `no such command: '${name}'`);
    if (ADMIN_DB_ONLY.has(name) && db !== 'admin') fail(13, 'Unauthorized', `${name} may only be run against the admin database.`);
    const r = fn(cmd, ctx) || {};
    if (killed.has(opid)) fail(11601, 'Interrupted', 'operation was interrupted');
    return { ...r, ok: dbl(1) };
  } catch (e) {
    if (!(e instanceof S.CmdError)) {
      if (e && (e instanceof SyntaxError || /node_modules.mingo|evalmachine/.test(String(e.stack))))
        return { ok: dbl(0), errmsg: String(e.message), code: i32(2), codeName: 'BadValue' };
      console.error(`${name}: ${e && e.stack}`);
      return { ok: dbl(0), errmsg: String(e && e.message), code: i32(1), codeName: 'InternalError' };
    }
    return { ok: dbl(0), errmsg: e.message, code: i32(e.code), codeName: e.codeName };
  } finally { inprog.delete(opid); killed.delete(opid); }
}

// ---- wire protocol
const OP_REPLY = 1, OP_QUERY = 2004, OP_MSG = 2013;
const DECODE = { promoteValues: false, promoteLongs: false, promoteBuffers: false, bsonRegExp: false };
let nextRequestId = 1;
function cstring(buf, off) { const end = buf.indexOf(0, off); return [buf.toString('utf8', off, end), end + 1]; }
function frame(opCode, responseTo, body) {
  const h = Buffer.alloc(16);
  h.writeInt32LE(16 + body.length, 0); h.writeInt32LE(nextRequestId++, 4); h.writeInt32LE(responseTo, 8); h.writeInt32LE(opCode, 12);
  return Buffer.concat([h, body]);
}
function handleMessage(conn, msg) {
  const requestId = msg.readInt32LE(4), opCode = msg.readInt32LE(12);
  network.numRequests++;
  if (opCode === OP_MSG) {
    const flags = msg.readUInt32LE(16);
    const end = msg.length - (flags & 1 ? 4 : 0);
    let off = 20, body = null; const seqs = [];
    while (off < end) {
      const kind = msg[off++];
      if (kind === 0) { const len = msg.readInt32LE(off); body = BSON.deserialize(msg.subarray(off, off + len), DECODE); off += len; }
      else if (kind === 1) {
        const len = msg.readInt32LE(off), stop = off + len;
        const [id, p] = cstring(msg, off + 4); let q = p; const docs = [];
        while (q < stop) { const l = msg.readInt32LE(q); docs.push(BSON.deserialize(msg.subarray(q, q + l), DECODE)); q += l; }
        seqs.push([id, docs]); off = stop;
      } else throw new Error('bad OP_MSG section kind ' + kind);
    }
    for (const [id, docs] of seqs) body[id] = docs;
    const db = typeof body.$db === 'string' ? body.$db : 'admin';
    const reply = execute(body, db, conn);
    if (flags & 2) return;          // moreToCome: no reply
    const doc = BSON.serialize(reply);
    const head = Buffer.alloc(5); head.writeUInt32LE(0, 0); head[4] = 0;
    send(conn, frame(OP_MSG, requestId, Buffer.concat([head, doc])));
  } else if (opCode === OP_QUERY) {
    let off = 20;
    const [ns, p] = cstring(msg, off); off = p + 8;
    const len = msg.readInt32LE(off);
    let q = BSON.deserialize(msg.subarray(off, off + len), DECODE);
    let reply, flags = 0;
    if (ns.endsWith('.$cmd')) {
      if (q.$query && isPlain(q.$query)) q = q.$query;
      reply = execute(q, ns.slice(0, -5), conn);
    } else { reply = { $err: 'OP_QUERY is no longer supported for queries; use the find command', code: i32(5739101) }; flags = 2; }
    const doc = BSON.serialize(reply);
    const head = Buffer.alloc(20);
    head.writeInt32LE(flags, 0); head.writeBigInt64LE(0n, 4); head.writeInt32LE(0, 12); head.writeInt32LE(1, 16);
    send(conn, frame(OP_REPLY, requestId, Buffer.concat([head, doc])));
  } else {
    conn.socket.destroy();
  }
}
function send(conn, buf) { network.bytesOut += buf.length; conn.socket.write(buf); }

let nextConnId = 1;
const server = net.createServer(socket => {
  const conn = { id: nextConnId++, socket, remote: `${socket.remoteAddress}:${socket.remotePort}` };
  connCurrent++; connTotal++;
  socket.setNoDelay(true);
  let buf = Buffer.alloc(0);
  socket.on('data', chunk => {
    network.bytesIn += chunk.length;
    buf = buf.length ? Buffer.concat([buf, chunk]) : chunk;
    while (buf.length >= 4) {
      const len = buf.readInt32LE(0);
      if (len < 16 || len > 48000000) { socket.destroy(); return; }
      if (buf.length < len) break;
      const msg = buf.subarray(0, len); buf = buf.subarray(len);
      try { handleMessage(conn, msg); } catch (e) { console.error('bad message:', e.message); socket.destroy(); return; }
    }
  });
  socket.on('error', () => {});
  socket.on('close', () => { connCurrent--; });
});

// ---- start: the databases a fresh mongod shows, and the replica set / router catalog
S.insertDocs('admin', 'system.version', [{ _id: 'featureCompatibilityVersion', version: '6.0' }]);
S.insertDocs('local', 'startup_log', [{ _id: `${os.hostname()}-${started}`, hostname: os.hostname(), startTime: new Date(started),
  startTimeLocal: new Date(started).toString(), cmdLine: C.getCmdLineOpts().parsed, pid: Long.fromNumber(process.pid), buildinfo: C.buildInfo() }]);
if (REPLSET) S.insertDocs('local', 'system.replset', [{ _id: REPLSET, version: i32(1), term: i32(1), protocolVersion: Long.ONE,
  members: [{ _id: i32(0), host: ME, arbiterOnly: false, buildIndexes: true, hidden: false, priority: dbl(1), tags: {}, secondaryDelaySecs: Long.ZERO, votes: i32(1) }],
  settings: { chainingAllowed: true, heartbeatIntervalMillis: i32(2000), heartbeatTimeoutSecs: i32(10), electionTimeoutMillis: i32(10000), replicaSetId: electionId } }]);
if (MONGOS) {
  getColl('config', 'shards', true);
  S.insertDocs('config', 'version', [{ _id: 1, clusterId: new ObjectId() }]);
}
server.listen(PORT, BIND, () => console.log(`mongod stand-in listening on ${BIND}:${PORT}${REPLSET ? ' (replica set ' + REPLSET + ')' : ''}${MONGOS ? ' (mongos)' : ''}`));
const stop = () => { server.close(); process.exit(0); };
process.on('SIGINT', stop); process.on('SIGTERM', stop);
C.shutdown = () => { setImmediate(stop); return {}; };
