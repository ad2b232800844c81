/*
 * Wraps one asynchronous SQLite connection that holds LiderlikTable4Multi rows, and creates the
 * table when it is constructed. Saving either inserts or updates a row, depending on its ID.
 * Queries return every row, or at most ten rows ordered by score or by ID.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using SQLite;

namespace find11x4p
{
    public class SQLiteHelper4Multi
    {
        /// <summary>
        /// One connection per helper; every method below issues its work through it.
        /// </summary>
        readonly SQLiteAsyncConnection db;

        public SQLiteHelper4Multi(string dbPath)
        {
            // With storeDateTimeAsTicks, DateTime columns are written as tick counts rather than
            // text.
            db = new SQLiteAsyncConnection(dbPath, storeDateTimeAsTicks: true);
            // Wait blocks the constructor until the table exists, so no later call can run before
            // it.
            db.CreateTableAsync<LiderlikTable4Multi>().Wait();
        }

        public Task<int> SaveItemAsync(LiderlikTable4Multi lBoard)
        {
            // An ID of zero marks a row not yet stored: a new row with ID 0 is inserted, while one
            // with ID 5 updates the stored row 5.
            if (lBoard.Bar4MultiPuanID != 0)
            {
                return db.UpdateAsync(lBoard);
            }
            else
            {
                return db.InsertAsync(lBoard);
            }
        }
        public Task<int> DeleteItemAsync(LiderlikTable4Multi lBoard)
        {
            return db.DeleteAsync(lBoard);
        }
        public Task<List<LiderlikTable4Multi>> GetAllItemsAsync()
        {
            return db.Table<LiderlikTable4Multi>().ToListAsync();
        }
        public Task<List<LiderlikTable4Multi>> GetItemsAsync()
        {
            // Yields at most ten rows, listed from highest SizPuan down.
            return db.Table<LiderlikTable4Multi>().Take(10).OrderByDescending(c => c.SizPuan).ToListAsync();
        }
        public Task<List<LiderlikTable4Multi>> Son10Oyunlar()
        {
            // Yields at most ten rows, listed from highest Bar4MultiPuanID down.
            return db.Table<LiderlikTable4Multi>().Take(10).OrderByDescending(c => c.Bar4MultiPuanID).ToListAsync();
        }
    }
}
