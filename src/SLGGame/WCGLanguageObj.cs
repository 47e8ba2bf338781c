/*
 * Row type for a SQLite language table, pairing a text id, which is the primary key, with its
 * language string.
 */
using SQLite4Unity3d;
using System;

namespace SLGGame
{
    public class WCGLanguageObj
    {
        private string id;
        private string language;

        public WCGLanguageObj()
        {
        }

        public WCGLanguageObj(string _id, string _language)
        {
            // Only this constructor normalises the id, so " Title " becomes "title". Ids set
            // through Id or left by the empty constructor keep their case.
            id = _id;
            id = id.ToLower().Trim();
            language = _language;
        }

        [PrimaryKey]
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        public string Langugae
        {
            get { return language; }
            set { language = value; }
        }
    }
}
