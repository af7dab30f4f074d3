/*
 * A bindable record of a description and an expiration date. Each setter stores its value and
 * raises PropertyChanged with the property's name, so a BindingList holding it can report the
 * change. Description is null and ExperationDate is DateTime.MinValue until they are set.
 */
using System;
using System.ComponentModel;

namespace _135646
{
   public class License:INotifyPropertyChanged
    {
       public License() { }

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
