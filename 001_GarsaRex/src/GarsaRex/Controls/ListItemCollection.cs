/*
 * Keeps a list of ListItem objects and reports every change to it through one Changed event.
 * Collection<T> sends Add, Insert, Remove, Clear and indexer assignment through these overrides.
 * Each override attaches the collection's handler to an item's Changed event when the item enters
 * the list and detaches it when the item leaves. A selection change is raised by the
 * ListItem.Selected setter, and SelChangeHandler passes it on, so listeners get list edits and
 * selection changes from the same event.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace GarsaRex.Controls
{
	public class ListItems : Collection<ListItem>
	{
		public event EventHandler<ListChangedEventArgs> Changed;

		/// <summary>
		/// Add and Insert both end here. The item is hooked before it is stored, so its selection
		/// changes are forwarded as soon as it is in the list.
		/// </summary>
		protected override void InsertItem(int index, ListItem item)
		{
            item.Changed += this.SelChangeHandler;
			base.InsertItem(index, item);
			if (this.Changed != null){
				Changed(this, 
					new ListChangedEventArgs(ListChangedType.Added, item, null));
			}
		}

		protected override void RemoveItem(int index)
		{
            // The item is read before base.RemoveItem runs, because after removal this index
            // points at the next item. Reading it first lets the removed item be unhooked and
            // reported.
            ListItem removed = this.Items[index];
            removed.Changed -= this.SelChangeHandler;
			base.RemoveItem(index);
			if (this.Changed != null){
				Changed(this,
					new ListChangedEventArgs(ListChangedType.Removed, removed, null));
			}
		}

		/// <summary>
		/// A Cleared event carries no item, so listeners only learn that the whole list was reset.
		/// </summary>
		protected override void ClearItems()
		{
            foreach (ListItem old in this.Items)
                old.Changed -= this.SelChangeHandler;
            base.ClearItems();
            if (this.Changed != null)
            {
                Changed(this,
                    new ListChangedEventArgs(ListChangedType.Cleared, null, null));
            }
		}

		/// <summary>
		/// Indexer assignment ends here. The event uses the Added type, with ChangedItem set to the
		/// previous item and ReplacedWith set to the new one.
		/// </summary>
		protected override void SetItem(int index, ListItem item)
		{
            ListItem li = this.Items[index];
            li.Changed -= this.SelChangeHandler;
            item.Changed += this.SelChangeHandler;
			base.SetItem(index, item);
			if (this.Changed != null){
				Changed(this,
					new ListChangedEventArgs(ListChangedType.Added, li, item));
			}
		}
        
        /// <summary>
        /// Forwards the original sender, so for a selection change the sender is the ListItem and
        /// not the collection.
        /// </summary>
        private void SelChangeHandler(object source, ListChangedEventArgs e)
        {
            if (this.Changed != null){
				Changed(source, e);
			}
        }

	}

	public enum ListChangedType
	{
		Added,
		Removed,
		Cleared,
		SelChanged
	}

	public class ListChangedEventArgs : EventArgs
	{
		public readonly ListItem ChangedItem;
		public readonly ListChangedType ChangeType;
		public readonly ListItem ReplacedWith;

		/// <summary>
		/// Only SetItem passes a non-null replaced item; every other raiser passes null.
		/// </summary>
		public ListChangedEventArgs(ListChangedType change_type,
			ListItem changed, ListItem replaced)
		{
			this.ChangeType = change_type;
			this.ChangedItem = changed;
            this.ReplacedWith = replaced;
		}
	}
    
    public class ListItem
    {
        public event EventHandler<ListChangedEventArgs> Changed;
        
        #region private fields
        private string m_strText;

        private int m_iData;

        private bool m_bSelected;
        #endregion

        public string Text {
            get { return this.m_strText; }
            set { this.m_strText = value; }
        }

        public int Data
        {
            get { return this.m_iData; }
            set { this.m_iData = value; }
        }

        /// <summary>
        /// Every assignment raises SelChanged, including one that leaves the value unchanged.
        /// </summary>
        public bool Selected {
            get { return this.m_bSelected; }
            set { 
                this.m_bSelected = value;
                if (this.Changed != null){
        			this.Changed(this,
		        		new ListChangedEventArgs(ListChangedType.SelChanged, this, null));
		    	}                
            }
        }
        
        public ListItem() { this.m_strText = ""; this.m_iData = 0; this.m_bSelected = false; }

        public ListItem(string text) { this.m_strText = text; this.m_iData = 0; this.m_bSelected = false; }

        public ListItem(string text, int data) { this.m_strText = text; this.m_iData = data; this.m_bSelected = false; }
    }

}
