/*
 * Emails the given password as plain text to the given address through an SMTP server on port 587
 * with SSL, signing in with fixed sender credentials. The client and the message are disposed by
 * using blocks, and send failures reach the caller.
 */
using System.Net;
using System.Net.Mail;

namespace Esta12
{
    class clsMail
    {
        public void sendmail(string emailadd, string currentPassword)
        {
            string adminMail1 = "support@estimate-vendor.example";
            NetworkCredential loginInfo = new NetworkCredential(adminMail1, "YOUR_SMTP_PASSWORD");
            using (SmtpClient smtp = new SmtpClient("smtp.gmail.com", 587))
            {
                smtp.UseDefaultCredentials = false;
                smtp.Credentials = loginInfo;
                smtp.EnableSsl = true;

                using (MailMessage msg = new MailMessage(adminMail1, emailadd, "Password of Esta12", "Your password is " + currentPassword))
                {
                    msg.IsBodyHtml = false;
                    smtp.Send(msg);
                }
            }

        }
    }
}
