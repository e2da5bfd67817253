/*
 * Holds one simulation for a Dossier and a year. It carries a Benefice figure, a PeriodeDuree,
 * several deduction and tax amounts, a CotiSocPaye amount with four further amounts CotiSocPayeTR1
 * to TR4, a CotiSocCalcule value, an optional CotisationSocialeType and the linked
 * DepenseNonAdmise rows. Besides PropertyChanging and PropertyChanged, most input setters raise a
 * coarser SimulationChanged event once the value is stored. One handler can then react to any of
 * those inputs without watching property names. BusinessValidation gathers every failed rule into
 * one list and uses its own database context to keep each dossier and year pair unique.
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
public class Simulation : EFCoreBaseClass, INotifyPropertyChanging, INotifyPropertyChanged
{
    #region Gestion Event change of simulation
    /// <summary>
    /// Backing delegate for SimulationChanged; it stays null until the first handler is added.
    /// </summary>
    private EventHandler? onSimulationChanged;

    /// <summary>
    /// The explicit add and remove only combine delegates into and out of onSimulationChanged.
    /// Subscribers see a normal event while the delegate itself stays private.
    /// </summary>
    public event EventHandler SimulationChanged
    {
        add
        {
            this.onSimulationChanged += value;
        }
        remove
        {
            this.onSimulationChanged -= value;
        }
    }

    /// <summary>
    /// Handlers run synchronously inside the setter that changed the value, after PropertyChanged.
    /// An exception thrown by a handler leaves that setter with the new value already stored.
    /// </summary>
    protected virtual void OnSimulationChanged(EventArgs e)
    {
        onSimulationChanged?.Invoke(this, e);
    }
    #endregion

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

    private int _dossierID;

    /// <summary>
    /// Changing this key raises SimulationChanged, but assigning the Dossier navigation property
    /// does not, and neither setter updates the other.
    /// </summary>
    public virtual int DossierID
    {
        get { return _dossierID; }
        set {
            if (_dossierID != value)
               {
                 OnPropertyChanging("DossierID");
                 _dossierID = value;
                 this.OnPropertyChanged("DossierID");
                OnSimulationChanged(new EventArgs());
               }
         }
     }

    private Dossier _dossier = null!;

    public virtual Dossier Dossier
    {
        get { return _dossier; }
        set
        {
            // The != test compares references, so a different Dossier instance for the same row
            // still raises both events.
            if(_dossier != value)
            {
                OnPropertyChanging("Dossier");
                _dossier = value;
                OnPropertyChanged("Dossier");
            }
        }
    }



    private int _annee;

    /// <summary>
    /// Annee does not raise SimulationChanged, so changing only the year gives SimulationChanged
    /// listeners no notice.
    /// </summary>
    public virtual int Annee
    {
        get { return _annee; }
        set {
            if (_annee != value)
               {
                 OnPropertyChanging("Annee");
                 _annee = value;
                 this.OnPropertyChanged("Annee");
               }
         }
     }

    private decimal _benefice;

    /// <summary>
    /// Every setter from Benefice down to CotiSocPayeTR4 follows the same four steps:
    /// PropertyChanging, store, PropertyChanged, then SimulationChanged.
    /// </summary>
    public virtual decimal Benefice
    {
        get { return _benefice; }
        set {
            if (_benefice != value)
               {
                 OnPropertyChanging("Benefice");
                 _benefice = value;
                 this.OnPropertyChanged("Benefice");
                OnSimulationChanged(new EventArgs());
               }
         }
     }

    private int _periodeDuree;

    /// <summary>
    /// The setter accepts any int; the 1 to 12 range is enforced only in BusinessValidation.
    /// </summary>
    public virtual int PeriodeDuree
    {
        get { return _periodeDuree; }
        set {
            if (_periodeDuree != value)
               {
                 OnPropertyChanging("PeriodeDuree");
                 _periodeDuree = value;
                 this.OnPropertyChanged("PeriodeDuree");
                OnSimulationChanged(new EventArgs());
               }
         }
     }

    private decimal _amortissements;

    public virtual decimal Amortissements
    {
        get { return _amortissements; }
        set {
            if (_amortissements != value)
               {
                 OnPropertyChanging("Amortissements");
                 _amortissements = value;
                 this.OnPropertyChanged("Amortissements");
                OnSimulationChanged(new EventArgs());
               }
         }
     }

    private decimal _investissementDeductions;

    public virtual decimal InvestissementDeductions
    {
        get { return _investissementDeductions; }
        set {
            if (_investissementDeductions != value)
               {
                 OnPropertyChanging("InvestissementDeductions");
                 _investissementDeductions = value;
                 this.OnPropertyChanged("InvestissementDeductions");
                OnSimulationChanged(new EventArgs());
               }
         }
     }

    private decimal _variationStock;

    /// <summary>
    /// BusinessValidation does not range-check VariationStock, so a negative value passes there,
    /// unlike Amortissements.
    /// </summary>
    public virtual decimal VariationStock
    {
        get { return _variationStock; }
        set {
            if (_variationStock != value)
               {
                 OnPropertyChanging("VariationStock");
                 _variationStock = value;
                 this.OnPropertyChanged("VariationStock");
                OnSimulationChanged(new EventArgs());
               }
         }
     }

    private decimal _pretHypothecaireInterets;

    public virtual decimal PretHypothecaireInterets
    {
        get { return _pretHypothecaireInterets; }
        set {
            if (_pretHypothecaireInterets != value)
               {
                 OnPropertyChanging("PretHypothecaireInterets");
                 _pretHypothecaireInterets = value;
                 this.OnPropertyChanged("PretHypothecaireInterets");
                OnSimulationChanged(new EventArgs());
               }
         }
     }


    private decimal _impotAPayer;

    /// <summary>
    /// BusinessValidation checks neither ImpotAPayer nor ImpotPaye, so both may be negative.
    /// </summary>
    public virtual decimal ImpotAPayer
    {
        get { return _impotAPayer; }
        set {
            if (_impotAPayer != value)
               {
                 OnPropertyChanging("ImpotAPayer");
                 _impotAPayer = value;
                 this.OnPropertyChanged("ImpotAPayer");
                 OnSimulationChanged(new EventArgs());
               }
         }
     }

    private decimal _impotPaye;

    public virtual decimal ImpotPaye
    {
        get { return _impotPaye; }
        set {
            if (_impotPaye != value)
               {
                 OnPropertyChanging("ImpotPaye");
                 _impotPaye = value;
                 this.OnPropertyChanged("ImpotPaye");
                 OnSimulationChanged(new EventArgs());
               }
         }
     }

    private decimal _cotiSocPaye;

    public virtual decimal CotiSocPaye
    {
        get { return _cotiSocPaye; }
        set {
            if (_cotiSocPaye != value)
               {
                 OnPropertyChanging("CotiSocPaye");
                 _cotiSocPaye = value;
                 this.OnPropertyChanged("CotiSocPaye");
                 OnSimulationChanged(new EventArgs());
               }
         }
     }

    private decimal _cotiSocPayeTR1;

    /// <summary>
    /// The four TR amounts are stored independently of CotiSocPaye. Nothing here sums them or keeps
    /// them in line with it, and none of them is validated.
    /// </summary>
    public virtual decimal CotiSocPayeTR1
    {
        get { return _cotiSocPayeTR1; }
        set {
            if (_cotiSocPayeTR1 != value)
               {
                 OnPropertyChanging("CotiSocPayeTR1");
                 _cotiSocPayeTR1 = value;
                 this.OnPropertyChanged("CotiSocPayeTR1");
                 OnSimulationChanged(new EventArgs());
               }
         }
     }

    private decimal _cotiSocPayeTR2;

    public virtual decimal CotiSocPayeTR2
    {
        get { return _cotiSocPayeTR2; }
        set {
            if (_cotiSocPayeTR2 != value)
               {
                 OnPropertyChanging("CotiSocPayeTR2");
                 _cotiSocPayeTR2 = value;
                 this.OnPropertyChanged("CotiSocPayeTR2");
                 OnSimulationChanged(new EventArgs());
               }
         }
     }

    private decimal _cotiSocPayeTR3;

    public virtual decimal CotiSocPayeTR3
    {
        get { return _cotiSocPayeTR3; }
        set {
            if (_cotiSocPayeTR3 != value)
               {
                 OnPropertyChanging("CotiSocPayeTR3");
                 _cotiSocPayeTR3 = value;
                 this.OnPropertyChanged("CotiSocPayeTR3");
                 OnSimulationChanged(new EventArgs());
               }
         }
     }

    private decimal _cotiSocPayeTR4;

    public virtual decimal CotiSocPayeTR4
    {
        get { return _cotiSocPayeTR4; }
        set {
            if (_cotiSocPayeTR4 != value)
               {
                 OnPropertyChanging("CotiSocPayeTR4");
                 _cotiSocPayeTR4 = value;
                 this.OnPropertyChanged("CotiSocPayeTR4");
                 OnSimulationChanged(new EventArgs());
               }
         }
     }

    private decimal _cotiSocCalcule;

    /// <summary>
    /// This is the only decimal in the class that does not raise SimulationChanged, so assigning it
    /// from a SimulationChanged handler does not set off the event again.
    /// </summary>
    public virtual decimal CotiSocCalcule
    {
        get { return _cotiSocCalcule; }
        set {
            if (_cotiSocCalcule != value)
               {
                 OnPropertyChanging("CotiSocCalcule");
                 _cotiSocCalcule = value;
                 this.OnPropertyChanged("CotiSocCalcule");
               }
         }
     }

    private int? _cotisationSocialeTypeID;

    /// <summary>
    /// Nullable, unlike the key of the same name on Dossier, so a simulation can have no type.
    /// BusinessValidation does not check this key.
    /// </summary>
    public virtual int? CotisationSocialeTypeID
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

    /// <summary>
    /// Starts null despite its non-nullable type; null! only suppresses the nullability check and
    /// gives no value.
    /// </summary>
    private CotisationSocialeType _cotisationSocialeType = null!;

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
    /// The list starts empty and has no setter, so code holding it keeps seeing the same instance.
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
    /// Every rule is evaluated, so one call can report several fields at once. For example,
    /// DossierID 0, Annee 0 and PeriodeDuree 13 give three errors, and the database lookup is
    /// skipped.
    /// </summary>
    public BusinessObjectValidationMessages BusinessValidation()
        {
            BusinessObjectValidationMessages xLstre = new BusinessObjectValidationMessages();

            if (this.DossierID <= 0)
            {
                 xLstre.AddError("Simulation", "DossierID", "Le dossier est obligatoire.");
            }

            if (this.Annee <= 0)
            {
                 xLstre.AddError("Simulation", "Annee", "L'année est incorrecte.");
            }

            // The uniqueness query runs only when both values are positive, so it never searches
            // with a missing dossier or year.
            if (this.DossierID > 0 && this.Annee > 0)
            {
                using (SimulateurPPContexte xContext = new SimulateurPPContexte())
                {
                    // Rows with this instance's ID are excluded so that re-validating a stored
                    // simulation does not find itself. Example: this is ID 3 with DossierID 4. A
                    // stored ID 8 with DossierID 4 and the same Annee matches, and the error is
                    // attached to Annee.
                    var xQuery = xContext.Simulation.Where(x => x.DossierID.Equals(this.DossierID) && x.Annee.Equals(this.Annee) && !x.ID.Equals(this.ID));
                    if (xContext.ExecQueryFirstOrDefault(xQuery) != null)
                    {
                        xLstre.AddError("Simulation", "Annee", "L'année doit être unique pour un dossier donné, une simulation existe déjà pour ce dossier et cette année.");
                    }
                }
            }

            // The allowed range is 1 to 12 inclusive: 0 and 13 are rejected, while 1 and 12 pass.
            if (this.PeriodeDuree <= 0 || this.PeriodeDuree > 12)
            {
                 xLstre.AddError("Simulation", "PeriodeDuree", "Le nombre de période doit être compris entre 1 et 12.");
            }

            // Zero is allowed here and in the three amount checks that follow; only values below
            // 0.00 fail.
            if (this.Amortissements < Decimal.Zero)
            {
                 xLstre.AddError("Simulation", "Amortissements", "Le montant des amortissements doit être supérieur ou égal à 0.00 EUR.");
            }

            if (this.InvestissementDeductions < Decimal.Zero)
            {
                 xLstre.AddError("Simulation", "InvestissementDeductions", "Le montant des déductions pour investissement doit être supérieur ou égal à 0.00 EUR.");
            }

            if (this.PretHypothecaireInterets < Decimal.Zero)
            {
                 xLstre.AddError("Simulation", "PretHypothecaireInterets", "Le montant des intérêts du prêt hypothécaire doit être supérieur ou égal à 0.00 EUR.");
            }

            if (this.CotiSocPaye < Decimal.Zero)
            {
                 xLstre.AddError("Simulation", "CotiSocPaye", "Le montant payé pour les lois sociales doit être supérieur ou égal à 0.00 EUR.");
            }

            return xLstre;
        }

}
