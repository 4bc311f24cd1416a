using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;

namespace Dazzle
{
    /// <summary>
    /// This class achieves what PropertySetter<T> did but with an easier syntax at litle cost
    /// </summary>
    public abstract class ObservableBase : INotifyPropertyChanged, IDbDump
    {
        /*Derived classes use the following statements
        set { SetProperty<type of the property>(ref _PropertyName, value, nameof(PropertyName)); }
        Also advised for getters:
        return _PropertyName;

        can use something like, to create the setter:
        set { SetProperty<string>(ref _MyStringProperty, value, nameof(MyStringProperty)); }
        */
        public event PropertyChangedEventHandler PropertyChanged;

        protected void SetProperty<T>(ref T property, T value, string propertyName)
        {
            if (!Equals(property, value))
            {
                property = value;
                NotifyPropertyChanged(propertyName);
            }
        }

        protected class PropertyChangeBlock : IDisposable
        {
            public readonly List<string> RaisedEvents = new List<string>();
            public virtual void Dispose()
            {
                RaisedEvents.Clear();
            }
        }
        protected virtual PropertyChangeBlock New_PropertyChangeBlock()
        {
            return new PropertyChangeBlock();
        }

        protected void ExitPropertyChangeBlock(ref PropertyChangeBlock pending)
        {
            if (pending != null)
            {
                foreach (var evtArgs in pending.RaisedEvents)
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(evtArgs));
                pending.Dispose();
                pending = null;
            }
        }

        protected void NotifyPropertyChanged(string info)
        {
            NotifyPropertyChanged_NoCheck(info);
        }
        protected void NotifyPropertyChanged_NoCheck(string name)
        {
            PropertyChangeBlock pending = null;
            NotifyPropertyChanged(ref pending, name);
            ExitPropertyChangeBlock(ref pending);
        }

        protected void NotifyPropertyChanged(ref PropertyChangeBlock pending, string name)
        {
            // Ignore notification events if no one is listening
            if (PropertyChanged == null)
            {
                return;
            }

            // when we are within a block, there is no point in raising two times the same event
            if (pending != null && pending.RaisedEvents.Contains(name))
                return;

            // Provide a chance to specific class to add more information in the pending block (RaisedEvents)
            OnPropertyChanges(ref pending, name);

            // Does OnPropertyChanges cleared the event subscribers list ?
            if (PropertyChanged == null)
            {
                return;
            }

            if (pending == null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            else
                pending.RaisedEvents.Add(name);
        }
        protected static bool Eq(string constPropertyNameA, string constPropertyNameB)
        {
            // Compare using references since the property names are expected to be const
            //NOTE: Usage *Chk("PropertyName") should be replaced by Eq (when one of the both sides is const)
            // This gains code readability but also prevents case mismatch errors
            return ReferenceEquals(constPropertyNameA, constPropertyNameB);
        }

        protected virtual void OnPropertyChanges(ref PropertyChangeBlock block, string name)
        {
        }
        #region interface IDbDump
        public virtual void DbDumpSelf(XmlElement self, string options)
        {
            if (PropertyChanged != null)
            {
                // Reports each subscriber's target and method name, for diagnostics.
                var eventSubscribers = PropertyChanged.GetInvocationList();
                var display = Dazzle.Utils.AppendChild(self, "PropertyChangedListeners");
                display.SetAttribute("no", eventSubscribers.Length.ToString());
                foreach (var @delegate in eventSubscribers)
                {
                    var listener = Dazzle.Utils.AppendChild(display, "Listener");
                    if (@delegate.Target != null)
                    {
                        listener.SetAttribute("Target", @delegate.Target.ToString());
                    }
                    if (@delegate.Method != null)
                    {
                        listener.SetAttribute("Method", @delegate.Method.Name);
                    }
                }
            }
        }
        public virtual void DbDumpChild(XmlElement parent, string options)
        {
            DbDumpSelf(Dazzle.Utils.AppendChild(parent, "ObservableBase"), options);
        }
        #endregion
    }
}
