/*
 * Base class of CotisationSocialeType, Dossier, Simulation and the DepenseNonAdmise types, holding
 * a version counter that OnSavingChanges raises by one and an overridable VerificationSuppression
 * that returns false.
 */
namespace SimulateurPP.FluentModel;


using System.Linq.Expressions;
using System.Windows.Markup;
using FenneTix.Fenetres;

public class EFCoreBaseClass : ISavingChanges, IEntitiesModel
{

    public virtual int version { get; set; }

    public void OnSavingChanges()
    {
        version++;
    }

    public virtual bool VerificationSuppression() { return false; }

}
