/*
 * Carries minimal and latest version strings, both empty by default.
 */
namespace SimulateurPP.Classes.Application;

public class DTOSoftwareVersion
{
    public string MinimalVersion { get; set; } = "";
    public string LatestVersion { get; set; } = "";
}
