/*
 * Same shape as License: a description and an expiration date, each setter raising PropertyChanged
 * with its name when a handler is attached. Being a separate type, it makes RowType<Summary>
 * report "RowType:Summary" in its Name. Unset values are null and DateTime.MinValue.
 */
using System;
using System.ComponentModel;

namespace _135646
{
    public  class Summary:INotifyPropertyChanged
    {
        public Summary() { }

        private string description;
        public string Description
        {
            get { return description; }
            set { description = value; NotifyProperty("Description"); }
        }

        private DateTime experationDate;

        public DateTime ExperationDate
        {
            get { return experationDate; }
            set { experationDate = value; NotifyProperty("ExperationDate"); }
        }



        private void NotifyProperty(string prop)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
