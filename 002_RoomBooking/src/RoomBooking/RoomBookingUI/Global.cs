/*
 * Holds application-wide settings and mail helpers. The connection string and the mail settings
 * are read from configuration once, when each static class is first used. SendMeetingEmail,
 * SendErrorEmail and SendGeneralEmail all go through SendEmail, which supplies those settings to
 * SendEmailRaw to build and send one SMTP message. UserSettings turns a domain-qualified login
 * name into the bare name stored in bookings and shown in the site header.
 */
using System;
using System.Configuration;
using System.Collections.Generic;
using System.Text;
using System.Web.UI.WebControls;
using System.Web.UI;
using RoomBooking.BLL;
using RoomBooking.DAL;


namespace AppGlobals
{
    public static class ConnectionStrings
    {
        /// <summary>
        /// Read once at type initialisation; a missing cstrRoomData entry makes ToString throw, so
        /// the first access fails with a TypeInitializationException.
        /// </summary>
        public static string cstrRoomData = ConfigurationManager.ConnectionStrings["cstrRoomData"].ToString();
    }

    public static class UserSettings
    {
        public static string LoggedInUser(string FullUserName)
        {
            string LoginID = FullUserName;

            if (LoginID.Length > 0 && LoginID.Contains("\\"))
            {
                LoginID = LoginID.Remove(0, LoginID.IndexOf("\\") + 1);
            }

            return LoginID;
        }
    }

    public static class AppSettings
    {
        /// <summary>
        /// Every mail setting is read when AppSettings is first touched, so each key must exist or
        /// the type fails to initialise; EmailPortNo must be an integer string, and only "1"
        /// enables SSL.
        /// </summary>
        public static string EmailServer = ConfigurationManager.AppSettings["EmailServer"].ToString();
        public static string EmailPortNo = ConfigurationManager.AppSettings["EmailPortNo"].ToString();
        public static string EmailEnableSSL = ConfigurationManager.AppSettings["EmailEnableSSL"].ToString();
        public static string EmailUserName = ConfigurationManager.AppSettings["EmailUserName"].ToString();
        public static string EmailUserPassword = ConfigurationManager.AppSettings["EmailUserPassword"].ToString();
        public static string EmailFrom = ConfigurationManager.AppSettings["EmailFrom"].ToString();
        public static string EmailReplyTo = ConfigurationManager.AppSettings["EmailReplyTo"].ToString();
        public static string EmailErrorTo = ConfigurationManager.AppSettings["EmailErrorTo"].ToString();
    }

    public static class MailHelper
    {
        /// <summary>
        /// Sends through the configured server, credentials, sender and reply-to address; the two
        /// counts come back from SendEmailRaw and every caller in this class discards them.
        /// </summary>
        private static void SendEmail(String ToEmails, string Subject, string MessageBody, string AttachementPaths, out int EmailCount, out int DocCount)
        {
            EmailCount = 0;
            DocCount = 0;

            SendEmailRaw(AppGlobals.AppSettings.EmailServer,
                        Convert.ToInt32(AppGlobals.AppSettings.EmailPortNo),
                        AppGlobals.AppSettings.EmailEnableSSL == "1",
                        AppGlobals.AppSettings.EmailUserName,
                        AppGlobals.AppSettings.EmailUserPassword,
                        AppGlobals.AppSettings.EmailFrom,
                        AppGlobals.AppSettings.EmailReplyTo,
                        ToEmails,
                        Subject,
                        MessageBody,
                        AttachementPaths,
                        out EmailCount,
                        out DocCount);
        }

        /// <summary>
        /// Builds one HTML message addressed to all recipients and sends it synchronously; any
        /// SMTP, address-format or file error propagates to the caller.
        /// </summary>
        private static void SendEmailRaw(String EmailServer, int EmailPortNo, bool EmailEnableSSL, string EmailUserName,
                                        string EmailUserPassword, string EmailFrom, string EmailReplyTo,
                                        String ToEmails, string Subject, string MessageBody, string AttachementPaths, out int EmailCount, out int DocCount)
        {                        
            EmailCount = 0;
            DocCount = 0;

            System.Net.Mail.SmtpClient SmtpServer = new System.Net.Mail.SmtpClient();

            SmtpServer.Host = EmailServer;
            SmtpServer.Port = EmailPortNo;
            SmtpServer.EnableSsl = EmailEnableSSL;
            SmtpServer.Credentials = new System.Net.NetworkCredential(EmailUserName, EmailUserPassword);
            
            System.Net.Mail.MailAddress mailFrom = new System.Net.Mail.MailAddress(EmailFrom);
            System.Net.Mail.MailAddress mailReplyTo = new System.Net.Mail.MailAddress(EmailReplyTo);            
            
            System.Net.Mail.MailAddressCollection mailAddrColl = new System.Net.Mail.MailAddressCollection();

            System.Net.Mail.MailMessage mail = new System.Net.Mail.MailMessage();

            mail.IsBodyHtml = true;
            
            mail.Subject = Subject;
            mail.Body = MessageBody;

            mail.From = mailFrom;            
            mail.ReplyToList.Add(mailReplyTo);
            
            //Uses the ; delimiter for mutiple Mail Recepients
            foreach (string emailString in ToEmails.Split(';'))
            {
                if (emailString.Trim().Length > 0)
                {
                    EmailCount++;
                    System.Net.Mail.MailAddress mailTo = new System.Net.Mail.MailAddress(emailString);
                    mail.To.Add(mailTo);
                }
            }

            //Uses the ; delimiter for mutiple Attachements
            foreach (string attachement in AttachementPaths.Split(';'))
            {
                // Attachment entries are skipped only when empty, not when whitespace, and each
                // nonempty one is opened as a file path; callers here pass string.Empty, which
                // splits into a single empty entry and attaches nothing.
                if (attachement.Length > 0)
                {
                    DocCount++;
                    System.Net.Mail.Attachment att = new System.Net.Mail.Attachment(attachement);                    
                    mail.Attachments.Add(att);
                }
            }
 
            SmtpServer.Send(mail);
        }

        public static void SendMeetingEmail(RoomBooking.BLL.Room Room, RoomBooking.BLL.Booking RoomBooking,List<RoomBooking.BLL.RoomAttendee> RoomAttendeeList, string MeetingAction)
        {
            int EmailCount;
            int DocCount;
            string ToEmail = string.Empty;

            foreach(RoomBooking.BLL.RoomAttendee RA in RoomAttendeeList)
            {
                if (ToEmail.Length > 0)
                    ToEmail = string.Format("{0};{1}",ToEmail,RA.Email);
                else
                    ToEmail = RA.Email;
            }

            StringBuilder Body = new StringBuilder();
            Body.AppendLine(string.Format("Hi, <br/><br/> Please Note - Meeting detailed below has been <b>{0}</b> by {1}",MeetingAction,RoomBooking.BookedBy));
            Body.AppendLine("<br/><br/>");
            // BookingNotes must contain a '-': everything from its last '-' onward is cut, so
            // "Team sync - Room 2" becomes "Team sync ", and a note without one makes Remove
            // throw.
            Body.AppendLine(string.Format("Description: {0}",System.Web.HttpUtility.HtmlEncode(RoomBooking.BookingNotes.Remove(RoomBooking.BookingNotes.LastIndexOf("-")))));
            Body.AppendLine("<br/>");
            Body.AppendLine(string.Format("Location: {0}", System.Web.HttpUtility.HtmlEncode(Room.RoomName)));
            Body.AppendLine("<br/>");
            Body.AppendLine(string.Format("Start Time: {0}", RoomBooking.BookDateFrom));
            Body.AppendLine("<br/>");
            Body.AppendLine(string.Format("End Time: {0}", RoomBooking.BookDateTo));
            Body.AppendLine("<br/>");
            Body.AppendLine("<br/>");
            Body.AppendLine(string.Format("People in this meeting : {0}", RoomAttendeeList.Count));
            Body.AppendLine("<table border='1'>");

            foreach(RoomBooking.BLL.RoomAttendee RA in RoomAttendeeList)
            {
                Body.AppendLine(string.Format("<tr><td>{0} {1} {2}</td></tr>", RA.Title, RA.FirstName, RA.LastName));
            }

            Body.AppendLine("</table>");
            Body.AppendLine("<br/>");
            Body.AppendLine("<br/>");
            Body.AppendLine("<i>System generated email, Please DO NOT Reply !!</i>");
            Body.AppendLine("<br/><br/>");
            Body.AppendLine("Best Regards,");
            Body.AppendLine("<br/>");
            Body.AppendLine("Admin");
            Body.AppendLine("<br/>");
            Body.AppendLine("Meeting Room Booking System");

            if(ToEmail.Trim().Length > 0)
            {
                SendEmail(ToEmail, string.Format("Meeting Room Booking System - Meeting {0}",MeetingAction), Body.ToString(), string.Empty, out EmailCount, out DocCount);
            }
        }

        /// <summary>
        /// Sends the step and message as two lines to the configured EmailErrorTo address with the
        /// fixed subject "System Error".
        /// </summary>
        public static void SendErrorEmail(string ErrorStep, string ErrorMessage)
        {
            int EmailCount;
            int DocCount;

            StringBuilder Body = new StringBuilder();            
            Body.AppendLine(string.Format("Error Step:{0}",ErrorStep));
            Body.AppendLine(string.Format("Error Message:{0}",ErrorMessage));

            SendEmail(AppSettings.EmailErrorTo,"System Error",Body.ToString(),string.Empty, out EmailCount, out DocCount);
        }

        /// <summary>
        /// Passes straight through to SendEmail with no attachments; ToEmails may hold several
        /// semicolon-separated addresses.
        /// </summary>
        public static void SendGeneralEmail(string ToEmails, string BodyText, string Subject)
        {
            int EmailCount;
            int DocCount;

            SendEmail(ToEmails,Subject,BodyText,string.Empty, out EmailCount, out DocCount);
        }        
    }
}
