/*
 * Holds one named record with a creation timestamp as a persisted entity deriving from
 * EFCoreBaseClass, and reports each change through INotifyPropertyChanging and
 * INotifyPropertyChanged. Each setter compares the new value with its backing field and, only on a
 * difference, raises PropertyChanging, stores the value, then raises PropertyChanged with the
 * property's name.
 */
using System;
using System.ComponentModel;

namespace SimulateurPP.FluentModel
{
    public class ApplicationExecutionReprise : EFCoreBaseClass, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
    {
        private int _iD;
		private string _nom;
		private System.DateTime _ts_creation;

        public virtual int ID
        {
            get => _iD;
            set
            {
                // Equality guard: if ID is 5 and 5 is assigned again, neither event fires and the
                // field is untouched.
                if (_iD != value)
                {
                    // Changing fires before the assignment so handlers can still read the old
                    // value through the getter; Changed fires after.
                    OnPropertyChanging("ID");
                    _iD = value;
                    OnPropertyChanged("ID");
                }
            }
        }

        public virtual string Nom
        {
            get => _nom;
            set
            {
                if (_nom != value)
                {
                    OnPropertyChanging("Nom");
                    _nom = value;
                    OnPropertyChanged("Nom");
                }
            }
        }

        public virtual System.DateTime ts_creation
        {
            get => _ts_creation;
            set
            {
                if (_ts_creation != value)
                {
                    // DateTime inequality compares ticks only, so a value with equal ticks but a
                    // different Kind counts as unchanged and raises nothing.
                    OnPropertyChanging("ts_creation");
                    _ts_creation = value;
                    OnPropertyChanged("ts_creation");
                }
            }
        }

        #region INotifyPropertyChanged

        public event PropertyChangingEventHandler? PropertyChanging;
        /// <summary>
        /// The name passed in must match the property name exactly, since listeners identify the
        /// changed property by this string.
        /// </summary>
        protected virtual void OnPropertyChanging(string propertyName)
        {
			if (this.PropertyChanging != null)     
				this.PropertyChanging(this, new System.ComponentModel.PropertyChangingEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler? PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
			if (this.PropertyChanged != null)     
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
