#pragma warning disable 1591
using System;
using System.Linq;
using System.Collections.Generic;

namespace BackEnd.Chat
{
	// ================ Trie Implemenation ================

	// child Node Class
	class TrieNode
    {
		internal List<TrieNode> Children;

		internal char Value { get; set; }

		internal int Depth { get; set; }

		internal TrieNode Parent { get; set; }

		/// <summary>
		/// Marks the end of a stored word. On the root it instead means the trie is empty.
		/// </summary>
		internal bool IsLeaf { get; set; }

		public TrieNode(char Value, int Depth, TrieNode Parent)
		{
			this.Value = Value;
			this.Children = new List<TrieNode>();
			this.Depth = Depth;
			this.Parent = Parent;
			this.IsLeaf = false;
		}

		// 현재 노드가 루트인지 아닌지 Check.(root 의 Depth 값은 0)
		internal bool IsRoot()
		{
			return Depth == 0;
		}

		internal TrieNode GetChildNode(char value)
        {
			foreach (TrieNode node in Children)
            {
				// 주어진 값과 일치하는 Child Node 가 있는지 Check
				if (node.Value == value)
                {
					return node;
                }
            }

			return null;
        }

		internal void DeleteChildNode(char value)
        {
			var node = GetChildNode(value);
			if (node != null)
            {
				Children.Remove(node);
			}

			// Child Node 가 하나도 없게 된다면, 현재 Node 가 Leaf 가 되게 설정
			IsLeaf |= Children.Count == 0;
        }

		internal void DeleteChildrenAll()
        {
			Children.Clear();
			IsLeaf = true;
        }
    }

	// Trie Class
	class Trie
	{
		// Trie 의 root Node
		private TrieNode root { get;set; }

		private char replacementChar = '*';

		/// <summary>
		/// The root starts as a leaf, which IsEmpty reads as "no words".
		/// </summary>
		internal Trie()
        {
			this.root = new TrieNode(' ', 0, null)
			{
				IsLeaf = true
			};
        }

		internal void SetReplacementChar(char rChar)
        {
			this.replacementChar = rChar;
        }

		/*
		Porcess to Take Longest prefix Node.
		*/
		internal TrieNode Prefix(string x)
        {
			// root 부터 탐색 시작
			TrieNode currentNode = this.root;
			TrieNode tempNode;
			
			foreach (char ch in x)
			{
				// Child Node 중, 현재 문자열 해당 문자인 Node가 있는지 Check
				tempNode = currentNode.GetChildNode(ch);
				
				// 없다면 종료
				if (tempNode == null)
                {
					break;
                }

				// 있다면, 해당 Node 로 이동
				currentNode = tempNode;
			}

			return currentNode;
		}


		/// <summary>
		/// Words are stored upper-cased. The walk follows the longest existing path and appends
		/// nodes only from that depth onward.
		/// </summary>
		internal void Insert(string x)
        {
			// 대소문자 구분없이 모두 체크
			var chatUpper = x.ToUpper();

			var currentNode = this.Prefix(chatUpper);

			// root 에 넣는 경우
			if (currentNode.IsRoot())
            {
				// Clearing the root's flag marks the trie as non-empty.
				currentNode.IsLeaf = false;
			}

			// root 가 아니며 중첩된 문자열은 제거되기 때문에,
			// 중첩된 문자열부터만 순서대로 넣는다.
			for (var i = currentNode.Depth; i < x.Length; i++)
            {
				var nextNode = new TrieNode(chatUpper[i], currentNode.Depth + 1, currentNode);
				currentNode.Children.Add(nextNode);
				currentNode = nextNode;
			}

			if (!currentNode.IsLeaf)
            {
				currentNode.IsLeaf = true;
            }
		}

		/// <summary>
		/// Removes childless nodes upward from the word's end toward the root.
		/// </summary>
		internal void Delete(string x)
        {
			TrieNode currentNode = this.Prefix(x);			
			
			// 주어진 문자열과 Trie 내의 문자열이 같은 경우
			if (currentNode.Depth == x.Length && currentNode.IsLeaf)
            {
				TrieNode tempNode = currentNode;
				TrieNode ParentNode = currentNode.Parent;

				while (!tempNode.IsRoot() && tempNode.Children.Count == 0)
                {
					ParentNode.DeleteChildNode(x[ParentNode.Depth]);
					tempNode = ParentNode;

					ParentNode = ParentNode.Parent;
                }
            }
		}

		/// <summary>
		/// Splits on single spaces. Each word's upper-cased form is matched from its first
		/// character, and only the longest stored prefix is masked. Example: with "BAD" stored,
		/// "badly ok" becomes "***ly ok".
		/// </summary>
		internal string Filtering(string x)
        {
			var origin = string.Copy(x).Split(' ');

			// 대소문자 구분없이 모두 체크
			var filter = string.Copy(x.ToUpper()).Split(' ');
			
			for (var i = 0; i < origin.Length; i++)
            {
				TrieNode currentNode = Prefix(filter[i]);

				// 경로가 단어 끝이 아닌 Node 에서 멈춘 경우, 가장 가까운 단어 끝 Node 로 되돌아감
				while (!currentNode.IsRoot() && !currentNode.IsLeaf)
				{
					currentNode = currentNode.Parent;
				}

				// Root 가 Leaf 인경우 없는 문장임.
				if ((!currentNode.IsRoot()) && currentNode.IsLeaf)
                {
					// Replaces as many characters as the matched node's depth, keeping the
					// original case of the remainder.
					var replace = new string(this.replacementChar, currentNode.Depth);
					origin[i] = replace + origin[i].Substring(currentNode.Depth);
				}
            }

			return string.Join(" ", origin);
        }

		internal void Clear()
        {
			root.DeleteChildrenAll();
			root.IsLeaf = true;
        }


		// Trie 에 아무런 단어(Ex. 비속어) 등록되지 않았는지 Check
		internal bool IsEmpty()
        {
			// Root 가 Leaf 인경우 비어있는 상태임.
			return root.IsLeaf;
        }

	}

	public class GlobalChatFilter
    {
		/// <summary>
		/// One trie shared by every caller of these static methods.
		/// </summary>
		static Trie mTrie = new Trie();

		/// <summary>
		/// 단어 필터 목록에 문자열(비속어, 욕설 등)을 추가합니다.
		/// AddChatFilter() 호출하여 문자열을 등록합니다.
		/// 문자열 정하는 기준에 대한 책임은 사용자에게 있습니다.
		/// </summary>
		public static void AddChatFilter(string word)
        {
			mTrie.Insert(word);
        }

		/// <summary>
		/// 채팅 문자열을 필터링합니다.
		/// </summary>
		/// <param name="message">
		/// 원본 채팅 메시지 string 을 전달합니다.
		/// </param>
		/// <returns>필터가 적용된 채팅 메시지 string 을 반환합니다.</returns>
		public static string Filtering(string message)
        {
			return mTrie.Filtering(message);
        }

		public static void SetChatFilterReplacementChar(char replacementChar)
        {
			mTrie.SetReplacementChar(replacementChar);
        }

		/// <summary>
		/// IsEmpty 값이 True 인 경우 AddChatFilter 가 되지 않아 Filter 기능이 작동하지 않습니다.
		/// </summary>
		public static bool IsEmpty
        {
			get
            {
				return mTrie.IsEmpty();
            }
        }
	}
}
#pragma warning restore 1591
