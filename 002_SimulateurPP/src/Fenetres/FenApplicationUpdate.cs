using System;
using System.Linq;
using System.Net.Http.Headers;
using RestSharp;
using SimulateurPP.Classes.Application;

namespace SimulateurPP.Fenetres
{
    /// <summary>
    /// Téléchargement de la dernière version de l'application depuis le serveur Jalranex
    /// </summary>
    public partial class FenApplicationUpdate : FenneTix.Fenetre.FenModeleStandard
    {
        public FenApplicationUpdate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Affiche la version installée et la dernière version publiée
        /// </summary>
        private async void onLoad(object sender, EventArgs e)
        {
            lblVersion.Text = "Version installée: " + SessionSimulateurPP.ApplicationVersion;
            RestRequest lRequest = new ("software/version");
            lRequest.AddParameter("SoftwareGuid", SessionSimulateurPP.JalranexSoftwareGuid);
            using RestClient lClient = new (SessionSimulateurPP.JalranexApiUrl);
            RestResponse<DTOSoftwareVersion> lResponse = await lClient.ExecuteGetAsync<DTOSoftwareVersion>(lRequest);
            lblDerniereVersion.Text = "Dernière version: " + lResponse.Data?.LatestVersion;
        }

        /// <summary>
        /// Enregistre le fichier d'installation de la dernière version dans le dossier de téléchargements
        /// </summary>
        private async void btnTelecharger_Click(object sender, EventArgs e)
        {
            CurseurAttente();
            RestRequest lRequest = new ("software/download");
            lRequest.AddParameter("SoftwareGuid", SessionSimulateurPP.JalranexSoftwareGuid);
            RestResponse lResponse = await new RestClient(SessionSimulateurPP.JalranexApiUrl).ExecuteGetAsync(lRequest);
            CurseurParDefaut();
            if (!lResponse.IsSuccessful)
            {
                lblFichier.Text = "Le téléchargement a échoué: " + lResponse.StatusDescription + lResponse.ErrorMessage;
                return;
            }
            // Le nom du fichier est celui que donne le serveur (Content-Disposition)
            string lNomFichier = ContentDispositionHeaderValue.Parse(lResponse.ContentHeaders.First(x => x.Name == "Content-Disposition").Value.ToString()).FileName.Trim('"');
            string lFichier = Path.Combine(KnownFolders.GetDownloadsFolder(), lNomFichier);
            File.WriteAllBytes(lFichier, lResponse.RawBytes);
            lblFichier.Text = "Fichier enregistré: " + lFichier;
        }

        private void btnFermer_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
