/*
 * Represents an amount tied to one Simulation and one DepenseNonAdmiseTaux, each referenced both
 * by an integer key and by a navigation property, with creation and update timestamps. Setters
 * raise PropertyChanging and PropertyChanged around each real change. BusinessValidation gathers
 * every failed rule into one message list rather than stopping at the first. It opens its own
 * database context to check that no other row of the same simulation uses the same taux.
 */
namespace SimulateurPP.FluentModel;

using System;

using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Data;
using System.Windows.Markup;
using FenneTix.Fenetres;
public class DepenseNonAdmise : EFCoreBaseClass, INotifyPropertyChanging, INotifyPropertyChanged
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
    /// The key and the Simulation navigation property have separate setters; changing one does not
    /// update the other in this class.
    /// </summary>
    private int _simulationID;

    public virtual int SimulationID
    {
        get { return _simulationID; }
        set {
            if (_simulationID != value)
               {
                 OnPropertyChanging("SimulationID");
                 _simulationID = value;
                 this.OnPropertyChanged("SimulationID");
               }
         }
     }

    private Simulation _simulation;

    /// <summary>
    /// The != test compares references, so assigning a different instance that stands for the same
    /// row still raises both events.
    /// </summary>
    public virtual Simulation Simulation
    {
        get { return _simulation; }
        set
        {
            if(_simulation != value)
            {
                OnPropertyChanging("Simulation");
                _simulation = value;
                OnPropertyChanged("Simulation");
            }
        }
    }



    private int _tauxID;

    public virtual int TauxID
    {
        get { return _tauxID; }
        set {
            if (_tauxID != value)
               {
                 OnPropertyChanging("TauxID");
                 _tauxID = value;
                 this.OnPropertyChanged("TauxID");
               }
         }
     }

    private DepenseNonAdmiseTaux _taux;

    public virtual DepenseNonAdmiseTaux Taux
    {
        get { return _taux; }
        set
        {
            if(_taux != value)
            {
                OnPropertyChanging("Taux");
                _taux = value;
                OnPropertyChanged("Taux");
            }
        }
    }



    private decimal _montant;

    public virtual decimal Montant
    {
        get { return _montant; }
        set {
            if (_montant != value)
               {
                 OnPropertyChanging("Montant");
                 _montant = value;
                 this.OnPropertyChanged("Montant");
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
    /// All checks run in sequence, so one call can return errors for both TauxID and Montant. If no
    /// condition matches, the list is returned with nothing added.
    /// </summary>
    public BusinessObjectValidationMessages BusinessValidation()
        {
            BusinessObjectValidationMessages xLstre = new BusinessObjectValidationMessages();

            // Zero counts as missing. An instance whose TauxID was never set keeps the int default
            // of 0 and fails here.
            if (this.TauxID <= 0)
            {
                 xLstre.AddError("DepenseNonAdmise", "TauxID", "Le taux est obligatoire.");
            }

            // Zero is allowed; only a negative Montant such as -0.01 is rejected.
            if (this.Montant < Decimal.Zero)
            {
                 xLstre.AddError("DepenseNonAdmise", "Montant", "Le montant doit être supérieur ou égal à 0.00 EUR.");
            }

            // The duplicate lookup is skipped while SimulationID is not positive, so an unattached
            // amount is never compared against stored rows. The lookup still runs when TauxID is
            // 0.
            if (this.SimulationID > 0)
            {
                using (SimulateurPPContexte xContext = new SimulateurPPContexte())
                {
                    // Excluding this ID keeps an already stored row from matching itself. Example:
                    // this has ID 7, SimulationID 5 and TauxID 2. A stored row with ID 9,
                    // SimulationID 5 and TauxID 2 matches and adds the duplicate error, while the
                    // row with ID 7 alone would not.
                    var xQuery = xContext.DepenseNonAdmise.Where(x => x.SimulationID.Equals(this.SimulationID) && x.TauxID.Equals(this.TauxID) && !x.ID.Equals(this.ID));
                    // Only whether ExecQueryFirstOrDefault returns something matters; the returned
                    // row itself is not used.
                    if (xContext.ExecQueryFirstOrDefault(xQuery) != null)
                    {
                        xLstre.AddError("DepenseNonAdmise", "TauxID", "Il ne peut y avoir plusieurs montants pour un même taux.");
                    }
                }
            }

            return xLstre;
        }

}
