/*
 * BdNode carries its own Prev and Next links, so a node sits in at most one list at a time and a
 * null Prev means it is in none. GridLinkList is a circular doubly linked list around an uncounted
 * sentinel head, with index access, insertion, unlinking, and AppendSort, which places a node by
 * CompareTo; MapNavi uses it as its open list.
 */
using System;

namespace Game.Brivotra
{
	public class BdNode
	{
		public BdNode Next
		{
			get;
			set;
		}

		public BdNode Prev
		{
			get;
			set;
		}

		public BdNode(BdNode prev, BdNode next)
		{
			this.Prev = prev;
			this.Next = next;
		}

		/// <summary>
		/// Default order treats every pair as equal; Grid overrides it.
		/// </summary>
		public virtual int CompareTo(BdNode obj)
		{
			return 0;
		}
	}

	public class GridLinkList
	{
		private readonly BdNode m_head;

		private int m_size;

		public BdNode Head
		{
			get
			{
				return this.m_head;
			}
		}

		public GridLinkList()
		{
			// An empty list is the head linked to itself, so appends and scans need no null
			// checks.
			this.m_head = new BdNode(null, null);
			this.m_head.Prev = this.m_head;
			this.m_head.Next = this.m_head;
			this.m_size = 0;
		}

		public int GetLength()
		{
			return this.m_size;
		}

		/// <summary>
		/// Each removed node's links are nulled so ContainValue and DeleteValue treat it as
		/// unlinked.
		/// </summary>
		public void Clear()
		{
			BdNode node = this.m_head.Next;
			while (node != this.m_head)
			{
				BdNode following = node.Next;
				node.Next = null;
				node.Prev = null;
				node = following;
			}
			this.m_head.Prev = this.m_head;
			this.m_head.Next = this.m_head;
			this.m_size = 0;
		}

		public bool IsEmpty()
		{
			return 0 == this.m_size;
		}

		public BdNode Get(int index)
		{
			if (index < 0 || index >= this.m_size)
			{
				throw new IndexOutOfRangeException("out of index");
			}
			// Walks from the nearer end: with 10 nodes, index 7 is reached by 2 steps back from
			// the tail.
			if (index < this.m_size >> 1)
			{
				BdNode front = this.m_head.Next;
				for (int i = 0; i < index; i++)
				{
					front = front.Next;
				}
				return front;
			}
			BdNode back = this.m_head.Prev;
			int steps = this.m_size - index - 1;
			for (int j = 0; j < steps; j++)
			{
				back = back.Prev;
			}
			return back;
		}

		public BdNode GetFirst()
		{
			return this.Get(0);
		}

		public BdNode GetLast()
		{
			return this.Get(this.m_size - 1);
		}

		public void Append(BdNode item)
		{
			// Links item just before the head, that is, at the tail.
			item.Next = this.m_head;
			item.Prev = this.m_head.Prev;
			this.m_head.Prev.Next = item;
			this.m_head.Prev = item;
			this.m_size++;
		}

		/// <summary>
		/// Places item at position index by linking it after the node at index − 1, or after the
		/// head for 0; valid indices run 0 to size. Example: index 3 goes after Get(2).
		/// </summary>
		public void Append(int index, BdNode item)
		{
			BdNode anchor;
			if (index == 0)
			{
				anchor = this.m_head;
			}
			else
			{
				index--;
				if (index < 0 || index >= this.m_size)
				{
					throw new IndexOutOfRangeException("index is error");
				}
				anchor = this.Get(index);
			}
			item.Prev = anchor;
			item.Next = anchor.Next;
			anchor.Next.Prev = item;
			anchor.Next = item;
			this.m_size++;
		}

		/// <summary>
		/// Places item in front of the node now at index, which must already exist (0 to size − 1).
		/// </summary>
		public void Insert(int index, BdNode item)
		{
			if (index < 0 || index >= this.m_size)
			{
				throw new IndexOutOfRangeException("index is error");
			}
			if (index == 0)
			{
				this.Append(0, item);
			}
			else
			{
				BdNode target = this.Get(index);
				item.Prev = target.Prev;
				item.Next = target;
				target.Prev.Next = item;
				target.Prev = item;
				this.m_size++;
			}
		}

		public void Delete(int index)
		{
			this.DeleteValue(this.Get(index));
		}

		public void DeleteValue(BdNode item)
		{
			// A null Prev marks an unlinked node, so the call does nothing for it.
			if (item.Prev != null)
			{
				item.Prev.Next = item.Next;
				item.Next.Prev = item.Prev;
				item.Prev = null;
				item.Next = null;
				this.m_size--;
			}
		}

		public bool ContainValue(BdNode item)
		{
			// True for a node linked into any list, not necessarily this one.
			return null != item.Prev;
		}

		/// <summary>
		/// Keeps ascending CompareTo order by scanning alternately from the tail, inserting after
		/// the first node the item is not less than, and from the head, inserting before the first
		/// node it is less than, so an item lands after equal ones. Example: inserting 4 into 1, 3,
		/// 5 passes 5, passes 1, then lands after 3.
		/// </summary>
		public void AppendSort(BdNode item)
		{
			BdNode front = this.m_head;
			BdNode back = this.m_head;
			int frontCount = this.m_size >> 1;
			int backCount = this.m_size - frontCount;
			if (frontCount < backCount)
			{
				for (int i = 0; i < backCount; i++)
				{
					back = back.Prev;
					if (item.CompareTo(back) != -1)
					{
						item.Next = back.Next;
						item.Prev = back;
						back.Next.Prev = item;
						back.Next = item;
						this.m_size++;
						return;
					}
					if (i < frontCount)
					{
						front = front.Next;
						if (item.CompareTo(front) == -1)
						{
							item.Next = front;
							item.Prev = front.Prev;
							front.Prev.Next = item;
							front.Prev = item;
							this.m_size++;
							return;
						}
					}
				}
			}
			else
			{
				for (int j = 0; j < frontCount; j++)
				{
					front = front.Next;
					if (item.CompareTo(front) == -1)
					{
						item.Next = front;
						item.Prev = front.Prev;
						front.Prev.Next = item;
						front.Prev = item;
						this.m_size++;
						return;
					}
					if (j < backCount)
					{
						back = back.Prev;
						if (item.CompareTo(back) != -1)
						{
							item.Next = back.Next;
							item.Prev = back;
							back.Next.Prev = item;
							back.Next = item;
							this.m_size++;
							return;
						}
					}
				}
			}
			// When neither scan placed the item, as with an empty list, it is linked at the tail.
			item.Next = this.m_head;
			item.Prev = this.m_head.Prev;
			this.m_head.Prev.Next = item;
			this.m_head.Prev = item;
			this.m_size++;
		}
	}
}
