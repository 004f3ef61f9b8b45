/*
 * Sends e-mail over SMTP through System.Net.Mail, either at once from the static CMail methods or
 * later on a worker thread through CMailASync. The single-recipient and no-attachment SendMail
 * overloads wrap their arguments and pass them on to the list-based overload, which builds one
 * MailMessage, parses every address, adds an optional stream attachment and sends. The
 * attachment-list overload repeats those steps with attachments the caller has already built.
 * SendMail with a StringBuilder body and SendMailLicense catch every exception and return it as
 * text, where an empty string means success, while the string-body overloads let exceptions reach
 * the caller. CMailASync copies its arguments into fields, starts one worker thread that calls the
 * list overload, and reports the outcome through OnProgress.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing.Imaging;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

//**************************************
// For Email
using System.Net.Mail;
//**************************************


namespace Ralvero.Core.Syst
{
    public class CMail
    {
        /// <summary>
        /// Returns an error description instead of throwing. The empty string means the message was
        /// handed to the server, and any other value holds the whole exception text. The body is
        /// encoded as ISO-8859-1, and this path sets neither SSL nor credentials on the client.
        /// </summary>
        public static string SendMail(StringBuilder contenu, string subject, String mailTo, String mailFrom, String SMTPServer, bool InHTML, string fileName)
        {
            string errorcode = string.Empty;
            MailMessage SendMail = new MailMessage(mailFrom, mailTo);
            Encoding iso = Encoding.GetEncoding("iso-8859-1");
            try
            {
                SendMail.Body = contenu.ToString();
                SendMail.BodyEncoding = iso;
                SendMail.IsBodyHtml = InHTML;
                SendMail.Subject = subject;
                // A null fileName sends the message without an attachment. A path that cannot be
                // opened throws inside the try and comes back as error text.
                if (fileName != null)
                {
                    Attachment attachment = new Attachment(fileName);
                    SendMail.Attachments.Add(attachment);
                }
                using (SmtpClient smtp = new SmtpClient(SMTPServer))
                {
                    smtp.Send(SendMail);
                }
            }
            catch (Exception ex)
            {
                // ex.ToString() includes the exception type, message and stack trace, so callers
                // should expect long text.
                errorcode = "Error in Sendmail function - Details : " + ex.ToString();
            }
            finally
            {
                // Disposing the message also disposes its attachments, which releases the file
                // opened for fileName.
                SendMail.Dispose();
                SendMail = null;
                iso = null;

            }
            return errorcode;
        }

        /// <summary>
        /// Uses the same error-text contract as the StringBuilder SendMail. It differs by encoding
        /// the body as UTF-16 (Encoding.Unicode), always enabling SSL, logging in with a fixed
        /// account, and taking the attachment from a stream.
        /// </summary>
        public static string SendMailLicense(StringBuilder body, string subject, String mailTo, String mailFrom, String SMTPServer, bool InHTML, Stream projectStream, string projectFileName)
        {
            string errorcode = string.Empty;
            
            MailMessage mail = new MailMessage(mailFrom, mailTo);
            Encoding iso = Encoding.Unicode;
            try
            {
                mail.Body = body.ToString();
                mail.BodyEncoding = iso;
                mail.IsBodyHtml = InHTML;
                mail.Subject = subject;
                // Both the stream and the name are required, and if either is null the mail goes
                // out without an attachment.
                if (projectFileName != null && projectStream != null)
                {
                    // Path.GetFileName keeps only the last path segment, so "exports/proj.xml" is
                    // attached under the name "proj.xml".
                    Attachment attachment = new Attachment(projectStream , Path.GetFileName(projectFileName));
                    // The content type is forced to text/plain whatever the file name's extension
                    // is.
                    attachment.ContentType = new System.Net.Mime.ContentType("text/plain");
                    mail.Attachments.Add(attachment);
                }
                SmtpClient smtp = new SmtpClient(SMTPServer);
                smtp.EnableSsl = true;
                smtp.Credentials = new System.Net.NetworkCredential("licences.support@mail.example", "PASSWORD_PLACEHOLDER");
                smtp.Send(mail);
            }
            catch (Exception ex)
            {
                errorcode = "Error in SendMailLicense function - Details : " + ex.ToString();
            }
            finally
            {
                mail = null;
                iso = null;
            }
            return errorcode;
        }
        /// <summary>
        /// Unlike the StringBuilder overload, failures throw to the caller. Both using blocks
        /// dispose the message, its attachment and the client whether or not Send succeeds.
        /// </summary>
        public static void SendMail(string contenu, string subject, String mailTo, String mailFrom, String SMTPServer,
            string user, string pwd, bool ssl, bool InHTML, string fileName)
        {
            Encoding iso = Encoding.GetEncoding("iso-8859-1");
            using (MailMessage SendMail = new MailMessage(mailFrom, mailTo))
            {
                SendMail.Body = contenu.ToString();
                SendMail.BodyEncoding = iso;
                SendMail.IsBodyHtml = InHTML;
                SendMail.Subject = subject;
                if(fileName != null)
                {
                    Attachment attachment = new Attachment(fileName);
                    SendMail.Attachments.Add(attachment);
                }
                using (SmtpClient smtp = new SmtpClient(SMTPServer))
                {
                    smtp.EnableSsl = ssl;
                    // Credentials are set only when user is non-empty and pwd is non-null.
                    // Otherwise the server is contacted without credentials.
                    if (user != null && pwd != null && user != "")
                    {
                        smtp.Credentials = new System.Net.NetworkCredential(user, pwd);
                    }
                    smtp.Send(SendMail);
                }
            }
        }

        /// <summary>
        /// Sends without an attachment by passing a null stream and name to the stream overload.
        /// </summary>
        public static void SendMail(string contenu, string subject, String mailTo, String mailFrom, String SMTPServer,
            string user, string pwd, bool ssl, bool InHTML)
        {
            SendMail(contenu, subject, mailTo, mailFrom, SMTPServer, user, pwd, ssl, InHTML, null as Stream, null as string); 
        }

        /// <summary>
        /// Wraps the single address in a one-element list, so that all string-recipient paths share
        /// the list overload's sending code.
        /// </summary>
        public static void SendMail(string contenu, string subject, String mailTo, String mailFrom, String SMTPServer,
            string user, string pwd, bool ssl, bool InHTML, Stream attachementStream, string attachmentName)
        {
            List<string> listmailto = new List<string>();
            listmailto.Add(mailTo);
            SendMail(contenu, subject, listmailto, mailFrom, SMTPServer, user, pwd, ssl, InHTML, attachementStream,
                attachmentName);
        }

        public static void SendMail(string contenu, string subject, List<string> mailTo, string mailFrom, string SMTPServer,
            string user, string pwd, bool ssl, bool InHTML)
        {
            SendMail(contenu, subject, mailTo, mailFrom, SMTPServer, user, pwd, ssl, InHTML, null as Stream, null as string);
        }

        /// <summary>
        /// This is the main sender that the other overloads reach, and it lets every exception
        /// propagate.
        /// </summary>
        public static void SendMail(string contenu, string subject, List<string> mailTo, string mailFrom, string SMTPServer,
            string user, string pwd, bool ssl, bool InHTML, Stream attachmentStream, string attachmentName)
        {
            Encoding iso = Encoding.GetEncoding("iso-8859-1");
            MailMessage SendMail = new MailMessage();
            SendMail.From = new MailAddress(mailFrom);
            // Each address is parsed by MailAddress, so one malformed entry throws before anything
            // is sent.
            foreach (string mailto in mailTo)
            {
                SendMail.To.Add(new MailAddress(mailto));
            }
            SendMail.Body = contenu.ToString();
            SendMail.BodyEncoding = iso;
            SendMail.IsBodyHtml = InHTML;
            SendMail.Subject = subject;
            // An attachment is added only for a non-null stream, and attachmentName becomes its
            // name in the message.
            if (attachmentStream != null)
            {
                Attachment attachment = new Attachment(attachmentStream, attachmentName);
                SendMail.Attachments.Add(attachment);
            }
            SmtpClient smtp = new SmtpClient(SMTPServer);
            smtp.EnableSsl = ssl;
            // Uses the same credential rule as the other overloads, so an empty user sends without
            // authentication.
            if (user != null && pwd != null && user != "")
            {
                smtp.Credentials = new System.Net.NetworkCredential(user, pwd);
            }
            smtp.Send(SendMail);
        }

        /// <summary>
        /// Follows the same steps as the stream overload but takes ready-made Attachment objects. A
        /// null list means no attachments, and each item is added to the message as given.
        /// </summary>
        public static void SendMail(string contenu, string subject, List<string> mailTo, string mailFrom, string SMTPServer,
            string user, string pwd, bool ssl, bool InHTML, List<Attachment> attachments)
        {
            
            Encoding iso = Encoding.GetEncoding("iso-8859-1");
            MailMessage SendMail = new MailMessage();
            SendMail.From = new MailAddress(mailFrom);
            foreach (string mailto in mailTo)
            {
                SendMail.To.Add(new MailAddress(mailto));
            }
            SendMail.Body = contenu.ToString();
            SendMail.BodyEncoding = iso;
            SendMail.IsBodyHtml = InHTML;
            SendMail.Subject = subject;
            if (attachments != null)
            {
                foreach (Attachment attachment in attachments)
                {
                    SendMail.Attachments.Add(attachment);
                }
            }
            SmtpClient smtp = new SmtpClient(SMTPServer);
            smtp.EnableSsl = ssl;
            if (user != null && pwd != null && user != "")
            {
                smtp.Credentials = new System.Net.NetworkCredential(user, pwd);
            }
            smtp.Send(SendMail);
        }
    }

    /// <summary>
    /// Sends one message on a worker thread so the caller does not block, and reports success or
    /// failure through OnProgress.
    /// </summary>
    public class CMailASync
    {
        /// <summary>
        /// On success sendOk is true and errorCode is null. On failure sendOk is false and
        /// errorCode is the exception message.
        /// </summary>
        public delegate void OnProgressEventHandler(bool sendOk, string errorCode);
        private const int TimeOutPeriodMSec = 60000;

        /// <summary>
        /// Set by SendMail, and SendMail refuses to start while it is non-null. ThreadProc never
        /// clears it, and only Dispose does, so each instance sends once per Dispose.
        /// </summary>
        System.Threading.Thread _thread;

        public event OnProgressEventHandler OnProgress;

        int _timeOutMs = TimeOutPeriodMSec;

        /// <summary>
        /// SendMail fills these for ThreadProc to read. _mailTo keeps the caller's list itself, not
        /// a copy, so changes the caller makes before the send are seen.
        /// </summary>
        string _body;
        string _subject;
        List<string> _mailTo;
        string _mailFrom;
        string _SMTPServer;
        string _user;
        string _pwd;
        bool _ssl;
        bool _InHTML;

        public CMailASync()
        {

        }

        /// <summary>
        /// Waits up to one second for the worker, then aborts it. Exceptions from either call are
        /// ignored, and clearing _thread lets SendMail start again.
        /// </summary>
        public void Dispose()
        {
            if(_thread != null)
            {
                try
                {
                    _thread.Join(1000);
                    _thread.Abort();
                }
                catch { }

                _thread = null;
            }
        }

        /// <summary>
        /// Returns false when a thread already exists or starting it fails. True only means the
        /// worker started, and whether the mail went out arrives later through OnProgress.
        /// </summary>
        public bool SendMail(string body, string subject, List<string> mailTo, string mailFrom, string SMTPServer,
            string user, string pwd, bool ssl, bool InHTML)
        {
            if(_thread != null)
                return false;

            try
            {
                _body = body;
                _subject = subject;
                _mailTo = mailTo;
                _mailFrom = mailFrom;
                _SMTPServer = SMTPServer;
                _user = user;
                _pwd = pwd;
                _ssl = ssl;
                _InHTML = InHTML;

                // The fields are assigned before Start so the new thread sees every argument.
                _thread = new System.Threading.Thread(ThreadProc);
                _thread.Start();

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Runs on the worker thread. It waits 20 seconds, then sends through the nine-argument
        /// list overload of CMail.SendMail. OnProgress handlers therefore run on this thread, not
        /// on the caller's.
        /// </summary>
        public void ThreadProc()
        {
            try
            {
                System.Threading.Thread.Sleep(20000);

                CMail.SendMail(_body, _subject, _mailTo, _mailFrom, _SMTPServer, _user, _pwd, _ssl, _InHTML);

                if(OnProgress != null)
                {
                    OnProgress.Invoke(true, null);
                }
            }
            catch(Exception ex)
            {
                // Only the exception message is reported, without its type or stack trace.
                if (OnProgress != null)
                    OnProgress.Invoke(false, ex.Message);
            }
        }
    }
}
