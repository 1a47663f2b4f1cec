/*
 * One row of the saved-codes SQLite table: an auto-incremented Id key, when the code was saved,
 * the player name and the code. ToString gives a one-line dump of all four.
 */
using SQLite;
using System;

namespace bf4eesolverandroid
{
    public class SavedCodes
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public DateTime DateTime { get; set; }
        public string PlayerName { get; set; }
        public string Code { get; set; }

        public override string ToString()
        {
            return string.Format("[Saved Codes: ID={0}, DateTime={1}, PlayerName={2}, Code={3}]", Id, DateTime, PlayerName, Code);
        }
    }
}
