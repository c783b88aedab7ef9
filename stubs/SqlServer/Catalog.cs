// Part of the SQL Server stand-in (see Program.cs): the list of databases, kept in
// catalog.txt in the data folder, one line per database: name|id|data logical name|data
// path|log logical name|log path. Each database is a SQLite file at its data path.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SqlServerStandIn
{
    class DatabaseInfo
    {
        public string Name;
        public int Id;
        public string DataLogical, DataPath, LogLogical, LogPath;
    }

    class Catalog
    {
        readonly List<DatabaseInfo> databases = new List<DatabaseInfo>();
        string file;
        public string Folder;

        public void Load(string folder)
        {
            Folder = folder;
            Directory.CreateDirectory(folder);
            file = Path.Combine(folder, "catalog.txt");
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    string[] f = line.Split('|');
                    if (f.Length == 6)
                        databases.Add(new DatabaseInfo { Name = f[0], Id = int.Parse(f[1]), DataLogical = f[2], DataPath = f[3], LogLogical = f[4], LogPath = f[5] });
                }
            }
            if (Get("master") == null) Create("master", null);
        }

        public List<DatabaseInfo> All { get { lock (databases) return databases.ToList(); } }

        public DatabaseInfo Get(string name)
        {
            lock (databases) return databases.FirstOrDefault(d => d.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
        }

        public string Find(string name)
        {
            DatabaseInfo d = Get(name);
            return d == null ? null : d.Name;
        }

        /// <summary>A new empty database with its files in the data folder (or the given ones).</summary>
        public DatabaseInfo Create(string name, DatabaseInfo files)
        {
            DatabaseInfo d = files ?? new DatabaseInfo
            {
                DataLogical = name,
                DataPath = Path.Combine(Folder, name + ".mdf"),
                LogLogical = name + "_log",
                LogPath = Path.Combine(Folder, name + "_log.ldf"),
            };
            d.Name = name;
            lock (databases)
            {
                d.Id = databases.Count == 0 ? 1 : databases.Max(x => x.Id) + 1;
                databases.Add(d);
                Save();
            }
            return d;
        }

        public void Remove(DatabaseInfo d)
        {
            lock (databases)
            {
                databases.Remove(d);
                Save();
            }
        }

        void Save()
        {
            File.WriteAllLines(file, databases.Select(d => string.Join("|", d.Name, d.Id, d.DataLogical, d.DataPath, d.LogLogical, d.LogPath)).ToArray());
        }
    }
}
