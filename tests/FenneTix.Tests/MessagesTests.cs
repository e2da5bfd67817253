using FenneTix.Erreur;
using FenneTix.Fenetres;

namespace FenneTix.Tests
{
    public class ApplicationMessagesTests
    {
        [Fact]
        public void Messages_comptes_par_type()
        {
            var messages = new ApplicationMessages();
            // A null message is not stored. Count therefore stays at the two real messages.
            messages.Add((ApplicationMessage)null);
            messages.AddMessage("info");
            messages.AddConfirmation("ok");
            Assert.Equal(2, messages.Count);
            Assert.False(messages.HasErrorOrWarning);
            messages.AddWarning("attention", "Titre");
            Assert.True(messages.HasWarning);
            Assert.False(messages.HasError);
            Assert.True(messages.HasErrorOrWarning);
            // An exception becomes an Error message whose Text is the exception message. It sits
            // at index 3 because the null was never stored.
            messages.Add(new InvalidOperationException("panne"));
            Assert.True(messages.HasError);
            Assert.Equal(1, messages.CountType(ApplicationMessageType.Types.Error));
            Assert.Equal("panne", messages[3].Text);
            Assert.Equal("Avertissements", ApplicationMessageType.Name(ApplicationMessageType.Types.Warning, "FR"));
        }

        [Fact]
        public void Images_des_messages_chargees_des_ressources()
        {
            foreach (ApplicationMessageType.Types type in Enum.GetValues(typeof(ApplicationMessageType.Types)))
            {
                // Every message type needs a 16 px and a 32 px image in the resources. A new enum
                // value without them fails here.
                Assert.Equal(16, new ApplicationMessage("t", "c", type).Image16.Width);
                Assert.Equal(32, new ApplicationMessage("t", "c", type).Image32.Width);
            }
        }

        [Fact]
        public void Resultat_initialise_selon_le_type()
        {
            // A reference type starts as null and a value type as its default. A list type starts
            // as an empty list.
            Assert.Null(new ApplicationMessageResult<string>().Resultat);
            Assert.Equal(0, new ApplicationMessageResult<int>().Resultat);
            var liste = new ApplicationMessageResult<List<string>>();
            Assert.NotNull(liste.Resultat);
            Assert.Empty(liste.Messages);
        }
    }

    public class BusinessValidationTests
    {
        public class Client
        {
            public string Nom { get; set; }
            public string Ville { get; set; }
            public BusinessObjectValidationMessageType? Type { get; set; }

            public BusinessObjectValidationMessages BusinessValidation()
            {
                var messages = new BusinessObjectValidationMessages();
                if (string.IsNullOrEmpty(Nom))
                {
                    messages.AddError("Client", "Nom", "Le nom est obligatoire.");
                    // Two errors on the same property. The ErrorProvider joins them with
                    // Environment.NewLine.
                    messages.AddError("Client", "Nom", "Deuxième message.");
                }
                if (Type.HasValue)
                {
                    // When Type is set, one message of that type is added on Ville. It is attached
                    // to no bound control in the theory below.
                    messages.Add(Type.Value, "Client", "Ville", "Ville " + Type.Value);
                }
                return messages;
            }
        }

        [Fact]
        public void Erreurs_de_l_entite_marquees_sur_ses_controles()
        {
            var client = new Client { Nom = "Dupont" };
            using (var form = new Form())
            {
                var txtNom = new TextBox();
                var txtVille = new TextBox();
                form.Controls.Add(txtNom);
                form.Controls.Add(txtVille);
                var bs = new BindingSource { DataSource = client };
                var erreurs = new ErrorProvider();
                var validation = new FormBusinessValidation();
                // The entity name and property name passed here are what link business messages to
                // this control.
                validation.AddDataBinding(txtNom, "Text", bs, "Client", "Nom", client);
                validation.AddDataBinding(txtVille, "Text", bs, "Client", "Ville", client);
                form.Show();
                Assert.Equal("Dupont", txtNom.Text);

                txtNom.Text = "";
                // ValidateChildren pushes the text into the bound object before Validation runs
                // the business rules.
                form.ValidateChildren();
                validation.Validation(erreurs, null, false);
                Assert.Equal("Le nom est obligatoire." + Environment.NewLine + "Deuxième message.", erreurs.GetError(txtNom));
                Assert.Equal("", erreurs.GetError(txtVille));
                Assert.False(validation.ValidationOK());
                // False because every message maps to a bound control.
                Assert.False(validation.MessageSansControle);

                txtNom.Text = "Durand";
                form.ValidateChildren();
                validation.Validation(erreurs, null, false);
                Assert.Equal("", erreurs.GetError(txtNom));
                Assert.True(validation.ValidationOK());
            }
        }

        [Theory]
        [InlineData(BusinessObjectValidationMessageType.Information, true, true, ApplicationMessageType.Types.Message)]
        [InlineData(BusinessObjectValidationMessageType.Warning, true, false, ApplicationMessageType.Types.Warning)]
        [InlineData(BusinessObjectValidationMessageType.Error, false, false, ApplicationMessageType.Types.Error)]
        public void ValidationOK_suit_le_type_des_messages(BusinessObjectValidationMessageType type, bool ok, bool okAvertissementEnErreur, ApplicationMessageType.Types typeApplicatif)
        {
            var client = new Client { Nom = "Dupont", Type = type };
            var validation = new FormBusinessValidation();
            validation.AddBusinessObjectValidation("Client", client);
            using (var erreurs = new ErrorProvider())
            {
                validation.Validation(erreurs, null, false);
            }
            Assert.Equal(ok, validation.ValidationOK());
            Assert.Equal(okAvertissementEnErreur, validation.ValidationOK(true));
            // No control is bound, so the message has no control. Its caption becomes entity and
            // property joined by a dot.
            Assert.True(validation.MessageSansControle);
            var convertis = validation.ValidationMessages.ApplicationMessageConvert();
            Assert.Equal(typeApplicatif, Assert.Single(convertis).Type);
            Assert.Equal("Client.Ville", convertis[0].Caption);
        }
    }
}
