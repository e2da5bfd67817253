/*
 * Holds one CotisationSocialeType row: a NomFR name, an Actif flag, an Ordre integer, creation and
 * update timestamps, and the dossiers and simulations linked to it. Each column setter compares
 * the new value with the current one. Only when they differ does it raise PropertyChanging, store
 * the value and then raise PropertyChanged, so bound views can see both the state before and the
 * state after.
 */
namespace SimulateurPP.FluentModel;

using System;

using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Markup;
using FenneTix.Fenetres;
public class CotisationSocialeType : EFCoreBaseClass, INotifyPropertyChanging, INotifyPropertyChanged
{
    #region Propriétés liées aux colonnes dans la bdd
    private int _iD;

    /// <summary>
    /// Setting the same value again does nothing and raises no event, as with every column property
    /// in this class.
    /// </summary>
    public virtual int ID
    {
        get { return _iD; }
        set {
            if (_iD != value)
               {
                 OnPropertyChanging("ID");
                 _iD = value;
                 this.OnPropertyChanged("ID");
               }
         }
     }

    private string _nomFR;

    /// <summary>
    /// String != compares contents, so assigning an equal string from another instance raises no
    /// events, and null replacing null counts as unchanged.
    /// </summary>
    public virtual string NomFR
    {
        get { return _nomFR; }
        set {
            if (_nomFR != value)
               {
                 OnPropertyChanging("NomFR");
                 _nomFR = value;
                 this.OnPropertyChanged("NomFR");
               }
         }
     }

    private bool _actif;

    public virtual bool Actif
    {
        get { return _actif; }
        set {
            if (_actif != value)
               {
                 OnPropertyChanging("Actif");
                 _actif = value;
                 this.OnPropertyChanged("Actif");
               }
         }
     }

    private int _ordre;

    public virtual int Ordre
    {
        get { return _ordre; }
        set {
            if (_ordre != value)
               {
                 OnPropertyChanging("Ordre");
                 _ordre = value;
                 this.OnPropertyChanged("Ordre");
               }
         }
     }

    private DateTime _ts_creation;

    /// <summary>
    /// Nothing in this class fills in either timestamp; any code that assigns them goes through the
    /// same change notification.
    /// </summary>
    public virtual DateTime ts_creation
    {
        get { return _ts_creation; }
        set {
            if (_ts_creation != value)
               {
                 OnPropertyChanging("ts_creation");
                 _ts_creation = value;
                 this.OnPropertyChanged("ts_creation");
               }
         }
     }


    private DateTime _ts_update;

    public virtual DateTime ts_update
    {
        get { return _ts_update; }
        set {
            if (_ts_update != value)
               {
                 OnPropertyChanging("ts_update");
                 _ts_update = value;
                 this.OnPropertyChanged("ts_update");
               }
         }
     }

    #endregion


    #region Propriétés de navigation

    /// <summary>
    /// The backing list starts empty and is never reassigned, since Dossiers has no setter; callers
    /// add to and remove from this one instance.
    /// </summary>
    private IList<Dossier> _dossiers = new List<Dossier>();

    public virtual IList<Dossier> Dossiers {
    	get {
    	     return _dossiers;
    	    }
    }

    private IList<Simulation> _simulations = new List<Simulation>();

    public virtual IList<Simulation> Simulations {
    	get {
    	     return _simulations;
    	    }
    }

    #endregion


    public event PropertyChangingEventHandler? PropertyChanging;

    /// <summary>
    /// Raised before the backing field changes, so a handler still reads the old value through the
    /// property.
    /// </summary>
    protected virtual void OnPropertyChanging(string propertyName)
    {
        if(this.PropertyChanging != null)
        {
            this.PropertyChanging(this, new PropertyChangingEventArgs(propertyName));
        }
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// Raised after the field is stored, so a handler reading the property sees the new value.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if(this.PropertyChanged != null)
        {
            this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    
}
