/*
 * Wraps a BindingList of T and keeps a Name that reports T's type name and the list's current item
 * count. Name is recomputed whenever the list is about to add an item or reports a change.
 */
using System;
using System.Linq;
using System.ComponentModel;

namespace _135646
{
    public class RowType<T> : INotifyPropertyChanged
    {
        private string name;
        public string Name
        {
            get { return name; }
            private set { name = value; NotifyProperty("Name"); }
        }

        private BindingList<T> items;
        public BindingList<T> Items
        {
            get { return items; }
            private set { items = value; NotifyProperty("Items"); }
        }

        public RowType()
        {
            items = new BindingList<T>();
            items.ListChanged += new ListChangedEventHandler(items_ListChanged);
            items.AddingNew += new AddingNewEventHandler(items_AddingNew);
            setName();
        }

        /// <summary>
        /// AddingNew fires before the new item is in the list, so the count here is still the old
        /// one. The ListChanged that follows the add corrects it.
        /// </summary>
        void items_AddingNew(object sender, AddingNewEventArgs e)
        {
            setName();
        }

        void items_ListChanged(object sender, ListChangedEventArgs e)
        {
            setName();
        }

        private void setName()
        {
            // For T = License with 3 items, Name is "RowType:License (3 items)". Setting Name
            // raises PropertyChanged even when the text is unchanged.
            Name = string.Format("{0}:{1} ({2} items)", "RowType", typeof(T).Name, items.Count);
        }

        private void NotifyProperty(string prop)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
