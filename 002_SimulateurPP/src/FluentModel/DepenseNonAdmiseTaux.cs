/*
 * Stores a decimal Taux value with an Actif flag and timestamps, and lists the DepenseNonAdmise
 * rows that reference it. Property setters notify before and after each real change.
 * BusinessValidation requires Taux to lie strictly between 0 and 100. Only when it does, it
 * queries the database to make sure no other row already holds the same value.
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
public class DepenseNonAdmiseTaux : EFCoreBaseClass, INotifyPropertyChanging, INotifyPropertyChanged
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

    /// <summary>
    /// Decimal != compares numeric value, so changing 5.0 to 5.00 raises no events.
    /// </summary>
    private decimal _taux;

    public virtual decimal Taux
    {
        get { return _taux; }
        set {
            if (_taux != value)
               {
                 OnPropertyChanging("Taux");
                 _taux = value;
                 this.OnPropertyChanged("Taux");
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
    /// The list starts empty and has no setter, so within this class the property always returns
    /// this same instance.
    /// </summary>
    private IList<DepenseNonAdmise> _depensesNonAdmises = new List<DepenseNonAdmise>();

    public virtual IList<DepenseNonAdmise> DepensesNonAdmises {
    	get {
    	     return _depensesNonAdmises;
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
    /// Returns at most one error, because the range test and the uniqueness test sit in exclusive
    /// branches.
    /// </summary>
    public BusinessObjectValidationMessages BusinessValidation()
        {
            BusinessObjectValidationMessages xLstre = new BusinessObjectValidationMessages();

            // Both bounds are excluded: 0 and 100 fail, while 0.01 and 99.99 pass. A negative
            // value fails on the first test without the second being evaluated.
            if (this.Taux <= Decimal.Zero || this.Taux >= 100)
            {
                 xLstre.AddError("DepenseNonAdmiseTaux", "Taux", "Le taux doit être strictement supérieur à zéro et strictement inférieur à 100.");
            }
            else
            {
                // Reached only for an in-range Taux, so an invalid value never leads to a database
                // query. The context is disposed when the block ends.
                using (SimulateurPPContexte xContext = new SimulateurPPContexte())
                {
                    // Rows with this instance's ID are skipped, so re-validating an unchanged
                    // stored rate does not report the rate as its own duplicate.
                    var xQuery = xContext.DepenseNonAdmiseTaux.Where(x => x.Taux.Equals(this.Taux) && !x.ID.Equals(this.ID));
                    if (xContext.ExecQueryFirstOrDefault(xQuery) != null)
                    {
                        xLstre.AddError("DepenseNonAdmiseTaux", "Taux", "Ce taux existe déjà.");
                    }
                }
            }

            return xLstre;
        }

}
