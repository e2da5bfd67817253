/*
 * Stores one named parameter with a string value plus creation and update timestamps as a
 * persisted entity deriving from EFCoreBaseClass, with change notification for each property.
 * Every setter raises PropertyChanging before and PropertyChanged after writing its backing field,
 * and only when the incoming value differs. Nothing in the class fills ts_creation or ts_update
 * itself; they hold whatever callers assign.
 */
using System;
using System.ComponentModel;

namespace SimulateurPP.FluentModel
{
    public class ApplicationParametre : EFCoreBaseClass, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
    {
        private int _iD;
		private string _nom;
		private string _valeur;
		private System.DateTime _ts_creation;
		private System.DateTime _ts_update;

        public virtual int ID
        {
            get => _iD;
            set
            {
                if (_iD != value)
                {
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
                // String != compares contents, so assigning a different string instance with the
                // same characters raises no events, while changing null to an empty string does.
                if (_nom != value)
                {
                    OnPropertyChanging("Nom");
                    _nom = value;
                    OnPropertyChanged("Nom");
                }
            }
        }

        public virtual string Valeur
        {
            get => _valeur;
            set
            {
                // Same content comparison as Nom: a Valeur changing from "1" to "1" is silent,
                // from "1" to "2" raises both events in order.
                if (_valeur != value)
                {
                    OnPropertyChanging("Valeur");
                    _valeur = value;
                    OnPropertyChanged("Valeur");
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
                    OnPropertyChanging("ts_creation");
                    _ts_creation = value;
                    OnPropertyChanged("ts_creation");
                }
            }
        }

        public virtual System.DateTime ts_update
        {
            get => _ts_update;
            set
            {
                // DateTime comparison ignores Kind, so converting the same ticks from Local to
                // Utc, for example, is not seen as a change.
                if (_ts_update != value)
                {
                    OnPropertyChanging("ts_update");
                    _ts_update = value;
                    OnPropertyChanged("ts_update");
                }
            }
        }

        #region INotifyPropertyChanged

        public event PropertyChangingEventHandler? PropertyChanging;
        /// <summary>
        /// With no subscribers the event is null and the call does nothing, so setters stay usable
        /// before any binding is attached.
        /// </summary>
        protected virtual void OnPropertyChanging(string propertyName)
        {
			if (this.PropertyChanging != null)     
				this.PropertyChanging(this, new System.ComponentModel.PropertyChangingEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler? PropertyChanged;
        /// <summary>
        /// Raised after the field is written, so handlers reading the property here get the new
        /// value.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
			if (this.PropertyChanged != null)     
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
