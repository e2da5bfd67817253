/*
 * Models a dossier with a Nom, a CotisationSocialeType reference held as both a key and a
 * navigation property, an Actif flag, timestamps and its list of Simulation rows. Setters raise
 * PropertyChanging and PropertyChanged only when a value actually changes. BusinessValidation
 * collects errors for a blank or already used Nom and for a missing type key. The name check is
 * the only one that touches the database, through a context it creates and disposes itself.
 */
namespace SimulateurPP.FluentModel;

using System;

using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Data;
using System.Windows.Markup;
using FenneTix.Fenetres;
public class Dossier : EFCoreBaseClass, INotifyPropertyChanging, INotifyPropertyChanged
{
    #region Propriétés liées aux colonnes dans la bdd
    private int _iD;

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

    private string _nom;

    /// <summary>
    /// The setter accepts null and whitespace; only BusinessValidation rejects them later.
    /// </summary>
    public virtual string Nom
    {
        get { return _nom; }
        set {
            if (_nom != value)
               {
                 OnPropertyChanging("Nom");
                 _nom = value;
                 this.OnPropertyChanged("Nom");
               }
         }
     }

    private int _cotisationSocialeTypeID;

    /// <summary>
    /// Non-nullable here, unlike the key of the same name on Simulation, and validation treats 0 or
    /// less as missing.
    /// </summary>
    public virtual int CotisationSocialeTypeID
    {
        get { return _cotisationSocialeTypeID; }
        set {
            if (_cotisationSocialeTypeID != value)
               {
                 OnPropertyChanging("CotisationSocialeTypeID");
                 _cotisationSocialeTypeID = value;
                 this.OnPropertyChanged("CotisationSocialeTypeID");
               }
         }
     }

    private CotisationSocialeType _cotisationSocialeType;

    /// <summary>
    /// The != test compares references, so a different instance for the same type row still raises
    /// both events.
    /// </summary>
    public virtual CotisationSocialeType CotisationSocialeType
    {
        get { return _cotisationSocialeType; }
        set
        {
            if(_cotisationSocialeType != value)
            {
                OnPropertyChanging("CotisationSocialeType");
                _cotisationSocialeType = value;
                OnPropertyChanged("CotisationSocialeType");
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


    private DateTime _ts_creation;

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
    /// The list starts empty and has no setter, so callers always work on this one instance.
    /// </summary>
    private IList<Simulation> _simulations = new List<Simulation>();

    public virtual IList<Simulation> Simulations {
    	get {
    	     return _simulations;
    	    }
    }

    #endregion


    public event PropertyChangingEventHandler PropertyChanging;

    protected virtual void OnPropertyChanging(string propertyName)
    {
        if(this.PropertyChanging != null)
        {
            this.PropertyChanging(this, new PropertyChangingEventArgs(propertyName));
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
        if(this.PropertyChanged != null)
        {
            this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// The name checks and the type check run independently, so a call can return up to two errors,
    /// one for Nom and one for CotisationSocialeTypeID.
    /// </summary>
    public BusinessObjectValidationMessages BusinessValidation()
        {
            BusinessObjectValidationMessages xLstre = new BusinessObjectValidationMessages();

            // A whitespace-only name such as three spaces counts as missing, and the uniqueness
            // query is then skipped.
            if (String.IsNullOrWhiteSpace(this.Nom))
            {
                 xLstre.AddError("Dossier", "Nom", "Le nom est obligatoire.");
            }
            else
            {
                using (SimulateurPPContexte xContext = new SimulateurPPContexte())
                {
                    // Nom goes into the query without trimming. Rows with this instance's ID are
                    // excluded, so a stored dossier does not clash with its own name.
                    var xQuery = xContext.Dossier.Where(x => x.Nom.Equals(this.Nom) && !x.ID.Equals(this.ID));
                    if (xContext.ExecQueryFirstOrDefault(xQuery) != null)
                    {
                        xLstre.AddError("Dossier", "Nom", "Le nom de dossier doit être unique, un dossier porte déjà ce nom.");
                    }
                }
            }

            // Checked whatever the name result was; 0, the int default, fails.
            if (this.CotisationSocialeTypeID <= 0)
            {
                 xLstre.AddError("Dossier", "CotisationSocialeTypeID", "Le type de cotisation est obligatoire.");
            }

            return xLstre;
        }

}
