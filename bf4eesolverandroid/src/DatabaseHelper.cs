/*
 * Holds a single SQLite connection to the app's saved-codes database and wraps create, insert,
 * delete and query calls on the SavedCodes table. The static constructor opens the connection on
 * first use of any member, so every caller shares it.
 */
using SQLite;
using System;
using System.IO;

namespace bf4eesolverandroid
{
    public static class DatabaseHelper
    {
        private static string databaseName;
        private static string databasePath;
        private static SQLiteConnection databaseConnection;

        static DatabaseHelper()
        {
            databaseName = "bf4lanternsolver.db3";
            // The database file sits in the folder returned for MyDocuments.
            databasePath = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments), databaseName);
            databaseConnection = new SQLiteConnection(databasePath, true);
        }

        public static void CreateSavedCodesTable()
        {
            // Must have run against this file before any insert or query.
            databaseConnection.CreateTable<SavedCodes>();
        }

        public static void InsertSavedCode(string playerName, string code)
        {
            SavedCodes savedCodes = new SavedCodes();
            savedCodes.DateTime = DateTime.Now;
            savedCodes.PlayerName = playerName;
            savedCodes.Code = code;

            // Id is left at 0, so the autoincrement key assigns it.
            databaseConnection.Insert(savedCodes);
        }

        public static void DeleteSavedCode(int id)
        {
            databaseConnection.Delete<SavedCodes>(id);
        }

        public static TableQuery<SavedCodes> GetSavedCodes()
        {
            // The query is lazy: nothing is read until the caller enumerates it.
            return databaseConnection.Table<SavedCodes>();
        }
    }
}
