/*
 * Models one node of a checkable location tree whose IsChecked is true, false or null for a mixed
 * state. Setting IsChecked pushes a definite value down to all descendants, then has the parent
 * recompute its state from its children, climbing to the root, and raises PropertyChanged for
 * IsChecked.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace SybeRex
{
    public class TelriZaLocation : INotifyPropertyChanged
    {
        public String LocationCode { get; set; }
        public String Name { get; set; }
        
        private Boolean? _isChecked;
        public Boolean? IsChecked
        {
            get { return _isChecked; }
            set { SetIsChecked(value, true, true); }
        }

        public ObservableCollection<TelriZaLocation> Children { get; set; }
        private TelriZaLocation _parent;

        public TelriZaLocation()
        {
            Children = new ObservableCollection<TelriZaLocation>();
            _isChecked = true;
        }

        /// <summary>
        /// The node is not added to parent's Children here; the caller must add it for
        /// VerifyCheckState to see it. A root is checked through the property, raising
        /// PropertyChanged, while a child is set silently.
        /// </summary>
        public TelriZaLocation(string id, string location, TelriZaLocation parent)
        {
            Children = new ObservableCollection<TelriZaLocation>();
            LocationCode = id;
            Name = location;
            if (parent == null)
            {
                IsChecked = true;
            }
            else
            {
                this._parent = parent;
            }
            this._isChecked = true;
        }

        private void SetIsChecked(Boolean? value, Boolean updateChildren, Boolean updateParent)
        {
            // Returning when the value is unchanged ends the recursion between parent and
            // children.
            if (value == _isChecked)
                return;

            _isChecked = value;

            // A null value is not pushed down, so children keep their states; children get
            // updateParent false, so the parent is rechecked once, after all of them.
            if (updateChildren && _isChecked.HasValue)
                Children.ToList().ForEach(c => c.SetIsChecked(_isChecked, true, false));

            if (updateParent && _parent != null)
                _parent.VerifyCheckState();

            this.NotifyPropertyChanged("IsChecked");
        }

        private void VerifyCheckState()
        {
            Boolean? state = null;
            // Example: children true, true, false give true, then null at the third; with no
            // children the state stays null.
            for (int i = 0; i < this.Children.Count; ++i)
            {
                Boolean? current = this.Children[i].IsChecked;
                if (i == 0)
                {
                    state = current;
                }
                else
                {
                    if (state != current)
                    {
                        state = null;
                        break;
                    }
                }
            }
            this.SetIsChecked(state, false, true);
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
