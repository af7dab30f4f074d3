/*
 * Holds a description and a format string plus two bindable lists of RowType groups, one for
 * License and one for Summary. Each setter stores its value and then raises PropertyChanged with
 * the property's name.
 */
using System.ComponentModel;

namespace _135646
{
    public class DataItem : INotifyPropertyChanged
    {
        private string description;
        public string Description
        {
            get { return description; }
            set { description = value; NotifyProperty("Description"); }
        }

        private string format;
        public string Format
        {
            get { return format; }
            set { format = value; NotifyProperty("Format"); }
        }

        private BindingList<RowType<License>> licenses;
        public BindingList<RowType<License>> Licenses
        {
            get { return licenses; }
            private set { licenses = value; NotifyProperty("Licenses"); }
        }

        private BindingList<RowType<Summary>> summaries;
        public BindingList<RowType<Summary>> Summaries
        {
            get { return summaries; }
            private set { summaries = value; NotifyProperty("Summaries"); }
        }

        /// <summary>
        /// Each list starts with one empty group, so Licenses[0].Name reads "RowType:License (0
        /// items)". The fields are assigned directly here, so no PropertyChanged is raised during
        /// construction.
        /// </summary>
        public DataItem()
        {
            licenses = new BindingList<RowType<License>>();
            licenses.Add(new RowType<License>());

            summaries = new BindingList<RowType<Summary>>();
            summaries.Add(new RowType<Summary>());
        }


        private void NotifyProperty(string prop)
        {
            // The event is raised only when a handler is attached; with none, a setter just stores
            // the value.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
