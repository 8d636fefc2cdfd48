// Stand-in for System.Net.Mail.SmtpClient. Mono's own SmtpClient takes the host from the
// <system.net><mailSettings><smtp> section of the program's .config file but not its
// deliveryMethod, so it always sends over the network. This one reads the section's delivery
// method and pickup folder as .NET does and hands the message to Mono's SmtpClient set up that
// way: with the program's app.config every mail is written as an .eml file in the pickup folder.
using System.Configuration;
using System.Net.Configuration;
using System.Reflection;

namespace System.Net.Mail
{
    internal class SmtpClient
    {
        private static readonly Type m_MonoSmtpClient = typeof(MailMessage).Assembly.GetType("System.Net.Mail.SmtpClient");
        private readonly object m_Client;

        public SmtpClient(string host)
        {
            m_Client = Activator.CreateInstance(m_MonoSmtpClient, host);
            SmtpSection section = ConfigurationManager.GetSection("system.net/mailSettings/smtp") as SmtpSection;
            if (section != null && section.DeliveryMethod == SmtpDeliveryMethod.SpecifiedPickupDirectory)
            {
                m_MonoSmtpClient.GetProperty("DeliveryMethod").SetValue(m_Client, section.DeliveryMethod, null);
                m_MonoSmtpClient.GetProperty("PickupDirectoryLocation").SetValue(m_Client, section.SpecifiedPickupDirectory.PickupDirectoryLocation, null);
            }
        }

        public ICredentialsByHost Credentials
        {
            get { return (ICredentialsByHost)m_MonoSmtpClient.GetProperty("Credentials").GetValue(m_Client, null); }
            set { m_MonoSmtpClient.GetProperty("Credentials").SetValue(m_Client, value, null); }
        }

        public void Send(MailMessage message)
        {
            try
            {
                m_MonoSmtpClient.GetMethod("Send", new Type[] { typeof(MailMessage) }).Invoke(m_Client, new object[] { message });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }
}
