using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Sim4Tree.Classes.Utils.Sendgrid;

namespace Sim4Tree.Classes.Utils.Registratie
{
    /// <summary>
    /// Verstuurt een registratie als mail naar het contactadres uit config.xml, via de mail-API op
    /// email/sendgrid met email/authorization als Authorization-header.
    /// </summary>
    public class SendEmail
    {
        private readonly RegistratieDto mRegistratie;

        public SendEmail(RegistratieDto registratie)
        {
            mRegistratie = registratie;
        }

        /// <summary>
        /// Een geweigerde of onbereikbare mail-API geeft een WebException; de aanroeper vangt die op.
        /// </summary>
        public void Send()
        {
            Personalizations personalizations = new Personalizations() { Subject = "Registratie Sim4Tree" };
            personalizations.To.Add(new To() { Email = Config.Instance.Application_ContactEmail });
            Sendgrid.SendEmail bericht = new Sendgrid.SendEmail() { From = new From() { Email = Config.Instance.Application_ContactEmail } };
            bericht.Personalizations.Add(personalizations);
            bericht.Content.Add(new Content()
            {
                Type = "text/plain",
                Value = "Naam: " + mRegistratie.Naam + Util_Library.Util.NL() + "Voornaam: " + mRegistratie.Voornaam + Util_Library.Util.NL() +
                        "Email: " + mRegistratie.Email + Util_Library.Util.NL() + "Opmerking: " + mRegistratie.Opmerking
            });

            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                client.Headers[HttpRequestHeader.Authorization] = Config.Instance.EmailAuthorization;
                // De mail-API verwacht veldnamen in kleine letters (personalizations, to, email, ...).
                client.UploadString(Config.Instance.EmailSendgridUrl, JsonConvert.SerializeObject(bericht, new JsonSerializerSettings() { ContractResolver = new CamelCasePropertyNamesContractResolver() }));
            }
        }
    }
}
