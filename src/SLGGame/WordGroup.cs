/*
 * Wraps a list of strings that can only be appended to, counted and read by index; GetWord throws
 * when the index is out of range.
 */
using System.Collections.Generic;
namespace SLGGame
{

    class WordGroup
    {
        List<string> groupList;
        public WordGroup()
        {
            this.groupList = new List<string>();
        }

        public void Add(string word)
        {
            this.groupList.Add(word);
        }

        public int Count()
        {
            return this.groupList.Count;
        }

        public string GetWord(int index)
        {
            return this.groupList[index];
        }
    }

}
