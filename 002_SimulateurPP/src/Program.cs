using SimulateurPP.Classes.Application;
using SimulateurPP.Fenetres;
using Sentry;
using System.Drawing.Imaging;

namespace SimulateurPP
{
    internal static class Program
    {
        /// <summary>
        /// Created with initial ownership requested; the fixed name makes it a system-wide lock, so
        /// only the first process to own it runs the application.
        /// </summary>
        private static Mutex mutex = new Mutex(true, "{44B8A394-45CC-4F6D-BEEA-1B76666297E4}");

        /// <summary>
        /// Under Mono a named mutex does not span processes: a lock held on a file of the temp
        /// folder does, until the process ends.
        /// </summary>
        private static FileStream verrou = new FileStream(Path.Combine(Path.GetTempPath(), "{44B8A394-45CC-4F6D-BEEA-1B76666297E4}.lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);

        private static bool VerrouInstance()
        {
            try { verrou.Lock(0, 1); return true; }
            catch (IOException) { return false; }
        }

        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // A zero timeout makes a second copy fail at once and fall through, so Main returns
            // without showing any window.
            if (mutex.WaitOne(TimeSpan.Zero, true) && VerrouInstance())
            {
                SessionSimulateurPP.Initialisation();

                // Changement du Theme
                Telerik.WinControls.ThemeResolutionService.ApplicationThemeName = "Office2010Silver";
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);


                // ---- SENTRY  V 1.2 ------

                SentrySdk.Init(o =>
                {
                    o.Dsn = SessionSimulateurPP.Configuration["Sentry:Dsn"];

                    // When configuring for the first time, to see what the SDK is doing:
                    o.Debug = false;
                    // Every transaction is traced (rate 1.0 means 100%).
                    o.TracesSampleRate = 1.0;
                    o.AutoSessionTracking = true;
                    o.IsGlobalModeEnabled = true;
                    // The manual report sent from the error window carries the exception that this
                    // automatic report has just captured: only the same event is dropped as a duplicate.
                    o.DeduplicateMode = DeduplicateMode.SameEvent;

                    // Runs on every event before it is sent: it attaches a capture of the whole
                    // virtual screen, shows the error dialog when an exception is present, then
                    // adds the version.
                    o.SetBeforeSend((sentryEvent, hint) =>
                    {
                        // Capture de l'écran
                        int minX = SystemInformation.VirtualScreen.Left;
                        // Left and Top can be negative when a monitor sits left of or above the
                        // primary one, hence the copy from these origins to 0,0 in the bitmap.
                        int minY = SystemInformation.VirtualScreen.Top;
                        int screenWidth = SystemInformation.VirtualScreen.Width;
                        int screenHeight = SystemInformation.VirtualScreen.Height;
                        string strPathFileToAttach = string.Empty;

                        using (Bitmap spc = new Bitmap(screenWidth, screenHeight))
                        {
                            //Creating graphics for bitmap
                            using (Graphics gfx = Graphics.FromImage(spc))
                            {
                                //Copying screenshot of graphics area to graphics
                                gfx.CopyFromScreen(minX, minY, 0, 0, spc.Size);
                            }

                            try
                            {
                                // Creation du fichier temporaire
                                strPathFileToAttach = System.IO.Path.GetTempFileName();

                                // Sauvegarde du screenshot en fichier temporaire
                                spc.Save(strPathFileToAttach, ImageFormat.Jpeg);
                            }
                            catch (Exception)
                            {
                                // A failed save leaves no attachment, but the event is still sent.
                                strPathFileToAttach = string.Empty;
                            }

                        }

                        if (!string.IsNullOrEmpty(strPathFileToAttach))
                        {
                            // Ajouter la piece jointe dans le rapport d'exception Sentry "Automatique": son contenu est lu
                            // ici, le fichier temporaire peut être supprimé avant l'envoi
                            hint.AddAttachment(File.ReadAllBytes(strPathFileToAttach), Path.ChangeExtension(Path.GetFileName(strPathFileToAttach), "jpg"));
                            File.Delete(strPathFileToAttach);
                        }

                        // Si une exception est en cours, on l'affiche (sauf le rapport "manuel" envoyé depuis la fenêtre d'erreur)
                        if (sentryEvent.Exception != null && !sentryEvent.Tags.ContainsKey("Rapport"))
                        {
                            string UserMessage = sentryEvent.Exception?.Message ?? string.Empty;
                            string TechMessage = sentryEvent.Exception?.Message ?? string.Empty;

                            // S'il s'agit d'une exception renvoyée par l'ORM on recupère plus d'informations
                            if (sentryEvent.Tags.ContainsKey("EF Core") && sentryEvent.Tags["EF Core"] == "True")
                            {
                                // ORM events may carry friendlier messages in Extra; they replace
                                // the exception message only when present.
                                if (sentryEvent.Extra.ContainsKey("EF User Message")) { UserMessage = sentryEvent.Extra["EF User Message"].ToString(); }
                                if (sentryEvent.Extra.ContainsKey("EF Tech Message")) { TechMessage = sentryEvent.Extra["EF Tech Message"].ToString(); }
                            }

                            FenneTix.Erreur.FenErreur fenErreurTalnovik = new FenneTix.Erreur.FenErreur("Erreur technique", UserMessage, TechMessage, sentryEvent.EventId.ToString(), sentryEvent.Exception);

                            // Modal: the event is not returned, and so not sent, until the user
                            // closes the dialog.
                            fenErreurTalnovik.ShowDialog();

                            fenErreurTalnovik.Dispose();
                        }

                        // On rajoute le numéro de version séparément puisque ce n'est plus un tag
                        Version? Vers = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                        if (Vers != null)
                        {
                            sentryEvent.SetExtra("AppVersion", $"{Vers.Major}.{Vers.Minor}.{Vers.Build}.{Vers.Revision}");
                        }

                        return sentryEvent;

                    });

                });


                // Routes UI-thread exceptions to Windows Forms' handling instead of ending the
                // process; this must be set before Application.Run creates the main window.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                // Under Mono, Windows Forms' own handling prints the exception and ends the process:
                // the exception goes to Sentry instead, whose BeforeSend shows the error window.
                Application.ThreadException += (sender, e) => SentrySdk.CaptureException(e.Exception);

                Application.Run(new FenPrincipale());

            }
        }
    }
}
