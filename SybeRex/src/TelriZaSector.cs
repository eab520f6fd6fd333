/*
 * Models one checkable node of a sector tree: a root stores its identifier as SectorId, and each
 * child stores its own as ListId while copying its parent's SectorId. Check changes flow down to
 * children and up to parents as in TelriZaLocation, each raising PropertyChanged for IsChecked.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace SybeRex
{
    /// <summary>
    /// Uses the same tri-state tree logic as TelriZaLocation. A root carries SectorId and each
    /// child also carries a ListId.
    /// </summary>
    public class TelriZaSector : INotifyPropertyChanged
    {
        private TelriZaSector _parent;
        public String SectorId { get; set; }
        public String ListId { get; set; }
        public String Name { get; set; }

        private Boolean? _isChecked;
        public Boolean? IsChecked
        {
            get { return _isChecked; }
            set { SetIsChecked(value, true, true); }
        }
        public ObservableCollection<TelriZaSector> Children { get; set; }

        /// <summary>
        /// Unlike the other constructor, this leaves IsChecked null, the mixed state.
        /// </summary>
        public TelriZaSector()
        {
            Children = new ObservableCollection<TelriZaSector>();
        }

        /// <summary>
        /// The child's SectorId is copied once here, so a later change to the parent's SectorId is
        /// not seen by the child; the node is also not added to the parent's Children.
        /// </summary>
        public TelriZaSector(string id, string name, TelriZaSector parent)
        {
            Children = new ObservableCollection<TelriZaSector>();
            this.Name = name;
            if (parent == null)
            {
                SectorId = id;
            }
            else
            {
                ListId = id;
                this._parent = parent;
                SectorId = this._parent.SectorId;
            }
            // Set through the field, so construction raises no PropertyChanged and does not touch
            // the parent.
            this._isChecked = true;
        }

        private void SetIsChecked(Boolean? value, Boolean updateChildren, Boolean updateParent)
        {
            if (value == _isChecked)
                return;

            _isChecked = value;

            if (updateChildren && _isChecked.HasValue)
                Children.ToList().ForEach(c => c.SetIsChecked(_isChecked, true, false));

            // Moving upward only: VerifyCheckState calls SetIsChecked with updateChildren false,
            // so a parent's recomputed state never overwrites its children.
            if (updateParent && _parent != null)
                _parent.VerifyCheckState();

            this.NotifyPropertyChanged("IsChecked");
        }

        private void VerifyCheckState()
        {
            Boolean? state = null;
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
