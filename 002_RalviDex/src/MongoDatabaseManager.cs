/*
 * Represents one MongoDB collection as a menu and tree node. It holds that collection's settings
 * object and the owning database wrapper, and builds menu items and command text from them.
 * Document, field and index changes go either through the driver's IMongoCollection or through the
 * database wrapper's helper calls. The settings object is changed in place by Reset and
 * SetPassword, so later GetConnection and GetTooltip calls see the new values. The stats document
 * is cached for 15 seconds and feeds both ComputeUncachedName and GetIndexes; the field-name list
 * is cached for 300 seconds. The Async variants wrap the synchronous methods in
 * Task.Factory.StartNew.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MongoDB.Bson;
using MongoDB.Driver;

#region カスタム例外

/// <summary>
/// DatabaseManager用のカスタム例外
/// </summary>
internal class StoreException3 : Exception
{
	/// <summary>
	/// カスタム型例外を発行するためのコンストラクタ
	/// </summary>
	/// <param name="message">例外メッセージ</param>
	/// <param name="exception">ラップしたい例外</param>
	public StoreException3(string message, Exception exception = null)
		: base(message, exception)
	{
		// Do Nothing.
	}
}

#endregion カスタム例外

/// <summary>
/// MongoDBコレクション管理屋さん
/// </summary>
internal sealed class MongoCollectionStore : OwnedItemBase, IUserEditor, INodeBase, IPageEntryProvider, IIndexProvider
{
	#region field

	/// <summary>
	/// コレクション設定情報
	/// </summary>
	private readonly CollectionOptions3 _collectionInformation;

	/// <summary>
	/// DBの親となるクラス
	/// </summary>
	private readonly IMongoStore2 _database;

	/// <summary>
	/// 表示用アイコン
	/// </summary>
	private static Bitmap _icon;

	/// <summary>
	/// キャッシュ用StatsDocument
	/// </summary>
	/// <remarks>GetUserDocumentBasicメソッドで取得すること</remarks>
	private BsonDocument _statsDocumentForSort = null;

	/// <summary>
	/// 前回取得時刻
	/// </summary>
	/// <remarks>GetUserDocumentBasicメソッドで取得すること</remarks>
	private DateTime _statsDocumentGetTime = DateTime.MinValue;

	/// <summary>
	/// 最後にフィールド名一覧を取得した時刻
	/// </summary>
	private DateTime _countCollectionsLastAccessedTime = DateTime.MinValue;

	/// <summary>
	/// 最後に取得したフィールド名一覧
	/// </summary>
	private IEnumerable<string> _countCollectionsCache = null;

	#endregion field

	/// <summary>
	/// コレクション管理屋さんの初期化
	/// </summary>
	/// <param name="database">DBの親となるクラス</param>
	/// <param name="config">コレクション設定情報</param>
	/// <param name="parent_node">親Node</param>
	/// <exception cref="ArgumentNullException">nullが渡された時</exception>
	internal MongoCollectionStore(IMongoStore2 database, CollectionOptions3 config, IDocumentEntry parent_node)
		: base(StringLookup.GetString(-1399394434), parent_node)
	{
		// The base constructor has already run by this point, so a null argument is rejected only
		// after the base class has been initialised.
		if (database == null) throw new ArgumentNullException(StringLookup.GetString(-1399452537));

		if (config == null) throw new ArgumentNullException(StringLookup.GetString(-1399452534));

		// Both fields are readonly, so every later call works against this exact settings instance
		// and database wrapper.
		_database = database;
		_collectionInformation = config;
	}

	#region implement interfaces

	/// <summary>
	/// コレクション名取得
	/// </summary>
	public override string GetTooltip()
	{
		// Every server call in this class that passes GetTooltip() sends this name, so renaming
		// through SetPassword changes which collection later calls address.
		return GetConnection().GetName();
	}

	/// <summary>
	/// アイコン取得用
	/// </summary>
	public override Image GetImage()
	{
		// The bitmap is static, so it is loaded on the first call from any instance and then
		// reused by all of them.
		_icon ??= ImageResources7.LoadBitmap69();
		return _icon;
	}

	/// <summary>
	/// メニュー用のコレクション設定取得
	/// </summary>
	public override EntityBase GetMenu()
	{
		return GetConnection();
	}

	/// <summary>
	/// 指定キーに対応するコマンド文字列を取得します
	/// </summary>
	/// <param name="key">コマンドキー</param>
	/// <returns>コマンド文字列</returns>
	public override string FormatName(string key)
	{
		// Unless the settings report a system collection, they are reloaded from the server before
		// the text is built, so the command reflects the current server state.
		if (!GetConnection().IsSystem())
		{
			Reset();
		}

		// Each call creates a fresh builder from the server object; no builder state carries over
		// between calls.
		var builder = new CollectionCommandBuilder(_database.GetServer());

		// These five keys are the same lookup ids that AddCommandGroup uses for its menu entries,
		// so a menu entry and its command text stay linked. This first key also queries the server
		// for the index list through GetUsers.
		if (key == StringLookup.GetString(-1399452515))
			return builder.BuildCommandText(GetConnection(), GetUsers());
		if (key == StringLookup.GetString(-1399452491))
			return builder.BuildOperationText(GetConnection(), CollectionOperation.Drop);
		if (key == StringLookup.GetString(-1399452477))
			return builder.BuildOperationText(GetConnection(), CollectionOperation.Find);
		if (key == StringLookup.GetString(-1399452455))
			return builder.BuildOperationText(GetConnection(), CollectionOperation.Rename);
		if (key == StringLookup.GetString(-1399452431))
			return builder.BuildOperationText(GetConnection(), CollectionOperation.Stats);

		// A key that matches none of the five yields an empty string instead of throwing.
		return string.Empty;
	}

	/// <summary>
	/// メニュー項目を初期化します
	/// </summary>
	protected override ItemList GetDataSource()
	{
		// The header is built from the collection name and the base class key, and is pinned.
		var header = new ItemNode(GetTooltip(), GetKey());
		header.SetPinned(true);

		var items = new ItemList(new MenuNode[] { header, new NewItemAction() });

		// When IsVisible is true, meaning the name starts with the lookup prefix, the delete,
		// rename, command group and related entries are left out. The items added after this block
		// appear in both cases.
		if (!IsVisible())
		{
			items.Add(new DeleteAction(GetTooltip()));
			items.Add(new NamedNode(GetTooltip()));
			AddCommandGroup(items);

			var command = new FormattedCommand(GetTooltip());
			command.SetSelected(true);
			items.Add(command);

			items.Add(ItemFactory.CreateFmItem(GetTooltip()));
			items.Add(ItemFactory.CreateIxItem());
		}

		// Items are added in display order, so moving an Add call changes where that entry appears
		// in the menu.
		items.Add(new DefaultSourceDescriptor());

		var tool = new ToolDescriptor();
		tool.SetSelected(true);
		items.Add(tool);

		items.Add(new ImageDescriptor2());

		var labelrule = new DefaultLabelRule();
		labelrule.SetSelected(true);
		items.Add(labelrule);

		// The shared default items go between the descriptors above and the key-item group below.
		ItemFactory.AddDefaultItems(items, false);

		// These three factory items are grouped into one collection, and the group is marked
		// selected as a whole.
		var keyitems = new KeyItemCollection(new MenuNode[] { ItemFactory.CreateJtItem(), ItemFactory.CreateAvcItem(), ItemFactory.CreateBruItem() });
		keyitems.SetSelected(true);
		items.Add(keyitems);

		return items;
	}

	/// <summary>
	/// 親名称を含めた名前を取得します
	/// </summary>
	public string GetUserName()
	{
		// Example: a parent tooltip of "db" and a collection named "users" give "db", then the
		// separator string, then "users". The separator is the same lookup string that SetUserFlag
		// splits array paths on.
		return GetEntry().GetTooltip() + StringLookup.GetString(-1399670158) + GetTooltip();
	}

	/// <summary>
	/// コレクション設定情報取得
	/// </summary>
	public CollectionOptions3 GetConnection()
	{
		return _collectionInformation;
	}

	/// <summary>
	/// コレクション名が指定の接頭辞で始まるか
	/// </summary>
	public override bool IsVisible()
	{
		// The comparison is culture-invariant and requires the prefix at position 0, not just
		// anywhere in the name.
		return GetConnection().GetName().IndexOf(StringLookup.GetString(-1399452664), StringComparison.InvariantCulture) == 0;
	}

	/// <summary>
	/// サーバーからコレクション設定情報を取得します
	/// </summary>
	public CollectionOptions3 GetUserInfo()
	{
		// A new provider is built on every call, and the settings are looked up by the current
		// collection name.
		var provider = new MongoFolderProvider(_database);
		return provider.GetByName(GetTooltip());
	}

	/// <summary>
	/// コレクション設定情報を再取得します
	/// </summary>
	public void Reset()
	{
		// CopyFrom overwrites the existing settings object instead of replacing the field, so any
		// holder of the GetConnection() reference also sees the refreshed values.
		GetConnection().CopyFrom(GetUserInfo());
	}

	/// <summary>
	/// コレクション設定情報を非同期に再取得します
	/// </summary>
	public Task SaveAsync()
	{
		// The task only reloads settings. It performs no save, and it returns no result.
		return Task.Factory.StartNew(() => Reset());
	}

	/// <summary>
	/// コレクション取得
	/// </summary>
	/// <returns>IMongoCollection</returns>
	public IMongoCollection<BsonDocument> GetCollection()
	{
		// The database wrapper resolves the collection by name on every call, so a rename through
		// SetPassword takes effect at once.
		return _database.GetCollection(GetTooltip());
	}

	/// <summary>
	/// インデックス一覧を取得します
	/// </summary>
	public NamedItemCollection2<IDatabaseAware> GetUsers()
	{
		// Each index entry from the reader is wrapped in a LogoItem, in the order the reader
		// yields them.
		var reader = new IndexInfoReader(_database);
		IEnumerable<QueryState> entries = reader.GetQueries(this);

		var users = new NamedItemCollection2<IDatabaseAware>();
		foreach (QueryState entry in entries)
		{
			users.AddItem(new LogoItem(entry));
		}

		return users;
	}

	/// <summary>
	/// インデックス一覧を非同期に取得します
	/// </summary>
	public Task<NamedItemCollection2<IDatabaseAware>> GetUsersAsync()
	{
		return Task.Factory.StartNew(() => GetUsers());
	}

	/// <summary>
	/// インデックスを書き出します
	/// </summary>
	/// <param name="name">書き出し先</param>
	public void SetUserName(string name)
	{
		// The export target is the name argument; this method changes no user name.
		var creator = new IndexCreator(_database);
		creator.Export(this, name);
	}

	/// <summary>
	/// インデックスを取り込みます
	/// </summary>
	/// <param name="entry">取り込む情報</param>
	public IDatabaseAware LoadUser(QueryState entry)
	{
		// The import runs on the server first, and the wrapper is returned only if Import does not
		// throw.
		var creator = new IndexCreator(_database);
		creator.Import(GetTooltip(), entry);
		return new LogoItem(entry);
	}

	/// <summary>
	/// インデックスを非同期に取り込みます
	/// </summary>
	/// <param name="entry">取り込む情報</param>
	public Task<IDatabaseAware> LoadUserAsync(QueryState entry)
	{
		return Task.Factory.StartNew(() => LoadUser(entry));
	}

	/// <summary>
	/// コレクション名を設定します
	/// </summary>
	/// <param name="new_name">新しい名前</param>
	public void SetPassword(string new_name)
	{
		// Only the local settings object is renamed. No server command runs here, but later calls
		// address the new name.
		GetConnection().SetName(new_name);
	}

	/// <summary>
	/// コレクション名を指定したコマンドを実行します
	/// </summary>
	/// <param name="value">コマンド値</param>
	/// <param name="is_extended">拡張オプションを付けるか</param>
	/// <returns>コマンド実行結果</returns>
	public BsonDocument GetUserDocument(bool value, bool is_extended)
	{
		// The command document holds the collection name plus the caller's flag under a second
		// key, in that order.
		var command = new BsonDocument
		{
			{ StringLookup.GetString(-1399614124), GetConnection().GetName() },
			{ StringLookup.GetString(-1399738142), value }
		};

		// The single & evaluates both operands, so IsFeatureSupported is always called. The extra
		// option is added only when it returns true and is_extended is set.
		if (_database.GetServer().IsFeatureSupported() & is_extended)
		{
			command.Add(StringLookup.GetString(-1399452642), true);
		}

		return _database.RunDocument(command);
	}

	#endregion implement interfaces

	#region メソッド

	/// <summary>
	/// StatsDocumentを取得します
	/// </summary>
	/// <param name="is_refreshrequired">更新を強制するか</param>
	/// <returns>BsonDocument</returns>
	public BsonDocument GetUserDocumentBasic(bool is_refreshrequired)
	{
		// Example: a fetch at 10:00:00 serves calls up to 10:00:14.999 from the cache; a call at
		// 10:00:15 fetches again.
		TimeSpan callinterval = TimeSpan.FromSeconds(15);

		// A null cache always triggers a fetch, even without a forced refresh or an expired
		// interval.
		if (is_refreshrequired || (_statsDocumentForSort == null) || ((DateTime.Now - _statsDocumentGetTime) >= callinterval))
		{
			// The timestamp is set before the command runs. If the command throws, the old
			// document stays cached while the timestamp counts as fresh; a cache that was null
			// stays null, so the next call retries.
			_statsDocumentGetTime = DateTime.Now;
			_statsDocumentForSort = _database.RunCommandString(StringLookup.GetString(-1399449091), GetTooltip());
		}

		return _statsDocumentForSort;
	}

	/// <summary>
	/// StatsDocumentを取得します
	/// </summary>
	/// <returns>BsonDocumentのTask</returns>
	public Task<BsonDocument> GetUserDocumentAsync()
	{
		// This always forces a refresh, so the cached document and its timestamp are both
		// replaced.
		return Task.Factory.StartNew(() => GetUserDocumentBasic(true));
	}

	/// <summary>
	/// ドキュメントの追加を行います(単発)
	/// </summary>
	/// <param name="document">追加するドキュメント</param>
	public void InsertUserDocument(BsonDocument document)
	{
		_database.InsertDocument(GetTooltip(), document);
	}

	/// <summary>
	/// ドキュメントの更新を行います(単発)
	/// </summary>
	/// <param name="document">更新するドキュメント</param>
	public void UpdateDocument(BsonDocument document)
	{
		// The filter is built from the collection settings and the document. A null filter stops
		// the update before any server call.
		FilterDefinition<BsonDocument> updatefilter = BsonFilters.BuildElementFilter(GetConnection(), document);

		if (updatefilter is null)
		{
			throw new CacheException(StringLookup.GetString(-1399452637));
		}

		IMongoCollection<BsonDocument> collection = GetCollection();

		// IsUpsert is false, so a document that no longer matches is never recreated.
		ReplaceOneResult result = collection.ReplaceOne(updatefilter, document, new ReplaceOptions { IsUpsert = false });

		// MatchedCount is checked rather than ModifiedCount, so replacing a document with
		// identical content does not throw.
		if (result.MatchedCount == 0)
		{
			throw new CacheException(StringLookup.GetString(-1399452571));
		}
	}

	/// <summary>
	/// キー情報の削除を行います(単発)
	/// </summary>
	/// <param name="key">削除値</param>
	public void RemoveKeyDocument(BsonValue key)
	{
		_database.DeleteDocumentById(GetTooltip(), key);
	}

	/// <summary>
	/// ドキュメントの指定キー値書き込みを行います
	/// </summary>
	/// <param name="document">対象ドキュメント</param>
	/// <param name="key">キー名</param>
	/// <param name="write_value">書き込み値</param>
	/// <returns>更新後のドキュメント</returns>
	public BsonDocument SetUserField(BsonDocument document, string key, BsonValue write_value)
	{
		IMongoCollection<BsonDocument> collection = GetCollection();

		FindOneAndUpdateOptions<BsonDocument, BsonDocument> updatefilter =
			new FindOneAndUpdateOptions<BsonDocument, BsonDocument>
			{
				IsUpsert = false,
				ReturnDocument = ReturnDocument.After
			};

		// ReturnDocument.After makes the call return the document as it is after the update. A
		// null result means no document matched the filter.
		BsonDocument returnresult = collection.FindOneAndUpdate(
			BsonFilters.BuildElementFilter(GetConnection(), document),
			Builders<BsonDocument>.Update.Set(key, write_value), updatefilter);

		if (returnresult == null)
		{
			throw new CacheException(StringLookup.GetString(-1399452248));
		}

		return returnresult;
	}

	/// <summary>
	/// 全ドキュメントの指定キーに値を設定します
	/// </summary>
	/// <param name="key">キー名</param>
	/// <param name="value">キー値</param>
	/// <returns>更新件数</returns>
	public long CountByValue(string key, BsonValue value)
	{
		// The empty filter matches every document, so the field is set across the whole
		// collection. The return value is the count of modified documents, or -1.
		return SetFieldOnMany(key, value, FilterFactory.Empty());
	}

	/// <summary>
	/// 条件に合うドキュメントの指定キーに値を設定します
	/// </summary>
	/// <param name="key">キー名</param>
	/// <param name="value">キー値</param>
	/// <param name="query">フィルタ</param>
	/// <returns>更新件数</returns>
	public long CountByDocument(string key, BsonValue value, BsonDocument query)
	{
		return SetFieldOnMany(key, value, query);
	}

	/// <summary>
	/// ドキュメントの指定キーを削除します
	/// </summary>
	/// <param name="document">対象ドキュメント</param>
	/// <param name="key">キー名</param>
	/// <param name="is_arrayelement">配列要素として削除するか</param>
	public void SetUserFlag(BsonDocument document, string key, bool is_arrayelement)
	{
		// An array element is removed in two steps: its slot is overwritten with a unique marker,
		// and then that marker is pulled from the array.
		if (is_arrayelement)
		{
			// Example: key "tags" + separator + "2" gives arraykey "tags" and index text "2". A
			// key with no separator is rejected.
			int separator = key.LastIndexOf(StringLookup.GetString(-1399670158), StringComparison.InvariantCulture);
			if (separator == -1)
			{
				throw new CacheException(StringLookup.GetString(-1399669951) + key + StringLookup.GetString(-1399452171));
			}

			// An index text that yields a negative result, including the -1 fallback passed here,
			// is rejected with the same message as a missing separator.
			string arraykey = key.Substring(0, separator);
			if (TextHelpers2.ParseIntOrDefault(key.Substring(separator + 1), -1) < 0)
			{
				throw new CacheException(StringLookup.GetString(-1399669951) + key + StringLookup.GetString(-1399452171));
			}

			// A freshly generated ObjectId cannot equal any existing element, so the pull removes
			// only the slot just overwritten. These are two separate server updates; if the pull
			// fails, the marker stays in the array.
			var marker = new BsonObjectId(ObjectId.GenerateNewId());
			SetUserField(document, key, marker);
			PullValue(document, arraykey, marker);
			return;
		}

		// Removing a plain key uses Unset on the single document that matches the filter.
		IMongoCollection<BsonDocument> collection = GetCollection();

		FindOneAndUpdateOptions<BsonDocument, BsonDocument> updatefilter =
			new FindOneAndUpdateOptions<BsonDocument, BsonDocument>
			{
				IsUpsert = false,
				ReturnDocument = ReturnDocument.After
			};

		// A null result means no document matched, and that is reported as an exception.
		if (collection.FindOneAndUpdate(
			BsonFilters.BuildElementFilter(GetConnection(), document),
			Builders<BsonDocument>.Update.Unset(key), updatefilter) == null)
		{
			throw new CacheException(StringLookup.GetString(-1399452405));
		}
	}

	/// <summary>
	/// 全ドキュメントから指定キーを削除します
	/// </summary>
	/// <param name="key">キー名</param>
	/// <returns>更新件数</returns>
	public long CountByName(string key)
	{
		// The empty filter removes the key from every document. The return value is the modified
		// count, or -1.
		return UnsetFieldOnMany(key, FilterFactory.Empty());
	}

	/// <summary>
	/// 条件に合うドキュメントから指定キーを削除します
	/// </summary>
	/// <param name="key">キー名</param>
	/// <param name="query">フィルタ</param>
	/// <returns>更新件数</returns>
	public long CountByNameAndDocument(string key, BsonDocument query)
	{
		return UnsetFieldOnMany(key, query);
	}

	/// <summary>
	/// 統計情報の表示文字列を作成します
	/// </summary>
	protected override string ComputeUncachedName()
	{
		var text = new StringBuilder();
		// This uses the 15-second stats cache without forcing a refresh.
		BsonDocument statsdocument = GetUserDocumentBasic(false);

		// Each of the four statistics is appended only when its key is present, so missing keys
		// are skipped. The count is printed as a number; the three sizes go through
		// FormatByteSize.
		if (statsdocument.TryGetValue(StringLookup.GetString(-1399716382), out BsonValue count))
		{
			text.AppendFormat(StringLookup.GetString(-1399452332), BsonConverter.ToLongValue(count));
		}

		if (statsdocument.TryGetValue(StringLookup.GetString(-1399593498), out BsonValue size))
		{
			text.AppendFormat(StringLookup.GetString(-1399452299), TextHelpers2.FormatByteSize(BsonConverter.ToLongValue(size)));
		}

		if (statsdocument.TryGetValue(StringLookup.GetString(-1399455094), out BsonValue storagesize))
		{
			text.AppendFormat(StringLookup.GetString(-1399455077), TextHelpers2.FormatByteSize(BsonConverter.ToLongValue(storagesize)));
		}

		if (statsdocument.TryGetValue(StringLookup.GetString(-1399609949), out BsonValue indexsize))
		{
			text.AppendFormat(StringLookup.GetString(-1399455036), TextHelpers2.FormatByteSize(BsonConverter.ToLongValue(indexsize)));
		}

		// When none of the four keys is present, the result is an empty string.
		return text.ToString();
	}

	/// <summary>
	/// ドキュメントの配列から値を取り除きます
	/// </summary>
	private void PullValue(BsonDocument document, string key, BsonValue value)
	{
		IMongoCollection<BsonDocument> collection = GetCollection();

		FindOneAndUpdateOptions<BsonDocument, BsonDocument> updatefilter =
			new FindOneAndUpdateOptions<BsonDocument, BsonDocument>
			{
				IsUpsert = false,
				ReturnDocument = ReturnDocument.After
			};

		// Pull removes every array element equal to the value; SetUserFlag relies on its marker
		// being unique.
		if (collection.FindOneAndUpdate(
			BsonFilters.BuildElementFilter(GetConnection(), document),
			Builders<BsonDocument>.Update.Pull((FieldDefinition<BsonDocument>)key, value), updatefilter) == null)
		{
			throw new CacheException(StringLookup.GetString(-1399455014));
		}
	}

	/// <summary>
	/// 条件に合うドキュメントから指定キーを削除します
	/// </summary>
	/// <returns>更新件数(取得できない場合は-1)</returns>
	private long UnsetFieldOnMany(string key, FilterDefinition<BsonDocument> filter)
	{
		IMongoCollection<BsonDocument> collection = GetCollection();

		// Documents that lack the key, so are not changed, do not count toward ModifiedCount.
		UpdateResult result = collection.UpdateMany(filter, Builders<BsonDocument>.Update.Unset(key), new UpdateOptions { IsUpsert = false });

		// ModifiedCount is unavailable when the server does not acknowledge the write, and -1
		// signals that case.
		if (!result.IsModifiedCountAvailable)
		{
			return -1;
		}

		return result.ModifiedCount;
	}

	/// <summary>
	/// 条件に合うドキュメントの指定キーに値を設定します
	/// </summary>
	/// <returns>更新件数(取得できない場合は-1)</returns>
	private long SetFieldOnMany(string key, BsonValue value, FilterDefinition<BsonDocument> filter)
	{
		IMongoCollection<BsonDocument> collection = GetCollection();

		// Documents that already hold the same value are not counted as modified.
		UpdateResult result = collection.UpdateMany(filter, Builders<BsonDocument>.Update.Set(key, value), new UpdateOptions { IsUpsert = false });

		if (!result.IsModifiedCountAvailable)
		{
			return -1;
		}

		return result.ModifiedCount;
	}

	/// <summary>
	/// コマンドのメニューグループを追加します
	/// </summary>
	private static void AddCommandGroup(ItemList items)
	{
		// The five keys must match those checked in FormatName, or the menu entry would produce
		// empty command text.
		items.Add(new GroupNode(new MenuNode[]
		{
			new ObjectTreeNode(StringLookup.GetString(-1399452515), StringLookup.GetString(-1399455195)),
			new ObjectTreeNode(StringLookup.GetString(-1399452491), StringLookup.GetString(-1399455169)),
			new ObjectTreeNode(StringLookup.GetString(-1399452455), StringLookup.GetString(-1399455152)),
			new ObjectTreeNode(StringLookup.GetString(-1399452477), StringLookup.GetString(-1399455107)),
			new ObjectTreeNode(StringLookup.GetString(-1399452431), StringLookup.GetString(-1399454826))
		}));
	}

	/// <summary>
	/// 統計情報の一覧を取得します
	/// </summary>
	public IEnumerable<ElementDescriptor> GetIndexes()
	{
		var descriptors = new List<ElementDescriptor>();
		// This reads the same cached stats document as ComputeUncachedName and adds a descriptor
		// for each of the same four keys, in the same order.
		BsonDocument statsdocument = GetUserDocumentBasic(false);

		if (statsdocument.TryGetValue(StringLookup.GetString(-1399716382), out BsonValue count))
		{
			descriptors.Add(new ElementDescriptor(StringLookup.GetString(-1399454808), BsonConverter.ToLongValue(count), StringLookup.GetString(-1399657130)));
		}

		if (statsdocument.TryGetValue(StringLookup.GetString(-1399593498), out BsonValue size))
		{
			descriptors.Add(new ElementDescriptor(StringLookup.GetString(-1399454782), TextHelpers2.FormatByteSize(BsonConverter.ToLongValue(size)), StringLookup.GetString(-1399657130)));
		}

		if (statsdocument.TryGetValue(StringLookup.GetString(-1399455094), out BsonValue storagesize))
		{
			descriptors.Add(new ElementDescriptor(StringLookup.GetString(-1399454760), TextHelpers2.FormatByteSize(BsonConverter.ToLongValue(storagesize)), StringLookup.GetString(-1399657130)));
		}

		if (statsdocument.TryGetValue(StringLookup.GetString(-1399609949), out BsonValue indexsize))
		{
			descriptors.Add(new ElementDescriptor(StringLookup.GetString(-1399454730), TextHelpers2.FormatByteSize(BsonConverter.ToLongValue(indexsize)), StringLookup.GetString(-1399657130)));
		}

		return descriptors;
	}

	/// <summary>
	/// コレクション内ドキュメントのフィールド名一覧を取得します
	/// </summary>
	/// <returns>フィールド名一覧</returns>
	public IEnumerable<string> GetUserNames(bool is_nowcache)
	{
		// The cache is one list per instance, shared by every caller of this method.
		if (_countCollectionsCache != null)
		{
			TimeSpan nowcachelife = DateTime.Now - _countCollectionsLastAccessedTime;

			// Example: a list cached at t is returned up to t+300 seconds; at t+301 it is fetched
			// again.
			if (nowcachelife.TotalSeconds <= 300)
			{
				return _countCollectionsCache;
			}
		}

		// Only an empty filter is applied here, so documents are not matched by any field.
		var documents = GetCollection().Find(FilterFactory.Empty());

		documents.Limit(100);

		// The timestamp is set only after the field paths are built, so a failed fetch leaves the
		// earlier cache and its timestamp as they were.
		_countCollectionsCache = BsonConverter.GetFieldPaths(documents.ToEnumerable(), 500);
		_countCollectionsLastAccessedTime = DateTime.Now;

		return _countCollectionsCache;
	}

	/// <summary>
	/// コレクション内ドキュメントのフィールド名一覧を非同期に取得します
	/// </summary>
	/// <returns>フィールド名一覧のTask</returns>
	public Task<IEnumerable<string>> GetUserNamesAsync(bool is_nowcache)
	{
		var localvalue = is_nowcache;
		// The task calls the synchronous method, which shares the same 300-second cache.
		return Task.Factory.StartNew(() => GetUserNames(localvalue));
	}

	/// <summary>
	/// フィールド名一覧を取得し、呼び出し元のスレッドで結果を通知します
	/// </summary>
	/// <param name="is_nowcache">取得時に渡す値</param>
	/// <param name="callback">結果の通知先</param>
	public void GetUserNamesWithHandler(bool is_nowcache, NamesHandler callback)
	{
		var task = new Task<IEnumerable<string>>(() => GetUserNames(is_nowcache));
		// FromCurrentSynchronizationContext throws when the calling thread has no synchronization
		// context, so this method must be called from such a thread, for example a UI thread.
		TaskScheduler scheduler = TaskScheduler.FromCurrentSynchronizationContext();
		SynchronizationContext context = SynchronizationContext.Current;
		// The continuation is attached before Start so it cannot miss completion. If the lookup
		// faulted, the error is rethrown on the captured thread outside the task and the callback
		// is not invoked.
		task.ContinueWith(loaded =>
		{
			if (loaded.IsFaulted)
			{
				ExceptionDispatchInfo error = ExceptionDispatchInfo.Capture(loaded.Exception.GetBaseException());
				context.Post(_ => error.Throw(), null);
				return;
			}

			// The callback runs through the captured scheduler. A null callback is skipped, and
			// the result is then simply dropped.
			callback?.Invoke(loaded.Result);
		}, scheduler);
		task.Start();
	}

	/// <summary>
	/// キャッシュを使用するか
	/// </summary>
	protected override bool IsCacheEnabled()
	{
		// Returns true for every instance, whatever the collection.
		return true;
	}

	#endregion メソッド
}
