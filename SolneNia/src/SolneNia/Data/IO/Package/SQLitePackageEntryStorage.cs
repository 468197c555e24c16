/*
 * Keeps a package's resource index in a private in-memory SQLite table, so entries can be looked
 * up by type, group, instance or combinations of them. Each row is a SQLitePackageEntry, which
 * stores the resource key and its location (offset, sizes, committed flag, compression type). It
 * exposes the interface views of those fields through members that are not mapped to columns. The
 * constructor creates the table and its indexes; the unique index on Type, Group and Instance
 * makes that triple the identity that FindKey, Add, Remove and Contains work by. Bulk loads go
 * through one multi-row INSERT inside a transaction.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace SolneNia.Data.IO.Package
{
    public class SQLitePackageEntryStorage : IPackageEntryStorage, IPackageEntryQuery
    {
        /// <summary>
        /// A row of the index table. Its public properties are the stored columns; the
        /// [SQLite.Ignore] members adapt them to the IResourceKey and IDBPFResourcePointer shapes.
        /// </summary>
        public class SQLitePackageEntry : IDBPFResourcePointer, IResourceKey, INotifyPropertyChanged, IEquatable<IResourceKey>
        {
            /// <summary>
            /// The database assigns this value on insert. Update and Delete find their row by it.
            /// </summary>
            [SQLite.PrimaryKey, SQLite.AutoIncrement]
            public int Id
            {
                get => this.gsk;
                set
                {
                    var handler = this;
                    if (this.gsk == value) return;
                    this.gsk = value;
                    handler.OnPropertyChanged("Id");
                }
            }

            public uint Type
            {
                get => this.gsn;
                set
                {
                    var handler = this;
                    if (this.gsn == value) return;
                    this.gsn = value;
                    handler.OnPropertyChanged("Type");
                }
            }

            public uint Group
            {
                get => this.gso;
                set
                {
                    var handler = this;
                    if (this.gso == value) return;
                    this.gso = value;
                    handler.OnPropertyChanged("Group");
                }
            }

            /// <summary>
            /// Instance is stored as a signed long, because the unsigned key is converted bit for
            /// bit; e.g. 0xFFFFFFFFFFFFFFFF is stored as -1 and read back unchanged.
            /// </summary>
            [SQLite.Ignore]
            ulong IResourceKey.Instance
            {
                get => (ulong)Instance;
                set
                {
                    var handler = this;
                    if (Instance == (long)value) return;
                    Instance = (long)value;
                    handler.OnPropertyChanged(nameof(IResourceKey.Instance));
                }
            }

            public long Instance
            {
                get => this.gsl;
                set
                {
                    var handler = this;
                    if (this.gsl == value) return;
                    this.gsl = value;
                    // Both the interface name and the column name are announced, since both views
                    // read the same value.
                    handler.OnPropertyChanged(nameof(IResourceKey.Instance));
                    handler.OnPropertyChanged("Instance");
                }
            }

            public uint Offset
            {
                get => this.gsp;
                set
                {
                    var handler = this;
                    if (this.gsp == value) return;
                    this.gsp = value;
                    // NextOffset is computed from Offset and Size, so a change to either also
                    // announces NextOffset under its explicit interface name.
                    handler.OnPropertyChanged("SolneNia.Data.IO.Package.IDBPFResourcePointer.NextOffset");
                    handler.OnPropertyChanged("Offset");
                }
            }

            public uint Size
            {
                get => this.gsq;
                set
                {
                    var handler = this;
                    if (this.gsq == value) return;
                    this.gsq = value;
                    handler.OnPropertyChanged("SolneNia.Data.IO.Package.IDBPFResourcePointer.NextOffset");
                    handler.OnPropertyChanged("Size");
                }
            }

            public uint SizeDecompressed
            {
                get => this.gsr;
                set
                {
                    var handler = this;
                    if (this.gsr == value) return;
                    this.gsr = value;
                    handler.OnPropertyChanged("SizeDecompressed");
                }
            }

            public ushort Committed
            {
                get => this.gss;
                set
                {
                    var handler = this;
                    if (this.gss == value) return;
                    this.gss = value;
                    handler.OnPropertyChanged("Committed");
                }
            }

            [SQLite.Ignore]
            uint IDBPFResourcePointer.NextOffset => Size + Offset;

            [SQLite.Ignore]
            DBPFCompressionType IDBPFResourcePointer.CompressionType
            {
                // The ushort column is cast to and from the DBPFCompressionType enum; the column
                // holds the enum's numeric value.
                get => (DBPFCompressionType)CompressionType;
                set
                {
                    var handler = this;
                    if (CompressionType == (ushort)value) return;
                    CompressionType = (ushort)value;
                    handler.OnPropertyChanged(nameof(IDBPFResourcePointer.CompressionType));
                }
            }

            public ushort CompressionType
            {
                get => this.gsm;
                set
                {
                    var handler = this;
                    if (this.gsm == value) return;
                    this.gsm = value;
                    handler.OnPropertyChanged(nameof(IDBPFResourcePointer.CompressionType));
                    handler.OnPropertyChanged("CompressionType");
                }
            }

            [SQLite.Ignore]
            bool IDBPFResourcePointer.Compressed => ((IDBPFResourcePointer)this).CompressionType != 0;

            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Two keys are equal when Type, Group and Instance all match; Id, offset and sizes are
            /// ignored. This matches the unique index, so equal entries map to the same row.
            /// </summary>
            public bool Equals(IResourceKey other)
            {
                IResourceKey that = this;
                if (other is null) return false;
                return that.Type == other.Type && other.Instance == that.Instance && other.Group == that.Group;
            }

            public override bool Equals(object obj)
            {
                return Equals(obj as IResourceKey);
            }

            public override int GetHashCode()
            {
                return ResourceKey.GenerateResourceKeyHashCode(this);
            }

            public void OnPropertyChanged(string name)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
            }

            public SQLitePackageEntry()
            {
            }

            /// <summary>
            /// Copies all key and location fields from any pointer. The copy goes through the
            /// interface views, so Instance passes through the ulong-to-long conversion and
            /// CompressionType through the enum cast. Id is left at 0 for the database to assign.
            /// </summary>
            public SQLitePackageEntry(IDBPFResourcePointer entry)
            {
                ((IDBPFResourcePointer)this).Committed = entry.Committed;
                ((IDBPFResourcePointer)this).CompressionType = entry.CompressionType;
                ((IDBPFResourcePointer)this).Offset = entry.Offset;
                ((IDBPFResourcePointer)this).Size = entry.Size;
                ((IDBPFResourcePointer)this).SizeDecompressed = entry.SizeDecompressed;
                ((IResourceKey)this).Type = entry.Type;
                ((IResourceKey)this).Group = entry.Group;
                ((IResourceKey)this).Instance = entry.Instance;
            }

            private int gsk;
            private long gsl;
            private ushort gsm;
            private uint gsn;
            private uint gso;
            private uint gsp;
            private uint gsq;
            private uint gsr;
            private ushort gss;
        }
        public SQLitePackageEntryStorage()
        {
            // The database lives in memory and belongs to this connection alone, so its contents
            // exist only while this storage object does.
            connection = new SQLite.SQLiteConnection(":memory:", true);
            connection.CreateTable<SQLitePackageEntry>();
            // Indexes cover lookups by single parts of the key and by the combinations the Find
            // methods use.
            connection.CreateIndex("T_Index", "SQLitePackageEntry", new string[] { "Type" });
            connection.CreateIndex("G_Index", "SQLitePackageEntry", new string[] { "Group" });
            connection.CreateIndex("I_Index", "SQLitePackageEntry", new string[] { "Instance" });
            connection.CreateIndex("TG_Index", "SQLitePackageEntry", new string[] { "Type", "Group" });
            connection.CreateIndex("TI_Index", "SQLitePackageEntry", new string[] { "Type", "Instance" });
            // The final argument makes this index unique, so the table can never hold two rows
            // with the same Type, Group and Instance.
            connection.CreateIndex("TGI_Index", "SQLitePackageEntry", new string[] { "Type", "Group", "Instance" }, true);
        }


        public IDBPFResourcePointer FindKey(IResourceKey key)
        {
            // The key parts are copied into locals first. Instance is converted to long so it
            // compares against the stored column; the result is the single matching row or null.
            var instance = (long)key.Instance;
            var type = key.Type;
            var group = key.Group;
            return connection.Table<SQLitePackageEntry>().Where(x => x.Type == type && x.Group == group && x.Instance == instance).FirstOrDefault();
        }

        public IEnumerable<IDBPFResourcePointer> FindAll()
        {
            // The result is a list built from all rows at call time, so later changes to the table
            // do not affect it.
            return connection.Table<SQLitePackageEntry>().ToList();
        }

        public IEnumerable<IDBPFResourcePointer> FindAllByType(uint type_id)
        {
            return connection.Table<SQLitePackageEntry>().Where(x => x.Type == type_id).ToArray();
        }

        public IEnumerable<IDBPFResourcePointer> FindAllByInstance(ulong instance)
        {
            var li = (long)instance;
            return connection.Table<SQLitePackageEntry>().Where(x => x.Instance == li).ToArray();
        }

        public IEnumerable<IDBPFResourcePointer> FindByTypes(uint[] types)
        {
            // A row matches when its Type equals any element of types, so an empty array yields no
            // rows.
            return connection.Table<SQLitePackageEntry>().Where(x => Enumerable.Contains(types, x.Type)).ToArray();
        }

        public IEnumerable<IDBPFResourcePointer> FindByTypeAndInstance(uint type_id, ulong instance)
        {
            var i = (long)instance;
            var t = type_id;
            return connection.Table<SQLitePackageEntry>().Where(x => x.Type == t && x.Instance == i).ToArray();
        }

        /// <summary>
        /// Runs a new query on every read.
        /// </summary>
        public IEnumerable<IDBPFResourcePointer> Items => FindAll();

        public void Clear()
        {
            // Removes every row but keeps the table and its indexes.
            connection.Execute("delete from SQLitePackageEntry");
        }

        public void Add(IDBPFResourcePointer entry)
        {
            // Works as an upsert on the Type/Group/Instance key.
            var existing = FindKey(entry) as SQLitePackageEntry;
            if (existing != null)
            {
                // If the caller passed a SQLitePackageEntry, that same object is written, and its
                // Id is overwritten with the existing row's Id so the update lands on that row.
                var update = entry as SQLitePackageEntry ?? new SQLitePackageEntry(entry);
                update.Id = existing.Id;
                connection.Update(update);
            }
            else
            {
                // A new row is always a fresh copy, so the caller's object does not receive the
                // assigned Id.
                var add = new SQLitePackageEntry(entry);
                connection.Insert(add);
            }
        }

        public void Remove(IDBPFResourcePointer entry)
        {
            // The row found by key is deleted by its own Id. The passed entry only supplies the
            // key.
            var existing = (SQLitePackageEntry)FindKey(entry);
            if (existing != null)
            {
                connection.Delete(existing);
            }
        }

        public bool Contains(IResourceKey resource_key)
        {
            return FindKey(resource_key) != null;
        }

        public void AddEntries(IEnumerable<IDBPFResourcePointer> elist)
        {
            // An empty sequence returns early, so no statement without values is built.
            if (!elist.Any()) return;
            var bui = BuildInsertQuery(elist);
            connection.BeginTransaction();
            try
            {
                // All rows go in one statement, so a row that collides with the unique index fails
                // the whole batch. The transaction is rolled back and the exception is rethrown.
                connection.Execute(bui.ToString());
                connection.Commit();
            }
            catch (Exception)
            {
                connection.Rollback();
                throw;
            }
        }

        /// <summary>
        /// The argument must be a SQLitePackageEntry, because the cast throws for any other pointer
        /// type. The row is matched by its Id.
        /// </summary>
        public void UpdateIndex(IDBPFResourcePointer index)
        {
            connection.Update((SQLitePackageEntry)index);
        }

        public IEnumerable<IDBPFResourcePointer> FindAll(Func<IDBPFResourcePointer, bool> selector)
        {
            // Loads every row and then applies selector in memory, lazily over that snapshot.
            return connection.Table<SQLitePackageEntry>().ToList().Where(x => selector(x));
        }

        public void AddEntries2(IEnumerable<IDBPFResourcePointer> elist)
        {
            // Uses the same single-statement, transactional insert as AddEntries.
            if (!elist.Any()) return;
            var bui = BuildInsertQuery(elist);
            connection.BeginTransaction();
            try
            {
                connection.Execute(bui.ToString());
                connection.Commit();
            }
            catch (Exception)
            {
                connection.Rollback();
                throw;
            }
        }

        private static StringBuilder BuildInsertQuery(IEnumerable<IDBPFResourcePointer> elist)
        {
            // Column names are quoted because Group is an SQL keyword. Id is left out so the
            // database assigns it.
            var bui = new StringBuilder("insert " + " into " + $"SQLitePackageEntry (");
            bui.Append($"\"Type\",");
            bui.Append($"\"Group\",");
            bui.Append($"\"Instance\",");
            bui.Append($"\"Offset\",");
            bui.Append($"\"Size\",");
            bui.Append($"\"SizeDecompressed\",");
            bui.Append($"\"Committed\",");
            bui.Append($"\"CompressionType\")");
            bui.Append($" values ");
            foreach (var item in elist)
            {
                // Each pointer adds one parenthesised tuple of numbers, with Instance as signed
                // long and CompressionType as its ushort value, followed by a comma.
                bui.Append($"({item.Type},{item.Group},{(long)item.Instance},{item.Offset},{item.Size},{item.SizeDecompressed},{item.Committed},{(ushort)item.CompressionType}),");
            }
            // Drops the comma after the last tuple, so two items give "... values (...),(...)".
            bui.Remove(bui.Length - 1, 1);
            return bui;
        }

        readonly SQLite.SQLiteConnection connection;
        /// <summary>
        /// Counts rows with a SQL query each time it is read.
        /// </summary>
        public int EntryCount => connection.ExecuteScalar<int>("select count(*) from SQLitePackageEntry");
    }
}
