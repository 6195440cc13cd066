/*
 * Stores blobs under integer ids in named tables of one SQLite file. Open must come first, because
 * every other call uses the connection it makes. Each statement is built by Command, which
 * attaches any open transaction, and run by Execute, which binds the id and data as parameters.
 * Only table names are spliced into the SQL text, and they are quoted first. SelectAll reads a
 * whole table into memory in one pass.
 */
using System.Collections.Generic;
using System.IO;

using Microsoft.Data.Sqlite;
using UnityEngine;

namespace engine.data
{
    /// <summary>
    /// The per-user SQLite database under Application.persistentDataPath. Each user table holds
    /// one row per object: its Id and its serialized bytes. Transactions nest: only the outermost
    /// Begin/Commit pair reaches SQLite.
    /// </summary>
    public sealed class SQLiteDBConnection
    {
        SqliteConnection _connection;
        SqliteTransaction _transaction;
        /// <summary>
        /// Count of BeginTransaction calls not yet matched by a commit; a SQLite transaction exists
        /// only while this is above zero.
        /// </summary>
        int _transactionDepth;

        public SQLiteDBConnection()
        {
        }

        public string SQLiteDBPath { get; private set; }

        public void Open(string dbFileName)
        {
            SQLiteDBPath = Path.Combine(Application.persistentDataPath, dbFileName);
            _connection = new SqliteConnection("Data Source=" + SQLiteDBPath);
            _connection.Open();
        }

        public void CreateTable(string tableName)
        {
            // INTEGER PRIMARY KEY makes Id the rowid, so each id holds at most one row.
            Execute(string.Format("CREATE TABLE IF NOT EXISTS {0} (Id INTEGER PRIMARY KEY, Data BLOB)", Quote(tableName)));
        }

        public void DropTable(string tableName)
        {
            Execute("DROP TABLE IF EXISTS " + Quote(tableName));
        }

        public Dictionary<int, byte[]> SelectAll(string tableName)
        {
            var retVal = new Dictionary<int, byte[]>();
            using (var command = Command("SELECT Id, Data FROM " + Quote(tableName)))
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                    retVal[reader.GetInt32(0)] = (byte[])reader[1];
            }
            return retVal;
        }

        public void Save(string tableName, int id, byte[] data)
        {
            // INSERT OR REPLACE overwrites a row with the same Id, so Save both adds and updates.
            Execute(string.Format("INSERT OR REPLACE INTO {0} (Id, Data) VALUES ($id, $data)", Quote(tableName)), id, data);
        }

        public void Delete(string tableName, int id)
        {
            // Deleting an id that is not present changes no rows and raises no error.
            Execute(string.Format("DELETE FROM {0} WHERE Id = $id", Quote(tableName)), id);
        }

        public void BeginTransaction()
        {
            // Post-increment means only the call that lifts the depth from 0 to 1 opens a SQLite
            // transaction; two Begins give depth 2 with one transaction.
            if (_transactionDepth++ == 0)
                _transaction = _connection.BeginTransaction();
        }

        public void CommitTransaction()
        {
            // A Commit at depth 0 does nothing. Otherwise the depth drops and only reaching 0
            // commits: at depth 2 the first Commit leaves 1 and returns.
            if (_transactionDepth == 0 || --_transactionDepth > 0)
                return;
            _transaction.Commit();
            // Cleared so that later commands built by Command carry no transaction.
            _transaction = null;
        }

        static string Quote(string tableName)
        {
            // Double quotes make the name an SQL identifier, and embedded quotes are doubled, so
            // a"b becomes "a""b".
            return "\"" + tableName.Replace("\"", "\"\"") + "\"";
        }

        SqliteCommand Command(string sql)
        {
            var command = _connection.CreateCommand();
            command.CommandText = sql;
            // Microsoft.Data.Sqlite requires a command on a connection with a pending transaction
            // to carry that transaction; outside one this is null.
            command.Transaction = _transaction;
            return command;
        }

        void Execute(string sql, int id = 0, byte[] data = null)
        {
            using (var command = Command(sql))
            {
                command.Parameters.AddWithValue("$id", id);
                // $data is bound only when given, which only Save does.
                if (data != null)
                    command.Parameters.AddWithValue("$data", data);
                command.ExecuteNonQuery();
            }
        }
    }
}
