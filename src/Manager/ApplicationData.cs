/*
 * Keeps each entity's objects in its own SQLite file under the base directory, named by the entity
 * GUID in "N" form plus ".manager", and caches the deserialized objects per entity in memory. The
 * constructor first moves legacy PersistentDictionary stores and blob files into such SQLite
 * files. Get loads an entity into the cache on first access, and Put, PutMany, Remove and Vacuum
 * call Get first so the cache exists before they lock it. Writes go to SQLite, then the cache is
 * updated and the entity's hash GUID is replaced so callers can detect the change. With a null
 * base directory, objects live only in the cache.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Manager.Model;
using Manager.Persistence;
using Manager.Model.Obsolete;
using SQLite;

namespace Manager
{
	public sealed class ApplicationData
	{
		/// <summary>
		/// Backs FileInfo; the all-ones entity id is opened at FileInfo.FullName by
		/// SQLiteConnection and named from this file by GetBusinessName.
		/// </summary>
		FileInfo fileInfo;
		public string BaseDirectory { get; private set; }
		public FileInfo FileInfo {
			get { return fileInfo; }
			set {
				// Replacing the file drops the cached objects and hash for the all-ones id, so the
				// next Get reloads them from the new file.
				lock (entityObjects) {
					var key = new Guid ("ffffffff-ffff-ffff-ffff-ffffffffffff");
					if (entityObjects.ContainsKey (key)) entityObjects.Remove (key);
					if (entityHashes.ContainsKey (key)) entityHashes.Remove (key);
					fileInfo = value;
				}
			}
		}

		/// <summary>
		/// Maps entity id to object key to deserialized object; the outer dictionary is locked on
		/// itself, and each inner dictionary is locked separately while it is read or written.
		/// </summary>
		Dictionary<Guid, Dictionary<Guid, Model.Object>> entityObjects = new Dictionary<Guid, Dictionary<Guid, Model.Object>>();
		/// <summary>
		/// Maps entity id to a random GUID that is replaced on each change; it is created lazily.
		/// </summary>
		Dictionary<Guid,Guid> entityHashes = new Dictionary<Guid, Guid> ();

		public ApplicationData (string baseDirectory)
		{
			this.BaseDirectory = baseDirectory;

			// A null base directory skips migration, and every later method skips SQLite for it.
			if (baseDirectory != null)
			{
				if (!Directory.Exists (baseDirectory))
					Directory.CreateDirectory (baseDirectory);

				// 2015-08-26: Converting legacy databases to use SQLite and singular file
				if (!File.Exists(Path.Combine(BaseDirectory, Guid.Empty.ToString("N") + ".manager")))
     			{
     				// A subdirectory is treated as a legacy store only if its name parses as a
     				// GUID and that GUID's .manager file is absent; opening the connection creates
     				// that file, so the same directory is not migrated twice.
     				foreach (var directory in Directory.GetDirectories(BaseDirectory))
			 		{
						var directoryName = Path.GetFileName (directory);
					 	Guid fileId;
					 	if (Guid.TryParse (directoryName, out fileId) && !File.Exists (Path.Combine (BaseDirectory, fileId.ToString("N") + ".manager") ))
						{
							var fileName = Path.Combine (directory, Guid.Empty.ToString ("N"));
							if (File.Exists (fileName))
							{
								using (var connection = SQLiteConnection (fileId))
								{
									connection.BeginTransaction();
									try
									{
										using (var d = new PersistentDictionary (fileName))
										{
											foreach (var key in d.Keys)
											{
												// Each legacy value is a 16-byte content-type GUID
												// followed by the content: a 100-byte value gives a
												// GUID from bytes 0–15 and 84 content bytes. A
												// shorter value throws into the catch below.
												var value = d.Get (key);
												var contentTypeBuffer = new byte[ 16 ];
												Array.Copy (value, 0, contentTypeBuffer, 0, contentTypeBuffer.Length);
												var contentType = new Guid (contentTypeBuffer);
												var content = new byte[ value.Length - 16 ];
												Array.Copy (value, 16, content, 0, content.Length);

												connection.Insert ( new Object ( ) { Key = key, ContentType = contentType, Content = content } );
  											}
											d.Close ();
										}

										// The other files in the directory whose names parse as
										// GUIDs become Blob rows with that key, while the
										// dictionary file itself is skipped.
										foreach (var file in Directory.GetFiles (directory))
										{
											var keyText = Path.GetFileName (file);
											if (keyText == Guid.Empty.ToString ("N"))
												continue;

											Guid key;
											if (Guid.TryParse (Path.GetFileName (file), out key))
												connection.Insert ( new Blob ( ) { Key = key, Content = File.ReadAllBytes( file ) } );
										}
									}
									catch
									{
										// 2015-08-26: Optimistically assume that rows we could pull out are OK.
									}

									// Commit runs even after a caught exception, so rows inserted
									// before the failure are kept.
									connection.Commit ( );
								}
							}
						}
					}

				// Sorting on booleans puts false first, so files ending in the empty GUID are
				// migrated last, after every other loose file.
				foreach (var fileName in Directory.GetFiles (BaseDirectory)
					.OrderBy (x => x.EndsWith("00000000-0000-0000-0000-000000000000.manager"))
               		.ThenBy (x => x.EndsWith("00000000000000000000000000000000")) // 2015-09-10: Some application updaters were zero-ing out empty files
					.ToArray( ))
               {
	               var id = Path.GetFileNameWithoutExtension (fileName);
                   Guid fileId;
                   // An existing N-form .manager file maps to itself and is skipped. If two files
                   // parse to the same GUID, only the first one in the order is migrated, because
                   // that call has already created the target.
                   if (Guid.TryParse (id, out fileId)
                   && !File.Exists (Path.Combine (BaseDirectory, fileId.ToString ("N") + ".manager")))
                   {
                       using (var connection = SQLiteConnection (fileId))
                       {
                        	connection.BeginTransaction ();
                           try
                           {
                               using (var d = new PersistentDictionary (fileName)) {
 									foreach (var key in d.Keys) {
										var value = d.Get (key);
										var contentTypeBuffer = new byte [16];
										Array.Copy (value, 0, contentTypeBuffer, 0, contentTypeBuffer.Length);
										var contentType = new Guid (contentTypeBuffer);
										var content = new byte [value.Length - 16];
										Array.Copy (value, 16, content, 0, content.Length);

										connection.Insert (new Object () { Key = key, ContentType = contentType, Content = content });
									}
									d.Close ();
                                }
                            }
                            catch
                            {
                                // 2015-08-26: Optimistically assume that rows we could pull out are OK.
                            }
                           connection.Commit ();
                        }
                    }
	            }
				}
			}
		}

		/// <summary>
		/// Returns a snapshot array of the entity's cached objects, loading and upgrading the
		/// entity under the entityObjects lock on the first call.
		/// </summary>
		public Model.Object[] Get (Guid entityId)
		{
			Dictionary<Guid, Model.Object> cache;
			lock (entityObjects) {
				if (!entityObjects.ContainsKey (entityId))
				{
					var entity = new Dictionary<Guid, Model.Object> ();
					if (BaseDirectory != null)
					{
						using (var connection = SQLiteConnection (entityId))
						{
           					// A healthy file returns a single "ok" row. Otherwise the messages are
           					// joined into a Corrupt exception, and the entity is not cached, so
           					// the next call tries again.
           					var integrityCheck = connection.Query< IntegrityCheck >("PRAGMA integrity_check");
							if (integrityCheck[0].integrity_check != "ok")
								throw SQLiteException.New(SQLite3.Result.Corrupt, string.Join(Environment.NewLine, integrityCheck.Select (x => x.integrity_check).ToArray ()));

							foreach (var row in connection.Table<Object>())
							{
								var type = Serialization.GetTypeByGuid (row.ContentType);
								// Rows of obsolete types stay in the file but are left out of the
								// cache.
								if (type == typeof (ObsoleteObject))
									continue;

								var o = (Model.Object)Serialization.Deserialize (row.ContentType, row.Content);
								o.Key = row.Key;
								o.Timestamp = row.Timestamp;
								entity.Add (row.Key, o);
							}						
                    	// Each View row with a non-empty template is folded into its object's
                    	// CustomTheme and Theme fields, both in the cached instance and in the
                    	// stored row. The View row is then deleted so the conversion happens only
                    	// once.
                    	connection.BeginTransaction ( );
						foreach (var row in connection.Table<View>())
							if (entity.ContainsKey (row.Key) && row.Template != Guid.Empty)
							{
								var o = entity [row.Key];
								var customThemeField = o.GetType ().GetField ("CustomTheme");
								var themeField = o.GetType ().GetField ("Theme");
								if (customThemeField != null
								&& themeField != null
								&& customThemeField.FieldType == typeof ( Boolean ) // 2015-09-04: E_COMPAT_VIEWS_CUSTOM_VIEW_CUSTOMVIEW
								&& themeField.FieldType == typeof ( Guid? )) // 2015-09-04: E_COMPAT_VIEWS_CUSTOM_VIEW_THEME
								{
									customThemeField.SetValue (o, true);
									themeField.SetValue (o, row.Template);
									var content = Serialization.Serialize (o);
									connection.InsertOrReplace (new Object () { Key = row.Key, ContentType = content.Item1, Content = content.Item2 });
									connection.Delete<View> (row.Key);
								}
							}
						connection.Commit();
					 }
					}
					// The cache is registered while the lock is still held and before
					// Upgrade.Process runs. Monitor locks are reentrant, so a Get on this thread
					// during the upgrade finds the cache instead of loading again.
					entityObjects.Add (entityId, entity);
					Upgrade.Process (this, entityId);
				}
				cache = entityObjects [entityId];
			}
			// Copying under the cache lock keeps the returned array unaffected by later writes.
			lock (cache)
				return cache.Values.ToArray ();
		}

		public void Put (Guid entityId, Model.Object o)
		{
			PutMany (entityId, new[] { o });
		}

		/// <summary>
		/// All rows share one UTC tick timestamp and one transaction. Object rows are then
		/// deserialized back into new model instances for the cache, so the cache never holds the
		/// caller's object. Blob rows are stored but never cached.
		/// </summary>
		void PutMany (Guid entityId, IRow[] rows)
		{
			Get (entityId);
			Dictionary<Guid, Model.Object> cache;
			lock (entityObjects)
				cache = entityObjects [entityId];
			lock (cache)
			{
				var now = DateTime.UtcNow;

				using (var connection = BaseDirectory != null ? SQLiteConnection (entityId) : null)
				{
				   if (BaseDirectory != null) connection.BeginTransaction();
					foreach (var i in rows)
					{
						// A generated key is written both to the row and to the cached copy.
						if (i.Key == Guid.Empty) i.Key = Guid.NewGuid ();
						if (i is Object)
							((Object)(object)i).Timestamp = now.Ticks;

						if (BaseDirectory != null)
						{
							// The ReadOnly retry count is per row: a failure when the count is
							// already above 50 is rethrown, which gives 52 attempts and 51 sleeps
							// of 100 ms, about 5.1 s. Every other SQLite error is rethrown at
							// once.
							int retryCount = 0;
							while (true)
							{
								try
								{
									connection.InsertOrReplace (i);
									break;
								}
								catch (SQLiteException ex)
								{
									if (ex.Result == SQLite3.Result.ReadOnly)
									{
										// 2015-08-29: At least you try
										if (retryCount > 50)
											throw;
								 		retryCount++;
										// 2015-08-29: Hopefully there's nothing better to do?
										Thread.Sleep (100);
									}
									else
										throw;
								}
							}
							
						}
					}
				    if (BaseDirectory != null) connection.Commit();

					foreach (var i in rows.OfType<Object>())
					{
						var o = (Model.Object)Serialization.Deserialize (i.ContentType, i.Content);
						o.Key = i.Key;
						o.Timestamp = i.Timestamp;

						if (cache.ContainsKey (i.Key))
							cache [i.Key] = o;
						else
							cache.Add (i.Key, o);
					}
				}
				InvalidateHash (entityId);
			}
		}
		
		/// <summary>
		/// Serializes each object into a (content type, bytes) pair for an Objects row.
		/// </summary>
		public void PutMany (Guid entityId, Model.Object[] objects)
		{
		    PutMany ( entityId, objects
		         .Select (x => new { Key = x.Key, Value = Serialization.Serialize (x) })
		         .Select (x => new Object() { Key = x.Key, ContentType = x.Value.Item1, Content = x.Value.Item2 })
		         .ToArray( ) );
		}

		/// <summary>
		/// The hash changes even when the key was absent, and removing a missing key leaves the
		/// cache unchanged.
		/// </summary>
		public void Remove (Guid entityId, Guid objectId)
		{
			Get (entityId);
			Dictionary<Guid, Model.Object> cache;
			lock (entityObjects)
				cache = entityObjects [entityId];
			lock (cache)
			{
				if (BaseDirectory != null)
                   using (var connection = SQLiteConnection (entityId))
				       connection.Delete <Object>(objectId);

				cache.Remove (objectId);
				InvalidateHash (entityId);
			}
		}

		/// <summary>
		/// Holding the cache lock keeps writes to this entity through this class out while VACUUM
		/// runs; the hash is not changed.
		/// </summary>
		public void Vacuum (Guid entityId)
		{
			Get (entityId);
			Dictionary<Guid, Model.Object> cache;
			lock (entityObjects)
				cache = entityObjects [entityId];
			lock (cache)
			{
				if (BaseDirectory != null)
				{
					using (var connection = SQLiteConnection (entityId))
						connection.Execute("VACUUM");
				}
			}
		}

		public void InvalidateHash (Guid entityId)
		{
			lock (entityHashes)
			{
				if (!entityHashes.ContainsKey (entityId))
					entityHashes.Add (entityId, Guid.NewGuid ());
				else
				    entityHashes [entityId] = Guid.NewGuid ();
			}
		}

		/// <summary>
		/// The returned value stays the same until the next InvalidateHash for this entity.
		/// </summary>
		public Guid GetHash (Guid entityId)
		{
			lock (entityHashes)
			{
				if (!entityHashes.ContainsKey (entityId))
					entityHashes.Add (entityId, Guid.NewGuid ());
				return entityHashes [entityId];
			}
		}

		public string GetBusinessName (Guid entityId)
		{
			if (entityId == new Guid ("ffffffff-ffff-ffff-ffff-ffffffffffff")) {				
				return Path.GetFileNameWithoutExtension (fileInfo.Name);
			} else {
				// Looks up the Business object in the Guid.Empty entity; Single throws if no
				// object has that key.
				return Get (Guid.Empty).OfType<Business>().Single (x => x.Key == entityId).Name;
			}
		}

		public string CustomerToken {
			get {
				return File.Exists (Path.Combine (BaseDirectory, "token"))
					? File.ReadAllText (Path.Combine (BaseDirectory, "token"))
					: null;
			}
		}

		/// <summary>
		/// The blob methods open their own connection and touch neither the cache nor the hash;
		/// GetBlob returns null for a missing key.
		/// </summary>
		public void InsertOrReplaceBlob (Guid fileId, Guid key, byte[] buffer)
		{
			using (var connection = SQLiteConnection (fileId))
				connection.InsertOrReplace (new Blob () { Key = key, Content = buffer });
		}

		public byte[] GetBlob (Guid fileId, Guid key)
		{
			using (var connection = SQLiteConnection (fileId)) {
				var row = connection.Find<Blob> (key);
				return row != null ? row.Content : null;
			}
		}

		public void DeleteBlob (Guid fileId, Guid key)
		{
			using (var connection = SQLiteConnection (fileId))
				connection.Delete<Blob> (key);
		}

		/// <summary>
		/// The audit trail is a single file shared by all entities, and the int is cast directly to
		/// EventAction.
		/// </summary>
		public void InsertEvent (int action, Guid user, Guid? fileId, Guid objectKey, Guid objectType, string message)
		{
			using (var connection = SQLiteConnectionForAuditTrail ())
			{
				connection.Insert (
					new Entry () {
						Action = (EventAction)action,
						Key = Guid.NewGuid (),
						User = user,
						Business = fileId,
						Timestamp = DateTime.UtcNow,
						Object = objectKey,
						ObjectType = objectType,
						Message = message
					});
			};
		}

		public Entry[] GetEvents ()
		{
			using (var connection = SQLiteConnectionForAuditTrail ())
				return connection.Table<Entry> ().OrderByDescending (x => x.Timestamp).Take (1000).ToArray();		    
		}

		/// <summary>
		/// Every open makes sure the schema exists, and the caller owns and must dispose the
		/// returned connection.
		/// </summary>
		public SQLiteConnection SQLiteConnection (Guid fileId)
		{
			string fileName = Path.Combine (BaseDirectory, fileId.ToString ("N") + ".manager");
			if (fileId == new Guid ("ffffffff-ffff-ffff-ffff-ffffffffffff"))
			    fileName = FileInfo.FullName;

			var result = new SQLiteConnection(fileName, true);

			// 2016-02-17: Some applications do not get updated frequently if at all, running on old Manager code.
			// In such case we should create new columns before attempting to access existing manager files.
			try { result.Execute ("ALTER TABLE Objects ADD COLUMN Timestamp integer"); }
			catch { }

			// The ALTER adds Timestamp to older Objects tables. It throws when the column or the
			// table already exists, and the empty catch ignores that. The tables are created
			// afterwards.
			result.CreateTable<Object> ();
			result.CreateTable<Blob> ();
			result.CreateTable<View> (); // 2015-09-04: E_COMPAT_VIEWS_CREATE_TABLE
			// Waits up to five seconds on a locked database before failing.
			result.BusyTimeout = TimeSpan.FromSeconds(5);
			return result;
		}

		SQLiteConnection SQLiteConnectionForAuditTrail ()
		{
			string fileName = Path.Combine (BaseDirectory, "238097db79f84dc5a44a0c6f8aa04e6c.manager");
			var result = new SQLiteConnection(fileName, true);

			result.CreateTable<Entry> ();
			return result;
		}

		sealed class IntegrityCheck {
			public string integrity_check { get; set;}
		}

		/// <summary>
		/// Content holds serialized bytes, ContentType selects the type used to deserialize them,
		/// and Timestamp is in UTC ticks from PutMany.
		/// </summary>
		[Table ("Objects")]
		public class Object : IRow
		{
		  [PrimaryKey]
		  public Guid Key { get; set;}
		    public Guid ContentType { get; set;}
		    public byte[] Content { get; set;}
			public long Timestamp { get; set;}
		}

		[Table ("Blobs")]
		public class Blob : IRow
		{
		  [PrimaryKey]
		    public Guid Key { get; set;}
		    public byte[] Content { get; set;}
		}
		
		/// <summary>
		/// View rows are only read and deleted during the Get conversion.
		/// </summary>
		[Table ("Views")]
		private class View : IRow // 2015-09-04: E_COMPAT_VIEWS_TABLE
		{
		  [PrimaryKey]
		    public Guid Key { get; set;}
		    public Guid Template { get; set;}
		}

		[Table ("AuditTrail")]
		public class Entry : IRow
		{
		  [PrimaryKey]
		    public Guid Key { get; set;}
			[Indexed]
		    public DateTime Timestamp { get;set;}
			[Indexed]
		    public Guid User { get;set;}
			[Indexed]
		    public Guid? Business { get;set;}
		    [Indexed]
		    public Guid Object { get;set;}
		    public Guid ObjectType { get;set;}
		    public EventAction Action { get;set;}
		    public string Message { get;set;}
		}

		public enum EventAction {
			Create,
			Update,
			Delete,
	    }

	    /// <summary>
	    /// Lets PutMany assign keys to any row type it stores.
	    /// </summary>
	    interface IRow
	    {
		  Guid Key { get; set; }
	    }
	}
}
