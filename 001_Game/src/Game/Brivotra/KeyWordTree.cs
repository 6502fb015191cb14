/*
 * Character trie of blocked words and a filter that masks them in text. Insert adds a word one
 * character per level, Query reports whether the text starts with any stored word, QueryLength
 * gives the length of the longest stored word the text starts with, and Replace walks the text and
 * turns every matched span into asterisks. Nodes record their depth from the root, and lengths are
 * read from that depth, so lookups must start at the root node.
 */
using System.Collections.Generic;
using System.Text;

namespace Game.Brivotra
{
    class KeyWordTree
    {
        /// <summary>
        /// Children keyed by a single-character string; each edge holds one character of a word.
        /// </summary>
        public Dictionary<string, KeyWordTree> nodes = new Dictionary<string, KeyWordTree>();

        public string treeKey = string.Empty;

        // 节点对应的敏感字深度
        public int depth = 0;
        // 表示该节点是否为词汇的结束
        public bool isKeyWord = false;

        /**
         * 构建敏感词树
         **/
        public void Insert(string word)
        {
            // The word must not be null or empty, because its first character becomes the child
            // key.
            string wordKey = word.Substring(0, 1);
            KeyWordTree node = null;
            if (!nodes.ContainsKey(wordKey))
            {
                node = NewNode();
                node.treeKey = wordKey;
                nodes.Add(wordKey, node);
            }
            else
            {
                node = nodes[wordKey];
            }

            // Marks only the node for the final character, so inserting "ab" does not make "a" a
            // word; inserting the same word twice reuses every node and changes nothing.
            if (word.Length == 1)
            {
                node.isKeyWord = true;
            }
            else
            {
                node.Insert(word.Substring(1));
            }
        }

        KeyWordTree NewNode()
        {
            KeyWordTree node = new KeyWordTree();
            // Depth counts characters from the root, so the node for the last character of "abc"
            // has depth 3; QueryLength returns this number as the match length.
            node.depth = this.depth + 1;
            node.isKeyWord = false;
            return node;
        }

        /**
         * 查询某个词是否在屏蔽词树中
         **/
        public bool Query(string word)
        {
            if (string.IsNullOrEmpty(word))
            {
                return false;
            }
            string wordKey = word.Substring(0, 1);
            if (nodes.ContainsKey(wordKey))
            {
                // Stops at the first marked node, so this reports whether any stored word is a
                // prefix of the text: with "ab" stored, "abc" gives true and "a" gives false.
                // Matches are checked only from the start of the text.
                if (nodes[wordKey].isKeyWord)
                {
                    return true;
                }
                else
                {
                    if (word.Length <= 1)
                        return false;
                    KeyWordTree node = nodes[wordKey];
                    return node.Query(word.Substring(1));
                }
            }
            else
            {
                return false;
            }
        }

        /**
         * 查询某个词在屏蔽词中的长度
         * 返回0代表不存在屏蔽词中
         **/
        public int QueryLength(string word)
        {
            if (string.IsNullOrEmpty(word))
            {
                return 0;
            }
            string wordKey = word.Substring(0, 1);
            int result = 0;
            int tempResult = 0;

            // Records this node's depth when a stored word ends here, so a shorter match is kept
            // even if the longer path fails further on.
            if (this.isKeyWord)
            {
                result = this.depth;
            }
            if (nodes.ContainsKey(wordKey))
            {

                KeyWordTree node = nodes[wordKey];
                if (word.Length <= 1)
                {
                    if (node.isKeyWord)
                    {
                        tempResult = node.depth;
                    }
                    else
                    {
                        tempResult = 0;
                    }
                }
                else
                {
                    tempResult = node.QueryLength(word.Substring(1));
                }

            }

            // Keeps the longer match. With "ab" and "abcd" stored, "abcx" reaches the "b" node (a
            // word, depth 2), then fails at "x", so the result is 2.
            result = (result <= tempResult) ? tempResult : result;
            return result;
        }

        /**
         * 替换词语
         **/
        public string Replace(string word)
        {
            if (string.IsNullOrEmpty(word))
            {
                return string.Empty;
            }
            int length;
            StringBuilder builder = new StringBuilder();
            string tempString;
            // At each position the longest match wins: with "ab" stored, "xaby" copies "x", masks
            // "ab" as "**", copies "y", giving "x**y". When nothing matches, the loop advances one
            // character so it always ends.
            for (int i = 0; i < word.Length; )
            {
                tempString = word.Substring(i);
                length = this.QueryLength(tempString);
                if (length == 0)
                {
                    builder.Append(word.Substring(i, 1));
                    i++;
                }
                else
                {
                    for (int j = 0; j < length; j++)
                    {
                        builder.Append("*");
                    }
                    i += length;
                }
            }

            return builder.ToString();
        }

    }
}
